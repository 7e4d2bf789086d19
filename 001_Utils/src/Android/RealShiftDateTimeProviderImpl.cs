/*
 * Derives the current time from a supplied real time plus elapsed uptime, so later changes to the
 * device wall clock are ignored.
 */
using System;
using Android.OS;
using Utils.Common;

namespace Utils.Android
{
	public class RealShiftDateTimeProviderImpl : IDateTimeProviderImpl
	{
		private readonly DateTime offsetUtcDateTime;

		public RealShiftDateTimeProviderImpl(DateTime realNow)
			: this(realNow, SystemClock.ElapsedRealtime())
		{
		}

		public RealShiftDateTimeProviderImpl(DateTime realDateTime, long elapsedRealTime)
		{
			// Example: real time 12:00:00 UTC at elapsed 5000 ms stores 11:59:55, so a reading at
			// elapsed 8000 ms gives 12:00:03.
			offsetUtcDateTime = realDateTime.ToUniversalTime().AddMilliseconds(-elapsedRealTime);
		}

		public DateTime UtcNow => offsetUtcDateTime.AddMilliseconds(SystemClock.ElapsedRealtime());

		public DateTime Now => UtcNow.ToLocalTime();
	}
}
