// Stand-in of Mono.Android's Android.Widget: widgets keep the state the app sets on them.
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

        public string Text { get; set; }
        public int TextAppearance { get; private set; }
        public int SelectionStart { get; protected set; } = -1;
        public int SelectionEnd { get; protected set; } = -1;

        public void SetText(int resid) => Text = Context.GetString(resid);

        public void SetTextAppearance(int resId) => TextAppearance = resId;

        public void SetTextAppearance(Context context, int resId) => TextAppearance = resId;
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
    public enum InputTypes
    {
        ClassText = 0x1,
        TextVariationPassword = 0x80,
        TextVariationVisiblePassword = 0x90,
        TextFlagNoSuggestions = 0x80000,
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
