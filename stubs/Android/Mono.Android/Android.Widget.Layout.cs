// Stand-in of Mono.Android's Android.Widget: more of what widgets keep. A linear layout's
// children share its free space by the weights of their layout parameters (android:layout_weight
// in a layout); a scroll view scrolls within its child (which has no height until a layout pass
// sets one, so it stays at the top); a text view takes its text with a buffer type.
using System;
using Android.Views;

namespace Android.Widget
{
    public partial class LinearLayout
    {
        /// <summary>A child's size, margins and android:layout_weight (0 when absent).</summary>
        internal override ViewGroup.LayoutParams GenerateLayoutParams(System.Xml.Linq.XElement element, Android.Content.Res.Resources resources)
        {
            var margins = (ViewGroup.MarginLayoutParams)base.GenerateLayoutParams(element, resources);
            var weight = (string)element.Attribute(Android.Content.Res.Resources.AndroidNs + "layout_weight");
            var layoutParams = new LayoutParams(margins.Width, margins.Height,
                weight == null ? 0 : float.Parse(weight, System.Globalization.CultureInfo.InvariantCulture));
            layoutParams.SetMargins(margins.LeftMargin, margins.TopMargin, margins.RightMargin, margins.BottomMargin);
            return layoutParams;
        }

        /// <summary>A child's size and margins in a linear layout, and its share (weight) of the free space.</summary>
        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height, float weight) : base(width, height)
            {
                Weight = weight;
            }

            public float Weight { get; set; }
        }
    }

    public partial class ScrollView
    {
        /// <summary>The furthest the content can scroll: the child's height beyond the view's own.</summary>
        private int MaxScrollY => ChildCount > 0 ? Math.Max(0, GetChildAt(0).Height - Height) : 0;

        public void ScrollTo(int x, int y) => ScrollY = Math.Max(0, Math.Min(MaxScrollY, y));

        public void ScrollBy(int x, int y) => ScrollTo(0, ScrollY + y);

        /// <summary>Scrolls to the place; nothing is animated here, so it is reached at once.</summary>
        public void SmoothScrollTo(int x, int y) => ScrollTo(x, y);
    }

    public partial class TextView
    {
        public void SetText(string text, BufferType type) => Text = text;

        /// <summary>The kind of text a view keeps (plain, spannable or editable); the text is the same here.</summary>
        public sealed class BufferType : Java.Lang.Object
        {
            private readonly string name;

            private BufferType(string name) => this.name = name;

            public static BufferType Normal { get; } = new BufferType("NORMAL");
            public static BufferType Spannable { get; } = new BufferType("SPANNABLE");
            public static BufferType Editable { get; } = new BufferType("EDITABLE");

            public override string ToString() => name;
        }
    }
}
