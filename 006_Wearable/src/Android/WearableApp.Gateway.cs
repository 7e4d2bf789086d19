/*
 * Runs the cloud gateway connection for this app. The gateway configuration is kept as JSON under
 * "GWConfig" in SettingsDB, encrypted with a key stored on the first account found for the
 * service. At start-up, ColdStartGateway reuses a saved configuration that already holds
 * certificates. If none is saved, InitializeGatewayIf gathers the install info and the owner and
 * household profiles at the same time, then StartGateway fetches certificates, starts the
 * connection and saves the result. Two alarms bring control back later: one retries initialization
 * and one renews certificates through RefreshGatewayCertificates. The shared gatewayConnection and
 * the TaskCompletionSource fields are not locked, and they depend on the CheckUIThread calls that
 * open most methods.
 */
using Android.App;
using Android.Runtime;
using System;
using Wearable.Common;
using Common = Wearable.Common;
using Utils.Common;
using System.Threading.Tasks;
using System.Linq;
using Android.Content;
using System.Net;
using Newtonsoft.Json;
using Caltavia.Common;
using System.Text;
using Android.OS;
using static Wearable.Common.EncryptionUtils;

namespace Wearable.Android
{
    public sealed partial class WearableApp : Caltavia.Android.CaltaviaApp, IEnvLookupApiHelper
    {
        /// <summary>
        /// The current connection. It is assigned before its Init is awaited and reset to null when
        /// Init fails or the gateway is stopped and released. Other methods therefore read non-null
        /// as a gateway that is running or starting.
        /// </summary>
        private GatewayConnection gatewayConnection;
        // Set while InitializeGatewayIf runs, so concurrent callers await the one run in progress.
        private TaskCompletionSource<object> gwInitializationTcs;
        // Set while the app owner / household profile is being fetched, so concurrent callers
        // await the single query.
        private TaskCompletionSource<ReadOnlyPanelistProfile> appOwnerProfileTcs;
        private TaskCompletionSource<ReadOnlyHouseholdProfile> hhProfileTcs;

        /// <summary>
        /// Returns null in three cases: nothing is stored, no account key exists, or the
        /// certificate material is incomplete. The last two cases also delete the stored blob, so
        /// the next start initializes from the server instead.
        /// </summary>
        private async Task<GatewayExtendedConfiguration> LoadGatewayConfiguration()
        {
            var gwConfigEncrypted = await SettingsDB.GetByteArrayAsync("GWConfig");
            if (gwConfigEncrypted == null)
                return null;

            // Only the first account is used. Without its key the blob can never be decrypted, so
            // it is removed rather than left to fail on every start.
            var acc = (await FindAccountsForService()).FirstOrDefault();
            if (acc == null)
            {
                Log.Error("No secret key to decrypt the GW config!");
                await DeleteGatewayConfiguration();
                return null;
            }

            // The property holds the key as Base64. SaveGatewayConfiguration decodes the same
            // property, so a blob only round-trips while that account and key stay unchanged.
            var keyStr = acc.Properties[AccountCacheDbPropertyNameKey];
            var secretKey = Convert.FromBase64String(keyStr);

            // The whole stored array is decrypted (offset 0, full length), and the plaintext is
            // read back as UTF-8 JSON, matching how SaveGatewayConfiguration writes it.
            var decryptedBytes = await SymmetricCrypto.DecryptWithRijndaelAsync(secretKey, gwConfigEncrypted, 0, gwConfigEncrypted.Length);
            string decryptedStr = Encoding.UTF8.GetString(decryptedBytes);
            var gwConfig = JsonConvert.DeserializeObject<GatewayExtendedConfiguration>(decryptedStr);

            // check certificate and private key
            if (string.IsNullOrEmpty(gwConfig.Data?.RootCertificate) &&
                    (string.IsNullOrEmpty(gwConfig.PrivateKey)
                    || string.IsNullOrEmpty(gwConfig.RootCertificate)
                    || string.IsNullOrEmpty(gwConfig.IntermediateCertificate)
                    || string.IsNullOrEmpty(gwConfig.ClientCertificate)))
            {
                // Reached only when Data.RootCertificate is empty and at least one of PrivateKey,
                // RootCertificate, IntermediateCertificate or ClientCertificate is empty. A config
                // whose Data.RootCertificate is set passes even when the four top-level fields are
                // empty.
                Log.Warning("Invalidating old gw config because the certificate or private key are absent");
                await DeleteGatewayConfiguration();
                return null;
            }

            return gwConfig;
        }

