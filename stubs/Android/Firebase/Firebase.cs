// Stand-in of Firebase (Xamarin.Firebase.Messaging and .Config). No message server reaches this
// device: the device hands a message or a new registration token to the app's messaging service
// (the service whose intent filter names com.google.firebase.MESSAGING_EVENT), as the Firebase SDK
// does with what Google's servers push, on a worker thread. A message is built as Firebase builds
// it from what it received: its data, and a notification when the "gcm.notification.*" keys come
// with it. Remote Config holds no defaults (the app sets none); a fetch takes the remote values
// from the device's setting FIREBASE_REMOTE_CONFIG ("key=value;key=value"), an activate makes them
// the ones read, and an unknown key reads as Firebase's static default (false, 0, "").
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Gms.Tasks;

namespace Firebase.Messaging
{
    public class FirebaseMessagingService : Android.App.Service
    {
        public override Android.OS.IBinder OnBind(Android.Content.Intent intent) => null;

        public virtual void OnMessageReceived(RemoteMessage message)
        {
        }

        public virtual void OnNewToken(string token)
        {
        }

        /// <summary>The device's part: a message pushed to the app reaches its messaging service.</summary>
        public static void Deliver(RemoteMessage message) => Run(service => service.OnMessageReceived(message));

        /// <summary>The device's part: Firebase gave the app a new registration token.</summary>
        public static void DeliverNewToken(string token) => Run(service => service.OnNewToken(token));

        private static void Run(Action<FirebaseMessagingService> action)
        {
            var app = Android.App.ActivityThread.CurrentApplication;
            var type = app.GetType().Assembly.GetTypes().First(t => t.IsSubclassOf(typeof(FirebaseMessagingService)) &&
                t.GetCustomAttributes(typeof(Android.App.IntentFilterAttribute), false).OfType<Android.App.IntentFilterAttribute>()
                    .Any(f => f.Actions.Contains("com.google.firebase.MESSAGING_EVENT")));
            var service = (FirebaseMessagingService)Android.App.ActivityThread.GetService(new Android.Content.Intent(app, type));
            System.Threading.Tasks.Task.Run(() => action(service));
        }
    }

    public sealed class RemoteMessage : Java.Lang.Object
    {
        private const string NotificationPrefix = "gcm.notification.";
        private readonly Notification notification;

        /// <summary>The message of the keys and values Firebase received.</summary>
        public RemoteMessage(Android.OS.Bundle bundle)
        {
            var values = bundle.Entries.ToDictionary(e => e.Key, e => e.Value?.ToString());
            foreach (var value in values.Where(v => !v.Key.StartsWith("gcm.") && !v.Key.StartsWith("google.")))
                Data[value.Key] = value.Value;
            if (values.Keys.Any(k => k.StartsWith(NotificationPrefix)))
                notification = new Notification(values.GetValueOrDefault(NotificationPrefix + "body"));
        }

        public IDictionary<string, string> Data { get; } = new Dictionary<string, string>();

        public Notification GetNotification() => notification;

        public class Notification : Java.Lang.Object
        {
            internal Notification(string body)
            {
                Body = body;
            }

            public string Body { get; }
        }
    }
}

namespace Firebase.RemoteConfig
{
    public class FirebaseRemoteConfig : Java.Lang.Object
    {
        private readonly Dictionary<string, string> active = new Dictionary<string, string>();

        public static FirebaseRemoteConfig Instance { get; } = new FirebaseRemoteConfig();

        private readonly Dictionary<string, string> fetched = new Dictionary<string, string>();

        public Task Fetch(long minimumFetchIntervalInSeconds)
        {
            lock (fetched)
            {
                fetched.Clear();
                foreach (var pair in (Environment.GetEnvironmentVariable("FIREBASE_REMOTE_CONFIG") ?? string.Empty).Split(';')
                    .Select(p => p.Split('=', 2)).Where(p => p.Length == 2))
                    fetched[pair[0].Trim()] = pair[1].Trim();
            }
            return Completed();
        }

        public Task Activate()
        {
            lock (fetched)
            {
                active.Clear();
                foreach (var pair in fetched)
                    active[pair.Key] = pair.Value;
            }
            return Completed();
        }

        public string GetString(string key) => active.TryGetValue(key, out var value) ? value : string.Empty;

        public bool GetBoolean(string key) => bool.TryParse(GetString(key), out var value) && value;

        public long GetLong(string key) => long.TryParse(GetString(key), out var value) ? value : 0;

        private static Task Completed()
        {
            var source = new TaskCompletionSource();
            source.SetResult(null);
            return source.Task;
        }
    }
}
