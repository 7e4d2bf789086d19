/*
 * Handles the app's timed and deferred work: it schedules and answers the notifications-reload and
 * wear-reminder alarms, and queues find-meter results and reminder pings in the offline cache so
 * they can be sent later. Queued items are sent by the Check…Cache methods, which allow at most
 * one connection attempt per 10-second window and retry on a timer or on the ConnectionEstablished
 * event. Sending stamps the last connection attempt time in OfflineCacheDB, and both queues read
 * that shared stamp. Environment lookups are handed to envLookupHelper, and the native getters
 * feed the lookup helper interfaces. Most members first call CheckUIThread, so they are meant to
 * run on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Net.NetworkInformation;

using AndroidX.LocalBroadcastManager.Content;
using AndroidX.AppCompat.App;

using Android.App;
using Activity = Android.App.Activity;
using Android.Content;
using Android.OS;

using Firebase.RemoteConfig;

using MQTTSNGateway.Android;

using Newtonsoft.Json;

using SQLite3.Common;
using static SQLite3.Common.SQLite3Defines;

using Caltavia.Common;
using Caltavia.Android;

using Utils.Common;
using EnvironmentLookupResponse = Wearable.Common.EnvironmentLookupResponse;
using Wearable.Common;
using Wearable.Native.Android;

using Com.Caltavia.App.Sdk;
using Xamarin.Essentials;

namespace Wearable.Android
{
    using Application = global::Android.App.Application;

    public sealed partial class WearableApp: CaltaviaApp, Application.IActivityLifecycleCallbacks,
        Wearable.Common.EncryptionUtils.IEnvLookupApiHelper, Wearable.Common.EncryptionUtils.IUserNameIdSaltHelper,
        IAppNotifier, Wearable.Common.Utils.IDcrObstructionHelper
    {
        /// <summary>
        /// Builds the notifications loader on first use, re-arms the reload alarm and reloads the
        /// data. Returns (false, null) when no account is found or the call is cancelled, and
        /// otherwise the loader's own result.
        /// </summary>
        public async Task<(bool, PanelHttpResponse)> FetchNotifications(CancellationToken ct = default,
            bool startOver = false)
        {
            CheckUIThread();

            if (NotificationLoader == null)
            {
                // The panelist id falls back from PanelistProfile to AppOwnerProfile to the stored
                // "AppOwnerPanelistId" setting, and it may still end up null.
                string panelistId = PanelistProfile?.PanelistId
                    ?? AppOwnerProfile?.PanelistId
                    ?? await SettingsDB.GetStringAsync("AppOwnerPanelistId");

                var acc = (await FindAccountsForService())
                    .FirstOrDefault();
                // Checked again because the awaits above give up the UI thread, and another call
                // may have created the loader in the meantime.
                if (NotificationLoader == null)
                {
                    if (acc == null) return (false, null); // no account found (this may be normal after app reset)
                    var keyStr = acc.Properties[AccountCacheDbPropertyNameKey];
                    // The account stores the key as Base64; a malformed value throws
                    // FormatException, which this method does not catch.
                    var key = Convert.FromBase64String(keyStr);
                    
                    NotificationLoader = new NotificationsLoader(panelistId, HttpClient, OfflineCacheDB,
                        () => RefreshTokenAndExecute(async (idToken) => idToken), key, envLookupHelper);
                }
            }

            // The alarm is re-armed on every fetch. Because the pending intent uses CancelCurrent
            // with the same request code, this pushes the next automatic reload a full interval
            // past this fetch.
            SetupReloadNotificationsAlarm();

            (bool ok, PanelHttpResponse response) result = default;
            try
            {
                NotificationsLoader loaderLocal = null;
                // Runs again whenever NotificationLoader was replaced during the await, so the
                // result comes from the loader that is current at the end. For example, if loader
                // A is swapped for B mid-reload, a second pass reloads with B. If
                // NotificationLoader is null from the start, the loop body never runs and result
                // stays (false, null).
                while (loaderLocal != NotificationLoader)
                {
                    loaderLocal = NotificationLoader;
                    try
                    {
                        result = await (loaderLocal?.ReloadData(ct, startOver)
                                        ?? Task.FromResult<(bool, PanelHttpResponse)>(default));
                    }
                    catch (ObjectDisposedException)
                    {
                        Log.Warning("NotificationLoader has been disposed");
                        // A disposed loader counts as a failed reload; the loop still checks
                        // whether a new loader has taken its place.
                        result = default;

                        TraceDB.AddSystemTrace(
                            CaltaviaAppTrace.SystemEvent.AppInternalDebugInfo,
                            "NotificationLoader has been disposed");
                    }
                }

                SetRealDateTimeProviderFromHttpResponseIf(result.response);

                if (result.ok)
                {
                    // ok can only be true after a real reload, so loaderLocal here is the non-null
                    // loader that produced it. The local broadcast tells listeners to refresh
                    // their view of the notification data.
                    UnreadNotificationsCount = loaderLocal.UnreadCount;
                    LocalBroadcastManager.GetInstance(this)
                        .SendBroadcast(new Intent(Actions.UpdateNotificationsData));
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation is reported as (false, null) rather than thrown to the caller.
                return default;
            }
            return result;
        }

        /// <summary>
        /// Cancels a previously scheduled alarm by <see cref="SetupReloadNotificationsAlarm"/>
        /// </summary>
        private void CancelReloadNotificationsAlarm()
        {
            CheckUIThread();
            var alarmManager = GetSystemService(AlarmService) as AlarmManager;
            // A missing AlarmManager makes this a no-op. Cancelling works because the intent built
            // here matches the one used when setting the alarm.
            alarmManager?.Cancel(CreateAutoReloadNotificationsAlarmIntent());
        }

        /// <summary>
        /// Same request code, action and package as when the alarm is set, which is how
        /// AlarmManager finds the alarm to cancel. CancelCurrent drops any existing matching
        /// PendingIntent and makes a fresh one.
        /// </summary>
        private PendingIntent CreateAutoReloadNotificationsAlarmIntent()
        =>
            PendingIntent
                .GetBroadcast(this, 5012,
                    new Intent("com.caltavia.companionapp.ACTION_AUTO_RELOAD_NOTIFICATIONS")
                        .SetPackage(PackageName),
                    PendingIntentFlags.CancelCurrent);

        void Application.IActivityLifecycleCallbacks.OnActivityCreated(Activity activity, Bundle savedInstanceState) { }
        void Application.IActivityLifecycleCallbacks.OnActivityDestroyed(Activity activity)
        {
            CheckUIThread();

            // Compares types, not instances, so destroying any activity of the tracked type clears
            // LastTopActivityType.
            if (activity.GetType().Equals(LastTopActivityType))
                LastTopActivityType = null;
        }
        void Application.IActivityLifecycleCallbacks.OnActivityPaused(Activity activity) { }
        void Application.IActivityLifecycleCallbacks.OnActivityResumed(Activity activity)
        {
            CheckUIThread();

            // Holds the type of the most recently resumed activity until an activity of that type
            // is destroyed.
            LastTopActivityType = activity.GetType();
        }
        void Application.IActivityLifecycleCallbacks.OnActivitySaveInstanceState(Activity activity, Bundle outState) { }
        void Application.IActivityLifecycleCallbacks.OnActivityStarted(Activity activity) { }
        void Application.IActivityLifecycleCallbacks.OnActivityStopped(Activity activity) { }

        /// <summary>
        /// Passes the lookup straight to envLookupHelper.
        /// </summary>
        public async Task<string> LookupPrsPhoneNumber(string userNameIdOrSn)
        {
            return
                await envLookupHelper.LookupPrsPhoneNumber(userNameIdOrSn);
        }

        /// <summary>
        /// Stores the result in the offline cache under the signed-in user's name id (from the
        /// token or the app owner), then tries to flush the cache. With no user id, nothing is
        /// stored and nothing is sent.
        /// </summary>
        public async Task SendHotColdFindMeterResult(string panelistId, DateTime startTime, DateTime endTime,
            SendFindMeterStatus status)
        {
            CheckUIThread();
            var token = await GetIdToken();
            // An empty or null token skips decoding, which leaves tokenInfo null so the app
            // owner's panelist id is used.
            var tokenInfo = string.IsNullOrEmpty(token) ? null : await AuthUtils.DecodeTokenAsync(token);
            var userNameId = tokenInfo?.UserName
                ?? AppOwnerProfile?.PanelistId;
            var success = !string.IsNullOrEmpty(userNameId)
                 && await OfflineCacheDB.AddFindMeterResult(userNameId, panelistId, startTime, endTime,
                     status.GetStringAttributeValue());
            // The flush is only attempted after the row has been added to the cache.
            if (success)
            {
                await CheckFindMeterResultCache(userNameId, AppOwnerProfile?.PanelistId);
            }
        }

        /// <summary>
        /// Overload used by the connection handler. It works out the user id again, because the
        /// signed-in user may have changed since the check was first scheduled.
        /// </summary>
        private async Task CheckFindMeterResultCache()
        {
            CheckUIThread();
            var token = await GetIdToken();
            var tokenInfo = string.IsNullOrEmpty(token) ? null : await AuthUtils.DecodeTokenAsync(token);
            var userNameId = tokenInfo?.UserName
                ?? AppOwnerProfile?.PanelistId;
            if (!string.IsNullOrEmpty(userNameId))
                await CheckFindMeterResultCache(userNameId, AppOwnerProfile?.PanelistId);
        }

        /// <summary>
        /// Allows at most one connection attempt per 10 seconds. Example: if the last attempt was 4
        /// s ago and the device is offline, the method subscribes to ConnectionEstablished and
        /// reruns in 10 − 4 = 6 s. An attempt stamped 10 s or more ago, or later than now, sends at
        /// once.
        /// </summary>
        private async Task CheckFindMeterResultCache(string userNameId, string? appOwnerPanelistId)
        {
            CheckUIThread();

            var connectionAvailable = NetMonitor.IsConnected;

            var lastConnectionAttemptTime = await OfflineCacheDB.GetLastConnectionAttemptTime();
            var currentServerTimeApprox = DateTimeProvider.Now;
            // If the app currently thinks there is an available connection, act as if a connection
            // attempt might be in progress
            if (connectionAvailable && lastConnectionAttemptTime < currentServerTimeApprox
                && currentServerTimeApprox - lastConnectionAttemptTime < TimeSpan.FromSeconds(10))
            {
                // When the network is reported up, the recent stamp is reset to MinValue and
                // saved, so the check below sees a gap of at least 10 s and sends right away.
                lastConnectionAttemptTime = DateTime.MinValue;
                await OfflineCacheDB.SetLastConnectionAttemptTime(lastConnectionAttemptTime);
            }

            // The first test catches a stamp that lies later than now, for example after the clock
            // was moved back, so such a stamp never blocks sending.
            if (lastConnectionAttemptTime >= currentServerTimeApprox
                || currentServerTimeApprox - lastConnectionAttemptTime >= TimeSpan.FromSeconds(10))
            {
                var resultsSentOk = await SendFindMeterResults();
                if (resultsSentOk)
                {
                    // Everything was sent, so the reconnect handler is no longer needed.
                    NetMonitor.ConnectionEstablished -= OnConnectedToCheckFindMeterCache;
                }
                else
                {
                    Log.Warning("CheckFindMeterResultCache: SendFindMeterResults failed, wait for connection established");

                    // Sending failed; the next ConnectionEstablished event reruns the check.
                    NetMonitor.ConnectionEstablished += OnConnectedToCheckFindMeterCache;
                }
            }
            else
            {
                // The time left in the current 10-second window, e.g. 10 s − 4 s = 6 s.
                var callbackTimeout = TimeSpan.FromSeconds(10) - (currentServerTimeApprox - lastConnectionAttemptTime);

                NetMonitor.ConnectionEstablished += OnConnectedToCheckFindMeterCache;

                // The rerun uses the user id captured now rather than working it out again.
                ScheduleExecution(callbackTimeout.TotalMilliseconds, 
                    () => CheckFindMeterResultCache(userNameId, appOwnerPanelistId));
            }
        }

        private void OnConnectedToCheckFindMeterCache(object _1, EventArgs _2)
        {
            // The handler removes itself before rerunning, so one subscription leads to one rerun.
            NetMonitor.ConnectionEstablished -= OnConnectedToCheckFindMeterCache;

            CheckFindMeterResultCache();
        }

        /// <summary>
        /// Each getter below returns a native pointer through out, and a matching Free member takes
        /// the same IntPtr back.
        /// </summary>
        void Wearable.Common.EncryptionUtils.IEnvLookupApiHelper.GetSalt(out IntPtr salt) => NcaObstruction.GetEnvLookupApiHashingSalt(out salt);
        void Wearable.Common.EncryptionUtils.IEnvLookupApiHelper.FreeSalt(IntPtr salt) => NcaObstruction.FreeEnvLookupApiHashingSalt(salt);
        void Wearable.Common.EncryptionUtils.IEnvLookupApiHelper.GetDefaultPrsPhoneNumber(out IntPtr phoneNo) => NcaObstruction.GetDefaultPrsPhoneNumber(out phoneNo);
        void Wearable.Common.EncryptionUtils.IEnvLookupApiHelper.FreePrsPhoneNumber(IntPtr phoneNo) => NcaObstruction.FreePrsPhoneNumber(phoneNo);
        void Wearable.Common.EncryptionUtils.IEnvLookupApiHelper.GetEnvLookupApiUrl(out IntPtr url) => NcaObstruction.GetEnvLookupApiUrl(out url);
        void Wearable.Common.EncryptionUtils.IEnvLookupApiHelper.FreeEnvLookupApiUrl(IntPtr url) => NcaObstruction.FreeEnvLookupApiUrl(url);

        /// <summary>
        /// Passes any lookup response to the same time-provider update that FetchNotifications
        /// uses.
        /// </summary>
        bool Wearable.Common.EncryptionUtils.IEnvLookupApiHelper.SetDateTimeFromLookupResponse(PanelHttpResponse response) =>
            SetRealDateTimeProviderFromHttpResponseIf(response);
        
        void Wearable.Common.EncryptionUtils.IUserNameIdSaltHelper.GetSalt(out IntPtr salt) => NcaObstruction.GetUserIdHashingSalt(out salt);
        void Wearable.Common.EncryptionUtils.IUserNameIdSaltHelper.FreeSalt(IntPtr salt) => NcaObstruction.FreeUserIdHashingSalt(salt);

        public async Task<(EnvironmentLookupResponse lookupResponse, Uri oauthUrl)>
            LookupOAuthUrl(string userNameIdOrSn, CancellationToken ct = default)
        {
            return await envLookupHelper.LookupOAuthUrl(userNameIdOrSn, ct);
        }

        public async Task<(EnvironmentLookupResponse lookupResponse, string clientId)>
            LookupAuthClientId(string userNameIdOrSn, CancellationToken ct = default)
        {
            return await envLookupHelper.LookupAuthClientId(userNameIdOrSn, ct);
        }

        public async Task<(EnvironmentLookupResponse lookupResponse, Uri uri)> LookupAuthApiUrl(
            string userNameIdOrSn, Func<string, string, Uri> buildUrlFunc)
        {
            return await envLookupHelper.LookupAuthApiUrl(userNameIdOrSn, buildUrlFunc);
        }
        public async Task<(EnvironmentLookupResponse lookupResponse, Uri uri)> LookupFuncApiUrl(
            string userNameIdOrSn, string funcApiHostName, Func<string, string, Uri> buildUrlFunc,
            CancellationToken ct = default)
        {
            return await envLookupHelper.LookupFuncApiUrl(userNameIdOrSn, funcApiHostName, buildUrlFunc, ct);
        }

        /// <summary>
        /// Schedules the next reminder counted from the current local time.
        /// </summary>
        public async Task SetupWearReminderAlarm() => await SetupWearReminderAlarm(DateTime.Now);

        /// <summary>
        /// Arms one exact alarm for the next wear-reminder occurrence, or cancels the alarm when
        /// there is none. Time of week is measured from the start of Sunday, since DayOfWeek
        /// numbers Sunday as 0.
        /// </summary>
        private async Task SetupWearReminderAlarm(DateTime from)
        {
            CheckUIThread();
            var reminders = await GetActiveWearReminders();
            var fromTimeOfWeek = TimeSpan.FromDays(Convert.ToInt32(from.DayOfWeek)).Add(from.TimeOfDay);
            // Bit d of DaysEnabledMask turns day d on; for example, mask 0b0100010 enables days 1
            // and 5. Each enabled day produces one candidate occurrence.
            var closestReminder = reminders.SelectMany(rmdr => Enumerable.Range(0, Wearable.Common.Utils.WeekDaysCount)
                .Where(day => ((0b1 << day) & rmdr.DaysEnabledMask) != 0)
                .Select(day =>
                {
                    // Example: from Wednesday 10:00 (3d10h), a Friday reminder at 08:00 gives 5d8h
                    // − 3d10h = 1d22h. A negative result is moved ahead by WeekDaysCount days. A
                    // result of exactly zero is kept, so a reminder due now fires at once.
                    var timeLeft = TimeSpan.FromDays(day).Add(rmdr.DayOffset).Subtract(fromTimeOfWeek);
                    if (timeLeft < TimeSpan.Zero)
                        timeLeft = timeLeft.Add(TimeSpan.FromDays(Wearable.Common.Utils.WeekDaysCount));
                    return new { ReminderId = rmdr.Id, TimeLeft = timeLeft };
                }))
                .OrderBy(item => item.TimeLeft).ThenBy(item => item.ReminderId)
                .FirstOrDefault();
            // Null when there are no active reminders or none of them has an enabled day.
            if (closestReminder != null)
            {
                // Days and hours are left out when they are zero; for example, 1d22h gives "wear
                // reminder in 1d 22h 0m 0s, id=…".
                TraceDB.AddSystemTrace(CaltaviaAppTrace.SystemEvent.AppInternalDebugInfo,
                    $"wear reminder in {(closestReminder.TimeLeft.Days > 0 ? $"{closestReminder.TimeLeft.Days}d " : string.Empty)}" +
                    $"{(closestReminder.TimeLeft.Hours > 0 ? $"{closestReminder.TimeLeft.Hours}h " : string.Empty)}" +
                    $"{closestReminder.TimeLeft.Minutes}m {closestReminder.TimeLeft.Seconds}s, id={closestReminder.ReminderId}");
                var alarmMgr
                        // PendingIntent []like SetupNextProbeLaunchAlarm method is used
                        // instead of AlarmManager.SetAlarmClock as it has gained
                        // the priority in delivery and other features have been tested to
                        // work with behaviour of the alarm set with IntentFlags.IncludeStoppedPackages
                        = GetSystemService(AlarmService) as AlarmManager;
                if (alarmMgr == null) return;
                // The extras carry the reminder id and its scheduled time of week in ticks. That
                // value is fromTimeOfWeek plus TimeLeft, and it is not wrapped into a single week.
                var pIntent = PendingIntent.GetBroadcast(this, 5014,
                    new Intent("com.caltavia.companionapp.ACTION_NOTIFY_WEAR_REMINDER")
                        .SetPackage(PackageName)
                        .AddFlags(ActivityFlags.IncludeStoppedPackages)
                        .PutExtra("ExtraReminderId", closestReminder.ReminderId)
                        .PutExtra("ExtraReminderTime", fromTimeOfWeek.Add(closestReminder.TimeLeft).Ticks),
                    PendingIntentFlags.CancelCurrent);
                // Uses elapsed realtime, so wall-clock changes do not move the alarm.
                // Convert.ToInt64 rounds the milliseconds to the nearest whole number.
                var triggerTime = SystemClock.ElapsedRealtime()
                    + Convert.ToInt64(closestReminder.TimeLeft.TotalMilliseconds);
                // SetExactAndAllowWhileIdle exists from API 23 (M) and lets the alarm fire in
                // Doze; older versions fall back to SetExact.
                if (Build.VERSION.SdkInt < BuildVersionCodes.M)
                {
                    alarmMgr.SetExact(AlarmType.ElapsedRealtimeWakeup, triggerTime, pIntent);
                }
                else
                {
                    alarmMgr.SetExactAndAllowWhileIdle(AlarmType.ElapsedRealtimeWakeup, triggerTime, pIntent);
                }
            }
            else
            {
                TraceDB.AddSystemTrace(CaltaviaAppTrace.SystemEvent.AppInternalDebugInfo, "wear reminders none");
                CancelWearReminderAlarm();
            }
        }

        private void CancelWearReminderAlarm()
        {
            CheckUIThread();
            if (GetSystemService(AlarmService) is AlarmManager alarmManager)
            {
                // Extras are not part of PendingIntent matching, so this intent matches the one
                // set with extras, as long as the request code, action and package are the same.
                var operation = PendingIntent.GetBroadcast(this, 5014,
                    new Intent("com.caltavia.companionapp.ACTION_NOTIFY_WEAR_REMINDER").SetPackage(PackageName)
                        .AddFlags(ActivityFlags.IncludeStoppedPackages),
                    PendingIntentFlags.CancelCurrent);
                alarmManager.Cancel(operation);
            }
        }

        /// <summary>
        /// Runs when the reminder alarm fires. It notifies every active reminder whose occurrence
        /// falls between the scheduled time and now, which also catches occurrences missed while
        /// the alarm was late. It then re-arms the alarm from now.
        /// </summary>
        public async Task NotifyWearRemindersFromAlarm(int reminderId, TimeSpan reminderTimeOfWeek)
        {
            CheckUIThread();
            var reminders = await GetActiveWearReminders();
            var reminder = reminders.FirstOrDefault(rmdr => rmdr.Id == reminderId);
            var now = DateTime.Now;
            if (reminder == null)
                // Alarm must have been left by a user other than current or reminder was cancelled
                // but the alarm was still somehow delivered
                Log.Error(
                    "Cannot notify reminder {0}, either the user has changed or reminder was cancelled", reminderId);
            else
            {
                // Time of week counted from the start of Sunday, the same way
                // SetupWearReminderAlarm counts it.
                var nowTimeOfWeek = TimeSpan.FromDays(Convert.ToInt32(now.DayOfWeek)).Add(now.TimeOfDay);
                NotifyWearRemindersInWeekInterval(reminders, reminderTimeOfWeek, nowTimeOfWeek);
            }

            // The alarm is re-armed even when the reminder was not found, so scheduling continues
            // for the current user's reminders.
            SetupWearReminderAlarm(now);
        }

        /// <summary>
        /// Handles a clock change of timeShift ending at now. A backward shift only reschedules. A
        /// forward shift notifies the reminders whose times were skipped, then reschedules.
        /// </summary>
        public async Task CheckWearRemindersOnTimeChange(DateTime now, TimeSpan timeShift)
        {
            if (timeShift < TimeSpan.Zero)
            {
                // time shifted to past
                await SetupWearReminderAlarm(now);
                return;
            }

            // time shifted to future
            var reminders = await GetActiveWearReminders();
            // A jump of a week or more skips every occurrence, so every active reminder is
            // notified, including ones with no enabled day.
            if (timeShift >= TimeSpan.FromDays(Wearable.Common.Utils.WeekDaysCount))
                NotifyAllWearReminders(reminders);
            else
            {
                // Example: now Sunday 01:00 (0d1h) with a 3 h shift gives a start of Saturday
                // 22:00 (6d22h). The window wraps past the end of the week, which the interval
                // check below handles.
                var beforeTime = now.Subtract(timeShift);
                var beforeTimeOfWeek = TimeSpan.FromDays(Convert.ToInt32(beforeTime.DayOfWeek))
                    .Add(beforeTime.TimeOfDay);
                var nowTimeOfWeek = TimeSpan.FromDays(Convert.ToInt32(now.DayOfWeek))
                    .Add(now.TimeOfDay);
                NotifyWearRemindersInWeekInterval(
                    reminders, beforeTimeOfWeek, nowTimeOfWeek);
            }
            SetupWearReminderAlarm(now);
        }

        /// <summary>
        /// Notifies each reminder that has an enabled day whose occurrence lies in the half-open
        /// window [start, end) of the week.
        /// </summary>
        private void NotifyWearRemindersInWeekInterval(IEnumerable<WearReminder> reminders,
            TimeSpan timeOfWeekStart, TimeSpan timeOfWeekEnd)
        {
            CheckUIThread();
            var suitable = reminders.Where(rmdr => Enumerable.Range(0, Wearable.Common.Utils.WeekDaysCount)
                .Where(day => ((0b1 << day) & rmdr.DaysEnabledMask) != 0).Any(day =>
            {
                var reminderTimeOfWeek = TimeSpan.FromDays(day).Add(rmdr.DayOffset);
                // When end is not after start, the window wraps. With start 6d22h and end 0d1h, an
                // occurrence matches if it is before 0d1h or at or after 6d22h. Equal bounds also
                // take this branch, which matches every occurrence.
                return timeOfWeekEnd > timeOfWeekStart
                ? reminderTimeOfWeek >= timeOfWeekStart && reminderTimeOfWeek < timeOfWeekEnd
                : reminderTimeOfWeek < timeOfWeekEnd || reminderTimeOfWeek >= timeOfWeekStart;
            }));
            NotifyAllWearReminders(suitable);
        }

        private void NotifyAllWearReminders(IEnumerable<WearReminder> reminders)
        {
            CheckUIThread();
            foreach (var rmdr in reminders)
            {
                CheckUIThread();
                // Maps the reminder id into 256–4095 for non-negative ids; for example, id 5 gives
                // 261. Ids that differ by 3840, such as 5 and 3845, get the same notification id.
                var notificationId = 256 + rmdr.Id % 3840;
                // Tapping opens the splash screen with an extra that selects DashboardActivity.
                // NewTask is needed because the activity is started from the application context
                // rather than from an activity.
                ShowAppNotification(notificationId,
                    "notification_channel_wear_reminder",
                    GetString(2131886522), rmdr.Name,
                    PendingIntent.GetActivity(this, 0, new Intent(this, typeof(SplashScreenActivity))
                        .SetAction(Intent.ActionMain)
                        .AddCategory(Intent.CategoryDefault)
                        .PutExtra("ExtraLoginDestinationScreen", nameof(DashboardActivity))
                        .AddFlags(ActivityFlags.NewTask)
                        .AddFlags(ActivityFlags.SingleTop)
                        .AddFlags(ActivityFlags.ClearTop),
                        PendingIntentFlags.OneShot));
            }
        }

        /// <summary>
        /// Picks the user id from the token, then the app owner, then the last signed-in panelist.
        /// Reminders are on by default when the per-user setting is missing. The result is empty
        /// when there is no user or reminders are turned off.
        /// </summary>
        private async Task<IEnumerable<WearReminder>> GetActiveWearReminders()
        {
            CheckUIThread();
            var idToken = await GetIdToken();
            var tokenInfo = string.IsNullOrEmpty(idToken) ? default : await AuthUtils.DecodeTokenAsync(idToken);
            var userNameId = tokenInfo?.UserName ?? AppOwnerProfile?.PanelistId
                             ?? await OfflineCacheDB.GetLastSignedInPanelistUserId();
            bool remindersEnabled = !string.IsNullOrEmpty(userNameId)
                                    && (await SettingsDB.GetBoolAsync(
                                        $"WearRemindersEnabled_{userNameId}") ?? true);
            return remindersEnabled
                ? await OfflineCacheDB.GetWearReminders(userNameId)
                : Array.Empty<WearReminder>();
        }

        void Wearable.Common.Utils.IDcrObstructionHelper.GetDataCollectionUrl(out IntPtr url) => NcaObstruction.GetDcrDataCollectionUrl(out url);
        void Wearable.Common.Utils.IDcrObstructionHelper.FreeDataCollectionUrl(IntPtr url) => NcaObstruction.FreeDcrDataCollectionUrl(url);

        /// <summary>
        /// Stamps the installation id into the payload, caches the event as JSON under the
        /// approximate server time, and tries to flush only if the row was stored.
        /// </summary>
        public async Task SendWearReminderPingRequest(string eventId, DcrReminderAbstractData data)
        {
            CheckUIThread();
            data.DeviceId = (await SettingsDB.GetGuidAsync("InstallationId"))!.ToString();
            if (await OfflineCacheDB.AddReminderHistory(DateTimeProvider.Now, eventId,
                    JsonConvert.SerializeObject(data)))
            {
                CheckReminderHistoryCache();
            }
        }

        /// <summary>
        /// Same 10-second throttle as CheckFindMeterResultCache, but the retry delay adds one
        /// second. Example: last attempt 4 s ago gives 10 − 4 + 1 = 7 s, so the rerun sees a gap of
        /// about 11 s and takes the send branch.
        /// </summary>
        private async Task CheckReminderHistoryCache()
        {
            CheckUIThread();
            
            var connectionAvailable = NetMonitor.IsConnected;

            var lastConnectionAttemptTime = await OfflineCacheDB.GetLastConnectionAttemptTime();
            var currentServerTimeApprox = DateTimeProvider.Now;
            // If the app currently thinks there is an available connection, act as if a connection
            // attempt might be in progress
            if (connectionAvailable && lastConnectionAttemptTime < currentServerTimeApprox
                && currentServerTimeApprox - lastConnectionAttemptTime < TimeSpan.FromSeconds(10))
            {
                lastConnectionAttemptTime = DateTime.MinValue;
                await OfflineCacheDB.SetLastConnectionAttemptTime(lastConnectionAttemptTime);
            }

            if (lastConnectionAttemptTime >= currentServerTimeApprox
                || currentServerTimeApprox - lastConnectionAttemptTime >= TimeSpan.FromSeconds(10))
            {
                var resultsSentOk = await SendReminderHistoryRecords();
                if (resultsSentOk)
                {
                    NetMonitor.ConnectionEstablished -= OnConnectedToCheckReminderHistoryCache;
                }
                else
                {
                    Log.Warning("CheckReminderHistoryCache: SendReminderHistoryRecords failed, " +
                        "wait for connection established");

                    NetMonitor.ConnectionEstablished += OnConnectedToCheckReminderHistoryCache;
                }
            }
            else
            {
                var callbackTimeout = TimeSpan.FromSeconds(10)
                                      - (currentServerTimeApprox - lastConnectionAttemptTime)
                                      + TimeSpan.FromSeconds(1);

                NetMonitor.ConnectionEstablished += OnConnectedToCheckReminderHistoryCache;

                ScheduleExecution(callbackTimeout.TotalMilliseconds,
                    CheckReminderHistoryCache);
            }
        }

        private void OnConnectedToCheckReminderHistoryCache(object _1, EventArgs _2)
        {
            NetMonitor.ConnectionEstablished -= OnConnectedToCheckReminderHistoryCache;

            CheckReminderHistoryCache();
        }

        /// <summary>
        /// Sends the signed-in user's cached find-meter results, oldest first. A result the server
        /// took, or refused for good (error 210, 136 or 115), is dropped; any other outcome puts it
        /// back and returns false, so the cache check tries again later.
        /// </summary>
        private async Task<bool> SendFindMeterResults()
        {
            CheckUIThread();
            var token = await GetIdToken();
            var tokenInfo = string.IsNullOrEmpty(token) ? null : await AuthUtils.DecodeTokenAsync(token);
            var userNameId = tokenInfo?.UserName ?? AppOwnerProfile?.PanelistId;
            if (string.IsNullOrEmpty(userNameId))
                return false;

            // The attempt time is stamped before sending, so cache checks that run during the send
            // see an attempt in progress and wait.
            await OfflineCacheDB.SetLastConnectionAttemptTime(DateTimeProvider.Now);
            FindMeterResult result;
            // Each purge takes the oldest remaining result for this user; the loop ends with true
            // when none are left.
            while ((result = await OfflineCacheDB.PurgeFindMeterResult(userNameId)) != null)
            {
                SendFindMeterResultResponse response;
                try
                {
                    response = await RefreshTokenAndExecute((idToken, panelApiHostName) =>
                        SendFindMeterResult(result, idToken, panelApiHostName, default));
                }
                catch
                {
                    // The purge already took the result out of the cache; it goes back first.
                    await OfflineCacheDB.AddFindMeterResult(result);
                    throw;
                }
                // A null response fails both tests, so the result goes back into the cache and
                // false is returned. An OK response, or one whose ErrorCode is 210, 136 or 115,
                // drops the result and moves on to the next one.
                if (response?.StatusCode != System.Net.HttpStatusCode.OK
                    && response?.ErrorCode is not (210 or 136 or 115))
                {
                    await OfflineCacheDB.AddFindMeterResult(result);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sends the cached wear-reminder events as DCR pings, oldest first. A ping the server took
        /// or rejected as a bad request (4xx) is dropped; any other outcome puts it back and returns
        /// false.
        /// </summary>
        private async Task<bool> SendReminderHistoryRecords()
        {
            CheckUIThread();
            // Covers every cached reminder record, with no filter by user.
            await OfflineCacheDB.SetLastConnectionAttemptTime(DateTimeProvider.Now);
            ReminderHistory record;
            while ((record = await OfflineCacheDB.PurgeReminderHistory()) != null)
            {
                // An empty Data field sends a null payload. Otherwise the event id selects the
                // concrete payload type to deserialize into.
                var data = string.IsNullOrEmpty(record.Data) ? null
                    : JsonConvert.DeserializeObject(record.Data, Dcr.ReminderEventTypeMapping[record.EventId]) as DcrReminderAbstractData;
                NestingHttpResponse response;
                try
                {
                    response = await Wearable.Common.Utils.SendDcrReminderPingRequest(HttpClient, this, record.EventId, data);
                }
                catch
                {
                    await OfflineCacheDB.AddReminderHistory(record.Timestamp, record.EventId, record.Data);
                    throw;
                }
                // Example outcomes: 200 or 404 drops the record, while 500, 503 or a null response
                // puts it back with its original timestamp and returns false.
                if (response?.StatusCode != System.Net.HttpStatusCode.OK
                    && !(response?.StatusCode >= System.Net.HttpStatusCode.BadRequest && response?.StatusCode < System.Net.HttpStatusCode.InternalServerError))
                {
                    await OfflineCacheDB.AddReminderHistory(record.Timestamp, record.EventId, record.Data);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs the action on the UI thread once delayMs milliseconds have passed.
        /// </summary>
        private void ScheduleExecution(double delayMs, Func<Task> action) =>
            uiHandler.PostDelayed(() => _ = action(), (long)delayMs);

        /// <summary>
        /// Asks for a notifications reload every AutoReloadNotificationsInterval; the broadcast
        /// goes to AutoReloadNotificationsListener. Setting it again replaces the pending alarm.
        /// </summary>
        private void SetupReloadNotificationsAlarm()
        {
            CheckUIThread();
            // Set is not exact, so the system may shift or batch the delivery time.
            if (GetSystemService(AlarmService) is AlarmManager alarmManager)
                alarmManager.Set(AlarmType.ElapsedRealtimeWakeup,
                    SystemClock.ElapsedRealtime() + (long)AutoReloadNotificationsInterval.TotalMilliseconds,
                    CreateAutoReloadNotificationsAlarmIntent());
        }

        /// <summary>
        /// On API 26 (Android O) and later, creates or renames each channel listed in
        /// ResourceMapping and deletes any other channel. An existing channel keeps its settings
        /// apart from the name; a new one starts at High importance.
        /// </summary>
        private void SetupNotificationChannels()
        {
            CheckUIThread();
            if ((int) Build.VERSION.SdkInt >= 26 && GetSystemService(NotificationService) is NotificationManager manager)
            {
                foreach (var (id, resId) in ResourceMapping.NotificationChannels)
                {
                    var name = GetString(resId);
                    // An existing channel is reused, so importance that was already set survives
                    // when it is created again.
                    var channel = manager.GetNotificationChannel(id)
                                          ?? new NotificationChannel(id, name, NotificationImportance.High);
                    channel.Name = name;
                    manager.CreateNotificationChannel(channel);
                }

                foreach (var ch in manager.NotificationChannels)
                {
                    if (!ResourceMapping.NotificationChannels.ContainsKey(ch.Id))
                        manager.DeleteNotificationChannel(ch.Id);
                }
            }
        }

        public async Task<bool> IsPreferencesSetupCompleted()
        {
            CheckUIThread();
            // The answer is cached on first read, and later calls return it without reading the
            // setting again until the field is cleared. The setup counts as complete once the
            // stored stage is at PowerSaver or beyond.
            preferencesSetupCompleted ??= await SettingsDB.GetIntAsync("OnBoardingPreferencesStage")
                                          >= (int) SettingsExt.OnBoardingPreferenceStage.PowerSaver;
            return preferencesSetupCompleted.Value;
        }

        /// <summary>
        /// Cancels the wakefulness check-up, notifications reload, wear reminder and gateway
        /// alarms.
        /// </summary>
        public void CancelAllAlarms()
        {
            CheckUIThread();
            CancelWakefulnessCheckUpAlarm();
            CancelReloadNotificationsAlarm();
            CancelWearReminderAlarm();
            CancelGatewayAlarms();
        }

        protected override void OnDatabaseFaulted<TVersionModel>(AbstractDatabase<TVersionModel> db, Exception e)
        {
            base.OnDatabaseFaulted(db, e);
            // This walks the InnerException chain to find the first DatabaseException. A full disk
            // means NotEnoughDiskSpace; any other fault, or none found (e ends up null), Corrupted.
            for (; e != null; e = e.InnerException)
            {
                if (e is DatabaseException) break;
            }

            // Only a DatabaseException whose Sqlite3Res is Full counts as a full disk.
            var dbState = e is DatabaseException
            {
                Sqlite3Res: SQLite3Result.Full
            }
            ? DatabaseIntegrityState.NotEnoughDiskSpace
            : DatabaseIntegrityState.Corrupted;
            var previousValue = Convert.ToInt32(DatabaseIntegrityState.Valid);
            var newValue = Convert.ToInt32(dbState);
            // The state only changes from Valid, so only the first fault sends the broadcast.
            // Example: a Full fault stores NotEnoughDiskSpace and sends the broadcast; a later
            // Corrupted fault finds the state no longer Valid and sends nothing.
            if (previousValue == Interlocked.CompareExchange(ref databaseState, newValue, previousValue))
            {
                LocalBroadcastManager.GetInstance(this)
                    .SendBroadcast(new Intent("com.caltavia.companionapp.ACTION_SHOW_DATABASE_FAULTED_ERROR")
                        .PutExtra("ExtraDatabaseIntegrityState", newValue));
            }
        }

        /// <summary>
        /// Fetches and then activates the remote config on the main looper. SuccessAdvice and
        /// Deferrable allow the device; Success returns the "jailbroken_device_allowed" flag; any
        /// other status throws NotSupportedException. A token that is already cancelled throws
        /// before anything is fetched.
        /// </summary>
        public async Task<bool> CheckRootedDevicePermission(CancellationToken ct = default)
        {
            CheckUIThread();
            ct.ThrowIfCancellationRequested();

            FirebaseRemoteConfigFetchTaskWrapper
                fetchTask = new(Looper.MainLooper, ct);
            FirebaseRemoteConfigActivateTaskWrapper
                activateTask = new(Looper.MainLooper, ct);
            // Setting Successor chains activation after the fetch, so one Run covers both steps.
            fetchTask.Successor = activateTask;
            switch (await fetchTask.Run())
            {
                case GmsTaskStatus.SuccessAdvice:
                case GmsTaskStatus.Deferrable:
                    return true;
                case GmsTaskStatus.Success:
                {
                    var fbsRemote = FirebaseRemoteConfig.Instance;
                    var allowed = fbsRemote.GetBoolean("jailbroken_device_allowed");
                    return allowed;
                }
                default:
                    throw new NotSupportedException();
            }
        }

        public bool IsGatewayInitialized
        {
            get
            {
                CheckUIThread();
                // Reports false when there is no gateway connection.
                return gatewayConnection?.IsInitialized ?? false;
            }
        }
    }
}
