using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Caltavia.Common;
using Newtonsoft.Json;
using Utils.Common;
using Wearable.Common;
using static Wearable.Common.WearableAppTrace;

namespace Wearable.Android
{
    /// <summary>
    /// Inbox screen: lists notifications, keeps the unread badge in step with the adapter and
    /// confirms a message as read when it is opened.
    /// </summary>
    [Activity(ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait,
              Label = "@string/navigation_bar_messages",
              Theme = "@style/Theme.WearableApp")]
    public sealed class MessagesActivity : NavigationBarActivity
    {
        private MessagesAdapter messagesAdapter;
        private View noNotificationsArea;
        private AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout refreshContainer;

        protected override Screen ScreenId => Screen.Messages;
        protected override int? PreSelectedMenuItemId => Resource.Id.nav_messages;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Clear message ID if loading from the screen directly
            if (NotificationLoader is null)
            {
                Intent.RemoveExtra("collapse_key");
                Intent.RemoveExtra("google.message_id");
            }

            AddRequiredCacheDataType(RecoveryCacheDataType.Notifications);
            SetContentView(Resource.Layout.MessagesActivity);
            SupportActionBar.SetDisplayHomeAsUpEnabled(false);
            SupportActionBar.SetHomeButtonEnabled(false);

            noNotificationsArea = FindViewById(Resource.Id.NoNotificationsArea);

            var recyclerView = FindViewById<RecyclerView>(Resource.Id.NotificationsList);
            messagesAdapter = new MessagesAdapter(this);
            recyclerView.SetLayoutManager(new LinearLayoutManager(this));
            recyclerView.SetAdapter(messagesAdapter);

            refreshContainer = FindViewById<AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout>(Resource.Id.RefreshContainer);
            refreshContainer.SetColorSchemeResources(
              Resource.Color.colorPrimary
            );
            refreshContainer.SetProgressBackgroundColorSchemeResource(Resource.Color.white);

            messagesAdapter.UnreadCountChanged += OnUnreadCountChanged;
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Click and refresh handlers are attached in OnResume and detached in OnPause, so a
            // paused screen never opens messages or starts a refresh.
            messagesAdapter.ItemClicked += OnMessageClicked;
            messagesAdapter.OnResume();

            // Clears any spinner left over from before the pause, because OnDataRefreshInitiated
            // only acts while Refreshing is true.
            refreshContainer.Refreshing = false;
            refreshContainer.Refresh += OnDataRefreshInitiated;
        }

        protected override void OnCacheDataLoaded(Bundle savedInstanceState)
        {
            base.OnCacheDataLoaded(savedInstanceState);

            // A push tap arrives with collapse_key equal to the package name plus a message id;
            // both extras are removed first so a later reload of the cache data does not treat the
            // same intent as a fresh push again.
            if (PackageName.Equals(Intent.GetStringExtra("collapse_key"))
                && Intent.HasExtra("google.message_id"))
            {
                Intent.RemoveExtra("collapse_key");
                Intent.RemoveExtra("google.message_id");

                // Only a fresh launch from a push fetches from the server; a recreated activity
                // (rotation, process restore) just redraws from the cache it already has.
                if (savedInstanceState is null)
                {
                    FetchNotificationsOnMessageClick();
                }
                else
                {
                    _ = UpdateMessages();
                }
            }
            else
            {
                _ = UpdateMessages();
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            messagesAdapter.ItemClicked -= OnMessageClicked;
            messagesAdapter.OnPause();

            refreshContainer.Refresh -= OnDataRefreshInitiated;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            messagesAdapter.UnreadCountChanged -= OnUnreadCountChanged;
            messagesAdapter.OnDestroy();
        }

        public override void Finish()
        {
            base.Finish();
            RemoveRequiredCacheDataType(RecoveryCacheDataType.Notifications);
        }

        /// <summary>
        /// Must run on the UI thread. Returns quietly when no account exists, leaving the list as
        /// it was.
        /// </summary>
        private async Task UpdateMessages()
        {
            CheckUIThread();

            Account acc = ApplicationContext is WearableApp app
                ? (await app.FindAccountsForService()).FirstOrDefault()
                : null;

            if (acc is null)
            {
                return;
            }

            Settings.Language language = await GetLanguage();

            // The account's cache key is stored as Base64 text; a missing property or a malformed
            // string throws here.
            var keyStr = acc.Properties[WearableApp.AccountCacheDbPropertyNameKey];
            var key = Convert.FromBase64String(keyStr);
            messagesAdapter.ReloadData(language, NotificationLoader, key);
            // Empty placeholder is shown when the loader is null as well as when it has zero
            // items, since null > 0 is false.
            noNotificationsArea.Visibility = NotificationLoader?.Count > 0 ? ViewStates.Gone : ViewStates.Visible;
        }

        protected override void SwitchToMessagesOnExternalNavigation() =>
            _ = UpdateMessages();

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            switch (requestCode)
            {
                // Result from MessageViewActivity: the badge is refreshed first, then the list, so
                // both show the new read state.
                case 5010:
                    if (resultCode == Result.Ok)
                    {
                        UnreadNotificationsCount = NotificationLoader?.UnreadCount ?? 0;
                        _ = UpdateMessages();
                    }
                    break;

                default:
                    base.OnActivityResult(requestCode, resultCode, data);
                    break;
            }
        }

