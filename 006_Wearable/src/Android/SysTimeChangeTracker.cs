/*
 * Tracks wall-clock and time zone changes while registered for the system's time-changed and
 * time-zone-changed broadcasts. Register records baselines: an estimated UTC boot time (now minus
 * elapsed realtime), the current zone and its DST saving. A clock change is measured as the
 * movement of that boot estimate. A zone change is measured as the difference in raw offset plus
 * DST saving between the new zone and the old. Shifts are written to the app's trace log and
 * passed to the app's wear reminder check. Register must run before broadcasts arrive, because
 * OnReceive works from its baselines.
 */
using System;
using Android.App;
using Android.Content;
using Java.Util;
using Caltavia.Android;
using Caltavia.Common;
using TimeZone = Java.Util.TimeZone;

namespace Wearable.Android
{
    public sealed class SysTimeChangeTracker: BroadcastReceiver
    {
        /// <summary>
        /// Held weakly; once the app is collected, Register and Unregister throw
        /// ObjectDisposedException and notifications are skipped.
        /// </summary>
        private readonly WeakReference<WearableApp> wApp;

        /// <summary>
        /// Elapsed realtime is not affected by setting the clock, so this estimate moves only by
        /// the amount the wall clock was changed.
        /// </summary>
        private DateTime relativeUtcBootUpTime;

        private TimeZone localTimeZone;

        private TimeSpan localDstSaving;

        public SysTimeChangeTracker(WearableApp app)
        {
            wApp = new WeakReference<WearableApp>(app);
        }

        public void Register()
        {
            CaltaviaApp.CheckUIThread();

            if (!wApp.TryGetTarget(out var app))
                throw new ObjectDisposedException(nameof(wApp));

            var intentFilter = new IntentFilter();
            intentFilter.AddAction(Intent.ActionTimeChanged);
            intentFilter.AddAction(Intent.ActionTimezoneChanged);

            app.RegisterReceiver(this, intentFilter);

            // Note about calculating estimated time of the device boot up:
            // SystemClock.ElapsedRealtime() - SystemClock.uptimeMillis()  - time of sleep (deep sleep)
            // (DateTime.UtcNow - DateTime(1970,1,1)).TotalMilliseconds - SystemClock.ElapsedRealtime()
            var nowUtc = DateTime.UtcNow;
            // Example: if 3,600,000 ms have elapsed since boot, the estimate is one hour before
            // the current UTC time.
            this.relativeUtcBootUpTime = nowUtc.AddMilliseconds(-global::Android.OS.SystemClock.ElapsedRealtime());

            this.localTimeZone = TimeZone.Default;
            this.localDstSaving = GetDstSaving(localTimeZone, nowUtc);

            LogTimeZone(app);
        }

        public void Unregister()
        {
            CaltaviaApp.CheckUIThread();

            if (!wApp.TryGetTarget(out var app))
                throw new ObjectDisposedException(nameof(wApp));

            app.UnregisterReceiver(this);
        }

