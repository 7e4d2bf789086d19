// Stand-in of AndroidX (Xamarin.AndroidX.Core, .AppCompat, .Fragment, .LocalBroadcastManager): the
// compat helpers, the compat activity with its action bar and night mode, fragments (which keep the
// state their host activity gives them) and the in-process broadcast manager.
using System;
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
            private string title, text;
            private PendingIntent contentIntent;
            private bool autoCancel;

            public Builder(Context context, string channelId)
            {
            }

            public Builder SetLargeIcon(Android.Graphics.Bitmap icon) => this;
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetAutoCancel(bool autoCancel)
            {
                this.autoCancel = autoCancel;
                return this;
            }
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

            public Notification Build() => new Notification(title, text, contentIntent, autoCancel);
        }
    }

    /// <summary>Notifications are allowed on this device.</summary>
    /// <summary>
    /// A permission request shows the system's question as a dialog over the paused activity; the
    /// answer is kept, and the activity resumes.
    /// </summary>
    public class ActivityCompat : AndroidX.Core.Content.ContextCompat
    {
        public static void RequestPermissions(Android.App.Activity activity, string[] permissions, int requestCode) =>
            ActivityThread.RequestPermissions(activity, permissions);
    }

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

namespace AndroidX.Core.Content.Resources
{
    public class ResourcesCompat : Java.Lang.Object
    {
        public static Android.Graphics.Typeface GetFont(Context context, int id) => new Android.Graphics.Typeface(id);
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

namespace AndroidX.Activity.Result
{
    public interface IActivityResultCallback : Android.Runtime.IJavaObject
    {
        void OnActivityResult(Java.Lang.Object result);
    }

    /// <summary>Starts an activity whose result goes to the callback it was registered with.</summary>
    public class ActivityResultLauncher : Java.Lang.Object
    {
        private readonly Android.App.Activity host;
        private IActivityResultCallback callback;

        internal ActivityResultLauncher(Android.App.Activity host, IActivityResultCallback callback)
        {
            this.host = host;
            this.callback = callback;
        }

        public void Launch(Java.Lang.Object input) =>
            ActivityThread.StartActivityForCallback(host, (Intent)input, result => callback?.OnActivityResult(result));

        public void Unregister() => callback = null;
    }
}

namespace AndroidX.Activity.Result.Contract
{
    public static class ActivityResultContracts
    {
        public class StartActivityForResult : Java.Lang.Object
        {
        }
    }
}

namespace AndroidX.Fragment.App
{
    public class FragmentActivity : AndroidX.Activity.ComponentActivity
    {
        private FragmentManager supportFragmentManager;

        /// <summary>The fragments hosted in this activity's own views.</summary>
        public FragmentManager SupportFragmentManager =>
            supportFragmentManager ??= new FragmentManager(this, id => FindViewById<Android.Views.ViewGroup>(id));

        internal override void DispatchResumed() => supportFragmentManager?.MoveTo(FragmentManager.State.Resumed);

        internal override void DispatchPaused() => supportFragmentManager?.MoveTo(FragmentManager.State.Created);

        internal override void DispatchDestroyed() => supportFragmentManager?.MoveTo(FragmentManager.State.Destroyed);
    }

    /// <summary>
    /// Adds, replaces and removes fragments in container views of their host, and takes each
    /// through its lifecycle as the host moves through its own. Transactions run when committed.
    /// </summary>
    public class FragmentManager : Java.Lang.Object
    {
        internal enum State
        {
            Destroyed,
            Created,
            Resumed,
        }

        private readonly FragmentActivity host;
        private readonly Func<int, Android.Views.ViewGroup> findContainer;
        private readonly List<(Fragment fragment, int containerId, string tag)> added = new List<(Fragment, int, string)>();
        private State state = State.Created;

