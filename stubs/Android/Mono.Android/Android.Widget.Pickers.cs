// Stand-in of Mono.Android's date and time pickers (Android.Widget CalendarView and DatePicker, Android.App DatePickerDialog and TimePickerDialog): each holds the chosen day or time within its bounds; the device taps a day or sets the picker and confirms with the dialog's OK button.
using System;
using Android.Content;
using Android.Runtime;
using Android.Widget;

namespace Android.Widget
{
    /// <summary>
    /// The days the pickers deal in: a moment in epoch milliseconds falls on a day of the default
    /// (local) time zone, and a day stands for its local midnight. The bounds default to Android's,
    /// 1900-01-01 to 2100-12-31.
    /// </summary>
    internal static class PickerDays
    {
        internal static readonly DateTime DefaultMinDay = new DateTime(1900, 1, 1);
        internal static readonly DateTime DefaultMaxDay = new DateTime(2100, 12, 31);

        internal static DateTime DayOf(long millis) =>
            TimeZoneInfo.ConvertTime(DateTimeOffset.FromUnixTimeMilliseconds(millis), TimeZoneInfo.Local).Date;

        internal static long MillisOf(DateTime day)
        {
            var midnight = DateTime.SpecifyKind(day.Date, DateTimeKind.Unspecified);
            return new DateTimeOffset(midnight, TimeZoneInfo.Local.GetUtcOffset(midnight)).ToUnixTimeMilliseconds();
        }

        /// <summary>A year, zero-based month and day as Java's lenient calendar reads them (month 12 is next January).</summary>
        internal static DateTime DayOf(int year, int month, int dayOfMonth) =>
            new DateTime(year, 1, 1).AddMonths(month).AddDays(dayOfMonth - 1);
    }

    /// <summary>
    /// A month calendar with one selected day. Days before MinDate's day or after MaxDate's day
    /// cannot be chosen; a tap on a day (TapDay) selects it and is told to DateChange.
    /// </summary>
    public class CalendarView : FrameLayout
    {
        private long minDate = PickerDays.MillisOf(PickerDays.DefaultMinDay);
        private long maxDate = PickerDays.MillisOf(PickerDays.DefaultMaxDay);
        private long date = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        public CalendarView(Context context) : base(context)
        {
        }

        /// <summary>The selected day in epoch milliseconds; a value outside the bounds moves to the nearer bound. Setting it tells no one.</summary>
        public long Date
        {
            get => date;
            set => date = Constrain(value);
        }

        /// <summary>The first day that can be chosen; the selection moves up to it if it was earlier.</summary>
        public long MinDate
        {
            get => minDate;
            set
            {
                minDate = value;
                date = Constrain(date);
            }
        }

        /// <summary>The last day that can be chosen; the selection moves down to it if it was later.</summary>
        public long MaxDate
        {
            get => maxDate;
            set
            {
                maxDate = value;
                date = Constrain(date);
            }
        }

        public event EventHandler<DateChangeEventArgs> DateChange;

        /// <summary>
        /// The user's tap on a day (month zero-based): a day within the bounds becomes the selection
        /// and DateChange hears of it, even when it was already selected; a day outside them is
        /// greyed out and takes no tap (false).
        /// </summary>
        public bool TapDay(int year, int month, int dayOfMonth)
        {
            var day = PickerDays.DayOf(year, month, dayOfMonth);
            if (day < PickerDays.DayOf(minDate) || day > PickerDays.DayOf(maxDate))
                return false;
            date = PickerDays.MillisOf(day);
            DateChange?.Invoke(this, new DateChangeEventArgs(this, day.Year, day.Month - 1, day.Day));
            return true;
        }

        private long Constrain(long value)
        {
            var day = PickerDays.DayOf(value);
            if (day < PickerDays.DayOf(minDate))
                return minDate;
            if (day > PickerDays.DayOf(maxDate))
                return maxDate;
            return value;
        }

        public class DateChangeEventArgs : EventArgs
        {
            public DateChangeEventArgs(CalendarView view, int year, int month, int dayOfMonth)
            {
                Year = year;
                Month = month;
                DayOfMonth = dayOfMonth;
            }

            public int Year { get; }

            /// <summary>Zero-based: 0 is January.</summary>
            public int Month { get; }

            public int DayOfMonth { get; }
        }
    }

