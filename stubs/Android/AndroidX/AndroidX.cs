// Stand-in of AndroidX (Xamarin.AndroidX.Core, .AppCompat, .Fragment, .LocalBroadcastManager): the
// compat helpers, the compat activity with its action bar and night mode, fragments (which keep the
// state their host activity gives them) and the in-process broadcast manager.
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;

namespace AndroidX.Core.App
{
    public class ComponentActivity : Android.App.Activity
    {
    }

    public class NotificationCompat
    {
        public class Style : Java.Lang.Object
        {
        }

        public class BigTextStyle : Style
        {
            internal string Text { get; private set; }

            public BigTextStyle BigText(string cs)
            {
                Text = cs;
                return this;
            }
        }

        /// <summary>Collects what the notification shows; Build makes the platform notification.</summary>
        public class Builder : Java.Lang.Object
        {
            private readonly string channelId;
            private string title, text;
            private PendingIntent contentIntent;

            public Builder(Context context, string channelId)
            {
                this.channelId = channelId;
            }

            public Builder SetLargeIcon(Android.Graphics.Bitmap icon) => this;
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetAutoCancel(bool autoCancel) => this;
            public Builder SetDefaults(int defaults) => this;
            public Builder SetStyle(Style style) => this;
            public Builder AddAction(int icon, string title, PendingIntent intent) => this;

            public Builder SetContentTitle(string title)
            {
                this.title = title;
                return this;
            }

            public Builder SetContentText(string text)
            {
                this.text = text;
                return this;
            }

            public Builder SetContentIntent(PendingIntent intent)
            {
                contentIntent = intent;
                return this;
            }

            public Notification Build() => new Notification(channelId, title, text, contentIntent);
        }
    }

    /// <summary>Notifications are allowed on this device.</summary>
    public class NotificationManagerCompat : Java.Lang.Object
    {
        public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat();

        public bool AreNotificationsEnabled() => true;
    }
}

namespace AndroidX.Core.Content
{
    public class ContextCompat : Java.Lang.Object
    {
        public static int GetColor(Context context, int id) => context.Resources.GetColor(id);

        public static Android.Content.PM.Permission CheckSelfPermission(Context context, string permission) =>
            Android.Content.PM.PackageManager.Granted.Contains(permission) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied;
    }
}

namespace AndroidX.Core.Content.PM
{
    public class PackageInfoCompat : Java.Lang.Object
    {
        public static long GetLongVersionCode(Android.Content.PM.PackageInfo info) => info.VersionCode;
    }
}

namespace AndroidX.LocalBroadcastManager.Content
{
    /// <summary>Broadcasts within the app: delivered on the main thread to the receivers registered here.</summary>
    public sealed class LocalBroadcastManager : Java.Lang.Object
    {
        private static readonly LocalBroadcastManager instance = new LocalBroadcastManager();
        private readonly List<(BroadcastReceiver receiver, IntentFilter filter)> receivers = new List<(BroadcastReceiver, IntentFilter)>();

        public static LocalBroadcastManager GetInstance(Context context) => instance;

        public void RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (receivers)
                receivers.Add((receiver, filter));
        }

        public void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (receivers)
                receivers.RemoveAll(r => r.receiver == receiver);
        }

        public bool SendBroadcast(Intent intent)
        {
            List<BroadcastReceiver> targets;
            lock (receivers)
                targets = receivers.Where(r => r.filter.HasAction(intent.Action)).Select(r => r.receiver).ToList();
            foreach (var receiver in targets)
                Android.OS.Looper.MainLooper.Post(() => receiver.OnReceive(Android.App.ActivityThread.CurrentApplication, intent));
            return targets.Count > 0;
        }
    }
}

namespace AndroidX.Activity
{
    public class ComponentActivity : AndroidX.Core.App.ComponentActivity
    {
    }
}

namespace AndroidX.Fragment.App
{
    public class FragmentActivity : AndroidX.Activity.ComponentActivity
    {
    }

    public class Fragment : Java.Lang.Object
    {
        public Context Context => Activity;
        public FragmentActivity Activity { get; internal set; }
        public bool IsAdded => Activity != null;
        /// <summary>The fragment's root view, null until it is created.</summary>
        public Android.Views.View View { get; internal set; }
        public bool IsResumed { get; internal set; }
        public bool IsDetached { get; internal set; }
        public bool IsRemoving { get; internal set; }

        public virtual void OnAttach(Context context)
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnDetach()
        {
        }

        public virtual void OnViewCreated(Android.Views.View view, Android.OS.Bundle savedInstanceState)
        {
        }

        public virtual void OnDestroyView()
        {
        }

        public virtual void StartActivity(Intent intent) => Activity.StartActivity(intent);
    }
}

namespace AndroidX.AppCompat.App
{
    public class ActionBar : Java.Lang.Object
    {
        public string Title { get; set; }
        public bool DisplayHomeAsUpEnabled { get; private set; }
        public bool HomeButtonEnabled { get; private set; }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => DisplayHomeAsUpEnabled = showHomeAsUp;

        public void SetHomeButtonEnabled(bool enabled) => HomeButtonEnabled = enabled;

        /// <summary>The toolbar standing in for the action bar, if the activity set one.</summary>
        internal AndroidX.AppCompat.Widget.Toolbar Toolbar { get; set; }
    }

    public class AppCompatDelegate : Java.Lang.Object
    {
        public const int ModeNightFollowSystem = -1;
        public const int ModeNightNo = 1;
        public const int ModeNightYes = 2;

        public static int DefaultNightMode { get; set; } = ModeNightFollowSystem;
    }

    public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        public ActionBar SupportActionBar { get; } = new ActionBar();

        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) => SupportActionBar.Toolbar = toolbar;
    }
}

namespace AndroidX.AppCompat.Widget
{
    public class Toolbar : Android.Views.ViewGroup
    {
        public Toolbar(Context context) : base(context)
        {
        }

        /// <summary>The drawable of the navigation button (the back arrow), 0 for none.</summary>
        public int NavigationIconResource { get; private set; }

        /// <summary>The listener a tap on the navigation button goes to.</summary>
        internal Android.Views.View.IOnClickListener NavigationOnClickListener { get; private set; }

        public void SetNavigationIcon(int resId) => NavigationIconResource = resId;

        public void SetNavigationOnClickListener(Android.Views.View.IOnClickListener listener) => NavigationOnClickListener = listener;
    }
}
