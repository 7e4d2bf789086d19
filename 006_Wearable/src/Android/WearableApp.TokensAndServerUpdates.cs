/*
 * Stores sign-in tokens in the app's account storage, reports location and notification permission
 * changes to the server, keeps the app clock in step with the server, and drives the DCR SDK and
 * other foreground/background hooks. Token writers share tokensMayRefreshEv: each waits for it off
 * the UI thread and signals it again when done. Tokens live on the account after the first stored
 * one, so the first account survives token resets. Permission updates are retried on the next
 * NetMonitor connection. While the app is in the foreground, CheckAppPermissions loops, comparing
 * the stored values with what the OS reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using AndroidX.Activity;
using Utils.Common;
using Utils.Android;
using Caltavia.Android;
using Caltavia.Common;
using Wearable.Android;
using Wearable.Common;
using static Wearable.Common.EncryptionUtils;
using static Wearable.Common.Utils;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Task = System.Threading.Tasks.Task;
using Thread = System.Threading.Thread;
using IDs = Wearable.Common.IDs;
using static Caltavia.Common.CaltaviaAppTrace;
using System.Security.Cryptography;
using Org.Json;
using Com.Caltavia.App.Sdk;
using DcrSdk.Android;

namespace Wearable.Android
{
    using static SettingsExt;

    public sealed partial class WearableApp : CaltaviaApp, Application.IActivityLifecycleCallbacks, IEnvLookupApiHelper, IUserNameIdSaltHelper,
    		IAppNotifier, IDcrObstructionHelper
    {
        // below async method does what RefreshTokenAndExecuteAsync does
        // but without re-post-ing 'continueWith' to the main thread

        public async Task<T> RefreshTokenAndExecute<T>(Func<string, string, Task<T>> continueWith)
            => await RefreshTokenAndExecute<T>((idToken, accessToken, apiHostName) => continueWith(idToken, apiHostName));

        /// <summary>
        /// Writes a fresh token set, keeping at most one existing account ahead of it. With one
        /// stored account the list becomes [that account, new token account]. With none, the token
        /// account becomes the only entry.
        /// </summary>
        public async Task SaveTokens(string userName, string idToken, string accessToken, string refreshToken, long expiresInSec, bool rememberMe)
        {
            // Every token method asserts the UI thread, so the account list is read and rewritten
            // by one thread at a time.
            CheckUIThread();

            // wait until other threads are not refreshing the token, then lock
            if (!tokensMayRefreshEv.WaitOne(0))
                await Task.Factory.StartNew(() => tokensMayRefreshEv.WaitOne());

            // The finally block signals tokensMayRefreshEv again even if loading, decoding or
            // saving throws, so later token callers are not left waiting.
            try
            {
                TraceDB.AddSystemTraceAsync(SystemEvent.TokenRefresh, "save tokens");
                // Take(1) drops any earlier token account; only the first stored account is
                // carried over.
                List<Account> accounts = (await FindAccountsForService()).Take(1).ToList();

                Account acc = new Account { Username = userName };

                acc.Properties.Add(AccountServicePropertyNameIdToken, idToken);
                acc.Properties.Add(AccountServicePropertyNameAccessToken, accessToken);
                acc.Properties.Add(AccountServicePropertyNameRefreshToken, refreshToken);
                // Expiry is stored in milliseconds of SystemClock.ElapsedRealtime, not wall time,
                // less a 5 s margin. For example, elapsed 10,000 ms and expiresInSec 3600 give
                // 10,000 + 3,600,000 − 5,000 = 3,605,000.
                acc.Properties.Add(AccountServicePropertyNameExpirationTime, (SystemClock.ElapsedRealtime() + 1000 * expiresInSec - 5000).ToString());
                acc.Properties.Add(AccountServicePropertyRememberMe, rememberMe.ToString());

                try
                {
                    // The API host is taken from the decoded ID token. A token that fails to
                    // decode still gets saved, just without a host name, and PanelApiHostName is
                    // cleared.
                    AWSTokenInfo tokenInfo = await AuthUtils.DecodeTokenAsync(idToken);
                    acc.Properties.Add(AccountServicePropertyApiHostName, PanelApiHostName = tokenInfo.ApiHostName);
                }
                catch (ArgumentException e)
                {
                    Log.Error("Cannot save tokens: " + e.Message);
                    PanelApiHostName = null;
                }

                accounts.Add(acc);

                await SaveAccountsForService(accounts);

                // Marks the in-memory tokens as known good after the save completes.
                tokenValidityConfirmed = true;
            }
            finally
            {
                // allow other threads to execute AccessTokenAsync again
                tokensMayRefreshEv.Set();
            }
        }

        // Update tokens on the second account. This could lead to a race condition
        // if the token has been refreshed on the main thread while it was timing out.

        async Task UpdateTokens(string idToken, string accessToken, string refreshToken, long expiresInSec)
        {
            // Edits the existing token account in place, unlike SaveTokens, which replaces it.
            // This method does not wait on tokensMayRefreshEv.
            CheckUIThread();

            TraceDB.AddSystemTraceAsync(SystemEvent.TokenRefresh, "upd tokens");
            List<Account> accounts = await FindAccountsForService();
            // The second stored account holds the tokens. If there is none, nothing is written and
            // tokenValidityConfirmed stays unchanged.
            Account acc = accounts.Skip(1).FirstOrDefault();
            if (acc != null)
            {
                acc.Properties[AccountServicePropertyNameIdToken] = idToken;
                acc.Properties[AccountServicePropertyNameAccessToken] = accessToken;
                acc.Properties[AccountServicePropertyNameRefreshToken] = refreshToken;
                // Same expiry formula as SaveTokens: elapsed-realtime milliseconds plus the
                // lifetime, minus 5,000 ms.
                acc.Properties[AccountServicePropertyNameExpirationTime] = (SystemClock.ElapsedRealtime() + 1000 * expiresInSec - 5000).ToString();

                try
                {
                    AWSTokenInfo tokenInfo = await AuthUtils.DecodeTokenAsync(idToken);
                    acc.Properties[AccountServicePropertyApiHostName] = PanelApiHostName = tokenInfo.ApiHostName;
                }
                catch (ArgumentException e)
                {
                    Log.Error("Cannot update tokens: " + e.Message);
                    // Removes the stale host name so the account doesn't keep one from a previous
                    // token.
                    acc.Properties.Remove(AccountServicePropertyApiHostName);
                    PanelApiHostName = null;
                }

                await SaveAccountsForService(accounts);

                tokenValidityConfirmed = true;
            }
        }

        /// <summary>
        /// Clears the token account. By default the second account stays but its properties are
        /// emptied. With deleteUserName it is dropped entirely, leaving only the first account.
        /// </summary>
        public async Task DeleteTokens(bool deleteUserName = false)
        {
            CheckUIThread();

            // WaitOne(0) checks the event without blocking. Only when it isn't signalled does the
            // blocking wait move to a pool thread, keeping the UI thread free.
            if (!tokensMayRefreshEv.WaitOne(0))
                await Task.Factory.StartNew(() => tokensMayRefreshEv.WaitOne());

            TraceDB.AddSystemTraceAsync(SystemEvent.TokenRefresh, "del tokens");
            PanelApiHostName = null;
            // Take(2) limits the save to the first account and the token account. Any further
            // stored accounts are left out of the rewrite.
            var accs = (await FindAccountsForService()).Take(2);
            Account acc = accs.Skip(1).FirstOrDefault();
            if (acc != null)
            {
                if (deleteUserName)
                    accs = accs.Take(1);
                else
                    acc.Properties.Clear();
                await SaveAccountsForService(accs);
            }

            // Signals the event again so other token operations can proceed.
            tokensMayRefreshEv.Set();
        }

        // If BackgroundService has an internet connection, then updating server
        // happens immediately, otherwise if app goes to background,
        // BackgroundService will try to communicate this status to server
        // (see BackgroundService.TryUpdateLocationSettingOnServer).

        //if BackgroundService doesn't have a network connection, then behavior here repeats as
        //if the app would be going to background as if BackgroundService tries to communicate server status, but lacks network         
        public async Task UpdateLocationPermissionOnServer()
        {

            // On a failed or impossible upload, the handler is hooked to the next connection event
            // instead.
            if (NetMonitor.IsConnected)
            {
                try
                {
                    await SetLocationSettings();
                }
                catch
                {
                    // Removing before adding keeps at most one subscription, however many times
                    // this path runs.
                    NetMonitor.ConnectionEstablished -= OnConnectedToUpdateLocationPermission;
                    NetMonitor.ConnectionEstablished += OnConnectedToUpdateLocationPermission;
                }
            }
            else
            {
                NetMonitor.ConnectionEstablished -= OnConnectedToUpdateLocationPermission;
                NetMonitor.ConnectionEstablished += OnConnectedToUpdateLocationPermission;
            }
        }

        /// <summary>
        /// async void, so the catch has to swallow errors here; nothing awaits this handler.
        /// </summary>
        private async void OnConnectedToUpdateLocationPermission(object sender, EventArgs args)
        {
            try
            {
                await SetLocationSettings();
                // Unsubscribes only after a successful upload. A failure leaves the handler
                // attached, so it retries on each later connection.
                NetMonitor.ConnectionEstablished -= OnConnectedToUpdateLocationPermission;
            }
            catch { }
        }

        //if BackgroundService has an internet connection, then updating server
        //happens immediately
        //if app goes to background, BackgroundService will try to communicate this status to server once app is in background,
        //and it will ensure server info is saved even when the app is closed altogether
        //if BackgroundService doesn't have a network connection, then behaviour here repeats as
        //if the app would be going to background as if BackgroundService tries to communicate server status, but lacks network
        public async Task UpdateNotificationPermissionOnServer()
        {
            if (NetMonitor.IsConnected)
            {
                try
                {
                    await UpdateNotificationSettingsAsync();
                }
                catch
                {
                    // Same retry pattern as the location path: attach once, and the handler
                    // detaches itself after success.
                    NetMonitor.ConnectionEstablished -= OnConnectedToUpdateNotificationPermission;
                    NetMonitor.ConnectionEstablished += OnConnectedToUpdateNotificationPermission;
                }
            }
            else
            {
                NetMonitor.ConnectionEstablished -= OnConnectedToUpdateNotificationPermission;
                NetMonitor.ConnectionEstablished += OnConnectedToUpdateNotificationPermission;
            }
        }

        private async void OnConnectedToUpdateNotificationPermission(object sender, EventArgs args)
        {
            try
            {
               await UpdateNotificationSettingsAsync();
               NetMonitor.ConnectionEstablished -= OnConnectedToUpdateNotificationPermission;
            }
            catch { }
        }

        /// <summary>
        /// Posts the install info at most once. A caller arriving while a post is in flight awaits
        /// appInstallInfoTcs instead of starting a second request.
        /// </summary>
        public async Task<ReadOnlyAppInstallInfoResponseData> PostAppInstallInfoIf()
        {
            CheckUIThread();
            if (AppInstallInfo == null)
            {
                if (appInstallInfoTcs != null)
                    await appInstallInfoTcs.Task;
                else
                    await PostAppInstallInfo();
            }

            // Returns whatever AppInstallInfo holds after the wait or post; this is not checked
            // for null.
            return AppInstallInfo;
        }

        /// <summary>
        /// Runs a network task on the UI thread. A request that fails for want of a connection (an
        /// HTTP, web or I/O error) yields false.
        /// </summary>
        public async Task<bool> RunTrackedNetworkTask(Func<Task<bool>> task, bool useIndeterminateProgressBar = false)
        {
            // Only HTTP, web and I/O exceptions become false. Any other exception propagates to
            // the caller.
            CheckUIThread();
            try
            {
                return await task();
            }
            catch (Exception e) when (e is System.Net.Http.HttpRequestException || e is System.Net.WebException || e is System.IO.IOException)
            {
                Log.Warning("Tracked network task failed: {0}", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Always queues the action on uiHandler, even when called on the UI thread, so it runs
        /// after the current work finishes.
        /// </summary>
        public void RunOnUiThread(Action a)
            => uiHandler.Post(a);

    // there're two values in play: stored and actual. both apply to app-level and service-level settings
    //     1. stored value is from shared pref's, it's updated from UI, and it's meant to indicate
    //     status user wants to send to server. if nothing is stored, nothing is sent to server
    //      2. actual value is from OS API's, it may change externally, e.g., by user going
    //     to OS permission settings, so it should be periodically monitored.
    public async Task CheckAppPermissions(bool updateIfUnset)
    {
        CheckUIThread();
        // Cancels any loop started by an earlier call, so only one permission loop runs at a time.
        checkAppPermissionsCTS?.Cancel();
        checkAppPermissionsCTS?.Dispose();
        checkAppPermissionsCTS = null;

        string idToken = await GetIdToken();
        var tokenInfo = string.IsNullOrEmpty(idToken) ?
            null : await AuthUtils.DecodeTokenAsync(idToken);

        // Counts as a regular user only when a token decodes, has groups, and those groups lack
        // "Admin". With no token or no groups, the ?? true makes the user non-regular and no loop
        // starts.
        bool isRegularUser = !(tokenInfo?.Groups?.Contains("Admin") ?? true);

        if (isRegularUser)
        {
            checkAppPermissionsCTS = new CancellationTokenSource();
            CancellationToken ct = checkAppPermissionsCTS.Token;
            try
            {
                while (!ct.IsCancellationRequested)
                {
                    await Task.WhenAll(
                        CheckLocationPermission(updateIfUnset),
                        CheckNotificationPermission(updateIfUnset));
                    // A missing stored value triggers an upload only on the first pass. Later
                    // passes react only to a stored value that differs from the actual one.
                    updateIfUnset = false;
                    // Task.Delay throws OperationCanceledException when the next call cancels the
                    // token, which ends the loop through the catch below.
                    await Task.Delay(CheckAppPermissionsInterval, ct);
                }
            }
            catch (OperationCanceledException) { }
        }
    }

    /// <summary>
    /// Compares the service-level setting first, then the app-level one. The first mismatch starts
    /// an upload and returns, and the upload sends both.
    /// </summary>
    async Task CheckLocationPermission(bool updateIfUnset)
    {
        const SvcLocationSettings service = SvcLocationSettings.LocationService;
        const AppLocationSettings app = AppLocationSettings.AppLocation;
        var profile = string.Empty;
        // With the empty profile, the key is the enum name followed by an underscore, e.g.
        // "LocationService_".
        string svcSettingName = $"{service}_{profile}";

        var storedSvcSettingValue = await SettingsDB.GetIntAsync(svcSettingName);
        // Nothing stored means the user never chose to report. An upload happens only when
        // updateIfUnset asks for one.
        if (storedSvcSettingValue == null)
        {
            if (updateIfUnset)
                UpdateLocationPermissionOnServer();
            return;
        }
        var storedSvcValue = (LocationServicePermission)Enum.ToObject(typeof(LocationServicePermission), storedSvcSettingValue);
        var actualSvcValue = GetCurrentLocationServiceStatus();

        if (storedSvcValue != actualSvcValue)
        {
            // Started without awaiting; its failures are handled inside by the reconnect retry.
            UpdateLocationPermissionOnServer();
            return;
        }

        // The app-level key is the bare enum name, with no profile suffix.
        var storedAppSettingValue = await SettingsDB.GetIntAsync($"{app}");
        if (storedAppSettingValue == null)
        {
            if (updateIfUnset)
                UpdateLocationPermissionOnServer();
            return;
        }

        var storedAppValue = (AppLocationPermission)Enum.ToObject(typeof(AppLocationPermission), storedAppSettingValue);
        var actualAppValue = GetCurrentAppLocationPermissionStatus();

        if (storedAppValue != actualAppValue)
            UpdateLocationPermissionOnServer();
    }

    public AppLocationPermission GetCurrentAppLocationPermissionStatus()
    {
        CheckUIThread();
        // No coarse location means Disallow. Above Android 9 (P) without background location, the
        // result is a when-active value. Otherwise it is an always value. Fine-location permission
        // picks Precise over Approximate in both cases.
        return ContextCompat.CheckSelfPermission(this, global::Android.Manifest.Permission.AccessCoarseLocation) != Permission.Granted ?
            AppLocationPermission.Disallow :
            (Build.VERSION.SdkInt > BuildVersionCodes.P && ContextCompat.CheckSelfPermission(this, global::Android.Manifest.Permission.AccessBackgroundLocation) != Permission.Granted ?
                ContextCompat.CheckSelfPermission(this, global::Android.Manifest.Permission.AccessFineLocation) == Permission.Granted ?
                    AppLocationPermission.AllowWhenActivePrecise : AppLocationPermission.AllowWhenActiveApproximate
                : ContextCompat.CheckSelfPermission(this, global::Android.Manifest.Permission.AccessFineLocation) == Permission.Granted ?
                    AppLocationPermission.AllowAlwaysPrecise : AppLocationPermission.AllowAlwaysApproximate);
    }

    public LocationServicePermission GetCurrentLocationServiceStatus()
    {
        CheckUIThread();
        // Service status counts as enabled when either the GPS or the network provider is on.
        bool isEnabled = IsGeoLocationServiceEnabled();
        return isEnabled ? LocationServicePermission.Enabled : LocationServicePermission.Disabled;
    }

    async Task CheckNotificationPermission(bool updateIfUnset)
    {
        const SvcNotificationSettings service = SvcNotificationSettings.PushNotifications;
        var profile = string.Empty;
        string settingName = $"{service}_{profile}";

        // GetBoolAsync returns null when nothing is stored, which is compared apart from a stored
        // false.
        var storedValue = await SettingsDB.GetBoolAsync(settingName);
        if (storedValue == null)
        {
            if (updateIfUnset)
            {
                UpdateNotificationPermissionOnServer();
                // Logs the reminder channel state once, when the stored push setting is first
                // found unset.
                TraceLogDB.AddSystemTrace(SystemEvent.TokenRefresh, "Wear Reminders is " + (AreWearRemindersNotificationsEnabled() ? "Enabled" : "Disabled"));
            }
            return;
        }
        var actualValue = ArePushNotificationsEnabled();

        if (storedValue != actualValue)
            UpdateNotificationPermissionOnServer();
    }

    //returns global geo location status,
    //it doesn't update anything on server, unlike UpdateLocationSetting
    public bool IsGeoLocationServiceEnabled()
    {
        CheckUIThread();
        // Without a LocationManager, location is reported as disabled.
        if (!(GetSystemService(LocationService) is LocationManager lm))
            return false;
        bool enabled = false;
        // A device lacking a provider throws IllegalArgumentException, which counts as that
        // provider being off.
        try { enabled |= lm.IsProviderEnabled(LocationManager.GpsProvider); }
        catch (Java.Lang.IllegalArgumentException) { }
        try { enabled |= lm.IsProviderEnabled(LocationManager.NetworkProvider); }
        catch (Java.Lang.IllegalArgumentException) { }
        return enabled;
    }

    bool ArePushNotificationsEnabled()
    {
        CheckUIThread();

        // global setting
        bool enabled = NotificationManagerCompat.From(this).AreNotificationsEnabled();

        // channel-specific setting
        if (enabled && Build.VERSION.SdkInt >= BuildVersionCodes.O
            && GetSystemService(NotificationService) is NotificationManager nm)
        {
            var chan = nm.GetNotificationChannel("notification_channel_firebase");
            // A channel that was never created counts as enabled. Only a channel with importance
            // None blocks notifications.
            enabled &= chan == null || chan.Importance != NotificationImportance.None;
        }

        return enabled;
    }

    bool AreWearRemindersNotificationsEnabled()
    {
        CheckUIThread();

        // global setting
        bool enabled = NotificationManagerCompat.From(this).AreNotificationsEnabled();

        // channel-specific setting
        if (enabled && Build.VERSION.SdkInt >= BuildVersionCodes.O
            && GetSystemService(NotificationService) is NotificationManager nm)
        {
            // Same check as ArePushNotificationsEnabled, applied to the wear reminder channel.
            var chan = nm.GetNotificationChannel("notification_channel_wear_reminder");
            enabled &= chan == null || chan.Importance != NotificationImportance.None;
        }

        return enabled;
    }
    
    void SubcribeBTStateChange()
    {
        CheckUIThread();
        // Subscribed on going to the foreground and removed on going to the background, so
        // Bluetooth changes are handled only while the app is visible.
        BLEDevice.StateChanged += OnBTStateChanged;
    }

    void UnsubcribeBTStateChange()
    {
        CheckUIThread();
        BLEDevice.StateChanged -= OnBTStateChanged;
    }

    /// <summary>
    /// Logs every Bluetooth change. Only a switch to off interrupts the meter finder, and only if
    /// one exists.
    /// </summary>
    void OnBTStateChanged(object _1, LocalBTStateArgs args)
    {
        TraceLogDB.AddSystemTrace(SystemEvent.BluetoothStatusChange, "bluetooth " + ( args.IsEnabled ? "on" : "off"));
        // Without Bluetooth the gateway cannot reach the meter being searched for.
        if (!args.IsEnabled)
            MeterFinderMachine?.SendMessage(new HcmfMessageInterrupt(HcmfInterruptionReason.BluetoothDisabled));
    }

    protected override void OnWentToForeground()
    {
        base.OnWentToForeground();
        // Not awaited. It restarts the permission loop, which keeps running until the next call
        // cancels it.
        CheckAppPermissions(false);
        DcrHandleForeground(this);
        SubcribeBTStateChange();
    }

    /// <summary>
    /// The DCR SDK is told about the background only if it is already valid; it is never created
    /// here.
    /// </summary>
    protected override void OnWentToBackground()
    {
        base.OnWentToBackground();
        DcrHandleBackground(this);
        UnsubcribeBTStateChange();
    }
    public async Task<string> GetLocalAvatar(string panelistId)
    {
    	CheckUIThread();
    	
        string token = await GetIdToken();
	    var tokenInfo = string.IsNullOrEmpty(token) ?
            null : await AuthUtils.DecodeTokenAsync(token);
        // Prefers the user name from the ID token and falls back to the owner profile's panelist
        // id.
        string userNameId = tokenInfo?.UserName ?? AppOwnerProfile?.PanelistId;
        return await GetLocalAvatar(userNameId, panelistId);
    }

    public async Task<string> GetLocalAvatar(string userNameId, string panelistId)
    {
        // With no user id, no cache lookup happens and the result is an empty string.
        var localAva = string.IsNullOrEmpty(userNameId) ?
            null : await OfflineCacheDB.GetPanelistLocalAvatar(userNameId, panelistId);

        return localAva?.GetStringAttributeValue() ?? string.Empty;
    }

    public void ShowAppNotification(int notificationId, string channelId, string title, string message, PendingIntent tapIntent, IEnumerable<(int strId, int iconId, PendingIntent actionIntent)> actions = null)
    {
        CheckUIThread();
        // HTML tags are stripped; a null message becomes empty text.
        var bigText = message?.RemoveHtmlTags() ?? string.Empty;
        var notificationBuilder = new NotificationCompat.Builder(this, channelId)
           .SetLargeIcon(global::Android.Graphics.BitmapFactory.DecodeResource(Resources, Resource.Mipmap.ic_launcher))
           .SetSmallIcon(Resource.Drawable.status_bar)
           .SetContentText(bigText)
           .SetAutoCancel(true)
           .SetStyle(new NotificationCompat.BigTextStyle().BigText(bigText))
           .SetDefaults(Convert.ToInt32(NotificationDefaults.All));

        // A title that is empty after stripping and trimming is not set, leaving the notification
        // without a title.
        var contentTitle = title?.RemoveHtmlTags()?.Trim() ?? string.Empty;
        if (!string.IsNullOrEmpty(contentTitle))
            notificationBuilder.SetContentTitle(contentTitle);

        if (tapIntent != null)
            notificationBuilder.SetContentIntent(tapIntent);

        // Each action's label is resolved through the language-wrapped context below.
        if (actions != null)
            foreach (var (strId, iconId, actionIntent) in actions)
                notificationBuilder.AddAction(iconId, GetString(strId), actionIntent);

        // Android replaces a shown notification that has the same id.
        if (GetSystemService(NotificationService) is NotificationManager manager)
            manager.Notify(notificationId, notificationBuilder.Build());
    }

    /// <summary>
    /// Resolves strings through WrapLanguage(this) rather than the plain application context.
    /// </summary>
    string GetString(int resid) => WrapLanguage(this).GetString(resid);

    /// <summary>
    /// Asks for a wakefulness check-up every WakefulnessCheckUpInterval, first one interval from
    /// now; setting it again replaces the pending alarm.
    /// </summary>
    void SetupWakefulnessCheckUpAlarm()
    {
        CheckUIThread();
        if (GetSystemService(AlarmService) is AlarmManager am)
        {
            var interval = (long)WakefulnessCheckUpInterval.TotalMilliseconds;
            // ElapsedRealtimeWakeup wakes the device. The first alarm fires one interval from now
            // and then repeats at the same spacing.
            am.SetRepeating(AlarmType.ElapsedRealtimeWakeup, SystemClock.ElapsedRealtime() + interval, interval,
                CreateWakefulnessCheckUpAlarmIntent());
        }
    }

    void CancelWakefulnessCheckUpAlarm()
    {
        CheckUIThread();
        // Cancelling works because CreateWakefulnessCheckUpAlarmIntent builds the same request
        // code, action and package each time.
        if (GetSystemService(AlarmService) is AlarmManager am)
            am.Cancel(CreateWakefulnessCheckUpAlarmIntent());
    }

    /// <summary>
    /// CancelCurrent replaces any previous PendingIntent with the same request code and action.
    /// </summary>
    PendingIntent CreateWakefulnessCheckUpAlarmIntent() =>
        PendingIntent.GetBroadcast(this, 5008, new Intent("com.caltavia.companionapp.ACTION_PROCESS_WAKEFULLNESS_CHECKUP")
        .SetPackage(PackageName).AddFlags(ActivityFlags.IncludeStoppedPackages), PendingIntentFlags.CancelCurrent);

    /// <summary>
    /// Sets the server-based clock once. After a RealShiftDateTimeProviderImpl is installed, later
    /// responses are ignored and the method returns false.
    /// </summary>
    public bool SetRealDateTimeProviderFromHttpResponseIf(NestingHttpResponse response)
    {
        string _dateStr;
        DateTime _date;
        var _elapsed = SystemClock.ElapsedRealtime();
        // Needs a "Date" header that DateTime.TryParse accepts. Otherwise nothing changes.
        if (!(DateTimeProvider.DateTimeProviderImpl is RealShiftDateTimeProviderImpl)
            && response?.Headers?.TryGetValue("Date", out _dateStr) == true && DateTime.TryParse(_dateStr, out _date))
        {
			TraceDB.AddSystemTrace(SystemEvent.TokenRefresh, $"set real time: {_dateStr} - {_date.ToUniversalTime():yyyy/MM/dd HH:mm:ss}");
            // Walks the chain of inner responses and keeps the largest Elapsed, starting from the
            // outer response's own value.
            var _ad1 = response.Elapsed;
            var _r1 = response.InnerResponse;
            while(_r1 != null)
            {
                if(_r1.Elapsed > _ad1)
                    _ad1 = _r1.Elapsed;
                _r1 = (_r1 as NestingHttpResponse)?.InnerResponse;
            }
            // Server time is the Date header plus the largest elapsed, minus half the outer round
            // trip. For example, a Date of 12:00:00.000 with a largest elapsed of 400 ms and an
            // outer elapsed of 400 ms gives 12:00:00.200. This is paired with the elapsed-realtime
            // reading taken on entry.
            DateTimeProvider.DateTimeProviderImpl = new RealShiftDateTimeProviderImpl(_date.Add(_ad1).Subtract(response.Elapsed / 2), _elapsed);
            // Reminder alarms are rescheduled on the UI thread once the clock changes.
            RunOnUiThread(()=> SetupWearReminderAlarm());
			return true;
		}
		return false;
	}

    /// <summary>
    /// Prepares the shared static-metadata object and the SDK config. The SDK is created only if
    /// none exists yet. The result reports whether the SDK is valid.
    /// </summary>
    bool InitializeDcrSdk()
    {
        CheckUIThread();

        // The random source is seeded from the current provider time and later supplies the asset
        // ids.
        dcrRnd = new Random(DateTimeProvider.Now.GetHashCode());

        JSONObject config;
        try
        {
            dcrStaticData = new JSONObject()
                .Put("type", "static")
                .Put("segA", "N/A")
                .Put("segB", "N/A")
                .Put("segC", "N/A");
            var pi = PackageManager.GetPackageInfo(PackageName, 0);
            config = new JSONObject()
                .Put("appid", "<dcr-app-id>")
                .Put("appversion", pi.VersionName?? string.Empty)
                .Put("sfcode", "dcr")
                .Put("vcid", "<dcr-vcid>");
        }
        catch (JSONException e)
        {
            Log.Error($"Couldn't prepare JSONObject for config {e.Message}");
            return false;
        }

        // An existing but invalid SDK is not recreated; the method then just returns false.
        if (DcrSdk == null)
            DcrSdk = new AppSdk(ApplicationContext, config, this);

        if (!DcrSdk.IsValid)
        {
            Log.Error($"Failed to create the App SDK framework");
            return false;
        }

        return true;
    }

    /// <summary>
    /// Initializes the SDK lazily. The same dcrStaticData object is reused, so each call overwrites
    /// section, assetid and nwpanelist.
    /// </summary>
    public void LoadStaticMetadata(string screen, string userNameIdHash)
    {
        CheckUIThread();
        if ((DcrSdk?.IsValid == true) || InitializeDcrSdk())
        {
            try
            {
                // Random.Next(0, 1099) excludes its upper bound, so assetid ranges over 0 to 1098.
                dcrStaticData
                    .Put("section", screen)
                    .Put("assetid", dcrRnd.Next(0, 1099))
                    .Put("nwpanelist", userNameIdHash ?? "N/A");
                DcrSdk.LoadMetadata(dcrStaticData);
            }
            catch (JSONException e)
            {
                Log.Error($"Couldn't prepare JSONObject for config {e.Message}");
            }
        }
    }

    void DcrHandleBackground(Context context)
    {
        CheckUIThread();
        if (DcrSdk?.IsValid == true)
            DcrSdk.AppInBackground(context);
    }

    /// <summary>
    /// Unlike the background path, going to the foreground creates the SDK if it isn't valid yet.
    /// </summary>
    void DcrHandleForeground(Context context)
    {
        CheckUIThread();
        if ((DcrSdk?.IsValid == true) || InitializeDcrSdk())
            DcrSdk.AppInForeground(context);
    }

    /// <summary>
    /// SDK events are only logged and traced; nothing else reacts to them.
    /// </summary>
    void IAppNotifier.OnAppSdkEvent(long timestamp, int code, string data)
    {
        Log.Info($"DcrSdkEvent: {timestamp} {code} {data}");
        TraceDB.AddSystemTrace(SystemEvent.DcrStatusChange, $"DCR: {data}");
    }

}
}
