// Stand-in of Mono.Android's Android.Content: contexts, intents with their extras, intent filters,
// broadcast receivers and the dialog interfaces. A context's system services, receivers and
// broadcasts are kept by the process host (Android.App.ActivityThread).
using System;
using System.Collections.Generic;
using System.Linq;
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
        public const string NotificationService = "notification";
        public const string PowerService = "power";

        protected Context()
        {
        }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual Context ApplicationContext => ActivityThread.CurrentApplication;

        public string PackageName => PM.PackageManager.Manifest?.PackageName;

        public PM.PackageManager PackageManager { get; } = new PM.PackageManager();

        public ContentResolver ContentResolver { get; } = new ContentResolver();

        public PM.ApplicationInfo ApplicationInfo => PackageManager.GetApplicationInfo(PackageName, 0);

        public Res.Resources Resources => Res.Resources.System;

        public Java.Lang.Object GetSystemService(string name) => ActivityThread.GetSystemService(this, name);

        public Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            ActivityThread.RegisterReceiver(this, receiver, filter);
            return null;
        }

        public void UnregisterReceiver(BroadcastReceiver receiver) => ActivityThread.UnregisterReceiver(receiver);

        public void SendBroadcast(Intent intent) => ActivityThread.SendBroadcast(intent);

        /// <summary>
        /// Starts the service the intent names. A service whose code lives only in Java (a bound
        /// class with no managed implementation) cannot run here and is not found: null.
        /// </summary>
        public ComponentName StartService(Intent service) => ActivityThread.StartService(service);

        public ComponentName StartForegroundService(Intent service) => ActivityThread.StartService(service);

        public bool BindService(Intent service, IServiceConnection conn, [GeneratedEnum] Bind flags) =>
            ActivityThread.BindService(service, conn);

        public void UnbindService(IServiceConnection conn)
        {
        }

        public string GetString(int resId) => Resources.GetString(resId);

        /// <summary>The values the styleable's attributes take in the set (no style or theme is applied here).</summary>
        public Res.TypedArray ObtainStyledAttributes(Android.Util.IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes) =>
            new Res.TypedArray(Resources, set, attrs);

        public string GetString(int resId, params Java.Lang.Object[] formatArgs) => Resources.GetString(resId, formatArgs);

        public int Theme { get; private set; }

        public void SetTheme(int resid) => Theme = resid;

        public bool StopService(Intent name) => ActivityThread.StopService(name);

        /// <summary>A context whose resources follow the given configuration (its locale).</summary>
        public Context CreateConfigurationContext(Res.Configuration overrideConfiguration) => this;

        /// <summary>Started outside any activity, the new activity sends no result back.</summary>
        public virtual void StartActivity(Intent intent) => ActivityThread.StartActivity(null, intent, -1);
    }

    public class ContentResolver : Java.Lang.Object
    {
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

    public class Intent : Java.Lang.Object, IParcelable
    {
        /// <summary>An intent is parcelled with its action and target class; its extras stay behind.</summary>
        public static IParcelableCreator Creator { get; } = new IntentCreator();

        public int DescribeContents() => 0;

        public void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
        {
            dest.WriteString(Action);
            dest.WriteString(Component?.AssemblyQualifiedName);
        }

        private sealed class IntentCreator : Java.Lang.Object, IParcelableCreator
        {
            public Java.Lang.Object CreateFromParcel(Parcel source)
            {
                var action = source.ReadString();
                var component = source.ReadString() is string name ? Type.GetType(name) : null;
                return new Intent(null, component).SetAction(action);
            }
        }

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        /// <summary>A copy with its own extras.</summary>
        public Intent(Intent o)
        {
            Action = o.Action;
            Component = o.Component;
            Package = o.Package;
            Flags = o.Flags;
            Data = o.Data;
            if (o.Extras != null)
                ReplaceExtras(o.Extras);
        }

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
        public const string ActionTimeChanged = "android.intent.action.TIME_SET";
        public const string ActionTimezoneChanged = "android.intent.action.TIMEZONE_CHANGED";
        public const string CategoryDefault = "android.intent.category.DEFAULT";

        public string Action { get; private set; }
        public Bundle Extras { get; private set; }
        public ActivityFlags Flags { get; private set; }
        public Android.Net.Uri Data { get; private set; }
        internal Type Component { get; private set; }
        internal string Package { get; private set; }

        internal Intent SetClassName(Type type)
        {
            Component = type;
            return this;
        }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent AddCategory(string category) => this;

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

        private Intent Put(string name, object value)
        {
            (Extras ??= new Bundle()).Put(name, value);
            return this;
        }

        public Intent PutExtra(string name, int value) => Put(name, value);

        public Intent PutExtra(string name, long value) => Put(name, value);

        public Intent PutExtra(string name, bool value) => Put(name, value);

        public Intent PutExtra(string name, string value) => Put(name, value);

        public Intent PutExtra(string name, Bundle value) => Put(name, value);

        public Intent PutExtra(string name, IParcelable value) => Put(name, value);

        public Intent PutExtra(string name, IParcelable[] value) => Put(name, value);

        public Intent PutIntegerArrayListExtra(string name, IList<Java.Lang.Integer> value) => Put(name, value?.ToList());

        public bool HasExtra(string name) => Extras?.ContainsKey(name) == true;

        public void RemoveExtra(string name) => Extras?.Remove(name);

        public int GetIntExtra(string name, int defaultValue) => Extras?.GetInt(name, defaultValue) ?? defaultValue;

        public long GetLongExtra(string name, long defaultValue) => Extras?.GetLong(name, defaultValue) ?? defaultValue;

        public bool GetBooleanExtra(string name, bool defaultValue) => Extras?.GetBoolean(name, defaultValue) ?? defaultValue;

        public string GetStringExtra(string name) => Extras?.GetString(name);

        public Bundle GetBundleExtra(string name) => Extras?.GetBundle(name);

        public Java.Lang.Object GetParcelableExtra(string name) => Extras?.GetParcelable(name) as Java.Lang.Object;

        public IParcelable[] GetParcelableArrayExtra(string name) => Extras?.GetParcelableArray(name);

        public IList<Java.Lang.Integer> GetIntegerArrayListExtra(string name) => Extras?.GetIntegerArrayList(name);

        public Intent SetClass(Context packageContext, Type cls)
        {
            Component = cls;
            return this;
        }
    }

    [Flags]
    public enum Bind
    {
        AutoCreate = 1,
    }

    public interface IServiceConnection : IJavaObject
    {
        void OnServiceConnected(ComponentName name, IBinder service);
        void OnServiceDisconnected(ComponentName name);
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        internal ComponentName(Type type)
        {
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        ForwardResult = 0x02000000,
        NoAnimation = 0x00010000,
        ClearTop = 0x04000000,
        SingleTop = 0x20000000,
        NewTask = 0x10000000,
        ClearTask = 0x00008000,
        IncludeStoppedPackages = 0x00000020,
        LaunchedFromHistory = 0x00100000,
        ExcludeFromRecents = 0x00800000,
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
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;

    public enum PackageInfoFlags
    {
        None = 0,
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        public string VersionName { get; internal set; }
        internal long VersionCode { get; set; }
        internal Android.OS.BuildVersionCodes TargetSdkVersion { get; set; }
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        public Android.OS.BuildVersionCodes TargetSdkVersion { get; internal set; }

        /// <summary>The app's Linux user id: the first one Android gives to apps.</summary>
        public int Uid => 10000;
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
                VersionCode = (long?)root.Attribute(AndroidNs + "versionCode") ?? 0,
                TargetSdkVersion = (Android.OS.BuildVersionCodes)((int?)root.Element("uses-sdk")?.Attribute(AndroidNs + "targetSdkVersion") ?? (int)Android.OS.BuildVersionCodes.R),
            };
        });

        internal static PackageInfo Manifest => manifest.Value;

        /// <summary>The runtime permissions the user has granted the app, kept on the device's storage.</summary>
        internal static IReadOnlyCollection<string> Granted
        {
            get
            {
                lock (grantedLock)
                    return File.Exists(GrantedPath) ? File.ReadAllLines(GrantedPath) : Array.Empty<string>();
            }
        }

        private static readonly object grantedLock = new object();

        private static string GrantedPath =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "granted-permissions");

        internal static void Grant(string permission, bool granted)
        {
            lock (grantedLock)
                File.WriteAllLines(GrantedPath, granted ? Granted.Append(permission).Distinct() : Granted.Where(p => p != permission));
        }

        /// <summary>An intent for the app's launcher activity (the one marked MainLauncher).</summary>
        public Intent GetLaunchIntentForPackage(string packageName)
        {
            var launcher = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => (t.GetCustomAttributes(typeof(Android.App.ActivityAttribute), false).FirstOrDefault() as Android.App.ActivityAttribute)?.MainLauncher == true);
            return Manifest?.PackageName == packageName && launcher != null ? new Intent(null, launcher).SetAction(Intent.ActionMain) : null;
        }

        public const string FeatureBluetooth = "android.hardware.bluetooth";
        public const string FeatureBluetoothLe = "android.hardware.bluetooth_le";

        /// <summary>The device has a Bluetooth radio (its adapter is on or off by a setting).</summary>
        public bool HasSystemFeature(string featureName) => featureName == FeatureBluetooth || featureName == FeatureBluetoothLe;

        public ApplicationInfo GetApplicationInfo(string packageName, [GeneratedEnum] PackageInfoFlags flags) =>
            GetPackageInfo(packageName, flags) is PackageInfo info ? new ApplicationInfo { TargetSdkVersion = info.TargetSdkVersion } : null;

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
