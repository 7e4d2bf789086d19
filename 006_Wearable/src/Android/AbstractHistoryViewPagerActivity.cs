/*
 * Connects a ViewPager2 of history pages to a TabLayout and keeps the pager tall enough for its
 * tallest page. SetupHistoryViewPager installs the adapter and opens the pager on its last page.
 * It then attaches a TabLayoutMediator, with this activity as the tab configuration strategy. From
 * OnResume to OnPause the activity applies the adapter's minimum height and follows its
 * MinimumViewHeightChanged event. SetupHistoryViewPager has to run before the first OnResume,
 * because OnResume dereferences HistoryViewPagerAdapter.
 */
using Google.Android.Material.Tabs;
using AndroidX.ViewPager2.Widget;

namespace Wearable.Android
{
    public abstract partial class AbstractHistoryViewPagerActivity<TAdapter, TFragment>:
        NavigationBarActivity,
        TabLayoutMediator.ITabConfigurationStrategy

        where TAdapter: AbstractHistoryViewPagerAdapter<TFragment>
        where TFragment: WearableAppFragment, new()
    {
        private ViewPager2 historyViewPager;

        protected TAdapter HistoryViewPagerAdapter { get; private set; }

        protected void SetupHistoryViewPager(ViewPager2 historyViewPager, TAdapter historyViewPagerAdapter, TabLayout tabLayout)
        {
            CheckUIThread();

            this.historyViewPager = historyViewPager;

            // Turning off state saving means the pager does not restore a saved page over the
            // last-page position chosen below.
            historyViewPager.SaveEnabled = false;

            HistoryViewPagerAdapter = historyViewPagerAdapter;
            historyViewPager.Adapter = HistoryViewPagerAdapter;
            // Opens on the last page without a scroll animation, so with the adapter's four pages
            // the index is 3.
            historyViewPager.SetCurrentItem(historyViewPagerAdapter.ItemCount - 1, false);

            new TabLayoutMediator(tabLayout, historyViewPager, this)
                .Attach();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // The current value is applied before subscribing because the event only reports later
            // increases.
            SetViewPagerMinHeight(HistoryViewPagerAdapter.MinimumViewHeight);
            HistoryViewPagerAdapter.MinimumViewHeightChanged += OnViewPagerMinHeightChanged;
        }

        protected override void OnPause()
        {
            base.OnPause();

            // Unsubscribing here pairs with the subscription in OnResume, so a resume/pause cycle
            // never stacks duplicate handlers.
            HistoryViewPagerAdapter.MinimumViewHeightChanged -= OnViewPagerMinHeightChanged;
        }

        /// <summary>
        /// Left empty, so tabs get no text or icon from this strategy.
        /// </summary>
        void TabLayoutMediator.ITabConfigurationStrategy.OnConfigureTab(TabLayout.Tab tab, int position)
        {
        }

        private void OnViewPagerMinHeightChanged(object a, int minHeight) => SetViewPagerMinHeight(minHeight);

        /// <summary>
        /// Keeps the pager at least as high as its tallest page measured so far, so the screen
        /// below it doesn't move when a shorter page is swiped in.
        /// </summary>
        private void SetViewPagerMinHeight(int minHeight)
        {
            CheckUIThread();

            // Does nothing if SetupHistoryViewPager has not stored a pager yet.
            historyViewPager?.SetMinimumHeight(minHeight);
        }
    }
}
