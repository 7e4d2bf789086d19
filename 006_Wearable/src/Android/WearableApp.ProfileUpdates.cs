/*
 * Keeps the cached household profile, panelist contact info and panelist profile current by
 * polling the server, and reports changes in push-notification permission to the server. Each
 * polling method first checks that it runs on the UI thread. It then cancels any earlier loop of
 * its kind through a stored CancellationTokenSource and waits UpdateCachedDataInterval before each
 * request made through RefreshTokenAndExecute and LookupFuncApiUrl. A response replaces the cached
 * property only when it is OK and still matches the id that is cached at that moment. A
 * session-expired error stops the loop, and calls to the notification update are made to wait on
 * an event that each call sets when it finishes.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using AndroidX.Activity;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using DcrSdk.Android;
using Microsoft.AppCenter;
using Newtonsoft.Json;
using Caltavia.Android;
using Utils;
using Wearable.Common;
using static Wearable.Common.EncryptionUtils;
using static Wearable.Common.Utils;
using Exception = System.Exception;
using Log = Utils.Common.Log;
using Object = Java.Lang.Object;

namespace Wearable.Android
{
    public sealed partial class WearableApp : CaltaviaApp, Application.IActivityLifecycleCallbacks,
        EncryptionUtils.IEnvLookupApiHelper,
        EncryptionUtils.IUserNameIdSaltHelper, Com.Caltavia.App.Sdk.IAppNotifier,
        Wearable.Common.Utils.IDcrObstructionHelper
    {
        /// <summary>
        /// Polls the household profile until cancelled. Without a household id it returns right
        /// after cancelling the previous loop, so no loop is left running; cancellation ends the
        /// task normally because OperationCanceledException is swallowed below.
        /// </summary>
        async Task UpdateHHProfileAsync()
        {
            CheckUIThread();
            // Cancelling the earlier source makes the older loop throw at its next Delay or
            // ThrowIfCancellationRequested, so at most one loop started through this field keeps
            // publishing.
            if (updateHHProfileCTS != null)
            {
                updateHHProfileCTS.Cancel();
                updateHHProfileCTS.Dispose();
                updateHHProfileCTS = null;
            }

            var hhProfile = HouseholdProfile;
            if (string.IsNullOrEmpty(hhProfile?.HouseholdId) == true)
                return;
            var hhId = hhProfile.HouseholdId;
            // The source is kept in a field so that a later call, or the session-expired handler,
            // can stop this loop.
            updateHHProfileCTS = new CancellationTokenSource();
            var cancellationToken = updateHHProfileCTS.Token;
            try
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    // The delay comes first, so the first request goes out one interval after the
                    // loop starts rather than at once.
                    await Task.Delay(UpdateCachedDataInterval, cancellationToken);
                    HouseholdProfileResponse hhProfileResponse;
                    try
                    {
                        // If LookupFuncApiUrl yields no uri, the result is null, nothing is
                        // published, and the loop simply waits for the next interval.
                        hhProfileResponse = await RefreshTokenAndExecute(async (token, apiHost) =>
                            (await LookupFuncApiUrl(AppOwnerProfile?.PanelistId, apiHost, AuthUtils.GetHouseholdProfileUrl)).uri is Uri url
                                ? await HttpClient.GetHouseholdProfile(url.ToString(), token) : null);
                    }
                    catch (SessionExpiredException)
                    {
                        // A session that can't be refreshed ends polling: the stored source is
                        // cancelled and cleared, and the ThrowIfCancellationRequested just after
                        // this handler then leaves the loop.
                        hhProfileResponse = null;
                        updateHHProfileCTS?.Cancel();
                        updateHHProfileCTS?.Dispose();
                        updateHHProfileCTS = null;
                    }

                    // A cancellation that arrives while the request is in flight discards the
                    // response instead of publishing possibly stale data.
                    cancellationToken.ThrowIfCancellationRequested();
                    var householdProfileResponse = hhProfileResponse;
                    var body = householdProfileResponse?.Body;
                    // The body must match both the id captured at start and the id cached now. For
                    // example, if the household changes from A to B during the request, a response
                    // for A is dropped.
                    if ((householdProfileResponse?.StatusCode == HttpStatusCode.OK) && (body != null) &&
                        string.Equals(body.HouseholdId, hhId) &&
                        string.Equals(body.HouseholdId, HouseholdProfile?.HouseholdId))
                    {
                        if (body.Panelists != null)
                        {
                            // Avatars for all panelists load concurrently, and the profile is
                            // published only after every one has completed.
                            await Task.WhenAll(body.Panelists.Select(loadAvatar));
                        }

                        // Checked again because avatar loading is awaited, and the loop may have
                        // been cancelled in the meantime.
                        cancellationToken.ThrowIfCancellationRequested();
                        HouseholdProfile = new ReadOnlyHouseholdProfile(body);
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
        }

        /// <summary>
        /// Polls contact info only when a panelist id and already cached contact info both exist.
        /// Otherwise it just stops any earlier loop and returns.
        /// </summary>
        async Task UpdatePanelistContactInfoAsync()
        {
            CheckUIThread();
            if (updatePanelistContactInfoCTS != null)
            {
                updatePanelistContactInfoCTS.Cancel();
                updatePanelistContactInfoCTS.Dispose();
                updatePanelistContactInfoCTS = null;
            }

            var panelistProfile = PanelistProfile;
            var contactInfo = PanelistContactInfo;
            if ((string.IsNullOrEmpty(panelistProfile?.PanelistId) == false) && (contactInfo != null))
            {
                var panelistId = panelistProfile.PanelistId;
                updatePanelistContactInfoCTS = new CancellationTokenSource();
                var cancellationToken = updatePanelistContactInfoCTS.Token;
                try
                {
                    while (!cancellationToken.IsCancellationRequested)
                    {
                        await Task.Delay(UpdateCachedDataInterval, cancellationToken);
                        GetContactInfoResponse getContactInfoResponse;
                        try
                        {
                            getContactInfoResponse =
                                await RefreshTokenAndExecute(async (token, apiHost) =>
                                    (await LookupFuncApiUrl(panelistId, apiHost, AuthUtils.GetContactInfoUrl)).uri is Uri url
                                        ? await HttpClient.GetContactInfo(url.ToString(), token) : null);
                        }
                        catch (SessionExpiredException)
                        {
                            getContactInfoResponse = null;
                            updatePanelistContactInfoCTS?.Cancel();
                            updatePanelistContactInfoCTS?.Dispose();
                            updatePanelistContactInfoCTS = null;
                        }

                        cancellationToken.ThrowIfCancellationRequested();
                        var body = getContactInfoResponse?.Body;
                        // Only the currently cached panelist id is compared with the captured one,
                        // so a response is dropped if the panelist changed during the request.
                        if ((getContactInfoResponse?.StatusCode == HttpStatusCode.OK) && (body != null) &&
                            string.Equals(PanelistProfile?.PanelistId, panelistId))
                        {
                            PanelistContactInfo = new ReadOnlyContactInfo(body);
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                }
            }
        }

        /// <summary>
        /// Polls the panelist profile using the same cancel, delay, fetch and verify cycle as the
        /// household loop.
        /// </summary>
        async Task UpdatePanelistProfileAsync()
        {
            CheckUIThread();
            if (updatePanelistProfileCTS != null)
            {
                updatePanelistProfileCTS.Cancel();
                updatePanelistProfileCTS.Dispose();
                updatePanelistProfileCTS = null;
            }

            var panelistProfile = PanelistProfile;
            if (string.IsNullOrEmpty(panelistProfile?.PanelistId))
                return;
            var panelistId = panelistProfile.PanelistId;
            updatePanelistProfileCTS = new CancellationTokenSource();
            var cancellationToken = updatePanelistProfileCTS.Token;
            try
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    await Task.Delay(UpdateCachedDataInterval, cancellationToken);

                    PanelistProfileResponse panelistProfileResponse;
                    try
                    {
                        // The installation id is read from settings on each iteration and sent
                        // along with the profile request.
                        var installationId = await SettingsDB.GetGuidAsync("InstallationId");
                        var appInstallId = installationId.ToString();

                        panelistProfileResponse =
                            await RefreshTokenAndExecute(async (token, apiHost) =>
                                (await LookupFuncApiUrl(panelistId, apiHost, AuthUtils.GetProfileUrl)).uri is Uri url
                                    ? await HttpClient.GetPanelistProfile(url.ToString(), token, appInstallId) : null);
                    }
                    catch (SessionExpiredException)
                    {
                        panelistProfileResponse = null;
                        updatePanelistProfileCTS?.Cancel();
                        updatePanelistProfileCTS?.Dispose();
                        updatePanelistProfileCTS = null;
                    }

                    cancellationToken.ThrowIfCancellationRequested();
                    var body = panelistProfileResponse?.Body;
                    if ((panelistProfileResponse?.StatusCode == HttpStatusCode.OK) && (body != null) &&
                        string.Equals(body.PanelistId, panelistId) &&
                        string.Equals(body.PanelistId, PanelistProfile?.PanelistId))
                    {
                        // The server profile is given the locally stored avatar, if any, before
                        // publishing, so the cached icon is kept across refreshes.
                        await loadAvatar(body);

                        // Checked after the awaited avatar load so that a loop cancelled meanwhile
                        // doesn't overwrite the profile.
                        cancellationToken.ThrowIfCancellationRequested();
                        PanelistProfile = new ReadOnlyPanelistProfile(body);
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
        }

        /// <summary>
        /// Sends the current push-notification permission to the server when it differs from the
        /// stored value. The event acts as a gate between calls.
        /// </summary>
        async Task UpdateNotificationSettingsAsync()
        {
            var key = string.Format("PushNotifications_{0}", string.Empty);
            // WaitOne(0) tests the event without blocking. If it isn't signalled, the blocking
            // wait runs inside a separate task that is awaited, rather than directly in this
            // method.
            if (updateNotificationSettingEv.WaitOne(0) == false)
            {
                await Task.Factory.StartNew(() => updateNotificationSettingEv.WaitOne());
            }

            try
            {
                var actualValue = await SettingsDB.GetBoolAsync(key);
                var newValue = ArePushNotificationsEnabled();
                // The server is contacted only on a change. For example, stored false and now
                // enabled sends true, and true is stored once the server accepts it.
                if (actualValue != newValue)
                {
                    var appInstallId = (await SettingsDB.GetGuidAsync("InstallationId")).ToString();
                    var response = await RefreshTokenAndExecute((token, apiHost) =>
                        UpdateAppSettingRequestNotificationsPermission(token, apiHost, appInstallId, newValue));
                    // A missing response or status is a failure. The stored value stays unchanged,
                    // so a later call retries the update.
                    if (response == null || !response.StatusCode.HasValue)
                        throw new IOException("Cannot send update notification setting request");
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        Log.Error("Couldn't update notification settings on the server, status code is {0}", response.StatusCode);
                        throw new IOException();
                    }

                    // The new value is persisted only after an OK status, so the stored value
                    // tracks what the server has accepted.
                    await SettingsDB.SetBoolAsync(key, newValue);
                }
            }
            finally
            {
                // The event is set even when an exception is thrown, so later calls waiting on it
                // are released.
                updateNotificationSettingEv.Set();
            }
        }

        /// <summary>
        /// The possible outcomes of a database integrity check: the database is usable, it is
        /// damaged, or there is too little disk space.
        /// </summary>
        public enum DatabaseIntegrityState
        {
            Valid,
            Corrupted,
            NotEnoughDiskSpace
        }
    }
}