        /// <summary>
        /// Mirror of LoadGatewayConfiguration: serialize to JSON, encode as UTF-8, encrypt with the
        /// account key and overwrite "GWConfig". Returns false without writing when there is no
        /// account. The callers in this class log that result or ignore it.
        /// </summary>
        private async Task<bool> SaveGatewayConfiguration(GatewayExtendedConfiguration gwConfig)
        {
            var acc = (await FindAccountsForService()).FirstOrDefault();
            if (acc == null)
            {
                Log.Error("No secret key to encrypt the GW config!");
                return false;
            }

            var keyStr = acc.Properties[AccountCacheDbPropertyNameKey];
            var secretKey = Convert.FromBase64String(keyStr);

            var gwConfigStr = JsonConvert.SerializeObject(gwConfig);
            var gwConfigBytes = Encoding.UTF8.GetBytes(gwConfigStr);
            var gwConfigEncrypted = await SymmetricCrypto.EncryptWithRijndaelAsync(secretKey, gwConfigBytes, 0, gwConfigBytes.Length);

            await SettingsDB.SetByteArrayAsync("GWConfig", gwConfigEncrypted);
            return true;
        }

        /// <summary>
        /// After this, LoadGatewayConfiguration returns null until a new configuration is saved, so
        /// ColdStartGateway and RefreshGatewayCertificates have nothing to reuse.
        /// </summary>
        private async Task DeleteGatewayConfiguration()
        {
            await SettingsDB.RemoveAsync("GWConfig");
        }

        /// <summary>
        /// Registers one CertificateRenewalListener for four actions. The certificate-refresh and
        /// init-retry actions match the broadcasts that SetCertificateRenewalAlarm and
        /// SetGatewayInitAlarm schedule. Then it begins the cold start.
        /// </summary>
        void OnCreateForGateway()
        {
            CheckUIThread();

            IntentFilter intentFilter = new IntentFilter();
            intentFilter.AddAction("com.caltavia.companionapp.ACTION_REFRESH_GATEWAY_CERTIFICATE");
            intentFilter.AddAction("com.caltavia.mqttsn.config");
            intentFilter.AddAction("com.caltavia.companionapp.ACTION_RETRY_INIT_GATEWAY");
            intentFilter.AddAction(Actions.ProcessWakefulnessCheckUp);
            RegisterReceiver(new CertificateRenewalListener(this), intentFilter);

            // The task is discarded, so nothing here observes an exception thrown by
            // ColdStartGateway.
            _ = ColdStartGateway();
        }

        /// <summary>
        /// Expects to run before any connection exists and throws InvalidOperationException
        /// otherwise. A saved configuration is started as is, with no network request for
        /// certificates. Only when nothing is saved and preferences setup is complete does it fall
        /// back to the full InitializeGatewayIf path.
        /// </summary>
        async Task ColdStartGateway()
        {
            CheckUIThread();

            if (gatewayConnection != null)
                throw new InvalidOperationException();

            bool isRooted = Utilities.IsDeviceRooted(this);

            if (isRooted)
            {
                // Rooted devices, check if rooted devices are permitted
                isRooted = !await CheckRootedDevicePermission(default);
            }

            // At this point isRooted is true only for a rooted device whose permission check
            // returned false. The saved config is deleted so no later start can reuse it.
            if (isRooted)
            {
                Log.Warning("Device is rooted, gateway start is prohibited");
                await DeleteGatewayConfiguration();
                return;
            }

            // load configuration and start gw
            var gwConfig = await LoadGatewayConfiguration();
            // If the saved config is missing or was rejected by LoadGatewayConfiguration, the
            // branch below runs InitializeGatewayIf only after IsPreferencesSetupCompleted returns
            // true.
            if (gwConfig != null)
            {
                // The saved extended config already carries certificates. When Init fails here,
                // the field is cleared and no retry alarm is armed; the gateway stays down until
                // InitializeGatewayIf or a broadcast runs again.
                gatewayConnection = new GatewayConnection(this, new ReadOnlyGatewayExtendedConfiguration(gwConfig));
                if (await gatewayConnection.Init())
                    RemoveGatewayNotification();
                else
                {
                    Utils.Common.Log.Error("Cannot initialize gateway connection");
                    gatewayConnection = null;
                }
            }
            else
            {
                // try to initialize if setup is complete
                if (await IsPreferencesSetupCompleted())
                    await InitializeGatewayIf();
            }
        }