        private void OnUnreadCountChanged(object _1, EventArgs _2) => UpdateNotificationsBadge();
        private void OnMessageClicked(object sender, long notificationId) => ShowNotification(notificationId);

        private void ShowNotification(long notificationId)
        {
            CheckUIThread();

            LocalizedNotification msg = messagesAdapter.GetNotification(notificationId);
            if (msg != null)
            {
                var serializedNotification = JsonConvert.SerializeObject(msg);
                Intent intent = new Intent(this, typeof(MessageViewActivity)).PutExtra("ExtraNotification", serializedNotification);

                StartActivityForResult(intent, 5010);

                // Started without awaiting, so marking as read runs while the detail screen opens;
                // a failure never blocks navigation.
                _ = OnNotificationConfirmed(notificationId);
            }
        }

        private async Task OnNotificationConfirmed(long notificationId)
        {
            // Only the owner viewing their own messages, and not signed in as an admin, marks them
            // read; other views leave unread state untouched.
            if(
                !IsLoggedInAsAdmin
                && string.Equals(AppOwnerProfile?.PanelistId, PanelistProfile?.PanelistId))
            {
                DateTime now = DateTimeProvider.Now;
                bool confirmed = await messagesAdapter.MarkAsRead(notificationId, now);
                if (confirmed)
                {
                    // Left unchanged when MarkAsRead reports false, so the badge is never lowered
                    // for a confirmation that did not succeed.
                    UnreadNotificationsCount = NotificationLoader?.UnreadCount;
                }
            }
        }

        private async void OnDataRefreshInitiated(object sender, EventArgs args)
        {
            // Refreshing is reset at once so the pull spinner is swapped for the app's waiting
            // animation; the three fetches run in parallel, and one expired session among them is
            // enough to show the popup.
            if (refreshContainer.Refreshing)
            {
                refreshContainer.Refreshing = false;
                ShowWaitingAnimation();

                var results = await Task.WhenAll(
                    FetchHouseholdProfile(),
                    FetchPanelistProfile(),
                    FetchNotifications());

                HideWaitingAnimation();

                if (results.Any(status => status == CachedDataLoadStatus.SessionExpired))
                {
                    ShowSessionExpiredPopup();
                }
            }
        }

        private async Task FetchNotificationsOnMessageClick()
        {
            CheckUIThread();
            ShowWaitingAnimation();
            var result = await FetchNotifications();
            HideWaitingAnimation();

            if (result == CachedDataLoadStatus.SessionExpired)
            {
                ShowSessionExpiredPopup();
            }
        }

        protected override void OnNotificationsDataUpdated()
        {
            base.OnNotificationsDataUpdated();
            _ = UpdateMessages();
        }
    }
}
