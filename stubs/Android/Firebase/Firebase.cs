// Stand-in of Firebase (Xamarin.Firebase.Messaging and .Config). Nothing is pushed to this device:
// no message or token ever arrives. Remote Config holds no values but the defaults the app sets
// (none), so a key reads as Firebase's static default (false, 0, ""); fetch and activate complete
// at once, successfully.
using System.Collections.Generic;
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
    }

    public sealed class RemoteMessage : Java.Lang.Object
    {
        private RemoteMessage()
        {
        }

        public IDictionary<string, string> Data { get; } = new Dictionary<string, string>();

        public Notification GetNotification() => null;

        public class Notification : Java.Lang.Object
        {
            public string Body { get; }
            public string Title { get; }
        }
    }
}

namespace Firebase.RemoteConfig
{
    public class FirebaseRemoteConfig : Java.Lang.Object
    {
        private readonly Dictionary<string, string> active = new Dictionary<string, string>();

        public static FirebaseRemoteConfig Instance { get; } = new FirebaseRemoteConfig();

        public Task Fetch(long minimumFetchIntervalInSeconds) => Completed();

        public Task Activate() => Completed();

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