        /// <summary>
        /// Returns immediately if there's AppOwnerProfile already fetched.
        /// Fetches from the server and waits if the profile is not fetched yet.
        /// Must be called from UI thread.
        /// Could be awaited from different places concurrently.
        /// </summary>
        /// <returns></returns>
        private async Task<ReadOnlyPanelistProfile> FetchAppOwnerProfileIf()
        {
            CheckUIThread();

            // The first caller creates appOwnerProfileTcs and performs the query. Callers that
            // arrive while it runs await that task and then return AppOwnerProfile. Because await
            // rethrows a faulted task's exception, they fail with the first caller's exception
            // too.
            if (AppOwnerProfile == null)
            {
                // ensure single query
                if (appOwnerProfileTcs != null)
                {
                    // another awaiter is in progress, await it
                    await appOwnerProfileTcs.Task;
                }
                else
                {
                    // The TCS is created before the first await, so a second call entering on the
                    // UI thread already sees it and does not start a second request.
                    appOwnerProfileTcs = new TaskCompletionSource<ReadOnlyPanelistProfile>();
                    try
                    {
                        var appInstallId = (await SettingsDB.GetGuidAsync("InstallationId")).ToString();

                        // The lambda returns null when there is no usable owner id or no profile
                        // URL. That null comes back as the response and is turned into an
                        // exception below.
                        var response = await RefreshTokenAndExecute(async (token, panelApiHostName) =>
                        {
                            var tokenInfo = string.IsNullOrEmpty(token) ? null : await AuthUtils.DecodeTokenAsync(token);
                            // The owner id is the token's UserName, unless the token's groups
                            // contain "Admin". For example, a null token gives tokenInfo null,
                            // `null != true` is true, and UserName ?? "" yields "", so the lambda
                            // returns null. An Admin token also yields "".
                            var appOwnerUserId = tokenInfo?.Groups?.Contains("Admin") != true ? (tokenInfo?.UserName ?? string.Empty) : string.Empty;

                            if (string.IsNullOrEmpty(appOwnerUserId))
                                return null;

                            // look up the panel function api
                            var (envLookup, profileUrl) = await LookupFuncApiUrl(appOwnerUserId, panelApiHostName, AuthUtils.GetProfileUrl);
                            return profileUrl == null ? null : await HttpClient.GetPanelistProfile(profileUrl.ToString(), token, appInstallId);
                        });

                        // This exception faults appOwnerProfileTcs and propagates to the caller.
                        // In InitializeGatewayIf it makes fetchTask unsuccessful, which cancels
                        // the retry alarm.
                        if(response == null)
                            throw new InvalidOperationException();

                        // The avatar chosen on this phone replaces the server's, as the refresh loop does.
                        if (response.Body != null)
                            await loadAvatar(response.Body);

                        Common.PanelistProfile profile;
                        // The profile is stored only for a 200 response with a body, and only if
                        // AppOwnerProfile is still null after the awaits. A value set elsewhere in
                        // the meantime wins. On other status codes the result is null, and
                        // InitializeGatewayIf reports not enough data.
                        if (response.StatusCode == HttpStatusCode.OK && (profile = response.Body) != null && AppOwnerProfile == null)
                        {
                            AppOwnerProfile = new ReadOnlyPanelistProfile(profile);
                        }

                        appOwnerProfileTcs.SetResult(AppOwnerProfile);
                    }
                    catch (Exception e)
                    {
                        appOwnerProfileTcs.SetException(e);
                        throw;
                    }
                    finally
                    {
                        // Clearing the field after completion means a later call made while
                        // AppOwnerProfile is still null starts a fresh query instead of reusing a
                        // finished or failed one.
                        appOwnerProfileTcs = null;
                    }
                }
            }

            return AppOwnerProfile;
        }

