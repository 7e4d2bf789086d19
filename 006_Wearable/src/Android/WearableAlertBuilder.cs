using System;
using System.Linq;
using Android.Content;
using Android.Text;
using Android.Text.Method;
using Android.Widget;

namespace Wearable.Android
{
    /// <summary>
    /// The app's alert dialog builder: the platform one, plus a message whose parts can be tapped
    /// like links (a "contact us" in an error message).
    /// </summary>
    public class WearableAlertBuilder : global::Android.App.AlertDialog.Builder
    {
        private readonly Context context;

        public WearableAlertBuilder(Context context) : base(context)
        {
            this.context = context;
        }

        /// <summary>
        /// Sets the message of messageResId, formatted with the texts of linkResIds, as the dialog's
        /// view. Each link text found in the message becomes a tappable span; links holds one span per
        /// link resource, in the order given.
        /// </summary>
        public WearableAlertBuilder SetMessageWithLinks(int messageResId, out ClickableTextSpan[] links, params int[] linkResIds)
        {
            string[] linkTexts = linkResIds.Select(id => context.GetString(id)).ToArray();
            var message = new SpannableString(context.GetString(messageResId,
                linkTexts.Select(text => (Java.Lang.Object)new Java.Lang.String(text)).ToArray()));

            links = new ClickableTextSpan[linkTexts.Length];
            for (int i = 0; i < linkTexts.Length; i++)
            {
                links[i] = new ClickableTextSpan(context);
                int start = message.ToString().IndexOf(linkTexts[i], StringComparison.Ordinal);
                if (start >= 0)
                    message.SetSpan(links[i], start, start + linkTexts[i].Length, SpanTypes.ExclusiveExclusive);
            }

            SetView(new TextView(context) { TextFormatted = message, MovementMethod = LinkMovementMethod.Instance });
            return this;
        }
    }
}