        internal FragmentManager(FragmentActivity host, Func<int, Android.Views.ViewGroup> findContainer)
        {
            this.host = host;
            this.findContainer = findContainer;
            if (host.IsResumedState)
                state = State.Resumed;
        }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        /// <summary>The fragment added last to the container with this id.</summary>
        public Fragment FindFragmentById(int id) => added.LastOrDefault(f => f.containerId == id).fragment;

        public Fragment FindFragmentByTag(string tag) => added.LastOrDefault(f => f.tag != null && f.tag == tag).fragment;

        /// <summary>Adds the fragment to its container (found by id, unless given).</summary>
        internal void Add(int containerId, Fragment fragment, string tag, Android.Views.ViewGroup container = null)
        {
            added.Add((fragment, containerId, tag));
            fragment.Activity = host;
            fragment.OnAttach(host);
            fragment.OnCreate(null);
            container ??= findContainer(containerId);
            var view = fragment.OnCreateView(new Android.Views.LayoutInflater(host) { Fragment = fragment }, container, null);
            fragment.View = view;
            if (view != null)
            {
                container?.AddView(view);
                fragment.OnViewCreated(view, null);
            }
            if (state == State.Resumed)
                Resume(fragment);
        }

        internal void Remove(Fragment fragment)
        {
            int index = added.FindIndex(f => f.fragment == fragment);
            if (index < 0)
                return;
            var containerId = added[index].containerId;
            added.RemoveAt(index);
            fragment.IsRemoving = true;
            Destroy(fragment, containerId);
        }

        internal void Replace(int containerId, Fragment fragment, string tag)
        {
            foreach (var f in added.Where(f => f.containerId == containerId).Select(f => f.fragment).ToList())
                Remove(f);
            Add(containerId, fragment, tag);
        }

        internal void MoveTo(State newState)
        {
            if (newState == state)
                return;
            state = newState;
            foreach (var (fragment, containerId, _) in added.ToList())
            {
                if (newState == State.Resumed)
                    Resume(fragment);
                else
                    Destroy(fragment, newState == State.Destroyed ? containerId : (int?)null);
            }
            if (newState == State.Destroyed)
                added.Clear();
        }

        private static void Resume(Fragment fragment)
        {
            if (fragment.IsResumed)
                return;
            fragment.IsResumed = true;
            fragment.OnResume();
            fragment.ChildFragmentManagerIfMade?.MoveTo(State.Resumed);
        }

        /// <summary>Pauses the fragment; with a container, also takes down its view and detaches it.</summary>
        private void Destroy(Fragment fragment, int? containerId)
        {
            if (fragment.IsResumed)
            {
                fragment.ChildFragmentManagerIfMade?.MoveTo(State.Created);
                fragment.IsResumed = false;
                fragment.OnPause();
            }
            if (containerId is int id)
            {
                fragment.ChildFragmentManagerIfMade?.MoveTo(State.Destroyed);
                if (fragment.View != null)
                    findContainer(id)?.RemoveView(fragment.View);
                fragment.OnDestroyView();
                fragment.OnDestroy();
                fragment.OnDetach();
                fragment.IsDetached = true;
                fragment.Activity = null;
            }
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly FragmentManager manager;
        private readonly List<Action> operations = new List<Action>();

        internal FragmentTransaction(FragmentManager manager) => this.manager = manager;

        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Add(containerViewId, fragment, null);

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            operations.Add(() => manager.Add(containerViewId, fragment, tag));
            return this;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            operations.Add(() => manager.Replace(containerViewId, fragment, null));
            return this;
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            operations.Add(() => manager.Remove(fragment));
            return this;
        }

        public int Commit()
        {
            operations.ForEach(operation => operation());
            operations.Clear();
            return 0;
        }
    }

    public class Fragment : Java.Lang.Object
    {
        private FragmentManager childFragmentManager;