        /// <summary>
        /// Same as FetchAppOwnerProfileIf, but for the HH profile
        /// </summary>
        private async Task<ReadOnlyHouseholdProfile> FetchHouseholdProfileIf()
        {
            // Same single-flight scheme as FetchAppOwnerProfileIf, using hhProfileTcs. The request
            // differs: it sends no installation id, and it loads avatars for every panelist in the
            // household.
            CheckUIThread();

            if (HouseholdProfile == null)
            {
                // ensure single query
                if (hhProfileTcs != null)
                {
                    // another awaiter is in progress, await it
                    await hhProfileTcs.Task;
                }
                else
                {
                    hhProfileTcs = new TaskCompletionSource<ReadOnlyHouseholdProfile>();
                    try
                    {
                        var response = await RefreshTokenAndExecute(async (token, panelApiHostName) =>
                        {
                            var tokenInfo = string.IsNullOrEmpty(token) ? null : await AuthUtils.DecodeTokenAsync(token);
                            // Same owner-id rule as the app owner fetch: an empty token or an
                            // Admin-group token yields "" and a null response, which becomes
                            // InvalidOperationException below.
                            var appOwnerUserId = tokenInfo?.Groups?.Contains("Admin") != true ? (tokenInfo?.UserName ?? string.Empty) : string.Empty;

                            if (string.IsNullOrEmpty(appOwnerUserId))
                                return null;

                            // look up the panel function api
                            var (envLookup, hhProfileUrl) = await LookupFuncApiUrl(appOwnerUserId, panelApiHostName, AuthUtils.GetHouseholdProfileUrl);
                            return hhProfileUrl == null ? null : await HttpClient.GetHouseholdProfile(hhProfileUrl.ToString(), token);
                        });

                        if(response == null)
                            throw new InvalidOperationException();

                        // All panelist avatars load concurrently. If any of them throws, WhenAll
                        // faults, and the TCS is faulted in the catch below.
                        if (response.Body?.Panelists != null)
                            await Task.WhenAll(response.Body.Panelists.Select(loadAvatar));

                        Common.HouseholdProfile hhProfile;
                        // As with the owner profile, only a 200 response with a body fills
                        // HouseholdProfile, and only when nothing set it during the awaits.
                        if (response.StatusCode == HttpStatusCode.OK && (hhProfile = response.Body) != null && HouseholdProfile == null)
                        {
                            HouseholdProfile = new ReadOnlyHouseholdProfile(hhProfile);
                        }

                        hhProfileTcs.SetResult(HouseholdProfile);
                    }
                    catch (Exception e)
                    {
                        hhProfileTcs.SetException(e);
                        throw;
                    }
                    finally
                    {
                        hhProfileTcs = null;
                    }
                }
            }

            return HouseholdProfile;
        }

#pragma warning disable 1998

        /// <summary>
        /// Stops gateway (if started), deletes its configuration (if present)
        /// </summary>
        public async Task ShutdownGateway()
        {
            // Stops and releases the connection in the same order used in StartGateway and
            // RefreshGatewayCertificates. Deleting the config means ColdStartGateway finds nothing
            // to restore next time.
            CheckUIThread();

            gatewayConnection?.StopGateway();
            gatewayConnection?.Release();
            gatewayConnection = null;
            await DeleteGatewayConfiguration();
        }

#pragma warning restore 1998

