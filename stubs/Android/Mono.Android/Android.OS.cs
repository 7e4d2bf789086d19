// Stand-in of Mono.Android's Android.OS: the boot clock, the main thread's looper and handlers,
// bundles, Parcel (a flat buffer of typed values written and read back in the same order), the
// build description and the process.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Android.Runtime;
using AndroidEnvironment = Android.Runtime.AndroidEnvironment;

namespace Android.OS
{
    public static class SystemClock
    {
        private static readonly Stopwatch SinceBoot = Stopwatch.StartNew();

        /// <summary>Milliseconds since this process (the stand-in's boot) started.</summary>
        public static long ElapsedRealtime() => SinceBoot.ElapsedMilliseconds;
    }

    /// <summary>
    /// The main thread's message loop: posted actions run one by one on that thread, which also
    /// carries a SynchronizationContext so awaits started there come back to it.
    /// </summary>
    public sealed class Looper : Java.Lang.Object
    {
        private static readonly Lazy<Looper> mainLooper = new Lazy<Looper>(() => new Looper());
        private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private readonly Thread thread;

        private Looper()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        public static Looper MainLooper => mainLooper.Value;

        public bool IsCurrentThread => Thread.CurrentThread == thread;

        internal void Post(Action action) => queue.Add(action);

        /// <summary>Runs the action on this looper's thread and waits for it, rethrowing its failure.</summary>
        public void Invoke(Action action)
        {
            if (IsCurrentThread)
            {
                action();
                return;
            }
            Exception failure = null;
            using var done = new ManualResetEventSlim();
            Post(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    failure = e;
                }
                done.Set();
            });
            done.Wait();
            if (failure != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
        }

