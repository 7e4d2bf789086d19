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

    public partial class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public LinearLayout(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context)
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

    public partial class TextView : View
    {
        public TextView(Context context) : base(context)
        {
        }

        protected TextView(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>The text shown while the view is empty.</summary>
        public string Hint { get; set; }

        /// <summary>The colours of the text, by the view's state; null for the theme's.</summary>
        public Android.Content.Res.ColorStateList TextColors { get; private set; }

        public void SetTextColor(Android.Content.Res.ColorStateList colors) => TextColors = colors;

        /// <summary>Raised after each change of the text, with the range replaced (the whole text here).</summary>
        public event System.EventHandler<TextChangedEventArgs> TextChanged;

        private string text = string.Empty;

        /// <summary>The text, never null (as Android's); a change is told to AfterTextChanged, as typing or setting it does.</summary>
        public string Text
        {
            get => text;
            set
            {
                value ??= string.Empty;
                if (value == text)
                    return;
                foreach (var filter in Filters)
                {
                    var kept = filter.FilterFormatted(new SpannableString(value ?? string.Empty), 0, value?.Length ?? 0,
                        new SpannableString(text ?? string.Empty), 0, text?.Length ?? 0);
                    if (kept != null)
                        value = kept.ToString();
                }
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
                TextChanged?.Invoke(this, new TextChangedEventArgs(now, 0, old.Length, now.Length));
                foreach (var watcher in textWatchers.ToArray())
                    watcher.AfterTextChanged(editable);
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(editable));
            }
        }

        /// <summary>The watchers told of each change of the text: the whole text is replaced.</summary>
        private readonly System.Collections.Generic.List<ITextWatcher> textWatchers = new System.Collections.Generic.List<ITextWatcher>();

        public void AddTextChangedListener(ITextWatcher watcher) => textWatchers.Add(watcher);

        /// <summary>The filters every new text passes through, as typed text does.</summary>
        private IInputFilter[] Filters { get; set; } = System.Array.Empty<IInputFilter>();

        public void SetFilters(IInputFilter[] filters) => Filters = filters ?? System.Array.Empty<IInputFilter>();

        public Android.Graphics.Typeface Typeface { get; private set; }

        public void SetTypeface(Android.Graphics.Typeface tf, [Android.Runtime.GeneratedEnum] Android.Graphics.TypefaceStyle style) => Typeface = tf;

        public void RemoveTextChangedListener(ITextWatcher watcher) => textWatchers.Remove(watcher);

        public event System.EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        /// <summary>The text size in pixels.</summary>
        public float TextSize { get; private set; }

        /// <summary>Sets the size in the given unit: px as given, dp by the density, sp by the scaled density.</summary>
        public void SetTextSize([Android.Runtime.GeneratedEnum] Android.Util.ComplexUnitType unit, float size) =>
            TextSize = unit == Android.Util.ComplexUnitType.Px ? size
                : size * (unit == Android.Util.ComplexUnitType.Sp ? Resources.DisplayMetrics.ScaledDensity : Android.Content.Res.Resources.Density);

        public float ShadowRadius { get; private set; }
        public float ShadowDx { get; private set; }
        public float ShadowDy { get; private set; }
        public int ShadowColor { get; private set; }

        public void SetShadowLayer(float radius, float dx, float dy, Android.Graphics.Color color)
        {
            ShadowRadius = radius;
            ShadowDx = dx;
            ShadowDy = dy;
            ShadowColor = color.ToArgb();
        }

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

        public void SetText(string text) => Text = text;

        public void SetTextAppearance(int resId) => TextAppearance = resId;

        public void SetTextAppearance(Context context, int resId) => TextAppearance = resId;
    }

    /// <summary>A frame whose one child scrolls vertically; the scroll position is kept, nothing is drawn.</summary>
    public partial class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context)
        {
        }

        public ScrollView(Context context, Android.Util.IAttributeSet attrs) : base(context)
        {
        }

        public ScrollView(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base(context)
        {
        }

        public ScrollView(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context)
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

        protected EditText(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public EditText(Context context, Android.Util.IAttributeSet attrs) : base(context)
        {
        }

        public EditText(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base(context)
        {
        }

        public EditText(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context)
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
            Clickable = true;
        }
    }

    public class CompoundButton : Button
    {
        public CompoundButton(Context context) : base(context)
        {
        }

        private bool isChecked;

        /// <summary>Checked state; a change is told to CheckedChange.</summary>
        public bool Checked
        {
            get => isChecked;
            set
            {
                if (value == isChecked)
                    return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                checkedChangeListener?.OnCheckedChanged(this, value);
                if (value && Parent is RadioGroup group && this is RadioButton)
                    group.OnChildChecked(this);
            }
        }

        public event System.EventHandler<CheckedChangeEventArgs> CheckedChange;

        /// <summary>The listener told of each change of Checked, after the CheckedChange handlers.</summary>
        private IOnCheckedChangeListener checkedChangeListener;

        public void SetOnCheckedChangeListener(IOnCheckedChangeListener listener) => checkedChangeListener = listener;

        public interface IOnCheckedChangeListener : Android.Runtime.IJavaObject
        {
            void OnCheckedChanged(CompoundButton buttonView, bool isChecked);
        }

        public virtual void Toggle() => Checked = !Checked;

        /// <summary>A click toggles the button, then goes to the click handlers.</summary>
        public override bool PerformClick()
        {
            if (!Enabled)
                return false;
            Toggle();
            return base.PerformClick();
        }

        public class CheckedChangeEventArgs : System.EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) => IsChecked = isChecked;

            public bool IsChecked { get; }
        }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context)
        {
        }
    }

    /// <summary>Checking one radio button of a group unchecks the others; a tap checks it.</summary>
    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context)
        {
        }

        public override void Toggle()
        {
            if (!Checked)
                Checked = true;
        }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context)
        {
        }

        internal void OnChildChecked(CompoundButton checkedButton)
        {
            for (int i = 0; i < ChildCount; i++)
                if (GetChildAt(i) is RadioButton other && other != checkedButton)
                    other.Checked = false;
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    /// <summary>A short message; the last one shown is kept for the device to read.</summary>
    public class Toast : Java.Lang.Object
    {
        private readonly string text;

        private Toast(string text) => this.text = text;

        public static string LastShown { get; private set; }

        public static Toast MakeText(Context context, int resId, [Android.Runtime.GeneratedEnum] ToastLength duration) =>
            new Toast(context.GetString(resId));

        public static Toast MakeText(Context context, string text, [Android.Runtime.GeneratedEnum] ToastLength duration) =>
            new Toast(text);

        public void Show() => LastShown = text;
    }

    public interface IAdapter : Android.Runtime.IJavaObject
    {
        int Count { get; }

        View GetView(int position, View convertView, ViewGroup parent);
    }

    /// <summary>An adapter whose views a list asks for again when its data changes.</summary>
    public abstract class BaseAdapter : Java.Lang.Object, IAdapter
    {
        internal event System.Action DataSetChanged;

        public abstract int Count { get; }

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public void NotifyDataSetChanged() => DataSetChanged?.Invoke();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context)
        {
        }

        public event System.EventHandler<ItemClickEventArgs> ItemClick;

        /// <summary>The listener told of each item tap, after the ItemClick handlers.</summary>
        public IOnItemClickListener OnItemClickListener { get; set; }

        /// <summary>A tap on the item at this position.</summary>
        public virtual bool PerformItemClick(View view, int position, long id)
        {
            if (ItemClick == null && OnItemClickListener == null)
                return false;
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
            OnItemClickListener?.OnItemClick(this, view, position, id);
            return true;
        }

        public interface IOnItemClickListener : Android.Runtime.IJavaObject
        {
            void OnItemClick(AdapterView parent, View view, int position, long id);
        }

        public class ItemClickEventArgs : System.EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Position = position;
            }

            public int Position { get; }
        }
    }

    /// <summary>Holds one view per item of its adapter, in a column.</summary>
    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context)
        {
        }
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
        private string text;
        private readonly System.Collections.Generic.List<(Java.Lang.Object what, int start, int end, SpanTypes flags)> spans =
            new System.Collections.Generic.List<(Java.Lang.Object, int, int, SpanTypes)>();

        public SpannableStringBuilder() : this(string.Empty)
        {
        }

        public SpannableStringBuilder(string text)
        {
            this.text = text;
        }

        public SpannableStringBuilder Append(string text)
        {
            this.text += text;
            return this;
        }

        public void SetSpan(Java.Lang.Object what, int start, int end, [Android.Runtime.GeneratedEnum] SpanTypes flags)
        {
            if (start < 0 || end > text.Length || start > end)
                throw new System.IndexOutOfRangeException($"setSpan ({start} ... {end}) ends beyond length {text.Length}");
            spans.RemoveAll(s => s.what == what);
            spans.Add((what, start, end, flags));
        }

        public int Length() => text.Length;

        public override string ToString() => text;
    }

    public interface ISpanned : Java.Lang.ICharSequence
    {
        Java.Lang.ICharSequence SubSequenceFormatted(int start, int end);
    }

    public interface IInputFilter : Android.Runtime.IJavaObject
    {
        Java.Lang.ICharSequence FilterFormatted(Java.Lang.ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend);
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
    public class SpannableString : Java.Lang.Object, ISpanned
    {
        private readonly string text;
        private readonly System.Collections.Generic.List<(Java.Lang.Object what, int start, int end, SpanTypes flags)> spans =
            new System.Collections.Generic.List<(Java.Lang.Object, int, int, SpanTypes)>();

        public SpannableString(string source)
        {
            text = source;
        }

        public int Length() => text.Length;

        public Java.Lang.ICharSequence SubSequenceFormatted(int start, int end) => new SpannableString(text.Substring(start, end - start));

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