        /// <summary>
        /// Checks if there's already everything in place and initializes gateway (if possible).
        /// Does nothing if it's started already or still in progress.
        /// Shuts down gateway if the device becomes rooted.
        /// </summary>
#pragma warning disable 1998
        public async Task InitializeGatewayIf()
        {
            // The rooted check runs before the single-flight check, so every caller on a forbidden
            // rooted device shuts the gateway down, even while an initialization is in progress.
            CheckUIThread();

            bool isRooted = Utilities.IsDeviceRooted(this);

            if (isRooted)
            {
                // Rooted devices, check if rooted devices are permitted
                isRooted = !await CheckRootedDevicePermission(default);
            }

            if (isRooted)
            {
                Log.Warning("Device is rooted, need to shut down the service");
                await ShutdownGateway();
                return;
            }

            // ensure single gw initialization
            if (gwInitializationTcs != null)
            {
                // another awaiter is in progress, await its result and stop
                await gwInitializationTcs.Task;
                return;
            }

            // The local copy is what WhenAny watches. RefreshGatewayCertificates can complete the
            // task and clear the field, and this method still sees the completion through its own
            // reference.
            var initializationTcs = gwInitializationTcs = new TaskCompletionSource<object>();

            // note: post info and fetch profiles as soon as possible
            var dataTask = PostAppInstallInfoIf();
            // All three tasks start before any is awaited, so they run concurrently. Each profile
            // fetch returns at once when its profile is already cached.
            var appOwnerTask = FetchAppOwnerProfileIf();
            var hhProfileTask = FetchHouseholdProfileIf();
            // WhenAll finishes after all three tasks. It is faulted or cancelled if any one of
            // them was, and that is what the IsCompletedSuccessfully check below reads.
            var fetchTask = Task.WhenAll(dataTask, appOwnerTask, hhProfileTask);

            // initializationTcs completing first means RefreshGatewayCertificates aborted this
            // initialization; return without touching the fields, since the aborting path owns the
            // cleanup and alarm.
            var t = await Task.WhenAny(initializationTcs.Task, fetchTask);
            if (t == initializationTcs.Task)
                return; // aborted by gw restart

            // A faulted or cancelled fetch (for example, a profile request that threw) cancels the
            // retry alarm with SetGatewayInitAlarm(false); missing data or a failed start below
            // sets it with true.
            if (!fetchTask.IsCompletedSuccessfully)
            {
                Log.Debug("gw init aborted");
                SetGatewayInitAlarm(false);
            }
            else if (dataTask.Result != null
                        && appOwnerTask.Result != null
                        && hhProfileTask.Result != null)
            {
                // all data is prepared, init gw
                var gwConfig = new GatewayConfiguration
                {
                    Data = dataTask.Result.ToAppInstallInfoResponseData(),
                    HouseholdId = appOwnerTask.Result.HouseholdId,
                    PanelistId = appOwnerTask.Result.PanelistId,
                    Devices = hhProfileTask.Result.Panelists?.Select(p => new GatewayDeviceConfig()
                    {
                        Id = p.DeviceId,
                        Key = p.DeviceKey,
                        KeyTime = p.DeviceKeyTime,
                        Address = p.MeshAddress
                    }).ToList()
                };

                // The config takes household and panelist ids from the owner profile. It has one
                // device entry per household panelist (device id, key, key time, mesh address), or
                // null Devices when Panelists is null.
                if (!await StartGateway(gwConfig))
                {
                    Log.Error("Failed to init gw, cannot start");
                    SetGatewayInitAlarm(true);
                }
            }
            else
            {
                Log.Error("Failed to init gw, not enough data");
                SetGatewayInitAlarm(true);
            }

            // TrySetResult does not throw if the task was already completed. Releasing it lets
            // concurrent callers waiting on it return; clearing the field lets the next call start
            // a new initialization.
            initializationTcs.TrySetResult(null);
            gwInitializationTcs = null;
        }

