// Stand-in of Material Components' Google.Android.Material.TextField: the layout around an edit text that shows its hint and outline; it keeps what it would show.
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Google.Android.Material.TextField
{
    public class TextInputLayout : LinearLayout
    {
        public TextInputLayout(Context context) : base(context)
        {
        }

        /// <summary>The hint shown over (or inside) the edit text.</summary>
        public string Hint { get; set; }

        /// <summary>Enabling or disabling the layout does the same to every view inside it.</summary>
        public override bool Enabled
        {
            get => base.Enabled;
            set
            {
                SetEnabledInside(this, value);
                base.Enabled = value;
            }
        }

        private static void SetEnabledInside(ViewGroup group, bool enabled)
        {
            for (int i = 0; i < group.ChildCount; i++)
            {
                var child = group.GetChildAt(i);
                child.Enabled = enabled;
                if (child is ViewGroup inner)
                    SetEnabledInside(inner, enabled);
            }
        }
    }
}
