// Stand-in of Mono.Android's Java.Util binding: UUIDs, enumerations, timer tasks and the
// collection types the bindings name. UUID does its real work in C#: it parses and prints the
// Java text form and compares by value.
using System;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace Java.Util
{
    public sealed class UUID : Java.Lang.Object
    {
        private readonly long mostSigBits;
        private readonly long leastSigBits;

        public UUID(long mostSigBits, long leastSigBits)
        {
            this.mostSigBits = mostSigBits;
            this.leastSigBits = leastSigBits;
        }

        /// <summary>Parses the five hex groups of "8-4-4-4-12" as java.util.UUID.fromString does.</summary>
        public static UUID FromString(string name)
        {
            var parts = name.Split('-');
            if (parts.Length != 5)
                throw new ArgumentException("Invalid UUID string: " + name, nameof(name));
            long Hex(int i) => Convert.ToInt64(parts[i], 16);
            return new UUID(Hex(0) << 32 | (Hex(1) & 0xffff) << 16 | Hex(2) & 0xffff,
                (Hex(3) & 0xffff) << 48 | Hex(4) & 0xffffffffffffL);
        }

        public override string ToString() =>
            $"{(mostSigBits >> 32) & 0xffffffffL:x8}-{(mostSigBits >> 16) & 0xffff:x4}-{mostSigBits & 0xffff:x4}-" +
            $"{(leastSigBits >> 48) & 0xffff:x4}-{leastSigBits & 0xffffffffffffL:x12}";

        public override bool Equals(object obj) =>
            obj is UUID other && other.mostSigBits == mostSigBits && other.leastSigBits == leastSigBits;

        public override int GetHashCode() => (mostSigBits ^ leastSigBits).GetHashCode();
    }

    public interface IEnumeration : IJavaObject, IJavaPeerable
    {
        bool HasMoreElements { get; }

        Java.Lang.Object NextElement();
    }

    public abstract class TimerTask : Java.Lang.Object, Java.Lang.IRunnable
    {
        protected TimerTask(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract void Run();
    }

    public interface IDeque : IJavaObject, IJavaPeerable
    {
    }

    public class Hashtable : Java.Lang.Object
    {
    }

    public class Vector : Java.Lang.Object
    {
    }
}

namespace Java.Util
{
    public class Date : Java.Lang.Object
    {
        public Date(long date)
        {
            Time = date;
        }

        /// <summary>Milliseconds since 1970-01-01 UTC.</summary>
        public long Time { get; }
    }

    public sealed class Locale : Java.Lang.Object
    {
        public Locale(string language)
        {
            Language = language;
        }

        public static Locale Default { get; set; } = new Locale(System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName);

        public string Language { get; }
    }

    /// <summary>A time zone of this machine, by its IANA id.</summary>
    public class TimeZone : Java.Lang.Object
    {
        private readonly TimeZoneInfo zone;

        private TimeZone(TimeZoneInfo zone)
        {
            this.zone = zone;
        }

        public static TimeZone Default => new TimeZone(TimeZoneInfo.Local);

        public string ID => zone.Id;

        public int RawOffset => (int)zone.BaseUtcOffset.TotalMilliseconds;

        public int DSTSavings => (int)(zone.GetAdjustmentRules().LastOrDefault()?.DaylightDelta.TotalMilliseconds ?? 0);

        public bool UseDaylightTime() => zone.SupportsDaylightSavingTime;

        public bool InDaylightTime(Date date) => zone.IsDaylightSavingTime(DateTimeOffset.FromUnixTimeMilliseconds(date.Time));

        public static TimeZone GetTimeZone(string id) =>
            new TimeZone(TimeZoneInfo.TryFindSystemTimeZoneById(id, out var zone) ? zone : TimeZoneInfo.Utc);
    }
}

namespace Java.Util.Concurrent
{
    public interface IExecutor : IJavaObject, IJavaPeerable
    {
        void Execute(Java.Lang.IRunnable command);
    }
}
