/*
 * Routes every time lookup through one replaceable provider, so callers can swap in another clock.
 * The static DateTimeProvider starts with a provider backed by the system clock. It forwards each
 * property and ThisWeekStart to whichever implementation is current. The interface's default
 * members derive UtcNow, Today, UtcToday and the week start from Now. StartStopwatch hands the
 * current provider to the stopwatch, which keeps using it even if the global provider is later
 * replaced.
 */
using System;
using System.Runtime.CompilerServices;

namespace Utils.Common
{
	public interface IDateTimeProviderImpl
	{
		DateTime Now { get; }

		DateTime UtcNow => Now.ToUniversalTime();

		DateTime Today => Now.Date;

		DateTime UtcToday => UtcNow.Date;

		DateTime ThisWeekStart(DayOfWeek weekStartDay)
		{
			var today = Today;
			var dayOfWeekCount = Enum.GetValues(typeof (DayOfWeek)).Length;
			// Example: today is Wednesday (3) and weekStartDay is Monday (1), so (3+7-1)%7 = 2 and
			// the result is two days back. Adding 7 keeps the operand non-negative when today
			// comes before weekStartDay.
			return today.AddDays(-(Convert.ToInt32(today.DayOfWeek + dayOfWeekCount - weekStartDay)%dayOfWeekCount));
		}
	}

	public sealed class SimpleDateTimeProviderImpl : IDateTimeProviderImpl
	{
		DateTime IDateTimeProviderImpl.Now => DateTime.Now;

		DateTime IDateTimeProviderImpl.UtcNow => DateTime.UtcNow;

		DateTime IDateTimeProviderImpl.Today => DateTime.Today;
	}

	public static class DateTimeProvider
	{
		private static volatile IDateTimeProviderImpl dateTimeProviderImpl;

		public static IDateTimeProviderImpl DateTimeProviderImpl
		{
			get { return dateTimeProviderImpl; }
			set { dateTimeProviderImpl = value; }
		}

		static DateTimeProvider()
		{
			DateTimeProviderImpl = new SimpleDateTimeProviderImpl();
		}

		public static DateTime Now => DateTimeProviderImpl.Now;

		public static DateTime UtcNow => DateTimeProviderImpl.UtcNow;

		public static DateTime Today => DateTimeProviderImpl.Today;

		public static DateTime UtcToday => DateTimeProviderImpl.UtcToday;

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static DateTime ThisWeekStart(DayOfWeek weekStartDay)
		{
			return DateTimeProviderImpl.ThisWeekStart(weekStartDay);
		}
		
		public static IStopwatch StartStopwatch()
		{
			return new Stopwatch(DateTimeProviderImpl);
		}
	}

	internal sealed class Stopwatch : IStopwatch
	{
		private readonly IDateTimeProviderImpl dateTimeProviderImpl;
		private readonly DateTime startTime;

		public Stopwatch(IDateTimeProviderImpl impl)
		{
			dateTimeProviderImpl = impl;
			startTime = impl.UtcNow;
		}

		TimeSpan IStopwatch.Elapsed => dateTimeProviderImpl.UtcNow.Subtract(startTime);

		DateTime IStopwatch.StartTime => startTime;
	}
}