    /// <summary>Picks one day (today at first), kept between MinDate's day and MaxDate's day.</summary>
    public class DatePicker : FrameLayout
    {
        private long minDate = PickerDays.MillisOf(PickerDays.DefaultMinDay);
        private long maxDate = PickerDays.MillisOf(PickerDays.DefaultMaxDay);
        private DateTime day = DateTime.Today;

        public DatePicker(Context context) : base(context)
        {
        }

        public int Year => day.Year;

        /// <summary>Zero-based: 0 is January.</summary>
        public int Month => day.Month - 1;

        public int DayOfMonth => day.Day;

        /// <summary>The picked day with .NET's one-based month; setting it uses only its date.</summary>
        public DateTime DateTime
        {
            get => new DateTime(Year, Month + 1, DayOfMonth);
            set => UpdateDate(value.Year, value.Month - 1, value.Day);
        }

        public long MinDate
        {
            get => minDate;
            set
            {
                minDate = value;
                day = Constrain(day);
            }
        }

        public long MaxDate
        {
            get => maxDate;
            set
            {
                maxDate = value;
                day = Constrain(day);
            }
        }

        /// <summary>Picks the day (month zero-based); one outside the bounds moves to the nearer bound.</summary>
        public void UpdateDate(int year, int month, int dayOfMonth) => day = Constrain(PickerDays.DayOf(year, month, dayOfMonth));

        private DateTime Constrain(DateTime value)
        {
            var min = PickerDays.DayOf(minDate);
            var max = PickerDays.DayOf(maxDate);
            return value < min ? min : value > max ? max : value;
        }
    }
}

namespace Android.App
{
    /// <summary>
    /// An alert holding a DatePicker. Its OK button (DialogButtonType.Positive) tells the listener
    /// the picked day and dismisses it; Cancel (Negative) dismisses it only.
    /// </summary>
    public class DatePickerDialog : AlertDialog
    {
        private readonly IOnDateSetListener listener;

        public DatePickerDialog(Context context, int themeResId, IOnDateSetListener listener, int year, int monthOfYear, int dayOfMonth)
            : base(context, themeResId)
        {
            this.listener = listener;
            DatePicker = new DatePicker(context);
            DatePicker.UpdateDate(year, monthOfYear, dayOfMonth);
            SetContentView(DatePicker);
            // The framework's own "OK" and "Cancel" labels.
            SetButton((int)DialogButtonType.Positive, "OK", (s, e) =>
                this.listener?.OnDateSet(DatePicker, DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth));
            SetButton((int)DialogButtonType.Negative, "Cancel", (s, e) => Cancel());
        }

        public virtual DatePicker DatePicker { get; }

        public interface IOnDateSetListener : IJavaObject
        {
            /// <summary>The picked day; month is zero-based.</summary>
            void OnDateSet(DatePicker view, int year, int month, int dayOfMonth);
        }
    }

    /// <summary>
    /// An alert holding a time of day (set with UpdateTime). Its OK button (DialogButtonType.Positive)
    /// raises the time-set callback with it and dismisses the dialog; Cancel (Negative) dismisses it only.
    /// </summary>
    public class TimePickerDialog : AlertDialog
    {
        private readonly EventHandler<TimeSetEventArgs> callBack;

        public TimePickerDialog(Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView)
            : base(context, 0)
        {
            this.callBack = callBack;
            UpdateTime(hourOfDay, minute);
            // The framework's own "OK" and "Cancel" labels.
            SetButton((int)DialogButtonType.Positive, "OK", (s, e) => this.callBack?.Invoke(this, new TimeSetEventArgs(HourOfDay, Minute)));
            SetButton((int)DialogButtonType.Negative, "Cancel", (s, e) => Cancel());
        }

        /// <summary>The time the picker shows.</summary>
        internal int HourOfDay { get; private set; }
        internal int Minute { get; private set; }

        /// <summary>Sets the time the picker shows.</summary>
        public void UpdateTime(int hourOfDay, int minuteOfHour)
        {
            if (hourOfDay < 0 || hourOfDay > 23 || minuteOfHour < 0 || minuteOfHour > 59)
                throw new ArgumentOutOfRangeException(nameof(hourOfDay), $"{hourOfDay}:{minuteOfHour} is not a time of day");
            HourOfDay = hourOfDay;
            Minute = minuteOfHour;
        }

        public class TimeSetEventArgs : EventArgs
        {
            public TimeSetEventArgs(int hourOfDay, int minute)
            {
                HourOfDay = hourOfDay;
                Minute = minute;
            }

            public int HourOfDay { get; }
            public int Minute { get; }
        }
    }
}
