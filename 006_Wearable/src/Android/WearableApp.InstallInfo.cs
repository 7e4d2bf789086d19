/*
 * Reports this app installation to a server and handles broadcasts about the gateway. A broadcast
 * receiver holds the app weakly and routes each recognised intent action to an app method:
 * certificate refresh, gateway re-initialisation, or a new gateway config read from JSON.
 * PostAppInstallInfo keeps one post running at a time by sharing a TaskCompletionSource with
 * callers that arrive while it runs, and stores the server's data when the post succeeds.
 * GetInstallInfo and both setting-update helpers follow the same path. Each takes the user name
 * from the decoded token, or else from the owner profile, looks up an endpoint URL, and posts to
 * it. Each returns null if there is no user name or no URL.
 */
namespace Wearable.Android
{
    using System;
    using System.Threading.Tasks;

    using global::Android.Content;
    using global::Android.Content.PM;
    using global::Android.OS;


    using U = Utils.Common;
    using C = Wearable.Common;
    using Newtonsoft.Json;

    public sealed partial class WearableApp : Caltavia.Android.CaltaviaApp, global::Android.App.Application.IActivityLifecycleCallbacks,
        C.EncryptionUtils.IEnvLookupApiHelper, C.EncryptionUtils.IUserNameIdSaltHelper,
        Com.Caltavia.App.Sdk.IAppNotifier, C.Utils.IDcrObstructionHelper
    {
        /// <summary>
        /// Holds the app only through a weak reference, so the receiver does not keep it reachable.
        /// Once the app has been collected, every broadcast is ignored.
        /// </summary>
        class CertificateRenewalListener : BroadcastReceiver
        {
            readonly WeakReference<WearableApp> wApp;

            public CertificateRenewalListener(WearableApp app)
            {
                wApp = new WeakReference<WearableApp>(app);
            }

            public override void OnReceive(Context context, Intent intent)
            {
                if (!wApp.TryGetTarget(out WearableApp app))
                    return;

                if (string.Equals(intent.Action, "com.caltavia.companionapp.ACTION_REFRESH_GATEWAY_CERTIFICATE"))
                {
                    // The retry counter comes from the intent. When the extra is missing, it
                    // defaults to CertRenewalMaxRetriesToNotify.
                    app.RefreshGatewayCertificates(intent.GetIntExtra("ExtraRetryCounter", CertRenewalMaxRetriesToNotify));
                }
                else if (string.Equals(intent.Action, "com.caltavia.companionapp.ACTION_RETRY_INIT_GATEWAY")
                    || string.Equals(intent.Action, Actions.ProcessWakefulnessCheckUp))
                {
                    // The retry alarm of SetGatewayInitAlarm(true), and the hourly wakefulness
                    // check-up: a gateway that is up already is left as it is.
                    _ = app.InitializeGatewayIf();
                }
                else if (string.Equals(intent.Action, "com.caltavia.mqttsn.config"))
                {
                    // The config JSON is read from an extra whose key is the same string as the
                    // action. A missing or empty value leads to no call at all.
                    var s = intent.GetStringExtra("com.caltavia.mqttsn.config");
                    if (!string.IsNullOrEmpty(s))
                    {
                        // A FormatException or JsonException still calls
                        // OnGatewayConfigUpdatedViaMqcp, with null, so the app learns that the
                        // update failed. Any other exception is not caught here.
                        try
                        {
                            var config = JsonConvert.DeserializeObject<C.GatewayConfigParams>(s);
                            app.OnGatewayConfigUpdatedViaMqcp(config);
                        }
                        catch (FormatException e)
                        {
                            U.Log.Error("Cannot deserialize gateway config params into a data object: {0}", e.Message);
                            app.OnGatewayConfigUpdatedViaMqcp(null);
                        }
                        catch (JsonException e)
                        {
                            U.Log.Error("Cannot deserialize gateway config params into a data object: {0}", e.Message);
                            app.OnGatewayConfigUpdatedViaMqcp(null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Posts this installation's info (install id, app version, FCM registration token) through
        /// GetInstallInfo and keeps the server's data in AppInstallInfo. A post already in flight
        /// is awaited instead of starting a second one. True when the server answered OK with data.
        /// </summary>
        public async Task<bool> PostAppInstallInfo()
        {
            // The null test and the assignment of appInstallInfoTcs below use no lock, so the
            // in-flight check relies on calls running on one thread.
            CheckUIThread();

            // A caller that arrives while a post is running awaits that post's response and judges
            // it with the same success test.
            if (appInstallInfoTcs != null)
                return IsInstallInfoPosted(await appInstallInfoTcs.Task);

            appInstallInfoTcs = new TaskCompletionSource<C.AppInstallInfoResponse>();
            C.AppInstallInfoResponse response = null;
            try
            {
                // The stored installation GUID is sent as both the installation id and the device
                // id.
                var appInstallId = (await SettingsDB.GetGuidAsync("InstallationId")).ToString();
                // A registration token that has not been stored is sent as an empty string.
                var registrationToken = await SettingsDB.GetStringAsync("KeyRegistrationToken") ?? string.Empty;
                var pi = PackageManager.GetPackageInfo(PackageName, 0);
                response = await RefreshTokenAndExecute((idToken, panelApiHostName) =>
                    GetInstallInfo(idToken, panelApiHostName, appInstallId, registrationToken, pi));

                // This runs before the success test, so it is given failed and null responses as
                // well.
                SetRealDateTimeProviderFromHttpResponseIf(response);
                // AppInstallInfo is replaced only on success; a failed post keeps the previous
                // value.
                if (IsInstallInfoPosted(response))
                    AppInstallInfo = new C.ReadOnlyAppInstallInfoResponseData(response.Body);
            }
            finally
            {
                // Waiters get the response (null after a failure); the next call posts anew.
                appInstallInfoTcs.TrySetResult(response);
                appInstallInfoTcs = null;
            }

            return IsInstallInfoPosted(response);
        }

        /// <summary>
        /// For example, a 200 response with a null body gives false, and a null response gives
        /// false because of the null-conditional operator.
        /// </summary>
        static bool IsInstallInfoPosted(C.AppInstallInfoResponse response) =>
            response?.StatusCode == System.Net.HttpStatusCode.OK && response.Body != null;

        private async Task<C.AppInstallInfoResponse> GetInstallInfo(
            string idToken,
            string panelApiHostName,
            string appInstallId,
            string registrationToken,
            PackageInfo pi
        )
        {
            // An empty token skips decoding and falls back to the owner profile's PanelistId. With
            // neither, no request is made and null is returned, which PostAppInstallInfo treats as
            // not posted.
            var decodes = string.IsNullOrEmpty(idToken) ? null : await C.AuthUtils.DecodeTokenAsync(idToken);
            var userName = decodes?.UserName ?? AppOwnerProfile?.PanelistId;
            if(string.IsNullOrEmpty(userName))
                return null;
            // Only the second tuple item, the URL, is used; a null URL ends the call with null.
            var appInstallInfoUri = (await LookupFuncApiUrl(userName, panelApiHostName, C.AuthUtils.GetAppInstallInfoUrl)).Item2;

            if (appInstallInfoUri == null)
                return null;

            var r = await HttpClient.PostAppInstallInfo(
                appInstallInfoUri.ToString(),
                idToken,
                new C.AppInstallInfoRequest
                {
                    OS = "Android",
                    OSVersion = global::Android.OS.Build.VERSION.Release,
                    AppInstallationId = appInstallId,
                    AppVersion = pi.VersionName,
                    DeviceId = appInstallId,
                    FbRegToken = registrationToken
                }
            );
            
            return r;
        }

        /// <summary>
        /// Sends the location permission setting for this device. The value is the string
        /// attributes of the app and service enum values joined by ", ". By default these are
        /// APP_TO_WHOLE and SERVICE_TO_ACTIVITY.
        /// </summary>
        private async Task<C.UpdateSettingResponse> UpdateAppSettingRequestLocationPermission(
            string token, 
            string panelApiHostName,
            string appInstallId,
            C.SettingsExt.AppLocationPermission actualAppValue = C.SettingsExt.AppLocationPermission.APP_TO_WHOLE,
            C.SettingsExt.LocationServicePermission actualSvcValue = C.SettingsExt.LocationServicePermission.SERVICE_TO_ACTIVITY
        )
        {
            var decodes = string.IsNullOrEmpty(token) ? null : await C.AuthUtils.DecodeTokenAsync(token);
            var userName = decodes?.UserName ?? AppOwnerProfile?.PanelistId;
            if(string.IsNullOrEmpty(userName))
                return null;
            var idUri = (await LookupFuncApiUrl(userName,panelApiHostName, C.AuthUtils.GetAppSettingsUrl)).Item2;
            if (idUri == null)
                return null;

            var resp = await HttpClient.PostUpdateUserSetting(
                idUri.ToString(),
                token,
                new C.SettingRequest { SettingName="locationPermission", DeviceId=appInstallId },
                $"{U.EnumExtension.GetStringAttributeValue(actualAppValue)}, {U.EnumExtension.GetStringAttributeValue(actualSvcValue)}"
            );
            return resp;
        }

        /// <summary>
        /// Sends the notifications permission setting. The value is bool.ToString(), so "True" or
        /// "False". User and URL resolution work as in GetInstallInfo.
        /// </summary>
        private async Task<C.UpdateSettingResponse> UpdateAppSettingRequestNotificationsPermission(
            string token,
            string panelApiHostName,
            string appInstallId,
            bool actualValue = false
        )
        {
            var decodes = string.IsNullOrEmpty(token) ? null : await C.AuthUtils.DecodeTokenAsync(token);
            var userName = decodes?.UserName ?? AppOwnerProfile?.PanelistId;
            if(string.IsNullOrEmpty(userName))
                return null;
            var idUri = (await LookupFuncApiUrl(userName,panelApiHostName, C.AuthUtils.GetAppSettingsUrl)).Item2;
            if (idUri == null)
                return null;

            var resp = await HttpClient.PostUpdateUserSetting(
                idUri.ToString(),
                token,
                new C.SettingRequest{SettingName = "notificationsPermission", DeviceId=appInstallId},
                actualValue.ToString()
            );
            return resp;
        }
    }
}
