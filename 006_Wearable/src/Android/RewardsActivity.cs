/*
 * Shows the panelist's bonuses as a list, or a placeholder area when there are none. UpdateRewards
 * fills the list from PanelistProfile.Bonuses. It runs when cached data loads, when the profile is
 * updated and the screen is resumed, and on external navigation to rewards. A swipe-to-refresh
 * fetches the household and panelist profiles together, and its handler is attached only between
 * OnResume and OnPause.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Caltavia.Android;
using Wearable.Common;

namespace Wearable.Android
{
    [Activity(
        Label = "@string/navigation_bar_badges",
        ScreenOrientation = ScreenOrientation.Portrait,
        Theme = "@style/Theme.WearableApp")]
    public sealed class RewardsActivity : NavigationBarActivity
    {
        /// <summary>
        /// Placeholder shown instead of the list; UpdateRewards always sets this view and the list
        /// to opposite visibility.
        /// </summary>
        View noRewardsArea;
        RecyclerView rewardsList;
        RewardsAdapter adapter;
        SwipeRefreshLayout refreshContainer;

        protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.Rewards;

        protected override int? PreSelectedMenuItemId => Resource.Id.nav_rewards;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_rewards);

            adapter = new RewardsAdapter();

            noRewardsArea = FindViewById(Resource.Id.rewards_no_rewards_area);

            // rewards
            rewardsList = FindViewById<RecyclerView>(Resource.Id.rewards_list);
            rewardsList.SetLayoutManager(new LinearLayoutManager(this));
            rewardsList.SetAdapter(adapter);

            refreshContainer = FindViewById<SwipeRefreshLayout>(Resource.Id.rewards_refresh_container);
            refreshContainer.SetColorSchemeResources(Resource.Color.accent_color);
            refreshContainer.SetProgressBackgroundColorSchemeResource(Resource.Color.navigation_background);

            SupportActionBar.SetDisplayHomeAsUpEnabled(false);
            SupportActionBar.SetHomeButtonEnabled(false);
        }

        protected override void OnCacheDataLoaded(Bundle savedInstanceState)
        {
            base.OnCacheDataLoaded(savedInstanceState);
            UpdateRewards();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Clears any refresh spinner still showing from before the pause.
            refreshContainer.Refreshing = false;
            // Subscribed here and removed in OnPause, so one handler is attached while resumed;
            // each extra subscription would run the refresh once more per swipe.
            refreshContainer.Refresh += OnDataRefreshInitiated;
        }

        protected override void OnPause()
        {
            base.OnPause();
            refreshContainer.Refresh -= OnDataRefreshInitiated;
        }

        void UpdateRewards()
        {
            CheckUIThread();

            // A null profile, null bonuses or an empty collection all show the placeholder; three
            // bonuses, for example, go to the adapter, hide the placeholder and show the list.
            if (PanelistProfile?.Bonuses != null && PanelistProfile.Bonuses.Any())
            {
                adapter.UpdateRewards(PanelistProfile.Bonuses);
                noRewardsArea.Visibility = ViewStates.Gone;
                rewardsList.Visibility = ViewStates.Visible;
            }
            else
            {
                noRewardsArea.Visibility = ViewStates.Visible;
                rewardsList.Visibility = ViewStates.Gone;
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_rewards, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.action_help:
                    {
                        // Not cancelable and not dismissed by outside touches, so only the OK
                        // button closes it; that button's callback adds no action of its own.
                        var popup = new WearableAlertBuilder(this)
                            .SetCancelable(false)
                            .SetTitle(Resource.String.rewards_help_popup_title)
                            .SetMessage(Resource.String.rewards_help_popup_body)
                            .SetPositiveButton(Resource.String.rewards_help_popup_ok_button,
                                (s, a) => { })
                            .Create();
                        popup.SetCanceledOnTouchOutside(false);
                        ShowPopup(popup);
                        break;
                    }
            }

            return base.OnOptionsItemSelected(item);
        }

        protected override async void OnPanelistProfileUpdated()
        {
            base.OnPanelistProfileUpdated();

            // Profile updates can arrive while paused; the list is redrawn only if waiting for the
            // resumed state returns true.
            if (await WaitForResumedStateAsync())
            {
                UpdateRewards();
            }
        }

        async void OnDataRefreshInitiated(object sender, EventArgs args)
        {
            // Acts only when the swipe put the container into refreshing; the built-in spinner is
            // cleared at once and the waiting animation is shown instead.
            if (refreshContainer.Refreshing)
            {
                refreshContainer.Refreshing = false;
                ShowWaitingAnimation(false, Resource.String.rewards_refresh_waiting_animation_text);
                // Both profile fetches run concurrently, and the animation is hidden only after
                // both finish.
                await Task.WhenAll(
                    FetchHouseholdProfile(),
                    FetchPanelistProfile());
                HideWaitingAnimation(false);
            }
        }

        protected override void SwitchToRewardsOnExternalNavigation() => UpdateRewards();
    }
}
