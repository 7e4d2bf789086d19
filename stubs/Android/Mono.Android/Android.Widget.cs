// Stand-in of Mono.Android's Android.Widget: widgets keep the state the app sets on them. Also the
// bits of Android.Text they use: spanned text, tappable links, input types.
using Android.Content;
using Android.Text;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public Orientation Orientation { get; set; }
        public GravityFlags Gravity { get; private set; }

        public void SetGravity(GravityFlags gravity) => Gravity = gravity;
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }
    }

    public class TextView : View
    {
        public TextView(Context context) : base(context)
        {
        }

        private string text;

        /// <summary>The text; a change is told to AfterTextChanged, as typing or setting it does.</summary>
        public string Text
        {
            get => text;
            set
            {
                if (value == text)
                    return;
                var old = text ?? string.Empty;
                var now = value ?? string.Empty;
                foreach (var watcher in textWatchers.ToArray())
                    watcher.BeforeTextChanged(new SpannableStringBuilder(old), 0, old.Length, now.Length);
                text = value;
                var editable = new SpannableStringBuilder(now);
                foreach (var watcher in textWatchers.ToArray())
                    watcher.OnTextChanged(editable, 0, old.Length, now.Length);
                foreach (var watcher in textWatchers.ToArray())
                    watcher.AfterTextChanged(editable);
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(editable));
            }
        }

        /// <summary>The watchers told of each change of the text: the whole text is replaced.</summary>
        private readonly System.Collections.Generic.List<ITextWatcher> textWatchers = new System.Collections.Generic.List<ITextWatcher>();

        public void AddTextChangedListener(ITextWatcher watcher) => textWatchers.Add(watcher);

        public void RemoveTextChangedListener(ITextWatcher watcher) => textWatchers.Remove(watcher);

        public event System.EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public int TextAppearance { get; private set; }

        private Java.Lang.ICharSequence textFormatted;

        /// <summary>The text with its spans; Text then holds the same characters.</summary>
        public Java.Lang.ICharSequence TextFormatted
        {
            get => textFormatted;
            set
            {
                textFormatted = value;
                Text = value?.ToString();
            }
        }

        /// <summary>How taps and keys move through the text; LinkMovementMethod makes links tappable.</summary>
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
        public int SelectionStart { get; protected set; } = -1;
        public int SelectionEnd { get; protected set; } = -1;

        public void SetText(int resid) => Text = Context.GetString(resid);

        public void SetTextAppearance(int resId) => TextAppearance = resId;

        public void SetTextAppearance(Context context, int resId) => TextAppearance = resId;
    }

    /// <summary>A frame whose one child scrolls vertically; the scroll position is kept, nothing is drawn.</summary>
    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context)
        {
        }

        public int ScrollY { get; private set; }

        /// <summary>Scrolls to the top (Up) or the bottom (Down) of the child.</summary>
        public bool FullScroll([Android.Runtime.GeneratedEnum] FocusSearchDirection direction)
        {
            int target = direction == FocusSearchDirection.Down && ChildCount > 0 ? System.Math.Max(0, GetChildAt(0).Height - Height) : 0;
            bool moved = target != ScrollY;
            ScrollY = target;
            return moved;
        }
    }

    /// <summary>Shows an image; here the drawable resource it was given stands for the picture.</summary>
    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        /// <summary>The drawable resource shown, 0 for none.</summary>
        public int ImageResource { get; private set; }

        public virtual void SetImageResource(int resId) => ImageResource = resId;
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        public InputTypes InputType { get; set; }

        public int Length() => Text?.Length ?? 0;

        public void SetSelection(int index) => SelectionStart = SelectionEnd = index;
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public class CompoundButton : Button
    {
        public CompoundButton(Context context) : base(context)
        {
        }

        public bool Checked { get; set; }
    }

    public class ToggleButton : CompoundButton
    {
        public ToggleButton(Context context) : base(context)
        {
        }
    }
}

namespace Android.Text
{
    /// <summary>The paint a span draws its text with.</summary>
    public class TextPaint : Java.Lang.Object
    {
        public bool UnderlineText { get; set; }
        public int LinkColor { get; set; }
        public int BgColor { get; set; }
    }

    [System.Flags]
    public enum SpanTypes
    {
        ExclusiveExclusive = 33,
    }

    /// <summary>Text that can be changed; here the text a view holds after a change.</summary>
    public interface IEditable : Java.Lang.ICharSequence
    {
    }

    public class SpannableStringBuilder : Java.Lang.Object, IEditable
    {
        private readonly string text;

        public SpannableStringBuilder(string text)
        {
            this.text = text;
        }

        public int Length() => text.Length;

        public override string ToString() => text;
    }

    public interface ITextWatcher : Android.Runtime.IJavaObject
    {
        void AfterTextChanged(IEditable s);

        void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after);

        void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count);
    }

    public class AfterTextChangedEventArgs : System.EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable)
        {
            Editable = editable;
        }

        public IEditable Editable { get; }
    }

    /// <summary>Fixed text with spans laid over ranges of it.</summary>
    public class SpannableString : Java.Lang.Object, Java.Lang.ICharSequence
    {
        private readonly string text;
        private readonly System.Collections.Generic.List<(Java.Lang.Object what, int start, int end, SpanTypes flags)> spans =
            new System.Collections.Generic.List<(Java.Lang.Object, int, int, SpanTypes)>();

        public SpannableString(string source)
        {
            text = source;
        }

        public int Length() => text.Length;

        public void SetSpan(Java.Lang.Object what, int start, int end, [Android.Runtime.GeneratedEnum] SpanTypes flags)
        {
            if (start < 0 || end > text.Length || start > end)
                throw new System.IndexOutOfRangeException($"setSpan ({start} ... {end}) ends beyond length {text.Length}");
            spans.RemoveAll(s => s.what == what);
            spans.Add((what, start, end, flags));
        }

        public override string ToString() => text;
    }

    [System.Flags]
    public enum InputTypes
    {
        ClassText = 0x1,
        TextVariationPassword = 0x80,
        TextVariationVisiblePassword = 0x90,
        TextFlagCapCharacters = 0x1000,
        TextFlagNoSuggestions = 0x80000,
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod : Android.Runtime.IJavaObject
    {
    }

    /// <summary>Moves through the links of a text; a tap on a link runs its ClickableSpan.</summary>
    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        private static readonly LinkMovementMethod instance = new LinkMovementMethod();

        public static IMovementMethod Instance => instance;
    }

    /// <summary>Scrolls a text that is longer than its view; the whole text stays readable here.</summary>
    public class ScrollingMovementMethod : Java.Lang.Object, IMovementMethod
    {
    }
}

namespace Android.Text.Style
{
    /// <summary>A piece of text that reacts to a tap; links are underlined unless a span says otherwise.</summary>
    public abstract class ClickableSpan : Java.Lang.Object
    {
        public abstract void OnClick(Android.Views.View widget);

        public virtual void UpdateDrawState(TextPaint ds) => ds.UnderlineText = true;
    }
}
