// Stand-in of Mono.Android's Android.Text: the arguments of TextView.TextChanged (where in the text a change came and how long it was).
namespace Android.Text
{
    public class TextChangedEventArgs : System.EventArgs
    {
        public TextChangedEventArgs(System.Collections.Generic.IEnumerable<char> text, int start, int beforeCount, int afterCount)
        {
            Text = text;
            Start = start;
            BeforeCount = beforeCount;
            AfterCount = afterCount;
        }

        public System.Collections.Generic.IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }
}
