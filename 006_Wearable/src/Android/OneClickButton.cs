using Android.Content;
using Android.OS;
using Android.Widget;

namespace Wearable.Android
{
    /// <summary>
    /// A button that takes one click at a time: a click that follows the last accepted one within
    /// <see cref="RepeatClickIntervalMs"/> is ignored, so a double tap does not start the same
    /// action (a log-in, a save, a new screen) twice.
    /// </summary>
    public class OneClickButton : Button
    {
        /// <summary>How long after an accepted click further clicks are ignored.</summary>
        public const long RepeatClickIntervalMs = 1000;

        private long? lastClickTime;

        public OneClickButton(Context context)
            : base(context)
        {
        }

        public override bool PerformClick()
        {
            long now = SystemClock.ElapsedRealtime();
            if (lastClickTime is long last && now - last < RepeatClickIntervalMs)
                return false;

            lastClickTime = now;
            return base.PerformClick();
        }
    }
}
