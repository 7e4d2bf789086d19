// Stand-in of Mono.Android's Android.App: the application, activities, services, dialogs, pending
// intents and alarms. ActivityThread plays the part of Android's own process host: it creates the
// app's Application once, runs the activity lifecycle on the main thread and delivers broadcasts
// and due alarms there.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }

    /// <summary>
    /// The process host: the Application, the activity stack and the registered receivers. An
    /// activity is started, finished and taken through its lifecycle on the main thread.
    /// </summary>
    public static class ActivityThread
    {
        private static readonly List<Activity> activities = new List<Activity>();
        private static readonly List<(BroadcastReceiver receiver, IntentFilter filter, Context context)> receivers =
            new List<(BroadcastReceiver, IntentFilter, Context)>();
        private static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object>();
        private static readonly Dictionary<Type, Service> runningServices = new Dictionary<Type, Service>();

        public static Application CurrentApplication { get; private set; }

        private static readonly List<Dialog> dialogs = new List<Dialog>();

        /// <summary>The dialogs on screen, the last shown on top.</summary>
        public static IReadOnlyList<Dialog> ShowingDialogs
        {
            get
            {
                lock (dialogs)
                    return dialogs.ToList();
            }
        }

        internal static void DialogShown(Dialog dialog, bool showing)
        {
            lock (dialogs)
            {
                dialogs.Remove(dialog);
                if (showing)
                    dialogs.Add(dialog);
            }
        }

        /// <summary>
        /// Creates the application once, through the constructor Android uses, and runs its
        /// OnCreate on the main thread.
        /// </summary>
        public static TApp Start<TApp>() where TApp : Application
        {
            Looper.MainLooper.Invoke(() =>
            {
                if (CurrentApplication != null)
                    throw new InvalidOperationException("The application is already running");
                CurrentApplication = (TApp)Activator.CreateInstance(typeof(TApp), IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
                CurrentApplication.OnCreate();
            });
            return (TApp)CurrentApplication;
        }

        /// <summary>The activity on top of the stack (the one the user sees).</summary>
        public static Activity TopActivity
        {
            get
            {
                lock (activities)
                    return activities.LastOrDefault();
            }
        }

        /// <summary>
        /// Creates the activity the intent names, takes it to the resumed state on top of the
        /// stack and stops the one below; a result goes back to the caller when requestCode >= 0.
        /// NewTask with ClearTask first finishes every activity; ClearTop finishes those above
        /// the newest activity of that class (and it too, unless SingleTop, which hands it the
        /// intent instead); SingleTop alone hands the intent to such an activity on top.
        /// </summary>
        internal static void StartActivity(Activity caller, Intent intent, int requestCode, Action<Java.Lang.Object> resultCallback = null)
        {
            // The system's settings screens, a browser (for a web address) and a dialer (for a phone
            // number) are there; other outside apps are not.
            var data = intent.Data?.ToString() ?? string.Empty;
            if (intent.Component == null && (intent.Action?.StartsWith("android.settings.", StringComparison.Ordinal) == true
                || intent.Action == Intent.ActionView && (data.StartsWith("http://", StringComparison.Ordinal) || data.StartsWith("https://", StringComparison.Ordinal))
                || intent.Action == Intent.ActionDial && data.StartsWith("tel:", StringComparison.Ordinal)))
                intent = new Intent(intent).SetClassName(typeof(HostScreen));
            if (intent.Component == null)
                throw new ActivityNotFoundException($"No Activity found to handle {intent.Action}");
            Looper.MainLooper.Post(() =>
            {
                List<Activity> stack;
                lock (activities)
                    stack = activities.ToList();
                bool singleTop = intent.Flags.HasFlag(ActivityFlags.SingleTop);
                int target = stack.FindLastIndex(a => a.GetType() == intent.Component && !a.IsFinishing);
                int keep = intent.Flags.HasFlag(ActivityFlags.NewTask | ActivityFlags.ClearTask) ? 0
                    : intent.Flags.HasFlag(ActivityFlags.ClearTop) && target >= 0 ? (singleTop ? target + 1 : target)
                    : stack.Count;
                var reused = singleTop && keep == target + 1 && target >= 0 ? stack[target] : null;
                for (int i = stack.Count - 1; i >= keep; i--)
                {
                    stack[i].IsFinishing = true;
                    Remove(stack[i]);
                }
                if (reused != null)
                {
                    bool wasResumed = reused.IsResumedState;
                    if (wasResumed)
                        reused.PerformPause();
                    reused.PerformNewIntent(intent);
                    if (!wasResumed)
                        reused.PerformStart();
                    reused.PerformResume();
                    return;
                }
                var below = TopActivity;
                below?.PerformPause();
                var activity = (Activity)Activator.CreateInstance(intent.Component);

                activity.Intent = intent;
                activity.ResultTo = requestCode >= 0 ? (caller, requestCode) : default;
                activity.ResultCallback = resultCallback;
                lock (activities)
                    activities.Add(activity);
                activity.PerformCreate(null);
                // An activity that finishes in its OnCreate is never started: it goes, and the one
                // below comes back.
                if (activity.IsFinishing)
                    return;
                activity.PerformStart();
                activity.PerformResume();
                below?.PerformStop();
                // An activity declared NoHistory leaves the stack once another one covers it.
                if (below != null && below.GetType().GetCustomAttributes(typeof(ActivityAttribute), false).OfType<ActivityAttribute>().Any(a => a.NoHistory))
                {
                    below.IsFinishing = true;
                    Remove(below);
                }
            });
        }

        /// <summary>The system's permission question over the activity, which pauses until it is answered.</summary>
        internal static void RequestPermissions(Activity activity, string[] permissions)
        {
            Looper.MainLooper.Post(() =>
            {
                activity.PerformPause();
                void Answer(bool allow)
                {
                    foreach (var permission in permissions)
                    {
                        Android.Content.PM.PackageManager.Grant(permission, allow);
                    }
                    if (TopActivity == activity)
                        activity.PerformResume();
                }
                new AlertDialog.Builder(activity)
                    .SetTitle($"Allow {activity.PackageName} to use {string.Join(", ", permissions.Select(p => p.Substring(p.LastIndexOf('.') + 1)))}?")
                    .SetPositiveButton("Allow", (s, e) => Answer(true))
                    .SetNegativeButton("Deny", (s, e) => Answer(false))
                    .SetCancelable(false)
                    .Create()
                    .Show();
            });
        }

        /// <summary>Starts an activity whose result (its result intent) goes to the callback.</summary>
        internal static void StartActivityForCallback(Activity caller, Intent intent, Action<Java.Lang.Object> resultCallback) =>
            StartActivity(caller, intent, -1, resultCallback);

        /// <summary>Whether the activity is the first of the app's one task (the bottom of the stack).</summary>
        internal static bool IsTaskRoot(Activity activity)
        {
            lock (activities)
                return activities.FirstOrDefault() == activity;
        }

        internal static void FinishAll()
        {
            List<Activity> all;
            lock (activities)
                all = activities.ToList();
            foreach (var activity in all)
                activity.Finish();
        }

        /// <summary>Takes a finishing activity off the stack; the one below comes back on top.</summary>
        internal static void Finish(Activity activity)
        {
            Looper.MainLooper.Post(() =>
            {
                bool wasTop = activity == TopActivity;
                if (wasTop)
                    activity.PerformPause();
                lock (activities)
                {
                    if (!activities.Contains(activity))
                        return;
                }
                Remove(activity);
                if (wasTop && TopActivity is Activity top)
                {
                    top.PerformStart();
                    top.PerformResume();
                }
            });
        }

        /// <summary>Takes the activity off the stack, sends its result and destroys it.</summary>
        private static void Remove(Activity activity)
        {
            if (activity.IsResumedState)
                activity.PerformPause();
            lock (activities)
                activities.Remove(activity);
            if (activity.ResultTo.caller != null)
                activity.ResultTo.caller.PerformActivityResult(activity.ResultTo.requestCode, activity.ResultCode, activity.ResultData);
            activity.ResultCallback?.Invoke(activity.ResultData);
            activity.PerformStop();
            activity.PerformDestroy();
        }

        internal static Java.Lang.Object GetSystemService(Context context, string name)
        {
            lock (services)
            {
                if (!services.TryGetValue(name, out var service))
                {
                    service = name switch
                    {
                        Context.AlarmService => new AlarmManager(),
                        Context.BluetoothService => new Android.Bluetooth.BluetoothManager(),
                        Context.ConnectivityService => new Android.Net.ConnectivityManager(),
                        Context.LocationService => new Android.Locations.LocationManager(),
                        Context.InputMethodService => new Android.Views.InputMethods.InputMethodManager(),
                        Context.LayoutInflaterService => new LayoutInflater(context),
                        Context.NotificationService => new NotificationManager(),
                        Context.PowerService => new PowerManager(),
                        _ => null,
                    };
                    services[name] = service;
                }
                return service;
            }
        }

        internal static void RegisterReceiver(Context context, BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (receivers)
                receivers.Add((receiver, filter, context));
        }

        internal static void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (receivers)
            {
                if (receivers.RemoveAll(r => r.receiver == receiver) == 0)
                    throw new ArgumentException("Receiver not registered: " + receiver);
            }
        }

        /// <summary>
        /// Creates the service the intent names once, when the stand-in can run it: a managed
        /// class with a parameterless constructor, or, for a binding of a service whose code lives
        /// only in Java, the stand-in of this library registered under the same Java name.
        /// </summary>
        internal static ComponentName StartService(Intent intent)
        {
            var type = intent.Component?.GetCustomAttributes(typeof(RegisterAttribute), false).OfType<RegisterAttribute>().FirstOrDefault() is { DoNotGenerateAcw: true } java
                ? typeof(ActivityThread).Assembly.GetTypes().FirstOrDefault(t => t.IsSubclassOf(typeof(Service)) &&
                    t.GetCustomAttributes(typeof(RegisterAttribute), false).OfType<RegisterAttribute>().Any(r => r.Name == java.Name))
                : intent.Component;
            if (type?.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, Type.EmptyTypes) == null)
                return null;
            lock (runningServices)
            {
                if (!runningServices.ContainsKey(intent.Component))
                    runningServices[intent.Component] = (Service)Activator.CreateInstance(type, nonPublic: true);
            }
            return new ComponentName(intent.Component);
        }

        internal static bool StopService(Intent intent)
        {
            lock (runningServices)
                return intent.Component != null && runningServices.Remove(intent.Component);
        }

        internal static bool BindService(Intent intent, IServiceConnection connection)
        {
            var name = StartService(intent);
            if (name == null)
                return false;
            Service service;
            lock (runningServices)
                service = runningServices[intent.Component];
            Looper.MainLooper.Post(() =>
            {
                var binder = service.OnBind(intent);
                if (binder != null)
                    connection.OnServiceConnected(name, binder);
            });
            return true;
        }

        /// <summary>
        /// Hands the intent to every registered receiver whose filter holds its action, and to a new
        /// instance of each receiver that the app declares ([BroadcastReceiver] with an
        /// [IntentFilter] holding it, as its manifest does), on the main thread.
        /// </summary>
        internal static void SendBroadcast(Intent intent)
        {
            List<(BroadcastReceiver receiver, IntentFilter filter, Context context)> targets;
            lock (receivers)
                targets = receivers.Where(r => r.filter.HasAction(intent.Action)).ToList();
            foreach (var target in targets)
                Looper.MainLooper.Post(() => target.receiver.OnReceive(target.context, intent));
            var declared = CurrentApplication?.GetType().Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(BroadcastReceiver)) &&
                t.IsDefined(typeof(BroadcastReceiverAttribute), false) &&
                t.GetCustomAttributes(typeof(IntentFilterAttribute), false).OfType<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action)));
            foreach (var type in declared ?? Enumerable.Empty<Type>())
                Looper.MainLooper.Post(() => ((BroadcastReceiver)Activator.CreateInstance(type)).OnReceive(CurrentApplication, intent));
        }

        /// <summary>The running instance of the service the intent names, started if it is not yet.</summary>
        internal static Service GetService(Intent intent)
        {
            StartService(intent);
            lock (runningServices)
                return runningServices.TryGetValue(intent.Component, out var service) ? service : null;
        }
    }

    public class Application : ContextWrapper
    {
        private readonly List<IActivityLifecycleCallbacks> lifecycleCallbacks = new List<IActivityLifecycleCallbacks>();

        public Application()
        {
        }

        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override Context ApplicationContext => this;

        public virtual void OnCreate()
        {
        }

        public virtual void OnTrimMemory([GeneratedEnum] TrimMemory level)
        {
        }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => lifecycleCallbacks.Add(callback);

        internal IEnumerable<IActivityLifecycleCallbacks> LifecycleCallbacks => lifecycleCallbacks.ToList();

        public interface IActivityLifecycleCallbacks : IJavaObject
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityDestroyed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityStarted(Activity activity);
            void OnActivityStopped(Activity activity);
        }
    }

    public abstract class Service : ContextWrapper
    {
        protected Service()
        {
        }

        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract IBinder OnBind(Intent intent);
    }

    [Flags]
    public enum PendingIntentFlags
    {
        OneShot = 0x40000000,
        CancelCurrent = 0x10000000,
        UpdateCurrent = 0x08000000,
        Immutable = 0x04000000,
    }

    /// <summary>
    /// A broadcast to be sent later; two are the same when their request codes and actions are.
    /// </summary>
    public sealed class PendingIntent : Java.Lang.Object
    {
        private PendingIntent(int requestCode, Intent intent)
        {
            RequestCode = requestCode;
            Intent = intent;
        }

        internal int RequestCode { get; }
        internal Intent Intent { get; }

        private bool startsActivity;

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags) =>
            new PendingIntent(requestCode, intent);

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags) =>
            new PendingIntent(requestCode, intent) { startsActivity = true };

        public void Send()
        {
            if (startsActivity)
                ActivityThread.StartActivity(null, Intent, -1);
            else
                ActivityThread.SendBroadcast(Intent);
        }

        internal bool Matches(PendingIntent other) => other.RequestCode == RequestCode && other.Intent.Action == Intent.Action;
    }

    public enum AlarmType
    {
        RtcWakeup = 0,
        Rtc = 1,
        ElapsedRealtimeWakeup = 2,
        ElapsedRealtime = 3,
    }

    /// <summary>Sends each pending intent when its time comes; a new alarm replaces a matching one.</summary>
    public class AlarmManager : Java.Lang.Object
    {
        private sealed class Alarm
        {
            public PendingIntent Operation;
            public Timer Timer;
            /// <summary>When it is due, on Environment.TickCount64's clock.</summary>
            public long FireAt;
        }

        private readonly List<Alarm> alarms = new List<Alarm>();

        public void Set([GeneratedEnum] AlarmType type, long triggerAtMillis, PendingIntent operation) =>
            Schedule(type, triggerAtMillis, Timeout.Infinite, operation);

        /// <summary>Here every alarm is exact, as Set is.</summary>
        public void SetExact([GeneratedEnum] AlarmType type, long triggerAtMillis, PendingIntent operation) =>
            Schedule(type, triggerAtMillis, Timeout.Infinite, operation);

        public void SetExactAndAllowWhileIdle([GeneratedEnum] AlarmType type, long triggerAtMillis, PendingIntent operation) =>
            Schedule(type, triggerAtMillis, Timeout.Infinite, operation);

        /// <summary>Sends the intent at triggerAtMillis and then every intervalMillis until cancelled.</summary>
        public void SetRepeating([GeneratedEnum] AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation) =>
            Schedule(type, triggerAtMillis, intervalMillis, operation);

        /// <summary>The longest a timer waits at once (about 49 days); a later alarm waits in steps.</summary>
        private const long MaxWait = 4294967294;

        private void Schedule(AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation)
        {
            var now = type == AlarmType.ElapsedRealtime || type == AlarmType.ElapsedRealtimeWakeup
                ? SystemClock.ElapsedRealtime()
                : DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            Cancel(operation);
            var alarm = new Alarm { Operation = operation, FireAt = Environment.TickCount64 + Math.Max(0, triggerAtMillis - now) };
            alarm.Timer = new Timer(_ =>
            {
                long left = Interlocked.Read(ref alarm.FireAt) - Environment.TickCount64;
                if (left > 0)
                {
                    alarm.Timer.Change(Math.Min(left, MaxWait), Timeout.Infinite);
                    return;
                }
                if (intervalMillis == Timeout.Infinite)
                {
                    lock (alarms)
                        alarms.Remove(alarm);
                }
                else
                {
                    Interlocked.Exchange(ref alarm.FireAt, Environment.TickCount64 + intervalMillis);
                    alarm.Timer.Change(Math.Min(intervalMillis, MaxWait), Timeout.Infinite);
                }
                operation.Send();
            });
            lock (alarms)
                alarms.Add(alarm);
            alarm.Timer.Change(Math.Clamp(alarm.FireAt - Environment.TickCount64, 0, MaxWait), Timeout.Infinite);
        }

        /// <summary>
        /// The device's part: sends the pending alarm for the action (or the first pending one)
        /// now, as if its time had come; false when there is none.
        /// </summary>
        public bool Fire(string action = null)
        {
            Alarm alarm;
            lock (alarms)
                alarm = alarms.FirstOrDefault(a => action == null || a.Operation.Intent.Action == action);
            if (alarm == null)
                return false;
            Interlocked.Exchange(ref alarm.FireAt, 0);
            alarm.Timer.Change(0, Timeout.Infinite);
            return true;
        }

        public void Cancel(PendingIntent operation)
        {
            lock (alarms)
            {
                foreach (var alarm in alarms.Where(a => a.Operation.Matches(operation)).ToList())
                {
                    alarm.Timer.Dispose();
                    alarms.Remove(alarm);
                }
            }
        }
    }

    public class Activity : ContextThemeWrapper
    {
        private readonly FrameLayout content;

        public Activity()
        {
            content = new FrameLayout(this) { Id = Android.Resource.Id.Content };
            Window.DecorView = content;
        }

        public Intent Intent { get; set; }
        public bool IsFinishing { get; internal set; }
        public bool IsDestroyed { get; private set; }
        public IWindowManager WindowManager { get; } = new WindowManagerImpl();
        public Window Window { get; } = new Window();
        public Context BaseContext { get; private set; }
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);

        /// <summary>True while this activity is the one on top.</summary>
        public bool HasWindowFocus => ActivityThread.TopActivity == this;

        internal (Activity caller, int requestCode) ResultTo { get; set; }
        internal Action<Java.Lang.Object> ResultCallback { get; set; }
        internal Result ResultCode { get; private set; } = Result.Canceled;
        internal Intent ResultData { get; private set; }

        public override Context ApplicationContext => ActivityThread.CurrentApplication;

        /// <summary>The application that owns this activity.</summary>
        public Application Application => ActivityThread.CurrentApplication;

        public override void StartActivity(Intent intent) => ActivityThread.StartActivity(this, intent, -1);

        public void SetResult([GeneratedEnum] Result resultCode, Intent data = null)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public virtual void OnBackPressed() => Finish();

        /// <summary>Affinity is the app's own task here: the whole stack finishes.</summary>
        public virtual void FinishAffinity() => ActivityThread.FinishAll();

        /// <summary>The view tree of a layout resource becomes the activity's content.</summary>
        public virtual void SetContentView(int layoutResID) => SetContentView(LayoutInflater.From(this).Inflate(layoutResID, null));

        public virtual void SetContentView(View view)
        {
            content.RemoveAllViews();
            content.AddView(view);
        }

        protected virtual void AttachBaseContext(Context @base) => BaseContext = @base;

        /// <summary>Transitions are not animated here.</summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim)
        {
        }

        public virtual void ApplyOverrideConfiguration(Android.Content.Res.Configuration overrideConfiguration)
        {
        }

        protected virtual void OnPostCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnRestoreInstanceState(Bundle savedInstanceState)
        {
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        /// <summary>Fills the options menu; false shows none.</summary>
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;

        public MenuInflater MenuInflater => new MenuInflater(this);

        /// <summary>Readies the menu each time it is made, before it shows; false shows none.</summary>
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;

        /// <summary>The menu is made again on the next pass of the main loop (once it has been made at all).</summary>
        public virtual void InvalidateOptionsMenu() =>
            Looper.MainLooper.Post(() =>
            {
                if (OptionsMenu != null && !IsDestroyed)
                    MakeOptionsMenu();
            });

        /// <summary>Makes the options menu afresh: OnCreateOptionsMenu fills it, OnPrepareOptionsMenu readies it.</summary>
        private void MakeOptionsMenu()
        {
            var menu = new Android.Views.Menu(this);
            if (!OnCreateOptionsMenu(menu) || !OnPrepareOptionsMenu(menu))
                menu.Clear();
            OptionsMenu = menu;
            ShowOptionsMenu(menu);
        }

        /// <summary>Puts the menu's items where they are tapped (an app bar, if the activity has one).</summary>
        internal virtual void ShowOptionsMenu(IMenu menu)
        {
        }

        /// <summary>The options menu, made once the activity first comes to the front.</summary>
        internal IMenu OptionsMenu { get; private set; }

        public T FindViewById<T>(int id) where T : View => content.FindViewById<T>(id);

        public View FindViewById(int id) => content.FindViewById<View>(id);

        /// <summary>Whether this activity is the root of its task (the app has one task here).</summary>
        public bool IsTaskRoot => ActivityThread.IsTaskRoot(this);

        public void RunOnUiThread(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread)
                action();
            else
                Looper.MainLooper.Post(action);
        }

        public virtual void StartActivityForResult(Intent intent, int requestCode) => ActivityThread.StartActivity(this, intent, requestCode);

        public virtual void Finish()
        {
            if (IsFinishing)
                return;
            IsFinishing = true;
            ActivityThread.Finish(this);
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
        }

        protected virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        private IEnumerable<Application.IActivityLifecycleCallbacks> Callbacks =>
            ActivityThread.CurrentApplication?.LifecycleCallbacks ?? Enumerable.Empty<Application.IActivityLifecycleCallbacks>();

        internal void PerformCreate(Bundle savedInstanceState)
        {
            AttachBaseContext(ActivityThread.CurrentApplication);
            OnCreate(savedInstanceState);
            OnPostCreate(savedInstanceState);
            foreach (var callback in Callbacks)
                callback.OnActivityCreated(this, savedInstanceState);
        }

        /// <summary>True from start to stop: an activity is started (and stopped) once, as on Android.</summary>
        internal bool IsStartedState { get; private set; }

        internal void PerformStart()
        {
            if (IsStartedState)
                return;
            IsStartedState = true;
            OnStart();
            foreach (var callback in Callbacks)
                callback.OnActivityStarted(this);
        }

        /// <summary>True from resume to pause.</summary>
        internal bool IsResumedState { get; private set; }

        internal virtual void DispatchResumed()
        {
        }

        internal virtual void DispatchPaused()
        {
        }

        internal virtual void DispatchDestroyed()
        {
        }

        internal void PerformResume()
        {
            OnResume();
            IsResumedState = true;
            DispatchResumed();
            if (OptionsMenu == null)
                MakeOptionsMenu();
            foreach (var callback in Callbacks)
                callback.OnActivityResumed(this);
        }

        internal void PerformPause()
        {
            if (!IsResumedState)
                return;
            IsResumedState = false;
            DispatchPaused();
            OnPause();
            foreach (var callback in Callbacks)
                callback.OnActivityPaused(this);
        }

        internal void PerformStop()
        {
            if (!IsStartedState)
                return;
            IsStartedState = false;
            OnStop();
            foreach (var callback in Callbacks)
                callback.OnActivityStopped(this);
        }

        internal void PerformDestroy()
        {
            DispatchDestroyed();
            OnDestroy();
            IsDestroyed = true;
            foreach (var callback in Callbacks)
                callback.OnActivityDestroyed(this);
        }

        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);

        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) =>
            OnActivityResult(requestCode, resultCode, data);

        private sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
        {
            public Display DefaultDisplay { get; } = new Display();
            public WindowMetrics CurrentWindowMetrics { get; } = new WindowMetrics();
        }
    }

    /// <summary>
    /// A screen of another app (Android's Settings, a browser, the dialer): it names the settings
    /// page, the web address or the phone number it was opened on; back leaves it.
    /// </summary>
    internal sealed class HostScreen : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var content = new Android.Widget.LinearLayout(this);
            content.AddView(new Android.Widget.TextView(this)
            {
                Text = Intent.Action == Intent.ActionView ? "Browser: " + Intent.Data
                    : Intent.Action == Intent.ActionDial ? "Phone: " + Intent.Data.ToString().Substring("tel:".Length)
                    : "System settings: " + Intent.Action,
            });
            SetContentView(content);
        }
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        private readonly FrameLayout content;

        public Dialog(Context context) : this(context, 0)
        {
        }

        public Dialog(Context context, int themeResId)
        {
            Context = context;
            ThemeResId = themeResId;
            content = new FrameLayout(context) { Id = Android.Resource.Id.Content };
            var decor = new LinearLayout(context) { Orientation = Orientation.Vertical };
            decor.AddView(content);
            Window.DecorView = decor;
        }

        /// <summary>The dialog's window: its content, then (for an alert) its choices and buttons.</summary>
        public Window Window { get; } = new Window();

        /// <summary>The theme the dialog's window is drawn in; 0 for the context's default dialog theme.</summary>
        internal int ThemeResId { get; }

        public void SetContentView(View view)
        {
            content.RemoveAllViews();
            content.AddView(view);
        }

        /// <summary>Inflates the layout in the dialog's context and makes it the content.</summary>
        public void SetContentView(int layoutResID) => SetContentView(LayoutInflater.From(Context).Inflate(layoutResID, null, false));

        public View FindViewById(int id) => content.FindViewById<View>(id);

        public T FindViewById<T>(int id) where T : View => content.FindViewById<T>(id);

        public Context Context { get; }
        public bool IsShowing { get; private set; }

        /// <summary>The title set on the dialog itself; null when none was set.</summary>
        internal string TitleText { get; private set; }

        public virtual void SetTitle(int titleId) => TitleText = Context.GetString(titleId);

        public event EventHandler ShowEvent;
        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;

        public virtual void Show()
        {
            if (IsShowing)
                return;
            IsShowing = true;
            ActivityThread.DialogShown(this, true);
            OnCreate();
            // As on Android, the show listeners hear of it on the next pass of the UI loop.
            Looper.MainLooper.Post(() =>
            {
                if (IsShowing)
                    ShowEvent?.Invoke(this, EventArgs.Empty);
            });
        }

        public void Dismiss()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            ActivityThread.DialogShown(this, false);
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        public void SetCanceledOnTouchOutside(bool cancel)
        {
        }

        /// <summary>Whether back may cancel the dialog.</summary>
        internal bool Cancelable { get; private set; } = true;

        private IDialogInterfaceOnCancelListener cancelListener;

        public void SetCancelable(bool flag) => Cancelable = flag;

        public void SetOnCancelListener(IDialogInterfaceOnCancelListener listener) => cancelListener = listener;

        /// <summary>Tells the cancel listener, then dismisses the dialog.</summary>
        public virtual void Cancel()
        {
            cancelListener?.OnCancel(this);
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }

        protected virtual void OnCreate()
        {
        }
    }

    public class AlertDialog : Dialog
    {
        private readonly Builder builder;
        private LinearLayout buttonBar;

        protected AlertDialog(Context context, Builder builder) : base(context)
        {
            this.builder = builder;
        }

        /// <summary>An alert a subclass fills itself (title, buttons) before it shows.</summary>
        protected AlertDialog(Context context, int themeResId) : base(context, themeResId)
        {
            builder = new Builder(context);
        }

        /// <summary>Sets the button of that kind (DialogButtonType); it takes effect when the dialog is first shown.</summary>
        internal void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler) =>
            builder.Buttons[whichButton] = (text, handler);

        public string Message => builder.Message;
        public string Title => TitleText ?? builder.Title;

        /// <summary>Null until the dialog has been shown, as on Android.</summary>
        public Button GetButton(int whichButton)
        {
            if (buttonBar == null)
                return null;
            for (int i = 0; i < buttonBar.ChildCount; i++)
            {
                if (buttonBar.GetChildAt(i).Id == whichButton)
                    return (Button)buttonBar.GetChildAt(i);
            }
            return null;
        }

        protected override void OnCreate()
        {
            if (buttonBar != null)
                return;
            if (builder.View != null)
                SetContentView(builder.View);
            buttonBar = new LinearLayout(Context) { Orientation = Orientation.Horizontal };
            foreach (var button in builder.Buttons)
            {
                var view = new Button(Context) { Id = button.Key, Text = button.Value.text };
                var handler = button.Value.handler;
                view.Click += (s, e) =>
                {
                    handler?.Invoke(this, new DialogClickEventArgs(button.Key));
                    Dismiss();
                };
                buttonBar.AddView(view);
            }
            if (builder.ChoiceItems is var (items, checkedItem, choiceHandler))
            {
                ChoiceList = new LinearLayout(Context) { Orientation = Orientation.Vertical };
                for (int i = 0; i < items.Length; i++)
                {
                    int which = i;
                    var item = new CompoundButton(Context) { Text = items[i], Checked = i == checkedItem };
                    item.Click += (s, e) => choiceHandler?.Invoke(this, new DialogClickEventArgs(which));
                    ChoiceList.AddView(item);
                }
                ((ViewGroup)Window.DecorView).AddView(ChoiceList);
            }
            ((ViewGroup)Window.DecorView).AddView(buttonBar);
        }

        /// <summary>The single-choice items, one checkable row each; null without items or before Show.</summary>
        internal LinearLayout ChoiceList { get; private set; }

        public class Builder
        {
            private readonly Context context;

            public Builder(Context context)
            {
                this.context = context;
            }

            internal SortedDictionary<int, (string text, EventHandler<DialogClickEventArgs> handler)> Buttons { get; } =
                new SortedDictionary<int, (string, EventHandler<DialogClickEventArgs>)>();
            internal string Message { get; private set; }
            internal bool Cancelable { get; private set; } = true;

            public Builder SetCancelable(bool cancelable)
            {
                Cancelable = cancelable;
                return this;
            }

            internal string Title { get; private set; }

            public Builder SetTitle(string title)
            {
                Title = title;
                return this;
            }

            public Builder SetTitle(int titleId) => SetTitle(context.GetString(titleId));

            public Builder SetMessage(string message)
            {
                Message = message;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                Buttons[(int)DialogButtonType.Positive] = (text, handler);
                return this;
            }

            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) =>
                SetPositiveButton(context.GetString(textId), handler);

                public Builder SetMessage(int messageId) => SetMessage(context.GetString(messageId));

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                Buttons[(int)DialogButtonType.Negative] = (text, handler);
                return this;
            }

            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) =>
                SetNegativeButton(context.GetString(textId), handler);

            internal View View { get; private set; }

            public Builder SetView(View view)
            {
                View = view;
                return this;
            }

            internal (string[] items, int checkedItem, EventHandler<DialogClickEventArgs> handler)? ChoiceItems { get; private set; }

            public Builder SetSingleChoiceItems(string[] items, int checkedItem, EventHandler<DialogClickEventArgs> handler)
            {
                ChoiceItems = (items, checkedItem, handler);
                return this;
            }

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(context, this);
                dialog.SetCancelable(Cancelable);
                return dialog;
            }
        }
    }

    public enum DialogButtonType
    {
        Positive = -1,
        Negative = -2,
        Neutral = -3,
    }
}
