/*
 * Supplies four fragments to a ViewPager2 and tracks the tallest page height measured so far.
 * Every fragment the pager creates is kept in a slot by position. Subclasses fill a fragment
 * through UpdateViewPagerFragment, and UpdateViewPagerFragments refills every page created so far.
 * After each fill, the fragment's view is awaited and measured at the constructor's width with
 * unbounded height. A taller result raises MinimumViewHeight and fires MinimumViewHeightChanged;
 * the value only grows.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Views;
using AndroidX.Fragment.App;
using AndroidX.ViewPager2.Adapter;
using Caltavia.Android;

namespace Wearable.Android
{
    public abstract class AbstractHistoryViewPagerAdapter<TFragment>: FragmentStateAdapter
        where TFragment: WearableAppFragment, new()
    {
        private readonly int viewWidthMeasureSpec;

        private readonly int viewHeightMeasureSpec;

        public event EventHandler<int> MinimumViewHeightChanged;

        /// <summary>
        /// One slot per page, null until CreateFragment fills it. A later CreateFragment for the
        /// same position overwrites the slot.
        /// </summary>
        private readonly TFragment[] fragments = Enumerable.Repeat<TFragment>(null, 4).ToArray();

        private int minViewHeight;

        public int MinimumViewHeight
        {
            get
            {
                CaltaviaApp.CheckUIThread();

                return minViewHeight;
            }

            private set
            {
                CaltaviaApp.CheckUIThread();

                minViewHeight = value;
            }
        }

        /// <summary>
        /// Sealed at four to match the four slots and the loop bound in UpdateViewPagerFragments;
        /// changing one requires changing all three.
        /// </summary>
        public sealed override int ItemCount => 4;

        protected abstract void UpdateViewPagerFragment(TFragment fr, int position);

        public AbstractHistoryViewPagerAdapter(WearableAppActivity act, int viewWidth)
            :base(act)
        {
            // Width is fixed at viewWidth and height is left unspecified, so Measure reports the
            // height a page needs at that width.
            viewWidthMeasureSpec = View.MeasureSpec.MakeMeasureSpec(viewWidth, MeasureSpecMode.Exactly);
            viewHeightMeasureSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
        }

        public sealed override Fragment CreateFragment(int position)
        {
            var fragment = CreateViewPagerFragment();
            fragments[position] = fragment;

            // A new fragment is filled and measured straight away, before the pager shows it.
            UpdateViewPagerFragment(position);

            return fragment;
        }

        protected virtual TFragment CreateViewPagerFragment() => new TFragment();

        protected void UpdateViewPagerFragments()
        {
            CaltaviaApp.CheckUIThread();

            for (int i = 0; i < 4; i++) {
                UpdateViewPagerFragment(i);
            }
        }

        private void UpdateViewPagerFragment(int position)
        {
            CaltaviaApp.CheckUIThread();

            var fragment = fragments[position];
            if (fragment != null) {
                UpdateViewPagerFragment(fragment, position);
                // Not awaited, so the fill returns at once and the measurement happens when the
                // view becomes available.
                _ = CheckFragmentViewHeight(fragment);
            }
        }

        private async Task CheckFragmentViewHeight(TFragment fr)
        {
            CaltaviaApp.CheckUIThread();

            try {
                var view = await fr.GetViewAsync();

                view.Measure(viewWidthMeasureSpec, viewHeightMeasureSpec);
                // Example: with MinimumViewHeight 300, a page measuring 420 sets it to 420 and the
                // event carries 420; a later page of 380 changes nothing.
                if (view.MeasuredHeight > MinimumViewHeight) {
                    MinimumViewHeightChanged?.Invoke(this, MinimumViewHeight = view.MeasuredHeight);
                }
            } catch (TaskCanceledException) {
            }
        }
    }
}
