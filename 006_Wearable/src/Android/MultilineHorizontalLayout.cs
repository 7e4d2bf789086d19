using Android.Content;
using Android.Views;

namespace Wearable.Android
{
    /// <summary>
    /// Lays its children out left to right and starts a new row when the next child would not fit
    /// in the width, so a list of short views (the members of a travel plan) wraps over as many
    /// lines as it needs.
    /// </summary>
    public class MultilineHorizontalLayout : ViewGroup
    {
        public MultilineHorizontalLayout(Context context)
            : base(context)
        {
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            int width = right - left;
            int x = 0, y = 0, rowHeight = 0;
            for (int i = 0; i < ChildCount; i++)
            {
                View child = GetChildAt(i);
                if (child.Visibility == ViewStates.Gone)
                    continue;

                int childWidth = child.Width, childHeight = child.Height;
                // A child that does not fit after others in the row opens the next row.
                if (x > 0 && x + childWidth > width)
                {
                    x = 0;
                    y += rowHeight;
                    rowHeight = 0;
                }
                child.Layout(x, y, x + childWidth, y + childHeight);
                x += childWidth;
                rowHeight = System.Math.Max(rowHeight, childHeight);
            }
        }
    }
}
