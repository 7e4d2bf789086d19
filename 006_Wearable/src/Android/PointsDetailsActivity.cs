/*
 * Shows a panelist's motion points history as tabbed week pages in a ViewPager2. OnCreate builds
 * the adapter using the window width. UpdateUI pushes the current profile data into that adapter
 * on resume, when cached data loads, and whenever either profile is updated. The sweepstakes info
 * click handler is attached in OnResume and detached in OnPause, so it is subscribed only once
 * while the screen is in the foreground.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using AndroidX.ViewPager2.Widget;
using Google.Android.Material.Tabs;
using Caltavia.Android;
using System;
using System.Linq;
using Wearable.Common;

namespace Wearable.Android
{
	[Activity(ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait, Label = "@string/points_details_title", Theme = "@style/Theme.WearableApp")]
	public sealed class PointsDetailsActivity : AbstractHistoryViewPagerActivity<PointsDetailsAdapter, PointsDetailsWeekFragment>
	{
		global::Android.Views.View? sweepsAdditionalInfo;

		protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.PointsDetails;

		protected override int? PreSelectedMenuItemId => null;

		protected override void OnCreate(Bundle? savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.points_details_layout);
			
			var viewPager = FindViewById<ViewPager2>(Resource.Id.points_details_viewpager);
			sweepsAdditionalInfo = FindViewById(Resource.Id.sweepstakes_additional_info);
			var tabLayout = FindViewById<TabLayout>(Resource.Id.points_details_tab_layout);
			
			SetupHistoryViewPager(viewPager!, new PointsDetailsAdapter(this, GetWindowSize().X), tabLayout);
		}

		protected override void OnResume()
		{
			base.OnResume();
			// This must stay paired with the removal in OnPause; otherwise each resume would add
			// another handler and a single click would start the activity several times.
			sweepsAdditionalInfo!.Click += OnSweepstakesAdditionalInfoClicked;
			UpdateUI();
		}

		protected override void OnPause()
		{
			base.OnPause();
			sweepsAdditionalInfo!.Click -= OnSweepstakesAdditionalInfoClicked;
		}

		protected override void OnCacheDataLoaded(Bundle? savedInstanceState)
		{
			base.OnCacheDataLoaded(savedInstanceState);
			UpdateUI();
		}

		protected override void OnPanelistProfileUpdated()
		{
			base.OnPanelistProfileUpdated();
			UpdateUI();
		}

		protected override void OnHouseholdProfileUpdated()
		{
			base.OnHouseholdProfileUpdated();
			UpdateUI();
		}

		void UpdateUI()
		{
			CaltaviaAppActivity<WearableApp>.CheckUIThread();

			// Finds this panelist in the household by an exact ordinal id match. If there is no
			// match, the adapter receives an empty points list, a null age and, when there is no
			// profile, a zero UTC offset.
			var thisPanelistProfile = HouseholdProfile?.Panelists?.FirstOrDefault(p => string.Equals(p.PanelistId, PanelistProfile?.PanelistId, StringComparison.Ordinal));
			HistoryViewPagerAdapter?.UpdateDataSource(thisPanelistProfile?.MotionPoints ?? Array.AsReadOnly(Array.Empty<ReadOnlyProfileMotionPoint>()), thisPanelistProfile?.Age, PanelistProfile?.HouseholdUtcOffset ?? TimeSpan.Zero);
		}

		void OnSweepstakesAdditionalInfoClicked(object? _1, EventArgs _2)
		{
			// ClearTop with SingleTop reuses an existing SweepstakesInfoActivity instead of
			// stacking a new one. NoAnimation together with OverridePendingTransition(0, 0)
			// suppresses the transition.
			StartActivity(new Intent(this, typeof(SweepstakesInfoActivity)).AddFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop | ActivityFlags.NoAnimation));
			OverridePendingTransition(0, 0);
		}
	}
}