        private void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(this));
            foreach (var action in queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception e) when (AndroidEnvironment.RaiseUnhandled(e))
                {
                }
            }
        }

        private sealed class LooperSynchronizationContext : SynchronizationContext
        {
            private readonly Looper looper;

            public LooperSynchronizationContext(Looper looper) => this.looper = looper;

            public override void Post(SendOrPostCallback d, object state) => looper.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state) => looper.Invoke(() => d(state));

            public override SynchronizationContext CreateCopy() => this;
        }
    }

    [Flags]
    public enum WakeLockFlags
    {
        Partial = 1,
    }

    /// <summary>Keeps no CPU awake (there is no sleep here); a lock only counts whether it is held.</summary>
    public sealed class PowerManager : Java.Lang.Object
    {
        public WakeLock NewWakeLock([GeneratedEnum] WakeLockFlags levelAndFlags, string tag) => new WakeLock();

        /// <summary>This device runs on mains power: no power saver, no battery optimisation of the app.</summary>
        public bool IsPowerSaveMode => false;

        public bool IsIgnoringBatteryOptimizations(string packageName) => true;

        public sealed class WakeLock : Java.Lang.Object
        {
            public bool IsHeld { get; private set; }

            public void Acquire() => IsHeld = true;

            public void Release() => IsHeld = false;
        }
    }

    public class RemoteException : Android.Util.AndroidException
    {
        public RemoteException(string message) : base(message)
        {
        }
    }

    public sealed class Message : Java.Lang.Object
    {
        public int What { get; private set; }
        public Java.Lang.Object Obj { get; private set; }

        public static Message Obtain(Handler h, int what, Java.Lang.Object obj) => new Message { What = what, Obj = obj };
    }

    /// <summary>
    /// Carries messages to a handler: made on the handler, its Binder is what a bound service
    /// hands out; made on that binder, Send delivers to the handler on its looper.
    /// </summary>
    public sealed class Messenger : Java.Lang.Object
    {
        private readonly Handler target;

        public Messenger(Handler target)
        {
            this.target = target;
        }

        public Messenger(IBinder target)
        {
            this.target = (target as HandlerBinder)?.Handler;
        }

        public IBinder Binder => new HandlerBinder(target);

        public void Send(Message message)
        {
            if (target == null)
                throw new RemoteException("The messenger's target is gone");
            target.SendMessage(message);
        }

        private sealed class HandlerBinder : Java.Lang.Object, IBinder
        {
            public HandlerBinder(Handler handler) => Handler = handler;

            public Handler Handler { get; }
        }
    }

    public class Handler : Java.Lang.Object
    {
        private readonly Looper looper;

        public Handler() : this(Looper.MainLooper)
        {
        }

        public Handler(Looper looper)
        {
            this.looper = looper;
        }

        public bool Post(Action action)
        {
            looper.Post(action);
            return true;
        }

        public bool Post(Java.Lang.IRunnable r) => Post(r.Run);

        /// <summary>Queues the message for HandleMessage on this handler's looper.</summary>
        internal void SendMessage(Message message) => looper.Post(() => HandleMessage(message));

        public virtual void HandleMessage(Message msg)
        {
        }

        /// <summary>Queues the action on the looper once delayMillis have passed.</summary>
        public bool PostDelayed(Action action, long delayMillis)
        {
            Timer timer = null;
            timer = new Timer(_ =>
            {
                timer.Dispose();
                looper.Post(action);
            });
            timer.Change(Math.Max(0, delayMillis), Timeout.Infinite);
            return true;
        }
    }

    /// <summary>Named values carried by intents and saved screen state.</summary>
    public sealed partial class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Bundle()
        {
        }

        public Bundle(Bundle b)
        {
            PutAll(b);
        }

        public void PutAll(Bundle bundle)
        {
            foreach (var pair in bundle.values)
                values[pair.Key] = pair.Value;
        }

        public bool ContainsKey(string key) => values.ContainsKey(key);

        public void Remove(string key) => values.Remove(key);

        internal void Put(string key, object value) => values[key] = value;

        private T Get<T>(string key, T defaultValue) => values.TryGetValue(key, out var v) && v is T t ? t : defaultValue;

        public void PutInt(string key, int value) => values[key] = value;

        public int GetInt(string key) => Get(key, 0);

        public int GetInt(string key, int defaultValue) => Get(key, defaultValue);

        public void PutLong(string key, long value) => values[key] = value;

        public long GetLong(string key) => Get(key, 0L);

        public long GetLong(string key, long defaultValue) => Get(key, defaultValue);

        public void PutBoolean(string key, bool value) => values[key] = value;

        public bool GetBoolean(string key) => Get(key, false);

        public bool GetBoolean(string key, bool defaultValue) => Get(key, defaultValue);

        public void PutString(string key, string value) => values[key] = value;

        public string GetString(string key) => Get<string>(key, null);

        public void PutByteArray(string key, byte[] value) => values[key] = value;

        public byte[] GetByteArray(string key) => Get<byte[]>(key, null);

        public void PutStringArray(string key, string[] value) => values[key] = value;

        public string[] GetStringArray(string key) => Get<string[]>(key, null);

        public Bundle GetBundle(string key) => Get<Bundle>(key, null);

        public IParcelable GetParcelable(string key) => Get<IParcelable>(key, null);

        public void PutParcelableArray(string key, IParcelable[] value) => values[key] = value;

        public IParcelable[] GetParcelableArray(string key) => Get<IParcelable[]>(key, null);

        public void PutIntegerArrayList(string key, IList<Java.Lang.Integer> value) => values[key] = value?.ToList();

        public IList<Java.Lang.Integer> GetIntegerArrayList(string key) => Get<IList<Java.Lang.Integer>>(key, null);

        public void PutStringArrayList(string key, IList<string> value) => values[key] = value?.ToList();

        public IList<string> GetStringArrayList(string key) => Get<IList<string>>(key, null);
    }

    public sealed class LocaleList : Java.Lang.Object
    {
        public LocaleList(params Java.Util.Locale[] list)
        {
            Locales = list;
        }

        public static LocaleList Default { get; set; }

        internal Java.Util.Locale[] Locales { get; }
    }

    public enum BuildVersionCodes
    {
        JellyBeanMr2 = 18,
        Kitkat = 19,
        Lollipop = 21,
        LollipopMr1 = 22,
        M = 23,
        N = 24,
        O = 26,
        P = 28,
        Q = 29,
        R = 30,
        S = 31,
    }

    /// <summary>The device this stand-in plays: Android 11 (API 30) on this machine.</summary>
    public static class Build
    {
        public static string Model => Environment.MachineName;
        public static string Manufacturer => "stand-in";
        public static string Brand => "stand-in";
        public static string Device => Environment.MachineName;
        public static string Product => "stand-in";
        public static string Board => "stand-in";
        public static string Host => Environment.MachineName;
        public static string Fingerprint => $"stand-in/{Product}/{Device}:{VERSION.Release}/host/1:user/release-keys";

        public static class VERSION
        {
            public static string Release => "11";

            public static string Codename => "REL";

            public static BuildVersionCodes SdkInt => BuildVersionCodes.R;
        }
    }

    public static class Process
    {
        public static int MyPid() => Environment.ProcessId;

        public static void KillProcess(int pid) => System.Diagnostics.Process.GetProcessById(pid).Kill();
    }

    [Flags]
    public enum ParcelableWriteFlags
    {
        None = 0,
        ReturnValue = 1,
    }

    public interface IParcelable : IJavaObject
    {
        int DescribeContents();

        void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
    }

    public interface IParcelableCreator : IJavaObject
    {
        Java.Lang.Object CreateFromParcel(Parcel source);
    }

    public interface IBinder : IJavaObject
    {
    }

    public sealed class Parcel : Java.Lang.Object
    {
        private readonly MemoryStream data = new MemoryStream();

        public static Parcel Obtain() => new Parcel();

        public byte[] Marshall() => data.ToArray();

        public void Unmarshall(byte[] bytes, int offset, int length)
        {
            data.SetLength(0);
            data.Write(bytes, offset, length);
        }

        public void SetDataPosition(int pos) => data.Position = pos;

        public void Recycle() => data.SetLength(0);

        public void WriteString(string value)
        {
            WriteInt(value == null ? -1 : 1);
            if (value != null)
                new BinaryWriter(data).Write(value);
        }

        public string ReadString() => ReadInt() < 0 ? null : new BinaryReader(data).ReadString();

        public void WriteInt(int value) => new BinaryWriter(data).Write(value);

        public int ReadInt() => new BinaryReader(data).ReadInt32();

        public void WriteLong(long value) => new BinaryWriter(data).Write(value);

        public long ReadLong() => new BinaryReader(data).ReadInt64();

        public void WriteDouble(double value) => new BinaryWriter(data).Write(value);

        public double ReadDouble() => new BinaryReader(data).ReadDouble();

        /// <summary>Writes the object's class, then the object; null is written as an empty class name.</summary>
        public void WriteParcelable(IParcelable p, [GeneratedEnum] ParcelableWriteFlags parcelableFlags)
        {
            WriteString(p?.GetType().AssemblyQualifiedName);
            p?.WriteToParcel(this, parcelableFlags);
        }

        /// <summary>Reads an object written by WriteParcelable through its class's CREATOR.</summary>
        public Java.Lang.Object ReadParcelable(Java.Lang.ClassLoader loader)
        {
            var type = ReadString() is string name ? Type.GetType(name) : null;
            var creator = type?.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                .FirstOrDefault(m => m.GetCustomAttributes(typeof(Java.Interop.ExportFieldAttribute), false)
                    .OfType<Java.Interop.ExportFieldAttribute>().Any(a => a.Name == "CREATOR"))?.Invoke(null, null) as IParcelableCreator
                ?? type?.GetProperty("Creator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)?.GetValue(null) as IParcelableCreator;
            return creator?.CreateFromParcel(this);
        }
    }
}
