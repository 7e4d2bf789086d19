// Stand-in of Mono.Android's notifications (Android.App.NotificationManager and its channels): the
// manager keeps the channels created and the notifications posted until they are cancelled, for
// the device to show.
using System.Collections.Generic;
using System.Linq;

namespace Android.App
{
    public enum NotificationImportance
    {
        None = 0,
        Low = 2,
        Default = 3,
        High = 4,
    }

    [System.Flags]
    public enum NotificationDefaults
    {
        Sound = 1,
        Vibrate = 2,
        Lights = 4,
        All = -1,
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }
        public string Name { get; set; }
        public NotificationImportance Importance { get; set; }
    }

    public class Notification : Java.Lang.Object
    {
        internal Notification(string title, string text, PendingIntent contentIntent, bool autoCancel)
        {
            Title = title;
            Text = text;
            ContentIntent = contentIntent;
            AutoCancel = autoCancel;
        }

        internal bool AutoCancel { get; }

        public string Title { get; }
        public string Text { get; }
        public PendingIntent ContentIntent { get; }
    }

    public class NotificationManager : Java.Lang.Object
    {
        private readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();
        private readonly SortedDictionary<int, Notification> posted = new SortedDictionary<int, Notification>();

        public IList<NotificationChannel> NotificationChannels
        {
            get
            {
                lock (channels)
                    return channels.Values.ToList();
            }
        }

        public IReadOnlyDictionary<int, Notification> PostedNotifications
        {
            get
            {
                lock (posted)
                    return new Dictionary<int, Notification>(posted);
            }
        }

        public NotificationChannel GetNotificationChannel(string channelId)
        {
            lock (channels)
                return channels.TryGetValue(channelId, out var channel) ? channel : null;
        }

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (channels)
                channels[channel.Id] = channel;
        }

        public void DeleteNotificationChannel(string channelId)
        {
            lock (channels)
                channels.Remove(channelId);
        }

        public void Notify(int id, Notification notification)
        {
            lock (posted)
                posted[id] = notification;
        }

        public void Cancel(int id)
        {
            lock (posted)
                posted.Remove(id);
        }

        /// <summary>
        /// The device's part: the user taps the posted notification, which sends its content
        /// intent and, when it cancels itself on a tap, goes away; false when there is none.
        /// </summary>
        public bool Tap(int id)
        {
            Notification notification;
            lock (posted)
            {
                if (!posted.TryGetValue(id, out notification))
                    return false;
                if (notification.AutoCancel)
                    posted.Remove(id);
            }
            notification.ContentIntent?.Send();
            return true;
        }
    }
}