        public override void OnReceive(Context context, Intent intent)
        {
            switch (intent.Action) {
                case Intent.ActionTimeChanged:
                    // When ACTION_TIME_CHANGED is received we need to adjust the relativeUtcBootUpTime by the delta between
                    // previous and current value of SelapsedRealtime counter.
                    var nowUtc = DateTime.UtcNow;
                    // Recomputed the same way as in Register.
                    var newRelativeUtcBootUpTime = nowUtc.AddMilliseconds(-global::Android.OS.SystemClock.ElapsedRealtime());

                    // Example: setting the clock 90 s forward moves the estimate 90 s later, so
                    // the delta is +90 s.
                    var timeChangeDelta = newRelativeUtcBootUpTime.Subtract(relativeUtcBootUpTime);
                    relativeUtcBootUpTime = newRelativeUtcBootUpTime;

                    Utils.Common.Log.Info($"Time was changed by {timeChangeDelta.TotalSeconds:0.0} seconds");
                    // Unlike the zone branch, this notifies for any delta, including zero.
                    NotifyOfTimeChange(nowUtc.ToLocalTime(), timeChangeDelta);

                    break;

                case Intent.ActionTimezoneChanged:
                    // Timezone was changed. Estimate time of the event occurrence via SystemClock.elapsedRealtime() -  time elapsed
                    // since boot and compare time shift between TZ and DST.
                    var timeZoneId = global::Android.OS.Build.VERSION.SdkInt > global::Android.OS.BuildVersionCodes.Q ? intent.GetStringExtra("time-zone") : intent.GetStringExtra("time-zone");
                    var timeZone = TimeZone.GetTimeZone(timeZoneId);

                    // The event's UTC time is rebuilt from the boot estimate plus elapsed realtime
                    // rather than read from the clock.
                    var eventTime = relativeUtcBootUpTime.AddMilliseconds(global::Android.OS.SystemClock.ElapsedRealtime());
                    var dstSaving = GetDstSaving(timeZone, eventTime);

                    var timeZoneOffsetDelta = TimeSpan.FromMilliseconds(timeZone.RawOffset - localTimeZone.RawOffset);
                    timeZoneOffsetDelta = timeZoneOffsetDelta.Add(dstSaving);
                    // timeShift = (new raw - old raw) + new DST - old DST. Example: moving from
                    // UTC+1 with a 1 h DST saving to UTC+2 without DST gives 1 h + 0 - 1 h = 0, so
                    // nothing is reported.
                    var timeShift = timeZoneOffsetDelta.Subtract(localDstSaving);

                    // The baselines are replaced even when the shift is zero, so the next change
                    // compares against the new zone.
                    localTimeZone = timeZone;
                    localDstSaving = dstSaving;

                    LogTimeZone(context);

                    if (timeShift != TimeSpan.Zero) {
                        Utils.Common.Log.Info($"Time zone was changed by {timeShift.TotalHours:0.0} hours");

                        // The local time is the UTC event time plus the new raw offset and the new
                        // DST saving, which localDstSaving already holds after the update above.
                        // It is then rebuilt with DateTimeKind.Local.
                        var eventLocalTime = eventTime.AddMilliseconds(timeZone.RawOffset).Add(this.localDstSaving);
                        NotifyOfTimeChange(new DateTime(eventLocalTime.Year, eventLocalTime.Month, eventLocalTime.Day, eventLocalTime.Hour, eventLocalTime.Minute, eventLocalTime.Second, eventLocalTime.Millisecond, DateTimeKind.Local), timeShift);
                    }

                    break;
            }
        }

        /// <summary>
        /// Converts the date to a Java Date as milliseconds since MiscConst.EpochTime. Returns the
        /// zone's DSTSavings only if the zone uses daylight time and that instant falls within it;
        /// otherwise it returns zero.
        /// </summary>
        private static TimeSpan GetDstSaving(TimeZone timeZone, DateTime date) => timeZone.UseDaylightTime() && timeZone.InDaylightTime(new Date(Convert.ToInt64(date.Subtract(MiscConst.EpochTime).TotalMilliseconds))) ? TimeSpan.FromMilliseconds(timeZone.DSTSavings) : TimeSpan.Zero;

        private void NotifyOfTimeChange(DateTime now, TimeSpan timeShift)
        {
            CaltaviaApp.CheckUIThread();

            // Does nothing once the app has been collected; the reminder check is started without
            // awaiting it.
            if (wApp.TryGetTarget(out var app)) {
                app.TraceLogDB.AddSystemTrace(Caltavia.Common.CaltaviaAppTrace.SystemEvent.TimeZone, FormatTimeOffset(timeShift), false);
                _ = app.CheckWearRemindersOnTimeChange(now, timeShift);
            }
        }

        private void LogTimeZone(Context ctx)
        {
            // Uses the context's application context; this logs only when that context is a
            // WearableApp.
            if (ctx.ApplicationContext is WearableApp app) {
                app.TraceLogDB.AddSystemTrace(Caltavia.Common.CaltaviaAppTrace.SystemEvent.TimeZone, $"tz: {localTimeZone.ID}, off: {FormatTimeOffset(TimeSpan.FromMilliseconds(localTimeZone.RawOffset))}, dst: {localDstSaving.TotalHours:0.0}", false);
            }
        }

        /// <summary>
        /// Produces a sign followed by each non-zero component. Examples: zero gives "±0", -90
        /// minutes gives "-1h30m", and 90 seconds gives "+1m30s".
        /// </summary>
        private static string FormatTimeOffset(TimeSpan ts)
        {
            if (ts == TimeSpan.Zero) return "±0";

            var sb = new System.Text.StringBuilder();

            if (ts > TimeSpan.Zero) sb.Append("+");
            else {
                sb.Append("-");
                // Negating makes every component positive, so the sign appears only once, at the
                // front.
                ts = TimeSpan.Zero.Subtract(ts);
            }

            if (ts.Days != 0)
                sb.Append($"{ts.Days}d");

            if (ts.Hours != 0)
                sb.Append($"{ts.Hours}h");

            if (ts.Minutes != 0)
                sb.Append($"{ts.Minutes}m");

            if (ts.Seconds != 0)
                sb.Append($"{ts.Seconds}s");

            if (ts.Milliseconds != 0)
                sb.Append($"{ts.Milliseconds}ms");

            return sb.ToString();
        }
    }
}
