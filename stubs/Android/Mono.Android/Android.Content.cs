// Stand-in of Mono.Android's Android.Content: contexts, intents with their extras, intent filters,
// broadcast receivers and the dialog interfaces. A context's system services, receivers and
// broadcasts are kept by the process host (Android.App.ActivityThread).
using System;
using Android.App;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    public enum TrimMemory
    {
        Complete = 80,
        Moderate = 60,
        Background = 40,
        UiHidden = 20,
        RunningCritical = 15,
        RunningLow = 10,
        RunningModerate = 5,
    }

    public abstract class Context : Java.Lang.Object
    {
        public const string AlarmService = "alarm";
        public const string BluetoothService = "bluetooth";
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";
        public const string LocationService = "location";

        protected Context()
        {
        }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual Context ApplicationContext => ActivityThread.CurrentApplication;

        public string PackageName => PM.PackageManager.Manifest?.PackageName;

        public PM.PackageManager PackageManager { get; } = new PM.PackageManager();

        public Res.Resources Resources => Res.Resources.System;

        public Java.Lang.Object GetSystemService(string name) => ActivityThread.GetSystemService(this, name);

        public Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            ActivityThread.RegisterReceiver(this, receiver, filter);
            return null;
        }

        public void UnregisterReceiver(BroadcastReceiver receiver) => ActivityThread.UnregisterReceiver(receiver);

        public void SendBroadcast(Intent intent) => ActivityThread.SendBroadcast(intent);

        public string GetString(int resId) => Resources.GetString(resId);

        /// <summary>Started outside any activity, the new activity sends no result back.</summary>
        public virtual void StartActivity(Intent intent) => ActivityThread.StartActivity(null, intent, -1);
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper()
        {
        }

        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public class Intent : Java.Lang.Object
    {
        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        /// <summary>A copy with its own extras.</summary>
        public Intent(Intent o)
        {
            Action = o.Action;
            Component = o.Component;
            Package = o.Package;
            if (o.Extras != null)
                ReplaceExtras(o.Extras);
        }

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public string Action { get; private set; }
        public Bundle Extras { get; private set; }
        internal Type Component { get; }
        internal string Package { get; private set; }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetPackage(string packageName)
        {
            Package = packageName;
            return this;
        }

        public Intent ReplaceExtras(Bundle extras)
        {
            Extras = extras == null ? null : new Bundle(extras);
            return this;
        }

        public Intent PutExtras(Bundle extras)
        {
            (Extras ??= new Bundle()).PutAll(extras);
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            (Extras ??= new Bundle()).PutInt(name, value);
            return this;
        }

        public Intent PutExtra(string name, IParcelable value)
        {
            (Extras ??= new Bundle()).PutParcelable(name, value);
            return this;
        }

        public int GetIntExtra(string name, int defaultValue) => Extras?.GetInt(name, defaultValue) ?? defaultValue;

        public Java.Lang.Object GetParcelableExtra(string name) => Extras?.GetParcelable(name) as Java.Lang.Object;
    }

    public class ActivityNotFoundException : Java.Lang.Exception
    {
        public ActivityNotFoundException(string message) : base(message)
        {
        }
    }

    public class IntentFilter : Java.Lang.Object
    {
        private readonly System.Collections.Generic.List<string> actions = new System.Collections.Generic.List<string>();

        public IntentFilter()
        {
        }

        public IntentFilter(string action)
        {
            AddAction(action);
        }

        public void AddAction(string action) => actions.Add(action);

        public bool HasAction(string action) => actions.Contains(action);
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver()
        {
        }

        protected BroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract void OnReceive(Context context, Intent intent);
    }

    public sealed class ContentValues : Java.Lang.Object
    {
    }

    public interface IDialogInterface : IJavaObject
    {
        void Dismiss();
    }

    public interface IDialogInterfaceOnCancelListener : IJavaObject
    {
        void OnCancel(IDialogInterface dialog);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }
}

namespace Android.Content.PM
{
    using System.IO;
    using System.Xml.Linq;

    public enum PackageInfoFlags
    {
        None = 0,
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        public string VersionName { get; internal set; }
    }

    /// <summary>
    /// Knows the one installed package: the app, as its AndroidManifest.xml (beside the program)
    /// describes it.
    /// </summary>
    public class PackageManager : Java.Lang.Object
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        private static readonly Lazy<PackageInfo> manifest = new Lazy<PackageInfo>(() =>
        {
            var path = Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml");
            if (!File.Exists(path))
                return null;
            var root = XDocument.Load(path).Root;
            return new PackageInfo
            {
                PackageName = (string)root.Attribute("package"),
                VersionName = (string)root.Attribute(AndroidNs + "versionName"),
            };
        });

        internal static PackageInfo Manifest => manifest.Value;

        public PackageInfo GetPackageInfo(string packageName, [GeneratedEnum] PackageInfoFlags flags) =>
            Manifest != null && Manifest.PackageName == packageName
                ? Manifest
                : throw new NameNotFoundException(packageName);

        public class NameNotFoundException : Java.Lang.Exception
        {
            public NameNotFoundException(string name) : base(name)
            {
            }
        }
    }
}
