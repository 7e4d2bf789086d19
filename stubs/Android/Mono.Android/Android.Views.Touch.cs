// Stand-in of Mono.Android's touch input (Android.Views.MotionEvent): one finger's action and where it is on the view, as the device reports it; and the modes of a measure spec.
using Android.Runtime;

namespace Android.Views
{
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
        Outside = 4,
    }

    [System.Flags]
    public enum MetaKeyStates
    {
        None = 0,
    }

    /// <summary>A touch: its action and its position relative to the view it is given to.</summary>
    public sealed class MotionEvent : Java.Lang.Object
    {
        private readonly float x;
        private readonly float y;

        private MotionEvent(long downTime, long eventTime, MotionEventActions action, float x, float y)
        {
            DownTime = downTime;
            EventTime = eventTime;
            Action = action;
            this.x = x;
            this.y = y;
        }

        public static MotionEvent Obtain(long downTime, long eventTime, [GeneratedEnum] MotionEventActions action, float x, float y, [GeneratedEnum] MetaKeyStates metaState) =>
            new MotionEvent(downTime, eventTime, action, x, y);

        public MotionEventActions Action { get; }
        public long DownTime { get; }
        public long EventTime { get; }

        public float GetX() => x;

        public float GetY() => y;

        public void Recycle()
        {
        }
    }

    public enum MeasureSpecMode
    {
        Unspecified = 0,
        Exactly = 1073741824,
        AtMost = -2147483648,
    }
}
