/*
 * Shows the panelist's meter charge history as swipeable weekly pages with tabs. The adapter is
 * built in OnCreate from whatever profile is available at that point. Fresh charge data and the
 * UTC offset are then pushed into that same adapter after cached data loads and whenever the
 * profile updates.
 */
using System;


using Android.App;
using Android.Content.PM;
using Android.OS;
using AndroidX.ViewPager2.Widget;
using Google.Android.Material.Tabs;

namespace Wearable.Android
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Label = "@string/meter_charge_title", Theme = "@style/Theme.WearableApp")]
    public sealed class MeterChargeActivity : AbstractHistoryViewPagerActivity<MeterChargeViewPagerAdapter, MeterChargeViewPagerFragment>
    {
        protected override Common.WearableAppTrace.Screen ScreenId => Common.WearableAppTrace.Screen.MeterChargeHistory;

        protected override int? PreSelectedMenuItemId => null;

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.screen_meter_charge_history);

            var viewPager = FindViewById<ViewPager2>(Resource.Id.historyViewPager);
            // PanelistProfile may still be null here. The adapter then starts with null charge
            // data and a zero UTC offset until UpdateProfileView supplies real values.
            var viewPagerAdapter = new MeterChargeViewPagerAdapter(this, GetWindowSize().X, PanelistProfile?.MeterChargeData,
                                        PanelistProfile?.HouseholdUtcOffset ?? TimeSpan.Zero);
                                        
            var tabLayout = FindViewById<TabLayout>(Resource.Id.historyTabLayout);
            SetupHistoryViewPager(viewPager, viewPagerAdapter, tabLayout);
        }

        protected override void OnCacheDataLoaded(Bundle? savedInstanceState)
        {
            base.OnCacheDataLoaded(savedInstanceState);
            UpdateProfileView();
        }

        protected override void OnPanelistProfileUpdated()
        {
            base.OnPanelistProfileUpdated();
            UpdateProfileView();
        }

        private void UpdateProfileView()
        {
            // Uses the same null fallbacks as OnCreate, so a missing profile gives null data and a
            // zero offset.
            HistoryViewPagerAdapter.UpdateMeterChargeData(PanelistProfile?.MeterChargeData, PanelistProfile?.HouseholdUtcOffset ?? TimeSpan.Zero);
        }
    }
}