        public Context Context => Activity;
        public FragmentActivity Activity { get; internal set; }
        public bool IsAdded => Activity != null;
        /// <summary>The fragment's root view, null until it is created.</summary>
        public Android.Views.View View { get; internal set; }
        public bool IsResumed { get; internal set; }
        public bool IsDetached { get; internal set; }
        public bool IsRemoving { get; internal set; }
        public Android.Content.Res.Resources Resources => Activity.Resources;
        public Android.Views.LayoutInflater LayoutInflater => new Android.Views.LayoutInflater(Activity) { Fragment = this };

        /// <summary>The fragments hosted in this fragment's own views.</summary>
        public FragmentManager ChildFragmentManager =>
            childFragmentManager ??= new FragmentManager(Activity, id => View?.FindViewById<Android.Views.ViewGroup>(id));

        internal FragmentManager ChildFragmentManagerIfMade => childFragmentManager;

        public string GetString(int resId) => Resources.GetString(resId);

        public string GetString(int resId, params Java.Lang.Object[] formatArgs) => Activity.GetString(resId, formatArgs);

        public virtual void OnAttach(Context context)
        {
        }

        public virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }

        public virtual Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState) => null;

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnSaveInstanceState(Android.OS.Bundle outState)
        {
        }

        public virtual void OnDestroy()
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

        public AndroidX.Activity.Result.ActivityResultLauncher RegisterForActivityResult(
            AndroidX.Activity.Result.Contract.ActivityResultContracts.StartActivityForResult contract,
            AndroidX.Activity.Result.IActivityResultCallback callback) =>
            new AndroidX.Activity.Result.ActivityResultLauncher(Activity, callback);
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

        /// <summary>The drawable of the up button, 0 for the theme's.</summary>
        public int HomeAsUpIndicator { get; private set; }

        public void SetHomeAsUpIndicator(int resId) => HomeAsUpIndicator = resId;

        /// <summary>The toolbar standing in for the action bar, if the activity set one.</summary>
        internal AndroidX.AppCompat.Widget.Toolbar Toolbar { get; set; }
    }

    public class AppCompatDelegate : Java.Lang.Object
    {
        public const int ModeNightFollowSystem = -1;
        public const int ModeNightNo = 1;
        public const int ModeNightYes = 2;

        private static int defaultNightMode = ModeNightFollowSystem;

        /// <summary>
        /// The app's night mode; the configuration the activities read follows it (the system
        /// itself is in day mode).
        /// </summary>
        public static int DefaultNightMode
        {
            get => defaultNightMode;
            set
            {
                defaultNightMode = value;
                var configuration = Android.Content.Res.Resources.System.Configuration;
                configuration.UiMode = (configuration.UiMode & ~Android.Content.Res.UiMode.NightMask)
                    | (value == ModeNightYes ? Android.Content.Res.UiMode.NightYes : Android.Content.Res.UiMode.NightNo);
            }
        }
    }

    public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        public ActionBar SupportActionBar { get; } = new ActionBar();

        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) => SupportActionBar.Toolbar = toolbar;

        private Android.Widget.LinearLayout actionMenuView;

        /// <summary>The toolbar shows each visible item as a button; a tap selects the item.</summary>
        internal override void ShowOptionsMenu(Android.Views.IMenu menu)
        {
            if (SupportActionBar.Toolbar is not AndroidX.AppCompat.Widget.Toolbar toolbar)
                return;
            if (actionMenuView != null)
                toolbar.RemoveView(actionMenuView);
            actionMenuView = new Android.Widget.LinearLayout(this) { Orientation = Android.Widget.Orientation.Horizontal };
            for (int i = 0; i < menu.Size(); i++)
            {
                var item = menu.GetItem(i);
                if (!item.IsVisible)
                    continue;
                var button = new Android.Widget.Button(this) { Id = item.ItemId, Text = (item as Android.Views.MenuItem)?.Title, Enabled = item.IsEnabled };
                button.Click += (s, e) => OnOptionsItemSelected(item);
                actionMenuView.AddView(button);
            }
            toolbar.AddView(actionMenuView);
        }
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
