// Stand-in of the DCR (audience measurement) App SDK: it measures and sends nothing; it takes its
// configuration, reports itself valid and tells its notifier of each foreground and background
// change it is given.
using Android.Content;
using Org.Json;

namespace Com.Caltavia.App.Sdk
{
    public interface IAppNotifier : Android.Runtime.IJavaObject
    {
        void OnAppSdkEvent(long timestamp, int code, string data);
    }
}

namespace DcrSdk.Android
{
    using Com.Caltavia.App.Sdk;

    public class AppSdk : Java.Lang.Object
    {
        private readonly IAppNotifier notifier;

        public AppSdk(Context context, JSONObject config, IAppNotifier notifier)
        {
            this.notifier = notifier;
        }

        public bool IsValid => true;

        public void LoadMetadata(JSONObject metadata)
        {
        }

        public void AppInBackground(Context context) =>
            notifier?.OnAppSdkEvent(System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), 0, "background");

        public void AppInForeground(Context context) =>
            notifier?.OnAppSdkEvent(System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), 0, "foreground");
    }
}
