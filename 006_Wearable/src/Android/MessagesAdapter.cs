/*
 * Feeds a RecyclerView list of notifications from a NotificationsLoader and puts a separator row
 * between each pair of message rows. Rows whose notification is not yet available show as
 * placeholders, and asking for a row's view type starts loading that notification. When a load
 * finishes, the adapter refreshes the list and may raise UnreadCountChanged. Every call to the
 * adapter's own NotifyDataSetChanged restarts a loop that refreshes the list when the nearest
 * received-time text is due to change, and OnPause cancels that loop. ReloadData attaches the
 * loader, key and language that rows need. Clicks on loaded rows raise ItemClicked, and clicks on
 * failed rows retry the load.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Content.Resources;
using AndroidX.RecyclerView.Widget;
using Caltavia.Android;
using Caltavia.Common;
using System;
using System.Threading;
using System.Threading.Tasks;
using Wearable.Common;
using static Wearable.Common.Settings;
using TaskEx = System.Threading.Tasks.Task;

namespace Wearable.Android
{
    public sealed class MessagesAdapter : RecyclerView.Adapter, View.IOnClickListener
    {
        /// <summary>
        /// View type codes returned by GetItemViewType and switched on in OnCreateViewHolder and
        /// OnBindViewHolder; each code maps to one holder class.
        /// </summary>
        const int ViewTypeSeparator = 0;
        const int ViewTypeMessage = 1;
        const int ViewTypePlaceholder = 2;
        const int ViewTypeLoadError = 3;

        /// <summary>
        /// Key handed to the decryption of each bound message; it is replaced on every ReloadData.
        /// </summary>
        private byte[] secretKey;
        private Language language = Common.Settings.Language.English;
        private readonly Typeface boldFont;
        private readonly Typeface normalFont;

        private NotificationsLoader dataLoader;

        /// <summary>
        /// Owned by UpdateTimestampsLoop, which cancels and disposes the previous source before
        /// creating a new one, so only the newest loop holds a live token.
        /// </summary>
        private CancellationTokenSource updateTimestampsCts;

        public MessagesAdapter(Context context)
        {
            boldFont = ResourcesCompat.GetFont(context, Resource.Font.robotomedium);
            normalFont = ResourcesCompat.GetFont(context, Resource.Font.robotoregular);
        }

        /// <summary>
        /// Swaps in a new loader, language and key, then refreshes the whole list; it must run on
        /// the UI thread.
        /// </summary>
        public void ReloadData(Language language, NotificationsLoader dataLoader, byte[] encryptionKey)
        {
            CaltaviaApp.CheckUIThread();

            this.language = language;
            // Unsubscribing from the previous loader keeps its removal events from reaching this
            // adapter after it is replaced.
            if (this.dataLoader != null)
                this.dataLoader.NotificationsRemovedFromList -= OnNotificationsRemoved;

            this.dataLoader = dataLoader;
            if (dataLoader != null)
            {
                // Removing before adding leaves exactly one subscription, even if this handler was
                // already attached to the same loader.
                dataLoader.NotificationsRemovedFromList -= OnNotificationsRemoved;
                dataLoader.NotificationsRemovedFromList += OnNotificationsRemoved;
            }

            secretKey = encryptionKey;
            // Calls the hiding method below, so the timestamp loop is restarted for the new data.
            NotifyDataSetChanged();
        }

        public void OnResume()
        {
            CaltaviaApp.CheckUIThread();

            // Rebinds rows and also restarts the timestamp refresh loop that OnPause cancelled.
            NotifyDataSetChanged();
        }

        public void OnPause()
        {
            CaltaviaApp.CheckUIThread();

            // Cancelling makes the pending Delay throw, which the loop catches before exiting.
            updateTimestampsCts?.Cancel();
        }

        public void OnDestroy()
        {
            CaltaviaApp.CheckUIThread();

            updateTimestampsCts?.Dispose();
        }

        private void OnNotificationsRemoved(object sender, long[] a)
        {
            CaltaviaApp.CheckUIThread();

            // Events still arriving from a loader that has since been replaced are ignored.
            if (sender == dataLoader)
                NotifyDataSetChanged();
        }

        /// <summary>
        /// Waits until the nearest received-time text needs updating, rebinds all rows, and
        /// repeats. For example, if the closest interval is 40 seconds away, the loop sleeps 40
        /// seconds and then refreshes. It stops when the interval comes back as TimeSpan.MaxValue
        /// or when its token is cancelled.
        /// </summary>
        private async TaskEx UpdateTimestampsLoop()
        {
            CaltaviaApp.CheckUIThread();

            // Starting a new loop cancels any earlier one, so repeated refreshes don't pile up
            // concurrent loops.
            updateTimestampsCts?.Cancel();
            updateTimestampsCts?.Dispose();
            updateTimestampsCts = new CancellationTokenSource();
            var ct = updateTimestampsCts.Token;

            try
            {
                while (!ct.IsCancellationRequested)
                {
                    var now = Utils.Common.DateTimeProvider.Now;
                    // With no loader the timestamps are null, and they are passed on as null.
                    var timestamps = dataLoader?.GetReceivedAtForLoadedMessages();
                    var timeLeftToNextUpdate = Utilities.GetClosestReceivedWhenTextUpdateInterval(timestamps);

                    if (timeLeftToNextUpdate == TimeSpan.MaxValue) // no message to update
                    {
                        break;
                    }

                    // Cancellation during the wait surfaces here as OperationCanceledException,
                    // which is caught below to end the loop quietly.
                    await TaskEx.Delay(timeLeftToNextUpdate, ct);
                    // The base method is called so that a refresh does not restart this loop from
                    // inside itself.
                    base.NotifyDataSetChanged();
                }
            }
            catch (OperationCanceledException)
            {
            }
        }

        /// <summary>
        /// Hides the base method rather than overriding it, so only calls made through this type
        /// restart the timestamp loop. The loop is started without being awaited.
        /// </summary>
        public new void NotifyDataSetChanged()
        {
            base.NotifyDataSetChanged();
            UpdateTimestampsLoop();
        }

        // Mark given message as read and return true if it was modified
        public async Task<bool> MarkAsRead(long notificationId, DateTime readAt)
        {
            CaltaviaApp.CheckUIThread();

            // The list is refreshed only when the loader reports a change; with no loader the
            // method returns false.
            if (dataLoader != null && await dataLoader.MarkNotificationAsReadById(notificationId, readAt))
            {
                NotifyDataSetChanged();
                return true;
            }
            else
            {
                return false;
            }
        }

        public LocalizedNotification GetNotification(long notificationId)
        {
            CaltaviaApp.CheckUIThread();
            return dataLoader?.GetNotificationById(notificationId);
        }

        /// <summary>
        /// Both the message row 2k and the separator row 2k+1 map to message k.
        /// </summary>
        public override long GetItemId(int position) => dataLoader.GetNotificationId(position >> 1);

        public override int ItemCount
        {
            get
            {
                // Separators sit between messages, so n messages make 2n - 1 rows. For 3 messages
                // that is 5 rows, with messages at positions 0, 2 and 4. A null or empty loader
                // gives 0 rows.
                return dataLoader?.Count > 0 ? (dataLoader.Count << 1) - 1 : 0;
            }
        }

        public override int GetItemViewType(int position)
        {
            CaltaviaApp.CheckUIThread();

            // Odd positions are always separators, and even position 2k is message k.
            if ((position & 1) == 1)
            {
                return ViewTypeSeparator;
            }

            var msgPosition = position >> 1;

            switch (dataLoader.GetNotificationStatus(msgPosition))
            {
                case NotificationsLoader.NotificationLoadingStatus.NotBeenLoaded:
                case NotificationsLoader.NotificationLoadingStatus.NotExistsInDatabase:
                    // Asking for the view type starts the load without awaiting it. The row shows
                    // a placeholder until the load finishes and refreshes the list.
                    LoadNotification(msgPosition);
                    return ViewTypePlaceholder;
                case NotificationsLoader.NotificationLoadingStatus.LoadingFromDatabase:
                case NotificationsLoader.NotificationLoadingStatus.LoadingFromServer:
                    return ViewTypePlaceholder;
                case NotificationsLoader.NotificationLoadingStatus.Loaded:
                    // A loaded notification marked as deleted is drawn as a placeholder instead of
                    // a message.
                    return dataLoader.GetNotification(msgPosition)?.Notification?.IsDeleted
                        is true ? ViewTypePlaceholder : ViewTypeMessage;
                case NotificationsLoader.NotificationLoadingStatus.Failed:
                    return ViewTypeLoadError;
                default:
                    throw new NotImplementedException();
            }
        }

        private async Task LoadNotification(int msgPosition)
        {
            CaltaviaApp.CheckUIThread();

            // The unread count is captured before the load so that a change caused by loading can
            // be reported afterwards.
            var unreadCount = dataLoader.UnreadCount;
            var ret = await dataLoader.LoadNotificationAt(msgPosition);
            if (ret)
            {
                NotifyDataSetChanged();
                if (dataLoader.UnreadCount != unreadCount)
                    UnreadCountChanged?.Invoke(this, null);
            }
        }

        private async TaskEx ReloadFailedNotification(long notificationId)
        {
            CaltaviaApp.CheckUIThread();

            var unreadCount = dataLoader.UnreadCount;
            // The load is started before the base refresh, so rows rebind while it is under way.
            // The base method is used so that the timestamp loop restarts only after the load
            // succeeds.
            var task = dataLoader.LoadNotificationById(notificationId);
            base.NotifyDataSetChanged();

            var ret = await task;
            if (ret)
            {
                NotifyDataSetChanged();
                if (dataLoader.UnreadCount != unreadCount)
                    UnreadCountChanged?.Invoke(this, null);
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            switch (holder.ItemViewType)
            {
                case ViewTypeSeparator:
                    break;
                case ViewTypeMessage:
                    if (holder is MessageViewHolder vh)
                    {
                        // A row typed as a message needs a loaded notification; null here means
                        // the view type and the data disagree.
                        var msg = dataLoader.GetNotification(position >> 1);
                        if (msg == null)
                            throw new InvalidOperationException();

                        // Clearing the listener before the tag and content change means a recycled
                        // view carries no listener until it is fully rebound.
                        vh.ItemView.SetOnClickListener(null);

                        // Unread notifications (ReadAt null) get the bold font and a visible
                        // indicator; read ones get the normal font and a hidden indicator.
                        var font = msg.Notification.ReadAt != null ? normalFont : boldFont;
                        vh.MessageView.SetTypeface(font, TypefaceStyle.Normal);
                        vh.UnreadIndicator.Visibility = msg.Notification.ReadAt != null ? ViewStates.Invisible : ViewStates.Visible;

                        vh.ReceivedAtView.Text = Utilities.GetNotificationReceivedWhenText(vh.ReceivedAtView.Context, msg);

                        var notificationContent = Common.Utils.GetDecryptedLocalizedNotification(msg, language, secretKey);

                        // A notification with a negative id and a non-blank sender gets the sender
                        // prepended in bold and is rendered as HTML. All others have their HTML
                        // tags stripped and show as plain text, or as an empty string when the
                        // text is null.
                        if (msg.Notification.Id < 0 && !string.IsNullOrWhiteSpace(notificationContent.Sender))
                        {
                            notificationContent.Text = $"<b>{notificationContent.Sender}:</b> {notificationContent.Text}";
                            // The FromHtml overload that takes options exists from API level N
                            // onward; older devices use the single-argument form.
                            vh.MessageView.TextFormatted = Build.VERSION.SdkInt >= BuildVersionCodes.N ?
                                Html.FromHtml(notificationContent.Text, FromHtmlOptions.ModeLegacy) :
                                Html.FromHtml(notificationContent.Text);
                        }
                        else
                        {
                            vh.MessageView.Text = notificationContent.Text?.RemoveHtmlTags() ?? string.Empty;
                        }

                        // The id is stored on the view as a Java Long, so OnClick can recover it
                        // without relying on the row position, which may change.
                        vh.ItemView.Tag = new Java.Lang.Long(msg.Notification.Id);
                        vh.ItemView.SetOnClickListener(this);
                    }
                    break;
                case ViewTypePlaceholder:
                    if (holder is PlaceholderViewHolder plvh)
                    {
                        // A placeholder also reflects read state: it takes its bar colour and
                        // indicator visibility from the loader's read flag for that position.
                        var isRead = dataLoader.IsNotificationRead(position >> 1);
                        var color = new Color(ContextCompat.GetColor(plvh.ItemView.Context,
                            isRead ? Resource.Color.textPlaceholderRead : Resource.Color.textPlaceholderUnread));

                        plvh.UnreadIndicator.Visibility = isRead ? ViewStates.Invisible : ViewStates.Visible;
                        plvh.MessageLine1Placeholder.SetBackgroundColor(color);
                        plvh.MessageLine2Placeholder.SetBackgroundColor(color);
                        plvh.ReceivedAtPlaceholder.SetBackgroundColor(color);
                    }
                    break;
                case ViewTypeLoadError:
                    if (holder is LoadErrorViewHolder lvh)
                    {
                        // The failed row is tagged with its notification id, so a click on it can
                        // trigger ReloadFailedNotification.
                        var notificationId = dataLoader.GetNotificationId(position >> 1);

                        lvh.ItemView.SetOnClickListener(null);
                        lvh.ItemView.Tag = new Java.Lang.Long(notificationId);
                        lvh.ItemView.SetOnClickListener(this);
                    }
                    break;
                default:
                    throw new NotSupportedException();
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            switch (viewType)
            {
                case ViewTypeSeparator:
                    // Inflating with attachToRoot set to false leaves attaching the view to the
                    // RecyclerView.
                    return new SeparatorViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.message_separator, parent, false));
                case ViewTypeMessage:
                    return new MessageViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.message, parent, false));
                case ViewTypePlaceholder:
                    return new PlaceholderViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.message_placeholder, parent, false));
                case ViewTypeLoadError:
                    return new LoadErrorViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.message_load_error, parent, false));
                default:
                    throw new NotSupportedException();
            }
        }

        void View.IOnClickListener.OnClick(View v)
        {
            // Only views tagged in OnBindViewHolder carry a Long; clicks on other views are
            // ignored.
            if (v.Tag is Java.Lang.Long l)
            {
                var notificationId = l.LongValue();
                // The status is looked up again by id at click time because it may have changed
                // since the row was bound. Statuses other than Loaded and Failed do nothing.
                var itemStatus = dataLoader.GetNotificationStatusById(notificationId);
                switch (itemStatus)
                {
                    case NotificationsLoader.NotificationLoadingStatus.Loaded:
                        ItemClicked?.Invoke(this, notificationId);
                        break;
                    case NotificationsLoader.NotificationLoadingStatus.Failed:
                        // The retry is started without being awaited.
                        ReloadFailedNotification(notificationId);
                        break;
                }
            }
        }

        private sealed class SeparatorViewHolder : RecyclerView.ViewHolder
        {
            public SeparatorViewHolder(View itemView) : base(itemView)
            {
            }
        }

        private sealed class LoadErrorViewHolder : RecyclerView.ViewHolder
        {
            public LoadErrorViewHolder(View itemView) : base(itemView)
            {
            }
        }

        /// <summary>
        /// Caches the received-time text, message text and unread indicator, looked up once for
        /// each inflated message layout.
        /// </summary>
        private sealed class MessageViewHolder : RecyclerView.ViewHolder
        {
            public TextView ReceivedAtView { get; }
            public TextView MessageView { get; }
            public View UnreadIndicator { get; }

            public MessageViewHolder(View itemView) : base(itemView)
            {
                ReceivedAtView = itemView.FindViewById<TextView>(Resource.Id.textReceivedAt);
                MessageView = itemView.FindViewById<TextView>(Resource.Id.textMessage);
                UnreadIndicator = itemView.FindViewById(Resource.Id.viewUnreadIndicator);
            }
        }

        /// <summary>
        /// Holds the bars that stand in for the text while a notification is unavailable, plus the
        /// unread indicator.
        /// </summary>
        private sealed class PlaceholderViewHolder : RecyclerView.ViewHolder
        {
            public View ReceivedAtPlaceholder { get; }
            public View MessageLine1Placeholder { get; }
            public View MessageLine2Placeholder { get; }
            public View UnreadIndicator { get; }

            public PlaceholderViewHolder(View itemView) : base(itemView)
            {
                ReceivedAtPlaceholder = itemView.FindViewById(Resource.Id.textReceivedAtPlaceholder);
                MessageLine1Placeholder = itemView.FindViewById(Resource.Id.textMessageLine1Placeholder);
                MessageLine2Placeholder = itemView.FindViewById(Resource.Id.textMessageLine2Placeholder);
                UnreadIndicator = itemView.FindViewById(Resource.Id.viewUnreadIndicator);
            }
        }

        /// <summary>
        /// Raised with the notification id when a loaded row is clicked.
        /// </summary>
        public event EventHandler<long> ItemClicked;
        /// <summary>
        /// Raised after a load changes the loader's unread count; the event args are null.
        /// </summary>
        public event EventHandler UnreadCountChanged;
    }
}
