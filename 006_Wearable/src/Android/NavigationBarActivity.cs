using System;
using Android.Content;
using Android.OS;
using Google.Android.Material.Navigation;

namespace Wearable.Android
{
    /// <summary>
    /// A screen with the bottom bar: dashboard, messages, rewards, the meter finder and the menu, with the
    /// unread messages count as a badge on the messages item. Each screen names the item that is
    /// its own; choosing another item opens that item's screen in its place.
    /// </summary>
    public abstract class NavigationBarActivity : WearableAppActivity
    {
        /// <summary>The bar item of this screen, or null for a screen reached from one of them.</summary>
        protected abstract int? PreSelectedMenuItemId { get; }

        /// <summary>The screen each bar item opens.</summary>
        private static Type? GetItemActivity(int itemId)
        {
            if (itemId == Resource.Id.nav_dashboard) return typeof(DashboardActivity);
            if (itemId == Resource.Id.nav_messages) return typeof(MessagesActivity);
            if (itemId == Resource.Id.nav_rewards) return typeof(RewardsActivity);
            if (itemId == Resource.Id.nav_hot_cold) return typeof(HotColdFindMeterActivity);
            if (itemId == Resource.Id.nav_menu) return typeof(MenuActivity);
            return null;
        }

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Screens opened from here get this screen's intent with the extras they carry on, so
            // an external navigation (a notification's destination) comes back to this bar.
            Intent!.PutExtra("ExtraNavigationItemIntent", new Intent(this, GetType()));
            // With the bar the signed-in screens are reached, and any onboarding still open ends.
            if (savedInstanceState == null)
                AndroidX.LocalBroadcastManager.Content.LocalBroadcastManager.GetInstance(this).SendBroadcast(
                    new Intent(Actions.LoggedInUiFlowActivated).PutExtra("ExtraLoggedInUiFlowContinueOnboarding", false));
        }

        protected override void OnResume()
        {
            base.OnResume();
            CheckUIThread();

            // The bar shows this screen's item; it is set before listening, so it opens nothing.
            if (NavigationBar != null && PreSelectedMenuItemId is int ownItemId)
                NavigationBar.SelectedItemId = ownItemId;
            if (NavigationBar != null)
                NavigationBar.ItemSelected += OnNavigationItemSelected;
            UpdateNotificationsBadge();

            // An item asked for by external navigation (ExtraNavigationItemId) is opened once.
            int requestedItemId = Intent!.GetIntExtra("ExtraNavigationItemId", 0);
            if (requestedItemId != 0)
            {
                Intent.RemoveExtra("ExtraNavigationItemId");
                if (requestedItemId != PreSelectedMenuItemId && NavigationBar != null)
                    NavigationBar.SelectedItemId = requestedItemId;
            }
        }

        /// <summary>
        /// External navigation that finds this screen on top (SingleTop) brings the item it asks
        /// for here; OnResume, which follows, opens it.
        /// </summary>
        protected override void OnNewIntent(Intent? intent)
        {
            base.OnNewIntent(intent);
            if (intent?.GetIntExtra("ExtraNavigationItemId", 0) is int itemId && itemId != 0)
                Intent!.PutExtra("ExtraNavigationItemId", itemId);
        }

        protected override void OnPause()
        {
            base.OnPause();
            if (NavigationBar != null)
                NavigationBar.ItemSelected -= OnNavigationItemSelected;
        }

        protected override void OnUnreadNotificationsCountUpdated()
        {
            base.OnUnreadNotificationsCountUpdated();
            UpdateNotificationsBadge();
        }

        /// <summary>Shows the unread messages count on the messages item; no badge when there are none.</summary>
        protected void UpdateNotificationsBadge()
        {
            CheckUIThread();
            if (NavigationBar == null)
                return;

            if (UnreadNotificationsCount is int count && count > 0)
            {
                var badge = NavigationBar.GetOrCreateBadge(Resource.Id.nav_messages);
                badge.Number = count;
                badge.SetVisible(true);
            }
            else
            {
                NavigationBar.RemoveBadge(Resource.Id.nav_messages);
            }
        }

        private void OnNavigationItemSelected(object? sender, NavigationBarView.ItemSelectedEventArgs args)
        {
            CheckUIThread();
            int itemId = args.Item.ItemId;
            Type? target = GetItemActivity(itemId);
            if (target == null)
                return;

            args.Handled = true;
            if (itemId == PreSelectedMenuItemId)
                return;

            // The dashboard stays below the other bar screens, so back from any of them returns to
            // it; the other bar screens give their place to the one chosen.
            StartActivity(new Intent(this, target).AddFlags(ActivityFlags.NoAnimation));
            OverridePendingTransition(0, 0);
            if (PreSelectedMenuItemId != Resource.Id.nav_dashboard)
                Finish();
        }
    }
}
