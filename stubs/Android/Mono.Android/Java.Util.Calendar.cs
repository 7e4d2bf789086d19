// Stand-in of Mono.Android's Java.Util.Calendar: a Gregorian calendar in the default (local) time zone, its fields set leniently and read as epoch milliseconds.
using System;

namespace Java.Util
{
    public abstract class Calendar : Java.Lang.Object
    {
        /// <summary>The calendar's wall-clock fields in the local zone, milliseconds included.</summary>
        private DateTime local;

        private protected Calendar()
        {
            local = DateTime.Now;
        }

        /// <summary>A new calendar set to the current moment in the default time zone.</summary>
        public static Calendar Instance => new GregorianCalendar();

        /// <summary>
        /// Sets the date and the time to the second (month zero-based), leniently: a field out of its
        /// range carries into the next one. The millisecond is left as it was.
        /// </summary>
        public void Set(int year, int month, int date, int hourOfDay, int minute, int second) =>
            local = new DateTime(year, 1, 1).AddMonths(month).AddDays(date - 1)
                .AddHours(hourOfDay).AddMinutes(minute).AddSeconds(second).AddMilliseconds(local.Millisecond);

        /// <summary>The moment the fields name, in milliseconds since 1970-01-01 UTC.</summary>
        public long TimeInMillis
        {
            get
            {
                var wallClock = DateTime.SpecifyKind(local, DateTimeKind.Unspecified);
                return new DateTimeOffset(wallClock, TimeZoneInfo.Local.GetUtcOffset(wallClock)).ToUnixTimeMilliseconds();
            }
            set => local = TimeZoneInfo.ConvertTime(DateTimeOffset.FromUnixTimeMilliseconds(value), TimeZoneInfo.Local).DateTime;
        }

        private sealed class GregorianCalendar : Calendar
        {
        }
    }
}
