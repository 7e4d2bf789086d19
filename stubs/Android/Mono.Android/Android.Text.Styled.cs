// Stand-in of Mono.Android's styled text: HTML read into spanned text (Android.Text.Html), bold and italic spans (Android.Text.Style.StyleSpan) and the arguments of a view's TextChanged event.
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Android.Text
{
    [System.Flags]
    public enum FromHtmlOptions
    {
        ModeLegacy = 0,
        ModeCompact = 63,
    }

    /// <summary>
    /// Reads HTML into text with spans: b/strong make bold spans, i/em/cite/dfn italic ones, br
    /// breaks a line, p and div end a paragraph (with an empty line in legacy mode), entities are
    /// decoded and any other tag is dropped with its text kept.
    /// </summary>
    public static class Html
    {
        private static readonly Regex Token = new Regex(@"<(/?)\s*([a-zA-Z0-9]+)[^>]*?(/?)>|[^<]+|<", RegexOptions.Compiled);

        public static ISpanned FromHtml(string source) => FromHtml(source, FromHtmlOptions.ModeLegacy);

        public static ISpanned FromHtml(string source, [Android.Runtime.GeneratedEnum] FromHtmlOptions flags)
        {
            var text = new StringBuilder();
            var open = new Dictionary<string, Stack<int>>();
            var spans = new List<(Java.Lang.Object span, int start, int end)>();
            string paragraphEnd = flags == FromHtmlOptions.ModeLegacy ? "\n\n" : "\n";
            foreach (Match m in Token.Matches(source ?? string.Empty))
            {
                if (!m.Groups[2].Success)
                {
                    text.Append(WebUtility.HtmlDecode(Regex.Replace(m.Value, @"\s+", " ")));
                    continue;
                }
                string tag = m.Groups[2].Value.ToLowerInvariant();
                bool closing = m.Groups[1].Value == "/";
                switch (tag)
                {
                    case "br":
                        text.Append('\n');
                        break;
                    case "p":
                    case "div":
                        if (text.Length > 0 && !text.ToString().EndsWith(paragraphEnd))
                            text.Append(paragraphEnd);
                        break;
                    case "b":
                    case "strong":
                    case "i":
                    case "em":
                    case "cite":
                    case "dfn":
                        if (!closing)
                        {
                            if (!open.TryGetValue(tag, out var starts))
                                open[tag] = starts = new Stack<int>();
                            starts.Push(text.Length);
                        }
                        else if (open.TryGetValue(tag, out var starts) && starts.Count > 0)
                        {
                            var style = tag == "b" || tag == "strong" ? Android.Graphics.TypefaceStyle.Bold : Android.Graphics.TypefaceStyle.Italic;
                            spans.Add((new Android.Text.Style.StyleSpan(style), starts.Pop(), text.Length));
                        }
                        break;
                }
            }
            var result = new SpannableString(text.ToString());
            foreach (var (span, start, end) in spans)
                result.SetSpan(span, start, end, SpanTypes.ExclusiveExclusive);
            return result;
        }
    }

    public class TextChangedEventArgs : System.EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int beforeCount, int afterCount)
        {
            Text = text;
            Start = start;
            AfterCount = afterCount;
        }

        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int AfterCount { get; }
    }
}

namespace Android.Text.Style
{
    /// <summary>Draws its text in a style (bold, italic) of the font.</summary>
    public class StyleSpan : Java.Lang.Object
    {
        public StyleSpan([Android.Runtime.GeneratedEnum] Android.Graphics.TypefaceStyle style)
        {
        }
    }
}