        /// <summary>
        /// Called by InitializeGatewayIf. Starts the gateway anyway, does not check other prerequisites (i.e. rooted device).
        /// Extends gw configuration with certificates before starting.
        /// </summary>
        private async Task<bool> StartGateway(GatewayConfiguration config)
        {
            // If a connection with an equal configuration already exists, it returns true without
            // doing anything. A different configuration first aborts MeterFinderMachine. For the
            // same panelist it keeps the current certificates. For another panelist it tears the
            // gateway down and falls through to request new certificates.
            CheckUIThread();

            var roCfg = new ReadOnlyGatewayConfiguration(config);

            if (gatewayConnection != null)
            {
                // already has gw configuration, check if they are different
                if (roCfg.Equals(gatewayConnection.Configuration))
                {
                    Log.Info("New gateway configuration is the same as old one");
                    return true;
                }
                else
                {
                    TraceDB.AddSystemTrace(CaltaviaAppTrace.SystemEvent.CloudGatewayStateChange, $"gw cfg diff: {Common.Utils.FindDiff(roCfg, gatewayConnection.Configuration)}", false);
                    if (MeterFinderMachine != null)
                    {
                        // Waits for whichever comes first, the finder abort or
                        // GatewayRestartFinderAbortTimeout. A stalled abort therefore delays the
                        // reconfiguration by at most that timeout.
                        await Task.WhenAny(MeterFinderMachine.Abort(), Task.Delay(GatewayRestartFinderAbortTimeout));
                    }

                    // string.Equals compares ordinally, and two null PanelistIds count as equal.
                    if (string.Equals(gatewayConnection.Configuration.PanelistId, roCfg.PanelistId))
                    {
                        Log.Warning("New configuration for the same panelist");

                        // maintain certificates
                        var extConfig = new GatewayExtendedConfiguration
                        {
                            Data = config.Data,
                            HouseholdId = config.HouseholdId,
                            PanelistId = config.PanelistId,
                            Devices = config.Devices,

                            RootCertificate = gatewayConnection.ExtendedConfiguration.RootCertificate,
                            IntermediateCertificate = gatewayConnection.ExtendedConfiguration.IntermediateCertificate,
                            ClientCertificate = gatewayConnection.ExtendedConfiguration.ClientCertificate,
                            PrivateKey = gatewayConnection.ExtendedConfiguration.PrivateKey,
                            ExpirationDateTime = gatewayConnection.ExtendedConfiguration.ExpirationDateTime,
                            RenewDaysWindow = gatewayConnection.ExtendedConfiguration.RenewDaysWindow
                        };

                        // The certificates, expiration and renewal window are copied from the
                        // running connection, so no certificate request is made. The method
                        // returns true even when saving or applying fails; those cases are only
                        // logged.
                        if (!await SaveGatewayConfiguration(extConfig))
                            Log.Error("Cannot save new configuration for the same panelist");
                        else if (!gatewayConnection.UpdateConfiguration(roCfg))
                            Log.Error("Cannot apply new configuration for the same panelist");

                        return true;
                    }
                    else
                    {
                        Log.Warning("Another panelist logged in, need to shut down the service");

                        gatewayConnection.StopGateway();
                        gatewayConnection.Release();
                        gatewayConnection = null;
                        // With the field null and the stored config gone, execution continues to
                        // the certificate request below, as on a first start.
                        await DeleteGatewayConfiguration();
                        // further will extend config and start gw
                    }
                }
            }

            // get certificates
            var (status, newConfig) = await ExtendGatewayConfigurationIf(config);

            // Any status other than Success returns false before a connection is created.
            // InitializeGatewayIf then arms the retry alarm.
            if (status !=  ExtendGatewayConfigStatus.Success)
            {
                return false;
            }

            var roExtConfig = new ReadOnlyGatewayExtendedConfiguration(newConfig);
            // The extended config is saved only after Init succeeds, so a configuration that could
            // not start never replaces the stored one. The save result is not checked.
            gatewayConnection = new GatewayConnection(this, roExtConfig);
            if (await gatewayConnection.Init())
            {
                RemoveGatewayNotification();

                // save extended configuration
                await SaveGatewayConfiguration(newConfig);
            }
            else
            {
                Log.Error("Cannot initialize gateway connection");
                gatewayConnection = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// With set, arms the alarm that retries the gateway initialization after
        /// GatewayInitializationWaitInterval (replacing a pending one); without, cancels it.
        /// </summary>
        void SetGatewayInitAlarm(bool set)
        {
            // Both branches build the same action, package and request code 5009. Cancel therefore
            // matches the alarm that Set registered. CancelCurrent drops any existing
            // PendingIntent first, so arming replaces a pending retry. If AlarmService is
            // unavailable, nothing happens.
            CheckUIThread();

            if (GetSystemService(AlarmService) is AlarmManager service)
            {
                var intent = new Intent("com.caltavia.companionapp.ACTION_RETRY_INIT_GATEWAY").SetPackage(PackageName)
                    .AddFlags(ActivityFlags.IncludeStoppedPackages);
                var pendingIntent = PendingIntent.GetBroadcast(this, 5009, intent, PendingIntentFlags.CancelCurrent);

                if (set)
                    service.Set(AlarmType.ElapsedRealtimeWakeup,
                        SystemClock.ElapsedRealtime() + (long)GatewayInitializationWaitInterval.TotalMilliseconds, pendingIntent);
                else
                    service.Cancel(pendingIntent);
            }
        }

        /// <summary>
        /// Sets the gateway certificate refresh alarm relative to expirationDateTime. Cancels the alarm if expirationDateTime is absent.
        /// </summary>
        /// <param name="expirationDateTime"></param>
        void SetCertificateRenewalAlarm(DateTime? expirationDateTime, int attemptsLeft = 10)
        {
            // Uses request code 5006 and passes attemptsLeft as "ExtraRetryCounter". The delay
            // counts from boot-relative time (ElapsedRealtimeWakeup), so wall-clock changes do not
            // move it, and the alarm wakes the device.
            CheckUIThread();

            if (GetSystemService(AlarmService) is AlarmManager service)
            {
                var intent = new Intent("com.caltavia.companionapp.ACTION_REFRESH_GATEWAY_CERTIFICATE").SetPackage(PackageName)
                    .PutExtra("ExtraRetryCounter", attemptsLeft)
                    .AddFlags(ActivityFlags.IncludeStoppedPackages);
                var pendingIntent = PendingIntent.GetBroadcast(this, 5006, intent, PendingIntentFlags.CancelCurrent);

                if (expirationDateTime.HasValue)
                {
                    // convert to elapsed real time
                    var exp = expirationDateTime.Value.ToUniversalTime();
                    // Delay = (expiration − UTC now) + GatewayCertificateExpirationThreshold. For
                    // instance, expiration 72 h ahead with a threshold of −24 h gives 48 h. A
                    // result already in the past makes the alarm fire promptly. The retry calls
                    // below pass now + GatewayCertificateRenewalInterval, so their delay is that
                    // interval plus the threshold.
                    long alarmTime = (long)exp.Subtract(DateTimeProvider.UtcNow).Add(GatewayCertificateExpirationThreshold).TotalMilliseconds;

                    service.Set(AlarmType.ElapsedRealtimeWakeup, SystemClock.ElapsedRealtime() + alarmTime, pendingIntent);
                    TraceDB.AddSystemTrace(CaltaviaAppTrace.SystemEvent.CloudGatewayStateChange, $"GW cert renew in {TimeSpan.FromMilliseconds((double) alarmTime)}", false);
                }
                else
                {
                    service.Cancel(pendingIntent);
                }
            }
        }

        /// <summary>
        /// Reloads gw configuration, extends it with certificates (retries on connection errors), starts gateway
        /// </summary>
        /// <returns></returns>
        async Task RefreshGatewayCertificates(int attemptsLeft)
        {
            // Tears down the running gateway first, then cancels any initialization in progress.
            // It then extends the last stored configuration with fresh certificates and branches
            // on the result. When nothing is stored, it stops after the teardown: no gateway and
            // no alarm.
            CheckUIThread();

            Log.Warning("Gateway certificate expired");
            TraceDB.AddSystemTrace(CaltaviaAppTrace.SystemEvent.CloudGatewayStateChange, "GW cert expired", false);

            gatewayConnection?.StopGateway();
            gatewayConnection?.Release();
            gatewayConnection = null;

            // shut down gw if it's loading
            if (gwInitializationTcs != null)
            {
                // A running InitializeGatewayIf sees its task completed and returns; its retry
                // alarm is cancelled here on its behalf, since this refresh restarts the gateway.
                gwInitializationTcs.TrySetResult(null);
                gwInitializationTcs = null;
                SetGatewayInitAlarm(false);
            }

            // load last good configuration
            var oldConfig = await LoadGatewayConfiguration();
            // The stored extended configuration is passed where a GatewayConfiguration is
            // expected. Its old certificate fields are replaced by whatever
            // ExtendGatewayConfigurationIf returns.
            if (oldConfig != null)
            {
                var (status, config) = await ExtendGatewayConfigurationIf(oldConfig);

                switch (status)
                {
                    case ExtendGatewayConfigStatus.Success:
                        var roExtConfig = new ReadOnlyGatewayExtendedConfiguration(config);
                        gatewayConnection = new GatewayConnection(this, roExtConfig);
                        if (await gatewayConnection.Init())
                        {
                            // The previous blob is removed only after the renewed certificates
                            // start successfully. Until then, the last good configuration stays
                            // stored for the retries below.
                            await DeleteGatewayConfiguration();
                            RemoveGatewayNotification();

                            // save extended configuration
                            await SaveGatewayConfiguration(config);
                        }
                        else
                        {
                            Log.Error("Cannot initialize gateway connection");
                            gatewayConnection = null;

                            // give up after some attempts, show notification
                            if (--attemptsLeft == 0)
                            {
                                var packageManager = PackageManager;
                                Intent intent = packageManager.GetLaunchIntentForPackage(PackageName);
                                intent.PutExtra("ExtraRelogin", true);
                                intent.SetPackage(null);
                                await ShowGatewayNotification(await SettingsDB.GetStringAsync("KeyLoggedInUserNameId"),
                                    Resource.String.notification_body_cloud_gateway_connecting_error_body,
                                    intent);
                            }
                            SetCertificateRenewalAlarm(DateTimeProvider.Now.Add(GatewayCertificateRenewalInterval), attemptsLeft);
                        }
                        break;

                    // Connection and generic failures keep the stored configuration and retry
                    // through the renewal alarm, using the same countdown and notification as a
                    // failed Init.
                    case ExtendGatewayConfigStatus.ConnectionError:
                    case ExtendGatewayConfigStatus.GenericFailure:
                        if (--attemptsLeft == 0)
                        {
                            var packageManager = PackageManager;
                            Intent intent = packageManager.GetLaunchIntentForPackage(PackageName);
                            intent.PutExtra("ExtraRelogin", true);
                            intent.SetPackage(null);
                            await ShowGatewayNotification(await SettingsDB.GetStringAsync("KeyLoggedInUserNameId"),
                                Resource.String.notification_body_cloud_gateway_connecting_error_body,
                                intent);
                        }
                        SetCertificateRenewalAlarm(DateTimeProvider.Now.Add(GatewayCertificateRenewalInterval), attemptsLeft);
                        break;

                    // A bad request deletes the config and points the notification at the
                    // companion app store page. No alarm is rescheduled, so no retry follows.
                    case ExtendGatewayConfigStatus.BadRequest:
                        await DeleteGatewayConfiguration();
                        await ShowGatewayNotification(await SettingsDB.GetStringAsync("KeyLoggedInUserNameId"),
                            Resource.String.notification_body_cloud_gateway_bad_version,
                            new Intent(Intent.ActionView).SetData(URLs.CompanionAppPlayStore));
                        break;

                    // These statuses delete the config and prompt a relogin without rescheduling.
                    // Any exception inside ExtendGatewayConfigurationIf is reported as
                    // Unauthorized, so it also ends here.
                    case ExtendGatewayConfigStatus.Undefined:
                    case ExtendGatewayConfigStatus.Unauthorized:
                    case ExtendGatewayConfigStatus.ClientError:
                        await DeleteGatewayConfiguration();
                        var packMan = PackageManager;
                        Intent intt = packMan.GetLaunchIntentForPackage(PackageName);
                        intt.PutExtra("ExtraRelogin", true);
                        intt.SetPackage(null);
                        await ShowGatewayNotification(await SettingsDB.GetStringAsync("KeyLoggedInUserNameId"),
                            Resource.String.notification_body_cloud_gateway_connecting_error_body,
                            intt);
                        break;

                    default:
                        // Because this is an async method, the exception faults the returned task
                        // rather than throwing at the call site.
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Extends gw configuration with certificates.
        /// </summary>
        private async Task<(ExtendGatewayConfigStatus status, GatewayExtendedConfiguration config)> ExtendGatewayConfigurationIf(GatewayConfiguration config)
        {
            CheckUIThread();

            // WaitOne(0) tests the handle without blocking. If it is not signalled, the blocking
            // wait runs through Task.Factory.StartNew so the UI thread keeps running. The Set in
            // finally signals the handle again whether the request returns or throws.
            if(!extendGatewayWaitHandle.WaitOne(0))
                await Task.Factory.StartNew(() => extendGatewayWaitHandle.WaitOne());

            try
            {
                return await RefreshTokenAndExecute(async (idToken, panelApiHostName) =>
                {
                    // token can be null
                    var tokenInfo = string.IsNullOrEmpty(idToken) ? null : await AuthUtils.DecodeTokenAsync(idToken);
                    // Unlike the profile fetches, there is no Admin check here. When the token
                    // gives no UserName, the cached owner's PanelistId is used, and a null token
                    // is passed on to the certificate request as is.
                    var userNameId = tokenInfo?.UserName ?? AppOwnerProfile?.PanelistId;
                    if (string.IsNullOrEmpty(userNameId))
                        return (ExtendGatewayConfigStatus.Unauthorized, null);

                    var (envLookup, certificatesUrl) = await LookupFuncApiUrl(userNameId, panelApiHostName, AuthUtils.GetCertificateUrl);
                    // A lookup that yields no certificate URL is reported as Unauthorized, like a
                    // missing user id.
                    return certificatesUrl == null ? (ExtendGatewayConfigStatus.Unauthorized, null) : await EncryptionUtils.ExtendGatewayConfiguration(config, idToken, certificatesUrl, this.HttpClient);
                });
            }
            catch
            {
                // Failures in the token refresh, the URL lookup or the certificate request all
                // collapse into Unauthorized. StartGateway then returns false, and
                // RefreshGatewayCertificates deletes the config and prompts a relogin.
                return (ExtendGatewayConfigStatus.Unauthorized, null); // treat as unathorized
            }
            finally
            {
                extendGatewayWaitHandle.Set();
            }
        }
    }
}
