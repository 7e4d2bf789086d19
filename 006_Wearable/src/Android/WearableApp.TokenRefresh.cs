/*
 * Gates two operations behind wait handles. RefreshTokenAndExecute waits on tokensMayRefreshEv or
 * cancellation, then hands the continuation either the stored tokens or freshly refreshed ones,
 * together with the panel API host name. To refresh, it decodes the id token, looks up the auth
 * URL and client id, calls the refresh endpoint and saves the result. SetLocationSettings waits on
 * updateLocationSettingEv, compares the stored location permissions with the live ones, and sends
 * and stores them through RefreshTokenAndExecute when they differ. Both methods set their event
 * again before their handled returns and throws.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

using Wearable.Common;

using Android.App;
using Android.OS;

using Caltavia.Common;

using Log = Utils.Common.Log;

namespace Wearable.Android
{
    public sealed partial class WearableApp : Caltavia.Android.CaltaviaApp, Wearable.Common.EncryptionUtils.IEnvLookupApiHelper, Wearable.Common.EncryptionUtils.IUserNameIdSaltHelper, Com.Caltavia.App.Sdk.IAppNotifier, Wearable.Common.Utils.IDcrObstructionHelper
    {
        public async Task<T> RefreshTokenAndExecute<T>(Func<string, string, string, Task<T>> continueWith, CancellationToken ct = default(CancellationToken))
        {
            Caltavia.Android.CaltaviaApp.CheckUIThread();
            if (tokensMayRefreshEv.WaitOne(0) == false)
            {
                // WaitAny blocks, so it runs on a pool thread rather than the caller's. Index 0
                // means the event was signalled and index 1 means ct's handle was, so a
                // cancellation that arrives first yields 1 and an OperationCanceledException.
                int waitRes = await Task.Factory.StartNew(() => ManualResetEvent.WaitAny(new WaitHandle[] { tokensMayRefreshEv, ct.WaitHandle }));
                if (waitRes != 0)
                    throw new OperationCanceledException();
            }

            TraceDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.TokenRefreshBegin, "Try get tokens.", sync: false);

            (string idToken, string accessToken, string refreshToken, long expiryTime) at;
            try
            {
                // An InvalidOperationException from GetTokens is treated as having no stored
                // tokens, and the method returns default(T), which is null for reference types.
                at = await GetTokens();
            }
            catch (InvalidOperationException)
            {
                Log.Error("Token doesn't exist");
                tokensMayRefreshEv.Set();
                return default(T);
            }

            // expiryTime is compared against SystemClock.ElapsedRealtime, which counts
            // milliseconds since boot, so the stored expiry must use that same time base.
            // Unexpired tokens still go through a refresh unless tokenValidityConfirmed is true.
            if ((at.expiryTime > SystemClock.ElapsedRealtime()) && tokenValidityConfirmed)
            {
                try
                {
                    // The event is set before continueWith runs, so a slow continuation does not
                    // hold other callers back. The catch also covers continueWith, so an
                    // InvalidOperationException it throws is logged as a host name failure.
                    string panelApiHostName = await GetPanelApiHostName();
                    tokensMayRefreshEv.Set();
                    return await continueWith(at.idToken, at.accessToken, panelApiHostName);
                }
                catch (InvalidOperationException)
                {
                    Log.Error("Cannot get Panel API host name");
                    tokensMayRefreshEv.Set();
                    return default(T);
                }
            }
            TraceDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.TokenRefreshBegin, "refreshing tokens", sync: false);

            // The user name taken from the id token keys both the OAuth URL lookup and the client
            // id lookup.
            var tokenInfo = await AuthUtils.DecodeTokenAsync(at.idToken);

            string userName = tokenInfo?.UserName;
            if (string.IsNullOrEmpty(userName))
            {
                Log.Error("Invalid id token, cannot refresh");
                tokensMayRefreshEv.Set();
                return default(T);
            }

            // Both lookups run at once, and they are given a default token, so ct cannot cancel
            // them. Item2 of each result holds the value that is used.
            var authUrlTask = LookupOAuthUrl(userName, default(CancellationToken));
            var clientIdTask = LookupAuthClientId(userName, default(CancellationToken));
            await Task.WhenAll(authUrlTask, clientIdTask);

            var authUrl = authUrlTask.Result.Item2;
            var clientId = clientIdTask.Result.Item2;
            if (authUrl == null || string.IsNullOrEmpty(clientId))
            {
                Log.Error("Cannot refresh token because failed to get auth url or client id");
                tokensMayRefreshEv.Set();
                return default(T);
            }

            GetTokensResponse response;
            try
            {
                // On cancellation the event is set before rethrowing, so later callers are not
                // left waiting.
                response = await HttpClient.RefreshTokens(AuthUtils.GetTokensAuthUrl(authUrl).ToString(), clientId, at.refreshToken, ct, 2);
            }
            catch (OperationCanceledException)
            {
                tokensMayRefreshEv.Set();
                throw;
            }

            // A 400 response carrying invalid_grant raises SessionExpiredException, so callers can
            // tell an expired session apart from other failures, which return default(T). A null
            // response has a null status, fails the OK check below and returns default(T).
            if (response?.StatusCode == System.Net.HttpStatusCode.BadRequest && string.Equals(response?.ErrorMessage, "invalid_grant"))
            {
                Log.Warning("Cannot refresh tokens, looks like session has expired");
                tokensMayRefreshEv.Set();
                throw new SessionExpiredException("Refresh token has expired");
            }

            if (response?.StatusCode != System.Net.HttpStatusCode.OK)
            {
                Log.Error("Cannot refresh token: status code = {0}", response?.StatusCode);
                tokensMayRefreshEv.Set();
                return default(T);
            }

            // If the server omits a new refresh token, the old one is kept.
            await UpdateTokens(response.IdToken, response.AccessToken,
                               string.IsNullOrEmpty(response.RefreshToken) ? at.refreshToken : response.RefreshToken,
                               response.ExpiresInSecs);

            try
            {
                string panelApiHostName = await GetPanelApiHostName();
                tokensMayRefreshEv.Set();
                return await continueWith(response.IdToken, response.AccessToken, panelApiHostName);
            }
            catch (InvalidOperationException)
            {
                Log.Error("Cannot get Panel API host name");
                tokensMayRefreshEv.Set();
                return default(T);
            }
        }

        public async Task SetLocationSettings()
        {
            string WlsSettingsKey = string.Format("LocationService_{0}", string.Empty);

            // This wait has no timeout and no cancellation, and it runs on a pool thread.
            if (updateLocationSettingEv.WaitOne(0) == false)
            {
                await Task.Factory.StartNew(() => updateLocationSettingEv.WaitOne());
            }

            try
            {
                // A missing stored int gives null. Null never equals the live value, so the first
                // run always sends the request and stores the values.
                SettingsExt.LocationServicePermission? settingSvcValue = await SettingsDB.GetIntAsync(WlsSettingsKey) is int locationServicePermissionInt ? (SettingsExt.LocationServicePermission?)Enum.ToObject(typeof(SettingsExt.LocationServicePermission), locationServicePermissionInt) : null;
                SettingsExt.LocationServicePermission actualSvcValue = GetCurrentLocationServiceStatus();
                SettingsExt.AppLocationPermission? settingAppValue = await SettingsDB.GetIntAsync("AppLocation") is int appLocationPermissionInt ? (SettingsExt.AppLocationPermission?)Enum.ToObject(typeof(SettingsExt.AppLocationPermission), appLocationPermissionInt) : null;
                SettingsExt.AppLocationPermission actualAppValue = GetCurrentAppLocationPermissionStatus();

                // A change in either the service or the app permission triggers a send of both, and
                // both are stored afterwards.
                if (settingSvcValue != actualSvcValue || settingAppValue != actualAppValue)
                {
                    string appInstallId = (await SettingsDB.GetGuidAsync("InstallationId")).ToString();

                    var wlsResponse = await RefreshTokenAndExecute(
                        async (id, access, panelApiHostName) =>
                            await UpdateAppSettingRequestLocationPermission(id, panelApiHostName, appInstallId, actualAppValue, actualSvcValue));

                    // A null response or a null status throws here. The stored values stay
                    // unchanged and the finally block sets the event, so the next call compares
                    // again and retries.
                    if (wlsResponse?.StatusCode == null)
                        throw new IOException("Cannot send update location setting request");
                    if (wlsResponse.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        Log.Error("Couldn't update location settings on the server, status code is {0}", wlsResponse.StatusCode);
                        throw new IOException();
                    }

                    // Both values are saved only after an OK response. The next comparison is made
                    // against what the server accepted.
                    await SettingsDB.SetIntAsync(WlsSettingsKey, Convert.ToInt32(actualSvcValue));
                    await SettingsDB.SetIntAsync("AppLocation", Convert.ToInt32(actualAppValue));
                }
            }
            finally
            {
                updateLocationSettingEv.Set();
            }
        }
    }
}
