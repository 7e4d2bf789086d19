using System;
using System.Linq;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Utils.Common;
using static Wearable.Common.IDs;

namespace Wearable.Android
{
    /// <summary>
    /// Helpers the screens call on their views: a panelist's avatar picture, clipping to the
    /// rounded outline, texts with tappable links and all-capitals entry fields.
    /// </summary>
    public static class ViewExtension
    {
        /// <summary>
        /// Shows the avatar a profile icon names (the avatar's string value, "bee", "frog", ...);
        /// an empty or unknown icon leaves the view without a picture.
        /// </summary>
        public static void SetAvatar(this ImageView view, string? profileIcon)
        {
            Avatar? avatar = Enum.GetValues(typeof(Avatar)).Cast<Avatar>()
                .Where(a => string.Equals(a.GetStringAttributeValue(), profileIcon))
                .Select(a => (Avatar?)a)
                .FirstOrDefault();
            view.SetAvatar(avatar);
        }

        public static void SetAvatar(this ImageView view, Avatar? avatar) =>
            view.SetImageResource(avatar is Avatar a && ResourceMapping.AvatarResId.TryGetValue(a, out int resId) ? resId : 0);

        public static void SetAvatar(this ImageView view, Avatar avatar) => view.SetAvatar((Avatar?)avatar);

        /// <summary>Clips the view's content to its outline, so round backgrounds give round pictures and bars.</summary>
        public static void SetViewClipToOutline(this View view) => view.ClipToOutline = true;

        /// <summary>
        /// Fills the text view with the format string, each placeholder (%1$s, %2$s, ...) taking
        /// the text of one link string, and makes each of those texts a tappable link. The spans
        /// come back in the order of the link strings, for the caller to handle their clicks.
        /// </summary>
        public static ClickableTextSpan[] SetupTextWithLinks(this TextView view, int formatResId, params int[] linkResIds)
        {
            string[] linkTexts = linkResIds.Select(id => view.Context.GetString(id)).ToArray();
            string text = view.Context.Resources.GetString(formatResId, linkTexts.Select(t => (Java.Lang.Object)t).ToArray());
            var spannable = new SpannableString(text);
            var spans = new ClickableTextSpan[linkTexts.Length];
            int searchFrom = 0;
            for (int i = 0; i < linkTexts.Length; i++)
            {
                spans[i] = new ClickableTextSpan(view.Context);
                int start = text.IndexOf(linkTexts[i], searchFrom, StringComparison.Ordinal);
                if (start < 0)
                    start = text.IndexOf(linkTexts[i], StringComparison.Ordinal);
                if (start < 0)
                    continue;
                spannable.SetSpan(spans[i], start, start + linkTexts[i].Length, SpanTypes.ExclusiveExclusive);
                searchFrom = start + linkTexts[i].Length;
            }
            view.TextFormatted = spannable;
            view.MovementMethod = LinkMovementMethod.Instance;
            return spans;
        }

        /// <summary>Makes the field take its text in capitals (panelist ids, meter serials).</summary>
        public static void SetAllCapsInput(this EditText editText) => editText.InputType |= InputTypes.TextFlagCapCharacters;
    }
}
