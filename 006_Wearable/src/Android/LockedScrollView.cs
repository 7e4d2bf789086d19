/*
 * A ScrollView the user cannot drag. It never intercepts touches, so its children still get their
 * events. It never consumes touches itself, so only code can scroll it.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Wearable.Android
{
    public sealed class LockedScrollView : ScrollView
    {
        public LockedScrollView(Context context) : base(context) { }

        public LockedScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public LockedScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        public LockedScrollView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }

        public override bool OnInterceptTouchEvent(MotionEvent ev) => false;

        public override bool OnTouchEvent(MotionEvent e) => false;
    }
}
