using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Newtonsoft.Json;
using Caltavia.Android;
using Caltavia.Common;
using Utils.Common;
using Wearable.Common;

namespace Wearable.Android
{
    /// <inheritdoc />
    /// <summary>
    /// Wearable application for Android devices.
    /// </summary>
    public sealed partial class WearableApp : CaltaviaApp, EncryptionUtils.IEnvLookupApiHelper, EncryptionUtils.IUserNameIdSaltHelper
        , Com.Caltavia.App.Sdk.IAppNotifier
        #if !SIMULATOR
        , Wearable.Common.Utils.IDcrObstructionHelper
        #endif
    {
        private static readonly string AccountServiceName = typeof(WearableAppActivity).FullName + ".AccountService";
        private static readonly string AccountServicePropertyNameIdToken = typeof(WearableAppActivity).FullName + ".IdToken";
        private static readonly string AccountServicePropertyNameAccessToken = typeof(WearableAppActivity).FullName + ".AccessToken";
        private static readonly string AccountServicePropertyNameRefreshToken = typeof(WearableAppActivity).FullName + ".RefreshToken";
        private static readonly string AccountServicePropertyNameExpirationTime = typeof(WearableAppActivity).FullName + ".ExpirationTime";
        private static readonly TimeSpan UpdateCachedDataInterval = TimeSpan.FromMinutes(30);
        private static readonly TimeSpan CheckAppPermissionsInterval = TimeSpan.FromMinutes(10);
        private static readonly string AccountCacheDbKeyName = typeof(WearableAppActivity).FullName + ".OfflineCacheDbUserName";
        public static readonly string AccountCacheDbPropertyNameKey = typeof(WearableAppActivity).FullName + ".Key";
        public static readonly string AccountServicePropertyRememberMe = typeof(WearableAppActivity).FullName + ".RememberMe";
        private static readonly string AccountServicePropertyApiHostName = typeof(WearableAppActivity).FullName + ".ApiHostName";
        private static readonly TimeSpan WakefulnessCheckUpInterval = TimeSpan.FromHours(1);
        private static readonly TimeSpan AutoReloadNotificationsInterval = TimeSpan.FromHours(4);
        private static readonly TimeSpan PostponeCheckFindMeterCacheInterval = TimeSpan.FromMinutes(15);
        private static readonly TimeSpan PostponeCheckReminderCacheInterval = TimeSpan.FromHours(1);
        private static readonly TimeSpan GatewayInitializationWaitInterval = TimeSpan.FromMinutes(5);
        private static readonly TimeSpan GatewayCertificateExpirationThreshold = TimeSpan.FromMinutes(65);
        private static readonly TimeSpan GatewayCertificateRenewalInterval = TimeSpan.FromHours(1);
        private static readonly TimeSpan GatewayRestartFinderAbortTimeout = TimeSpan.FromMilliseconds(500);
        // Certificate renewal attempts before the user is told that the gateway cannot connect.
        private const int CertRenewalMaxRetriesToNotify = 10;

        private async Task OnGatewayConfigUpdatedViaMqcp(GatewayConfigParams gwParams)
        {
            CaltaviaApp.CheckUIThread();

            TraceDB.AddSystemTrace(Caltavia.Common.CaltaviaAppTrace.SystemEvent.GatewayCert, "GW cert renewed via MQCP", false);

            var reInitGW = false;

            if (gwParams == null)
            {
                Log.Error("Gateway config from MQCP is absent or invalid");
                reInitGW = true;
            }
            else
            {
                GatewayExtendedConfiguration gwConfig;
                if ((gwConfig = await LoadGatewayConfiguration()) == null || string.Equals(gwConfig.HouseholdId ,gwParams.HouseholdId))
                {
                    RemoveGatewayNotification();

                    if (gwConfig == null)
                        gwConfig = new GatewayExtendedConfiguration { Data = new AppInstallInfoResponseData() };
                    gwConfig.Data.GatewayId = gwParams.GatewayId;
                    gwConfig.HouseholdId = gwParams.HouseholdId;
                    gwConfig.Devices = gwParams.Devices?.Select(d => new GatewayDeviceConfig
                    {
                        Address = d.DeviceMeshAddress,
                        Id = d.DeviceId,
                        Key = d.DeviceKey,
                        KeyTime = d.DeviceKeyTime
                    }).ToList();
                    gwConfig.Data.BrokerURL = gwParams.BrokerHost;
                    gwConfig.Data.BrokerPort = gwParams.BrokerPort;
                    gwConfig.Data.KeepAlive = gwParams.KeepAlive;
                    gwConfig.Data.NetworkKey = gwParams.NetworkKey;
                    gwConfig.Data.GatewayAddress = gwParams.MeshAddress;
                    gwConfig.RootCertificate = gwParams.RootCertificate;
                    gwConfig.PrivateKey = gwParams.PrivateKey;
                    gwConfig.RenewDaysWindow = gwParams.RenewDaysWindow;
                    gwConfig.ClientCertificate = gwParams.ClientCertificate;
                    var match = EncryptionUtils.CertificateRegex.Match(gwParams.ClientCertificate);
                    gwConfig.IntermediateCertificate = match.Success && (match = match.NextMatch()).Success ? match.Value : string.Empty;
                    gwConfig.Data.AppKeys = gwParams.AppKeys;

                    var logStr = $"GW new certificates from MQCP: {{{string.Join(", ", gwConfig.RootCertificate, gwConfig.IntermediateCertificate, gwConfig.ClientCertificate)}}}";
                    TraceDB.AddSystemTrace(Caltavia.Common.CaltaviaAppTrace.SystemEvent.GatewayCert, logStr, false);

                    var expirationDateTime = await Certificates.ValidateCertificateChainAsync(
                        new[] {gwConfig.RootCertificate, gwConfig.IntermediateCertificate, gwConfig.ClientCertificate}, DateTimeProvider.Now.AddMinutes(3));

                    if (!expirationDateTime.HasValue)
                    {
                        Log.Error("Gateway config from MQCP has invalid certificate chain");
                        reInitGW = true;
                    }
                    else
                    {
                        Log.Info("New certificate expiration date: {0}", expirationDateTime.Value.ToString());

                        gwConfig.ExpirationDateTime = expirationDateTime.Value;
                        await SaveGatewayConfiguration(gwConfig);
                        SetCertificateRenewalAlarm(expirationDateTime, CertRenewalMaxRetriesToNotify);

                        if (gatewayConnection == null)
                        {
                            gatewayConnection = new GatewayConnection(this, new ReadOnlyGatewayExtendedConfiguration(gwConfig));
                            if (!await gatewayConnection.Init())
                            {
                                Log.Error("Cannot initialize gateway connection");
                                gatewayConnection = null;
                            }
                        }
                    }
                }
                else
                {
                    Log.Error("Gateway config from MQCP is for another household");
                    reInitGW = true;
                }
            }

            if (reInitGW)
            {
                AppInstallInfo = null;
                await ShutdownGateway();
                InitializeGatewayIf();
            }
        }

        private void RemoveGatewayNotification()
        {
            CaltaviaApp.CheckUIThread();

            var notificationManager = GetSystemService(NotificationService) as NotificationManager;
            notificationManager.Cancel(2);
        }

        private async Task ShowGatewayNotification(string userNameId, int messageResId, Intent tapIntent)
        {
            CaltaviaApp.CheckUIThread();

            var actions = string.IsNullOrEmpty(userNameId) ? Array.Empty<(int, int, PendingIntent)>() : new[]
            {
                (
                    Resource.String.Dial,
                    17301645,
                    PendingIntent.GetActivity(
                        this, 0, new Intent(Intent.ActionDial)
                            .SetData(global::Android.Net.Uri.Parse($"tel:{await LookupPrsPhoneNumber(userNameId)}"))
                            .AddFlags(ActivityFlags.NewTask)
                            .AddFlags(ActivityFlags.ClearTask), PendingIntentFlags.CancelCurrent)
                )
            };

            ShowAppNotification(2,
                "com.caltavia.mqttsn.gateway",
                GetString(Resource.String.m_gateway_service_channel_name),
                GetString(messageResId),
                PendingIntent.GetActivity(this, 0, tapIntent, PendingIntentFlags.UpdateCurrent),
                actions);
        }

        /// <summary>
        /// Enable or disable Finder function on gateway for specified device.
        /// </summary>
        /// <param name="profile">Household panelist profile.</param>
        /// <param name="isEnabled">Flag specified Finder enabled or disabled.</param>
        public void SetFinderEnabled(ReadOnlyHouseholdPanelistProfile profile, bool isEnabled)
        {
            gatewayConnection?.SetFinderEnabled(profile, isEnabled);
        }

        private void CancelGatewayAlarms()
        {
            CaltaviaApp.CheckUIThread();

            SetGatewayInitAlarm(false);
            SetCertificateRenewalAlarm(null, CertRenewalMaxRetriesToNotify);
        }

        private void UpdateGatewayOngoingNotification()
        {
            gatewayConnection?.UpdateOngoingNotification();
        }

        private bool WaitLocationSettingUpdated()
        {
            return updateLocationSettingEv.WaitOne();
        }

        private bool WaitNotificationSettingUpdated()
        {
            return updateNotificationSettingEv.WaitOne();
        }

        internal async Task<string> loadAvatar(HouseholdPanelistProfile p)
        {
            string uri = await GetLocalAvatar(p.PanelistId);

            // A member with no avatar chosen on this phone keeps the server's.
            return string.IsNullOrEmpty(uri) ? p.ProfileIcon : (p.ProfileIcon = uri);
        }

        /// <summary>The avatar chosen on this phone replaces the server's in a fetched profile.</summary>
        internal async Task loadAvatar(PanelistProfile p)
        {
            string uri = await GetLocalAvatar(p.PanelistId);
            if (!string.IsNullOrEmpty(uri))
                p.ProfileIcon = uri;
        }

        /// <summary>The wear reminder alarm: the app tells the panelist of the reminders now due.</summary>
        private sealed class WearReminderAlarmListener : BroadcastReceiver
        {
            private readonly WeakReference<WearableApp> wApp;

            public WearReminderAlarmListener(WearableApp app) => wApp = new WeakReference<WearableApp>(app);

            public override void OnReceive(Context context, Intent intent)
            {
                if (string.Equals(intent.Action, Actions.NotifyWearReminder) && wApp.TryGetTarget(out var app))
                    _ = app.NotifyWearRemindersFromAlarm(intent.GetIntExtra("ExtraReminderId", 0),
                        TimeSpan.FromTicks(intent.GetLongExtra("ExtraReminderTime", 0)));
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Receiver of the periodic notifications reload request.
        /// </summary>
        private sealed class AutoReloadNotificationsListener : BroadcastReceiver
        {
            private readonly WeakReference<WearableApp> wApp;

            public AutoReloadNotificationsListener(WearableApp app)
            {
                wApp = new WeakReference<WearableApp>(app);
            }

            public override void OnReceive(Context context, Intent intent)
            {
                if (string.Equals(intent.Action, "com.caltavia.companionapp.ACTION_AUTO_RELOAD_NOTIFICATIONS")
                    && wApp.TryGetTarget(out var app) && app.NotificationLoader != null)
                {
                    Log.Info("Auto reload notifications request");
                    app.FetchNotifications(default(CancellationToken), false);
                }
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Connection with gateway.
        /// </summary>
        private sealed class GatewayConnection : BroadcastReceiver, IServiceConnection
        {
            private static readonly TimeSpan MaxBindTime = TimeSpan.FromSeconds(10);

            private readonly WeakReference<WearableApp> wApp;
            private TaskCompletionSource<Messenger> bindTCS;
            private Messenger gwMessenger;
            private readonly PowerManager.WakeLock gatewayWakeLock;

            #region Public properties

            public bool IsInitialized { get; private set; }
            public ReadOnlyGatewayConfiguration Configuration => ExtendedConfiguration;
            public ReadOnlyGatewayExtendedConfiguration ExtendedConfiguration { get; private set; }

            #endregion

            #region Constructor

            public GatewayConnection(WearableApp app, ReadOnlyGatewayExtendedConfiguration config)
            {
                wApp = new WeakReference<WearableApp>(app);
                var pm = app.GetSystemService(Context.PowerService) as PowerManager;
                gatewayWakeLock = pm.NewWakeLock(WakeLockFlags.Partial, typeof(GatewayConnection).FullName);

                ExtendedConfiguration = config;
            }

            #endregion
            
            #region Public methods

            public async Task<bool> Init()
            {
                CaltaviaApp.CheckUIThread();

                if (IsInitialized)
                    return false;

                if (!wApp.TryGetTarget(out var app))
                    return false;

                if (bindTCS != null)
                    return false;

                var intent = StartService(app);
                if (!app.BindService(intent, this, Bind.AutoCreate))
                {
                    Log.Error("Cannot bind to gateway controller service");
                    return false;
                }
                
                bindTCS = new TaskCompletionSource<Messenger>();
                var completedTask = await Task.WhenAny(bindTCS.Task, Task.Delay(MaxBindTime));
                if (completedTask != bindTCS.Task)
                {
                    bindTCS.SetCanceled();
                    bindTCS = null;
                    gwMessenger = null;
                    return false;
                }

                gwMessenger = bindTCS.Task.Result;
                Register();

                if (!InitGatewayConfig(app))
                {
                    Release();
                    return false;
                }

                if (!gatewayWakeLock.IsHeld)
                    gatewayWakeLock.Acquire();

                return (IsInitialized = true);
            }

            public bool UpdateOngoingNotification()
            {
                CaltaviaApp.CheckUIThread();

                if (!IsInitialized)
                    return false;

                if (!wApp.TryGetTarget(out var app))
                    return false;

                StartService(app);
                return true;
            }

            private static Intent StartService(WearableApp app)
            {
                var svcIntent = GetServiceIntent(app);

                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                    app.StartForegroundService(svcIntent);
                else
                    app.StartService(svcIntent);

                return svcIntent;
            }

            private static Intent GetServiceIntent(Context ctx)
            {
                return new Intent(ctx, typeof(MQTTSNGateway.Android.GatewayControlService))
                    .PutExtra("com.caltavia.mqttsn.svcnotification.title", 
                        ctx.GetString(Resource.String.m_gateway_service_channel_name))
                    .PutExtra("com.caltavia.mqttsn.svcnotification.message", 
                        ctx.GetString(Resource.String.gateway_is_active));
            }

            /// <summary>
            /// Update gateway configuration.
            /// </summary>
            /// <param name="config">New gateway configuration.</param>
            /// <returns>True if successful.</returns>
            public bool UpdateConfiguration(ReadOnlyGatewayConfiguration config)
            {
                CaltaviaApp.CheckUIThread();

                if (!IsInitialized)
                    return false;

                if (!wApp.TryGetTarget(out var app))
                    return false;

                var extCfg = ExtendedConfiguration;
                var newCfg = new GatewayExtendedConfiguration
                {
                    Data = config.Data?.ToAppInstallInfoResponseData(),
                    HouseholdId = config.HouseholdId,
                    RootCertificate = extCfg.RootCertificate,
                    IntermediateCertificate = extCfg.IntermediateCertificate,
                    ClientCertificate = extCfg.ClientCertificate,
                    PrivateKey = extCfg.PrivateKey,
                    PanelistId = config.PanelistId,
                    ExpirationDateTime = extCfg.ExpirationDateTime,
                    RenewDaysWindow = extCfg.RenewDaysWindow,
                    Devices = config.Devices?.Select(dev => dev.ToGatewayDeviceConfig()).ToList()
                };
                ExtendedConfiguration = new ReadOnlyGatewayExtendedConfiguration(newCfg);

                var r =  InitGatewayConfig(app);
                if (!r)
                    ExtendedConfiguration = extCfg;
                return r;
            }

            public void Release()
            {
                CaltaviaApp.CheckUIThread();

                if (gatewayWakeLock.IsHeld)
                    gatewayWakeLock.Release();

                var app = new Lazy<WearableApp>(() => wApp.TryGetTarget(out var a) ? a : null);
                if (bindTCS != null)
                {
                    Unregister();
                    app.Value?.UnbindService(this);
                    gwMessenger = null;
                    bindTCS = null;
                }

                if (app.Value != null)
                    app.Value.StopService(GetServiceIntent(app.Value));
            }

            // Implementation of interface IServiceConnection

            public void OnServiceConnected(ComponentName name, IBinder service)
            {
                bindTCS?.SetResult(new Messenger(service));
            }

            public void OnServiceDisconnected(ComponentName name)
            {
                if (bindTCS != null)
                {
                    Unregister();
                    gwMessenger = null;
                    bindTCS = null;
                }
            }

            #endregion
            
            #region Private methods

            private void Register()
            {
                CaltaviaApp.CheckUIThread();

                if (!wApp.TryGetTarget(out var app))
                    return;

                var filter = new IntentFilter();
                filter.AddAction("com.caltavia.mqttsn.snconnection");
                filter.AddAction("com.caltavia.mqttsn.log");
                filter.AddAction(MQTTSNGateway.Android.GatewayControlService.Btnotification);
                app.RegisterReceiver(this, filter);
            }

            private void Unregister()
            {
                CaltaviaApp.CheckUIThread();

                if (!wApp.TryGetTarget(out var app))
                    return;

                app.UnregisterReceiver(this);
            }

            public override void OnReceive(Context context, Intent intent)
            {
                switch (intent.Action)
                {
                    case "com.caltavia.mqttsn.snconnection":
                        OnSnConnectionNotification(intent.GetStringExtra("com.caltavia.mqttsn.snclientid"),
                            intent.GetStringExtra("com.caltavia.mqttsn.healthstatus"));
                        break;
                    case "com.caltavia.mqttsn.log":
                        var time = intent.HasExtra("com.caltavia.mqttsn.logtime") ?
                            MiscConst.EpochTime.AddMilliseconds(intent.GetLongExtra("com.caltavia.mqttsn.logtime", 0)) :
                                DateTimeProvider.Now;
                        var evt = intent.GetIntExtra("com.caltavia.mqttsn.logevent", 0);
                        int? level = intent.HasExtra("com.caltavia.mqttsn.loglevel") ? 
                            intent.GetIntExtra("com.caltavia.mqttsn.loglevel", 1) : (int?)null;
                        var msg = intent.GetStringExtra("com.caltavia.mqttsn.logmessage");
                        OnLogNotification(time, evt, level, msg);
                        break;
                    case MQTTSNGateway.Android.GatewayControlService.Btnotification:
                        OnMeterNotification(intent);
                        break;
                }
            }

            /// <summary>
            /// The gateway reached a meter over Bluetooth: the finder searching for that meter hears
            /// of its movement strength and of it being connected or not.
            /// </summary>
            private void OnMeterNotification(Intent intent)
            {
                if (!wApp.TryGetTarget(out var app) || app.MeterFinderMachine is not HcmfMachine finder ||
                    !string.Equals(finder.Profile.DeviceId, intent.GetStringExtra(MQTTSNGateway.Android.GatewayControlService.Btnotificationdeviceidextra)))
                    return;

                if (intent.HasExtra(MQTTSNGateway.Android.GatewayControlService.Btnotificationmovementextra))
                    finder.SendMessage(new HcmfMessageMovement((HcmfMovementStrength)intent.GetIntExtra(MQTTSNGateway.Android.GatewayControlService.Btnotificationmovementextra, 0)));
                finder.SendMessage(intent.GetBooleanExtra(MQTTSNGateway.Android.GatewayControlService.Btnotificationconnectedextra, false)
                    ? new HcmfMessageConnected() : new HcmfMessageDisconnected());
            }

            private void OnLogNotification(DateTime time, int ev, int? level, string message)
            {
                Log.Info("Gateway info: {0}, event={1}, level={2}", message ?? "", ev, level);

                if (wApp.TryGetTarget(out var app))
                {
                    app.TraceDB.AddGatewayTrace(time, ev, level, NetUtils.Obfuscate(message), false);
                }
            }

            private void OnSnConnectionNotification(string id, string status)
            {
                Log.Info("Gateway SN connection notification: id = {0}, status = {1}", id, status);

                if (wApp.TryGetTarget(out var app))
                {
                    app.TraceDB.AddSystemTrace(Caltavia.Common.CaltaviaAppTrace.SystemEvent.GatewayCert, 
                        NetUtils.Obfuscate("GW conn: " + id + ";" + status), false);
                }
            }

            /// <summary>
            /// Stop the gateway.
            /// </summary>
            public void StopGateway()
            {
                if (!SendMessage(3, null))
                    Log.Error("Cannot stop the gateway");
            }

            private bool SetGatewayConfig(GatewayConfigParams gwConfig)
            {
                return SendMessage(2, new Java.Lang.String(JsonConvert.SerializeObject(gwConfig)));
            }

            private bool InitGatewayConfig(WearableApp app)
            {
                CaltaviaApp.CheckUIThread();

                var cfg = new GatewayConfigParams
                {
                    GatewayId = Configuration.Data.GatewayId ?? string.Empty,
                    HouseholdId = Configuration.HouseholdId ?? string.Empty,
                    Devices = Configuration.Devices?.Select(d => new GatewayConfigDeviceParam
                    {
                        DeviceId = d.Id,
                        DeviceKey = d.Key,
                        DeviceKeyTime = d.KeyTime,
                        DeviceMeshAddress = d.Address,
                        IsFinderEnabled = false
                    }).ToList(),
                    BrokerHost = Configuration.Data.BrokerURL ?? string.Empty,
                    BrokerPort = Configuration.Data.BrokerPort,
                    KeepAlive = Configuration.Data.KeepAlive,
                    NetworkKey = Configuration.Data.NetworkKey ?? string.Empty,
                    AppKeys = Configuration.Data.AppKeys?.ToList(),
                    MeshAddress = Configuration.Data.GatewayAddress,
                    PrivateKey = ExtendedConfiguration.PrivateKey,
                    RootCertificate = ExtendedConfiguration.RootCertificate,
                    RenewDaysWindow = ExtendedConfiguration.RenewDaysWindow ?? 14,
                    ClientCertificate = ExtendedConfiguration.ClientCertificate,
                    LogLevel = 3
                };

                if (!SetGatewayConfig(cfg))
                {
                    Log.Error("Cannot set gateway config");
                    return false;
                }

                app.SetCertificateRenewalAlarm(ExtendedConfiguration.ExpirationDateTime, CertRenewalMaxRetriesToNotify);
                return true;
            }

            public bool SetFinderEnabled(ReadOnlyHouseholdPanelistProfile profile, bool isEnabled)
            {
                return SendMessage(7, new Java.Lang.String(JsonConvert.SerializeObject(
                    new GatewayConfigDeviceParam
                    {
                        DeviceId = profile.DeviceId,
                        DeviceMeshAddress = profile.MeshAddress,
                        DeviceKey = profile.DeviceKey,
                        DeviceKeyTime = profile.DeviceKeyTime,
                        IsFinderEnabled = isEnabled
                    })));
            }

            private bool SendMessage(int msgId, Java.Lang.Object state)
            {
                CaltaviaApp.CheckUIThread();

                if (bindTCS == null)
                    return false;

                var message = Message.Obtain(null, msgId, state);
                try
                {
                    Log.Info("Sending message to gateway: {0}, data length: {1}", msgId, (state?.ToString() ?? string.Empty).Length);

                    gwMessenger?.Send(message);
                    return true;
                }
                catch (RemoteException e)
                {
                    Log.Error("Cannot send message to gateway service: {0}", e.Message);
                    return false;
                }
            }

            #endregion
        }
    }
}
