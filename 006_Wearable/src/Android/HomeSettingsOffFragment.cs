/*
 * Shows a dashboard card that warns when a device setting the app depends on is off, one warning
 * at a time, with an action button that opens the matching system screen and an optional cancel
 * button. Each WarningType bit has a strategy object in a shared static pool. The strategy checks
 * its setting, sets or clears its bit in SettingsOffMask, renders the card text and performs the
 * button action. Bits are refreshed by a 30-second polling loop started in OnResume, and by
 * Bluetooth, network, location-provider and battery-optimization result callbacks; every mask
 * change re-selects the active strategy. Cancelled bits are kept in the saved instance state and,
 * while Cancelable, in an extra on the host activity's intent, so they outlive a single fragment
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using AndroidX.Activity.Result;

using Caltavia.Android;
using Caltavia.Common;

using Utils.Common;

using Wearable.Common;

namespace Wearable.Android
{
    /// <summary>
    /// Represents settings checker: warns user when specified settings are off.
    /// </summary>
    public sealed class HomeSettingsOffFragment : DashboardFragment, ILocationListener
    {
        #region warning Flags

        /// <summary>
        /// Bit values are powers of two, and their order sets priority. ActiveWarning picks the
        /// lowest allowed bit, so BluetoothOff wins over every other warning and
        /// WearRemindersNotificationsDisabled loses to all. The String attribute text is what goes
        /// into the UI trace written by UpdateActiveActionItemStrategy.
        /// </summary>
        [Flags]
        public enum WarningType
        {
            /// <summary>
            /// None is never found by ActiveWarning's bit scan. It is only returned as the default
            /// when no bit is allowed, and it maps to the strategy that hides the card.
            /// </summary>
            None = 0,
            [String("bt_off")]
            BluetoothOff = 1,
            [String("loc_perm")]
            LocationPermissionDisabled = 2,
            [String("loc_off")]
            LocationServicesDisabled = 4,
            [String("conn_off")]
            NetDisconnected = 8,
            [String("batt_opt")]
            BatteryOptimizationEnabled = 16,
            [String("lpm")]
            PowerSaverEnabled = 32,
            [String("wear_off")]
            WearRemindersNotificationsDisabled = 64
        }

        #endregion

        #region static

        /// <summary>
        /// Bundle keys used by OnSaveInstanceState and read back in OnCreateView. The class-name
        /// prefix keeps them distinct from keys other components put in the same bundle.
        /// </summary>
        private static readonly string StateSettingsCanceledMask = typeof(HomeSettingsOffFragment).Name + ".StateSettingsCanceledMask";
        private static readonly string StateCancelable = typeof(HomeSettingsOffFragment).Name + ".StateCancelable";
        private static readonly string StateNotifiedWarningsMask = typeof(HomeSettingsOffFragment).Name + ".StateNotifiedWarningsMask";
        private static readonly string StateEnableBluetoothWarningTextResId = typeof(HomeSettingsOffFragment).Name + ".StateEnableBluetoothWarningTextResId";
        private static readonly string StateEnableLocationWarningTextResId = typeof(HomeSettingsOffFragment).Name + ".StateEnableLocationWarningTextResId";
        private static readonly string StateEnableLocationPermissionWarningTextResId = typeof(HomeSettingsOffFragment).Name + ".StateEnableLocationPermissionWarningTextResId";
        private static readonly string StateDisableBatterySaverWarningTextResId = typeof(HomeSettingsOffFragment).Name + ".StateDisableBatterySaverWarningTextResId";
        private static readonly string StateDisableBatteryOptimizationWarningTextResId = typeof(HomeSettingsOffFragment).Name + ".StateDisableBatteryOptimizationWarningTextResId";
        private static readonly string StateEnableConnectivityWarningTextResId = typeof(HomeSettingsOffFragment).Name + ".StateEnableConnectivityWarningTextResId";
        private static readonly string StateEnableWearNotificationsWarningTextResId = typeof(HomeSettingsOffFragment).Name + ".StateEnableWearNotificationsWarningTextResId";

        /// <summary>
        /// Scheme of the package: URIs built for the application-details and battery-optimization
        /// intents.
        /// </summary>
        private const string UriSchemePart = "package";

        /// <summary>
        /// OR of every enum value; with the seven current bits this is 127. It is the initial
        /// NotifiedWarningsMask, so every warning may be shown by default.
        /// </summary>
        private static readonly WarningType WarningTypeAll = ((WarningType[])Enum.GetValues(typeof(WarningType))).Aggregate(WarningType.None, (WarningType acc, WarningType cur) => acc | cur);
        /// <summary>
        /// Number of bits ActiveWarning scans: the first idx where 1 &lt;&lt; idx exceeds
        /// WarningTypeAll. For 127, idx 6 gives 64 (not greater) and idx 7 gives 128, so the size
        /// is 7 and bits 0 through 6 are checked. A new enum member with the next power of two
        /// grows this automatically.
        /// </summary>
        private static readonly int SettingsOffMaskSize = Enumerable.Range(0, 32).First((int idx) => (1 << idx) > Convert.ToInt32(WarningTypeAll));
        /// <summary>
        /// Pause between passes of CheckSettingsLoop; changes without an event callback are picked
        /// up at most this long after they happen.
        /// </summary>
        private static readonly TimeSpan UpdateSettingsInterval = TimeSpan.FromSeconds(30);
        /// <summary>
        /// Wait applied in the location provider callbacks before the location services setting is
        /// read again.
        /// </summary>
        private static readonly TimeSpan CheckLocationServicesSettingsDelay = TimeSpan.FromMilliseconds(500);

        /// <summary>
        /// One strategy per warning bit, shared by all fragment instances; each strategy holds only
        /// its bit and receives the fragment as an argument. Every WarningType value needs an
        /// entry, because ActiveWarning's result and the event handlers index this dictionary
        /// directly and a missing key throws KeyNotFoundException.
        /// </summary>
        private static readonly ReadOnlyDictionary<WarningType, ActionItemStrategy> ActionItemStrategyPool = 
            new ReadOnlyDictionary<WarningType, ActionItemStrategy>(new Dictionary<WarningType, ActionItemStrategy>() {
                { WarningType.None, new NoneActionItemStrategy() },
                { WarningType.BluetoothOff, new EnableBluetoothActionItemStrategy() },
                { WarningType.LocationPermissionDisabled, new GrantLocationPermissionActionItemStrategy() },
                { WarningType.LocationServicesDisabled, new EnableLocationServicesActionItemStrategy() },
                { WarningType.NetDisconnected, new ConnectInternetActionItemStrategy() },
                { WarningType.BatteryOptimizationEnabled, new DisableBatteryOptimizationActionItemStrategy() },
                { WarningType.PowerSaverEnabled, new DisablePowerSaverActionItemStrategy() },
                { WarningType.WearRemindersNotificationsDisabled, new EnableWearRemindersNotificationsStrategy() }
            });

        #endregion

        /// <summary>
        /// Raised with the new warning (None when the card hides) only when the selected strategy
        /// changes, before the card is redrawn.
        /// </summary>
        public event EventHandler<WarningType> ActiveWarningChanged;

        /// <summary>
        /// Bits whose setting was found off by the latest checks; written only through
        /// SettingsOffMask so changes re-select the warning.
        /// </summary>
        private WarningType homeWarningSettingsMask = WarningType.None;
        /// <summary>
        /// Bits the user dismissed with the cancel button; written only through
        /// SettingsOffCancelledMask so changes reach the intent extra.
        /// </summary>
        private WarningType homeWarningSettingsCanceledMask = WarningType.None;

        /// <summary>
        /// Filter of warnings the host wants shown; clearing a bit hides that warning even while
        /// its setting stays off. A change re-selects the active warning at once.
        /// </summary>
        public WarningType NotifiedWarningsMask
        {
            get 
            { 
                CheckUIThread();
                return notifiedWarningsMask; 
            }
            set
            {
                CheckUIThread();
                if (NotifiedWarningsMask != value)
                {
                    notifiedWarningsMask = value;
                    UpdateActiveActionItemStrategy();
                }
            }
        }

        private WarningType notifiedWarningsMask = WarningTypeAll;
        /// <summary>
        /// Starts at the None strategy, so the first check that finds an allowed setting off counts
        /// as a change and raises ActiveWarningChanged.
        /// </summary>
        private ActionItemStrategy activeActionItemStrategy = ActionItemStrategyPool[WarningType.None];

        /// <summary>
        /// Resource id of the Bluetooth card text. This and the other text setters redraw the
        /// active card only when the value really changes. The redraw itself is skipped until the
        /// view exists; see UpdateFragmentView.
        /// </summary>
        public int EnableBluetoothWarningTextResId
        {
            get
            {
                CheckUIThread();
                return bluetoothWarningTextResId;
            }
            set
            {
                CheckUIThread();
                if (bluetoothWarningTextResId != value)
                {
                    bluetoothWarningTextResId = value;
                    activeActionItemStrategy?.UpdateFragmentView(this);
                }
            }
        }

        public int EnableLocationWarningTextResId
        {
            get
            {
                CheckUIThread();
                return locationWarningTextResId;
            }
            set
            {
                CheckUIThread();
                if (locationWarningTextResId != value)
                {
                    locationWarningTextResId = value;
                    activeActionItemStrategy?.UpdateFragmentView(this);
                }
            }
        }

        /// <summary>
        /// Text resource per location-permission state for the permission warning. A state with no
        /// entry, or a null dictionary, falls back to the default message in
        /// GrantLocationPermissionActionItemStrategy.
        /// </summary>
        public ReadOnlyDictionary<SettingsExt.AppLocationPermission, int> EnableLocationPermissionWarningTextResId
        {
            get
            {
                CheckUIThread();
                return locationPermissionWarningTextResId;
            }
            set
            {
                CheckUIThread();
                // Compares contents, not references. Values are equal when both are null, or when
                // both hold the same keys with the same ids, checked in both directions. Example:
                // current {A:1} against new {A:1, B:2} differs, because the second pass finds B
                // missing from the current dictionary.
                bool valuesEqual =
                    !((locationPermissionWarningTextResId == null ^ value == null) ||
                      (locationPermissionWarningTextResId != null && value != null &&
                       (locationPermissionWarningTextResId.Any(kvp => !value.TryGetValue(kvp.Key, out int val) || kvp.Value != val) ||
                        value.Any(kvp => !locationPermissionWarningTextResId.TryGetValue(kvp.Key, out int val) || kvp.Value != val))));

                if (!valuesEqual)
                {
                    locationPermissionWarningTextResId = value;
                    activeActionItemStrategy?.UpdateFragmentView(this);
                }
            }
        }
        private ReadOnlyDictionary<SettingsExt.AppLocationPermission, int> locationPermissionWarningTextResId;

        public int DisableBatterySaverWarningTextResId
        {
            get
            {
                CheckUIThread();
                return batterySaverWarningTextResId;
            }
            set
            {
                CheckUIThread();
                if (batterySaverWarningTextResId != value)
                {
                    batterySaverWarningTextResId = value;
                    activeActionItemStrategy?.UpdateFragmentView(this);
                }
            }
        }

        public int DisableBatteryOptimizationWarningTextResId
        {
            get
            {
                CheckUIThread();
                return batteryOptimizationWarningTextResId;
            }
            set
            {
                CheckUIThread();
                if (batteryOptimizationWarningTextResId != value)
                {
                    batteryOptimizationWarningTextResId = value;
                    activeActionItemStrategy?.UpdateFragmentView(this);
                }
            }
        }

        public int EnableConnectivityWarningTextResId
        {
            get
            {
                CheckUIThread();
                return connectivityWarningTextResId;
            }
            set
            {
                CheckUIThread();
                if (connectivityWarningTextResId != value)
                {
                    connectivityWarningTextResId = value;
                    activeActionItemStrategy?.UpdateFragmentView(this);
                }
            }
        }

        public int EnableWearNotificationsWarningTextResId
        {
            get
            {
                CheckUIThread();
                return wearNotificationsWarningTextResId;
            }
            set
            {
                CheckUIThread();
                if (wearNotificationsWarningTextResId != value)
                {
                    wearNotificationsWarningTextResId = value;
                    activeActionItemStrategy?.UpdateFragmentView(this);
                }
            }
        }

        /// <summary>
        /// Whether the cancel button is visible and whether CancelWarning has any effect.
        /// </summary>
        public bool Cancelable
        {
            get
            {
                CheckUIThread();
                return isCancelable;
            }
            set
            {
                CheckUIThread();
                isCancelable = value;
                // Turning it on publishes the current cancelled mask to the activity intent.
                // Turning it off clears every cancellation, so dismissed warnings become eligible
                // again.
                if (isCancelable)
                {
                    Activity?.Intent?.PutExtra("ExtraSettingsOffCanceledMask", Convert.ToInt32(SettingsOffCancelledMask));
                }
                else
                {
                    SettingsOffCancelledMask = WarningType.None;
                }

                // cancelButton is null until OnCreateView; before that only the flag is stored
                // here.
                if (cancelButton != null)
                    cancelButton.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        /// <summary>
        /// Warning currently displayed.
        /// </summary>
        public WarningType ActiveWarning
        {
            get
            {
                CheckUIThread();

                // A bit is allowed when its setting is off, it is not cancelled and the host wants
                // it. Example: off mask 0b0001010 (LocationPermissionDisabled | NetDisconnected),
                // cancelled 0b0000010 and notified 127 give 0b0001000, so the scan returns
                // NetDisconnected. When allowed is 0, FirstOrDefault yields None.
                var allowed = (WarningType)((int)SettingsOffMask & ~(int)SettingsOffCancelledMask & (int)NotifiedWarningsMask);
                return Enumerable.Range(0, SettingsOffMaskSize)
                                 .Select(idx => (WarningType)Enum.ToObject(typeof(WarningType), 1 << idx))
                                 .FirstOrDefault(maskItem => ((maskItem & allowed) != 0));
            }
        }

        /// <summary>
        /// Re-selects the active strategy only on a real change, so polling passes that find the
        /// same settings cause no redraw, event or trace.
        /// </summary>
        private WarningType SettingsOffMask
        {
            get => homeWarningSettingsMask;
            set
            {
                if(homeWarningSettingsMask != value)
                {
                    homeWarningSettingsMask = value;
                    UpdateActiveActionItemStrategy();
                }
            }
        }
        /// <summary>
        /// While Cancelable, each change is mirrored into the activity intent extra, which
        /// OnCreateView reads when there is no saved state.
        /// </summary>
        private WarningType SettingsOffCancelledMask 
        {
            get => homeWarningSettingsCanceledMask;
            set
            {
                if(homeWarningSettingsCanceledMask != value)
                {
                    homeWarningSettingsCanceledMask = value;
                    if (Cancelable)
                    {
                        Activity?.Intent?.PutExtra("ExtraSettingsOffCanceledMask", Convert.ToInt32(value));
                    }
                    UpdateActiveActionItemStrategy();
                }
            }
        }

        private bool isCancelable = true;

        /// <summary>
        /// Default texts; OnCreateView uses the same ids as fallbacks when a saved bundle lacks a
        /// key.
        /// </summary>
        private int bluetoothWarningTextResId = Resource.String.settings_message_bt_disabled;
        private int locationWarningTextResId = Resource.String.settings_message_location_services_disabled;
        private int batterySaverWarningTextResId = Resource.String.settings_message_lpm_disable;
        private int batteryOptimizationWarningTextResId = Resource.String.settings_message_batt_opt_disable;
        private int connectivityWarningTextResId = Resource.String.settings_message_conn_disable;
        private int wearNotificationsWarningTextResId = Resource.String.settings_message_wear_notif_disable;

        private View contentView;
        private TextView description;
        private TextView actionButton;
        private View cancelButton;
        /// <summary>
        /// Kept so CreateCantEnableBTPopup can reuse one dialog and OnDestroy can dismiss it.
        /// </summary>
        private AlertDialog cantEnableBTPopup;

        private LocationManager locationManager;
        /// <summary>
        /// Controls the running CheckSettingsLoop. It is replaced on each loop start, cancelled in
        /// OnPause and disposed in OnDestroy.
        /// </summary>
        private CancellationTokenSource checkSettingsCTS;

        private DisableBatteryOptimizationActivityLauncher disableBattOptimizationActLauncher;

        /// <summary>
        /// Instantiates home settings off fragment.
        /// </summary>
        public HomeSettingsOffFragment() { }

        /// <inheritdoc/>
        public HomeSettingsOffFragment(ReadOnlyPanelistProfile currentProfile, ReadOnlyHouseholdProfile hhProfile)
            : base(currentProfile, hhProfile) { }

        #region Android.App.Fragment

        /// <inheritdoc/>
        public override void OnAttach(global::Android.Content.Context ctx)
        {
            base.OnAttach(ctx);

            // Stays null if the service lookup fails; later uses go through the null-conditional
            // operator.
            locationManager = ctx.GetSystemService(Context.LocationService) as LocationManager;
            // Registered in OnAttach because AndroidX requires RegisterForActivityResult before
            // the fragment is created. Register throws if already registered, so OnDetach must
            // unregister before the next attach.
            disableBattOptimizationActLauncher = new DisableBatteryOptimizationActivityLauncher(this);
            disableBattOptimizationActLauncher.Register();
        }

        /// <inheritdoc/>
        public override void OnDetach()
        {
            base.OnDetach();

            // Releases the registration so a later OnAttach can register a fresh launcher.
            disableBattOptimizationActLauncher.Unregister();
        }

        /// <inheritdoc/>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            contentView = LayoutInflater.Inflate(Resource.Layout.dashboard_home_settings_off, container, false);
            description = contentView.FindViewById<TextView>(Resource.Id.DashboardHomeSettingsOffDescription);
            actionButton = contentView.FindViewById<TextView>(Resource.Id.DashboardHomeSettingsOffActionButton);
            cancelButton = contentView.FindViewById(Resource.Id.DashboardHomeSettingsOffCancel);

            // Restores through the property setters, so each value re-selects the warning or
            // redraws as needed. Missing keys fall back to all warnings notified, nothing
            // cancelled, the default texts and Cancelable true.
            if (savedInstanceState != null)
            {
                NotifiedWarningsMask = (WarningType)Enum.ToObject(typeof(WarningType),
                                       savedInstanceState.GetInt(StateNotifiedWarningsMask, 
                                                                      Convert.ToInt32(WarningTypeAll)));

                SettingsOffCancelledMask = (WarningType)Enum.ToObject(typeof(WarningType), 
                                                                      savedInstanceState.GetInt(StateSettingsCanceledMask, 
                                                                                                     Convert.ToInt32(WarningType.None)));
                EnableBluetoothWarningTextResId = savedInstanceState.GetInt(StateEnableBluetoothWarningTextResId, 
                                                     Resource.String.settings_message_bt_disabled);
                EnableLocationWarningTextResId = savedInstanceState.GetInt(StateEnableLocationWarningTextResId, 
                                                     Resource.String.settings_message_location_services_disabled);

                // The saved array holds one id per AppLocationPermission value in enum order, with
                // 0 for states without a custom text. Restoring pairs the first N enum values with
                // the N entries and drops the zeros. Example: [0, 123, 0, 0] restores only the
                // second enum value, mapped to 123.
                if (savedInstanceState.GetIntArray(StateEnableLocationPermissionWarningTextResId) is int[] locPermResIds)
                {
                    EnableLocationPermissionWarningTextResId = new ReadOnlyDictionary<SettingsExt.AppLocationPermission, int>(
                        Enum.GetValues(typeof(SettingsExt.AppLocationPermission)).Cast<SettingsExt.AppLocationPermission>()
                            .Take(locPermResIds.Length)
                            .Select((perm, idx) => new { Permission = perm, TextResId = locPermResIds[idx] })
                            .Where(item => item.TextResId != 0)
                            .ToDictionary(item => item.Permission,
                                          item => item.TextResId));
                }
                else
                {
                    // No array means no custom texts were saved, so every state uses the default
                    // message.
                    EnableLocationPermissionWarningTextResId = null;
                }

                DisableBatterySaverWarningTextResId = savedInstanceState.GetInt(StateDisableBatterySaverWarningTextResId, 
                                                          Resource.String.settings_message_lpm_disable);
                DisableBatteryOptimizationWarningTextResId = savedInstanceState.GetInt(StateDisableBatteryOptimizationWarningTextResId, 
                                                                 Resource.String.settings_message_batt_opt_disable);
                EnableConnectivityWarningTextResId = savedInstanceState.GetInt(StateEnableConnectivityWarningTextResId, 
                                                         Resource.String.settings_message_conn_disable);
                EnableWearNotificationsWarningTextResId = savedInstanceState.GetInt(StateEnableWearNotificationsWarningTextResId, 
                                                              Resource.String.settings_message_wear_notif_disable);
                Cancelable = savedInstanceState.GetBoolean(StateCancelable, true);
            }
            else
            {
                // Without a saved bundle, cancellations come from the activity intent extra.
                // Warnings dismissed in an earlier instance hosted by the same activity therefore
                // stay hidden; no intent or no extra means nothing is cancelled.
                SettingsOffCancelledMask = (WarningType)Enum.ToObject(typeof(WarningType),
                                                                      Activity?.Intent?.GetIntExtra("ExtraSettingsOffCanceledMask", Convert.ToInt32(WarningType.None)) ?? Convert.ToInt32(WarningType.None));
            }

            // Writes the mask back, so the intent carries the extra even if it had none before.
            if (Cancelable)
            {
                Activity?.Intent?.PutExtra("ExtraSettingsOffCanceledMask", Convert.ToInt32(SettingsOffCancelledMask));
            }

            return contentView;
        }

        /// <inheritdoc/>
        public override void OnResume()
        {
            base.OnResume();

            // Button and event handlers are attached here and detached in OnPause, so they only
            // react while the fragment is resumed.
            actionButton.Click += OnActionClicked;
            cancelButton.Click += OnCancelClicked;

            if (Context?.ApplicationContext is WearableApp app)
            {
                app.BLEDevice.StateChanged += OnBTStateChanged;

                app.NetMonitor.ConnectionEstablished += OnInternetConnectionEstablished;
                app.NetMonitor.ConnectionBroken += OnInternetConnectionBroken;

                // Passive provider updates are requested only when some location permission is
                // held. OnLocationChanged does nothing here; only the provider enabled and
                // disabled callbacks act, by re-checking the location services bit.
                if (app.GetCurrentAppLocationPermissionStatus() != SettingsExt.AppLocationPermission.Disallow)
                {
                    locationManager?.RequestLocationUpdates(LocationManager.PassiveProvider, (long)TimeSpan.MaxValue.Milliseconds,
                                                            float.MaxValue, this);
                }
            }

            // Not awaited. The loop checks once immediately, then again after each 30-second delay
            // on the UI thread context, until OnPause cancels it.
            CheckSettingsLoop();
        }

        /// <inheritdoc/>
        public override void OnPause()
        {
            base.OnPause();

            actionButton.Click -= OnActionClicked;
            cancelButton.Click -= OnCancelClicked;

            if (Context?.ApplicationContext is WearableApp app)
            {
                app.BLEDevice.StateChanged -= OnBTStateChanged;

                app.NetMonitor.ConnectionEstablished -= OnInternetConnectionEstablished;
                app.NetMonitor.ConnectionBroken -= OnInternetConnectionBroken;

                locationManager?.RemoveUpdates(this);
            }

            // Stops the polling loop; the pending delay throws OperationCanceledException, which
            // the loop swallows.
            checkSettingsCTS?.Cancel();
        }

        /// <inheritdoc/>
        public override void OnDestroy()
        {
            base.OnDestroy();

            // A zero Handle means the Java dialog is already gone, so only a live dialog is
            // dismissed.
            if (cantEnableBTPopup != null && cantEnableBTPopup.Handle != IntPtr.Zero)
                cantEnableBTPopup.Dismiss();

            checkSettingsCTS?.Dispose();
        }

        /// <inheritdoc/>
        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            outState.PutInt(StateSettingsCanceledMask, Convert.ToInt32(SettingsOffCancelledMask));
            outState.PutBoolean(StateCancelable, Cancelable);
            outState.PutInt(StateNotifiedWarningsMask, Convert.ToInt32(NotifiedWarningsMask));
            outState.PutInt(StateEnableBluetoothWarningTextResId, EnableBluetoothWarningTextResId);
            outState.PutInt(StateEnableLocationWarningTextResId, EnableLocationWarningTextResId);
            // Flattens the location-permission texts into an int array in enum order, with 0 for
            // states that have no entry. A null dictionary is saved as null, which OnCreateView
            // restores as null.
            outState.PutIntArray(StateEnableLocationPermissionWarningTextResId, 
                EnableLocationPermissionWarningTextResId != null ? 
                Enum.GetValues(typeof(SettingsExt.AppLocationPermission)).Cast<SettingsExt.AppLocationPermission>()
                    .Select(perm => EnableLocationPermissionWarningTextResId.TryGetValue(perm, out int idx) ? idx : 0)
                    .ToArray() : 
                null);
            outState.PutInt(StateDisableBatterySaverWarningTextResId, DisableBatterySaverWarningTextResId);
            outState.PutInt(StateDisableBatteryOptimizationWarningTextResId, DisableBatteryOptimizationWarningTextResId);
            outState.PutInt(StateEnableConnectivityWarningTextResId, EnableConnectivityWarningTextResId);
            outState.PutInt(StateEnableWearNotificationsWarningTextResId, EnableWearNotificationsWarningTextResId);
        }
        #endregion

        #region Activity Launchers

        /// <summary>
        /// Runs when the battery-optimization request screen returns, re-checking that setting at
        /// once instead of waiting for the next poll.
        /// </summary>
        private void OnDisableBatteryOptimizationActivityResult() => ActionItemStrategyPool[WarningType.BatteryOptimizationEnabled].CheckSetting(this);

        #endregion

        /// <summary>
        /// Maps ActiveWarning to its pooled strategy. There is one instance per warning, so
        /// comparing references detects a change of shown warning. On a change it raises the event
        /// and redraws or hides the card. When hosted by a WearableAppActivity it also logs a focus
        /// trace listing every off bit, including cancelled or unnotified ones; None is excluded
        /// because None &amp; mask is 0. Example: BluetoothOff | NetDisconnected logs
        /// "perm:bt_off,conn_off".
        /// </summary>
        private void UpdateActiveActionItemStrategy()
        {
            CheckUIThread();
            
            WarningType activeWarn = ActiveWarning;
            ActionItemStrategy newActiveActStrategy = ActionItemStrategyPool[activeWarn];
            if (newActiveActStrategy != activeActionItemStrategy)
            {
                activeActionItemStrategy = newActiveActStrategy;
                ActiveWarningChanged?.Invoke(this, activeWarn);
                activeActionItemStrategy.UpdateFragmentView(this);

                if (Activity is WearableAppActivity wearableActivity)
                {
                    TraceLogDB?.AddUITrace(
                        wearableActivity.UIScreenId,
                        CaltaviaAppTrace.ScreenEvent.Focus,
                        $"perm:{string.Join(",", ((WarningType[])Enum.GetValues(typeof(WarningType)))
                                                  .Where(warnType => (warnType & SettingsOffMask) != 0)
                                                  .Select(warnType => warnType.GetStringAttributeValue()))}",
                        false);
                }
            }
        }

        #region Button handlers

        /// <summary>
        /// Both buttons delegate to the strategy active at click time. With None active, the action
        /// does nothing, and cancel ORs 0 into the mask, changing nothing.
        /// </summary>
        private void OnActionClicked(object _1, EventArgs _2) => activeActionItemStrategy.PerformAction(this);

        private void OnCancelClicked(object _1, EventArgs _2) => activeActionItemStrategy.CancelWarning(this);

        #endregion

        #region Action strategies

        /// <summary>
        /// Builds a system settings intent. From Oreo it passes the package via
        /// Settings.ExtraAppPackage; Lollipop through Nougat use the "app_package" and "app_uid"
        /// extras. The application details screen also gets a package: URI that selects this app.
        /// </summary>
        private void StartSettingsActivity(string action)
        {
            CheckUIThread();

            Intent intent = new Intent();
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                intent.SetAction(action)
                      .PutExtra(global::Android.Provider.Settings.ExtraAppPackage, Activity.PackageName);
            }
            else if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                intent.SetAction(action)
                      .PutExtra("app_package", Activity.PackageName)
                      .PutExtra("app_uid", Activity.ApplicationInfo.Uid);
            }
            if ("android.settings.APPLICATION_DETAILS_SETTINGS".Equals(action))
            {
                intent.SetData(global::Android.Net.Uri.FromParts(UriSchemePart, Activity.PackageName, null));
            }

            StartExternalActivity(intent);
        }

        /// <summary>
        /// Each subclass passes its own bit to this constructor. CheckSetting and CancelWarning
        /// touch only that bit, so one strategy's checks never change another warning's flags.
        /// </summary>
        private abstract class ActionItemStrategy
        {
            private readonly WarningType settingsOffMaskItem;

            protected ActionItemStrategy(WarningType maskItem) => settingsOffMaskItem = maskItem;

            public void CancelWarning(HomeSettingsOffFragment fr)
            {
                CaltaviaApp.CheckUIThread();
                if (fr.Cancelable)
                    fr.SettingsOffCancelledMask |= settingsOffMaskItem;
            }

            public abstract void PerformAction(HomeSettingsOffFragment fr);

            /// <summary>
            /// Skips rendering before OnCreateView or while detached (Context null), so subclass
            /// UpdateView code can rely on contentView and Context being present.
            /// </summary>
            public void UpdateFragmentView(HomeSettingsOffFragment fr)
            {
                if (fr.contentView != null && fr.Context != null)
                    UpdateView(fr);
            }
            protected abstract void UpdateView(HomeSettingsOffFragment fr);

            public void CheckSetting(HomeSettingsOffFragment fr)
            {
                CaltaviaApp.CheckUIThread();
                // Sets the bit when the setting is off and clears it otherwise; the
                // SettingsOffMask setter acts only if the mask actually changed.
                if (IsSettingOff(fr.Context))
                    fr.SettingsOffMask |= settingsOffMaskItem;
                else
                    fr.SettingsOffMask &= ~settingsOffMaskItem;
            }

            protected abstract bool IsSettingOff(Context ctx);
        }

        /// <summary>
        /// Bound to None (0): CheckSetting leaves the mask unchanged, and its view hides the whole
        /// card.
        /// </summary>
        private sealed class NoneActionItemStrategy : ActionItemStrategy
        {
            public NoneActionItemStrategy() : base(WarningType.None) {}

            public override void PerformAction(HomeSettingsOffFragment _) { }

            protected override void UpdateView(HomeSettingsOffFragment fr)
            {
                CaltaviaApp.CheckUIThread();
                fr.contentView.Visibility = ViewStates.Gone;
            }

            protected override bool IsSettingOff(Context _) => false;
        }

        private sealed class EnableBluetoothActionItemStrategy : ActionItemStrategy
        {
            public EnableBluetoothActionItemStrategy() : base(WarningType.BluetoothOff) {}

            public override void PerformAction(HomeSettingsOffFragment fr)
            {
                CaltaviaApp.CheckUIThread();
                fr.ReenableBluetooth();
            }

            protected override void UpdateView(HomeSettingsOffFragment fr)
            {
                CaltaviaApp.CheckUIThread();
                fr.contentView.Visibility = ViewStates.Visible;
                fr.UpdateView(fr.EnableBluetoothWarningTextResId, Resource.String.settings_action_bt_disabled);
            }

            /// <summary>
            /// Counts as off when the application context is not a WearableApp or its Bluetooth
            /// device reports disabled.
            /// </summary>
            protected override bool IsSettingOff(Context ctx) => !((ctx.ApplicationContext as WearableApp)?.BLEDevice.IsEnabled ?? false);
        }

        private sealed class DisableBatteryOptimizationActionItemStrategy : ActionItemStrategy
        {
            public DisableBatteryOptimizationActionItemStrategy() : base(WarningType.BatteryOptimizationEnabled) { }

            public override void PerformAction(HomeSettingsOffFragment fr)
            {
                CaltaviaApp.CheckUIThread();
                // Launched through the registered result launcher, so the setting is re-checked
                // when the user returns. A null Context yields an empty package name in the URI.
                fr.StartExternalActivity(fr.disableBattOptimizationActLauncher, 
                    new Intent(global::Android.Provider.Settings.ActionRequestIgnoreBatteryOptimizations)
                    .SetData(global::Android.Net.Uri.FromParts(UriSchemePart, fr.Context?.PackageName ?? string.Empty, null)));
            }

            protected override void UpdateView(HomeSettingsOffFragment fr)
            {
                CaltaviaApp.CheckUIThread();
                fr.contentView.Visibility = ViewStates.Visible;
                fr.UpdateView(fr.DisableBatteryOptimizationWarningTextResId, Resource.String.settings_action_batt_opt_disable);
            }

            /// <summary>
            /// Battery optimization is only checked from Marshmallow; older versions never report
            /// it. On newer versions, a missing PowerManager also counts as off.
            /// </summary>
            protected override bool IsSettingOff(Context ctx) =>
                Build.VERSION.SdkInt >= BuildVersionCodes.M && 
                    (!((ctx.GetSystemService(Context.PowerService) as PowerManager) is PowerManager powerManager) || !powerManager.IsIgnoringBatteryOptimizations(ctx.PackageName));
        }

        private sealed class GrantLocationPermissionActionItemStrategy : ActionItemStrategy
        {
            public GrantLocationPermissionActionItemStrategy() : base(WarningType.LocationPermissionDisabled) { }

            public override void PerformAction(HomeSettingsOffFragment fr)
            {
                CaltaviaApp.CheckUIThread();
                fr.StartSettingsActivity(global::Android.Provider.Settings.ActionApplicationDetailsSettings);
            }

            protected override void UpdateView(HomeSettingsOffFragment fr)
            {
                CaltaviaApp.CheckUIThread();
                fr.contentView.Visibility = ViewStates.Visible;
                // The text comes from the per-state dictionary or the default message. The button
                // label follows the current state: approximate-always asks for precise access, the
                // two precise states show the generic grant label, and any other state asks for
                // always-on access.
                if ((fr.Context.ApplicationContext as WearableApp) is WearableApp app)
                {
                    SettingsExt.AppLocationPermission locPerm = app.GetCurrentAppLocationPermissionStatus();
                    fr.UpdateView(
                        fr.EnableLocationPermissionWarningTextResId?.TryGetValue(locPerm, out int resId) == true ? resId :
                        Resource.String.settings_message_location_permission_disabled_default,
                        locPerm switch {
                            SettingsExt.AppLocationPermission.AllowWhenActivePrecise => Resource.String.common_action_grant_permission,
                            SettingsExt.AppLocationPermission.AllowAlwaysApproximate => Resource.String.common_action_grant_precise_permission,
                            SettingsExt.AppLocationPermission.AllowAlwaysPrecise => Resource.String.common_action_grant_permission,
                            _ => Resource.String.common_action_grant_always_permission
                        });
                }
            }

            /// <summary>
            /// Only AllowAlwaysPrecise counts as granted; any other state, or a non-WearableApp
            /// context, raises the warning.
            /// </summary>
            protected override bool IsSettingOff(Context ctx) =>
                !((ctx.ApplicationContext as WearableApp) is WearableApp app) || app.GetCurrentAppLocationPermissionStatus() != SettingsExt.AppLocationPermission.AllowAlwaysPrecise;
        }

        private sealed class EnableLocationServicesActionItemStrategy : ActionItemStrategy
        {
            public EnableLocationServicesActionItemStrategy() : base(WarningType.LocationServicesDisabled) { }

            public override void PerformAction(HomeSettingsOffFragment fr)
            {
                CaltaviaApp.CheckUIThread();
                fr.StartSettingsActivity(global::Android.Provider.Settings.ActionLocationSourceSettings);
            }

            protected override void UpdateView(HomeSettingsOffFragment fr)
            {
                CaltaviaApp.CheckUIThread();
                fr.contentView.Visibility = ViewStates.Visible;
                fr.UpdateView(fr.EnableLocationWarningTextResId, Resource.String.settings_action_location_services_disabled);
            }

            /// <summary>
            /// Off when the app reports location services Disabled, or the context is not a
            /// WearableApp.
            /// </summary>
            protected override bool IsSettingOff(Context ctx) => 
                !((ctx.ApplicationContext as WearableApp) is WearableApp app) || app.GetCurrentLocationServiceStatus() == SettingsExt.LocationServicePermission.Disabled;
        }

        private sealed class ConnectInternetActionItemStrategy : ActionItemStrategy
        {
            public ConnectInternetActionItemStrategy() : base(WarningType.NetDisconnected) { }

            public override void PerformAction(HomeSettingsOffFragment fr)
            {
                CaltaviaApp.CheckUIThread();
                fr.StartSettingsActivity(global::Android.Provider.Settings.ActionWirelessSettings);
            }

            protected override void UpdateView(HomeSettingsOffFragment fr)
            {
                CaltaviaApp.CheckUIThread();
                fr.contentView.Visibility = ViewStates.Visible;
                fr.UpdateView(fr.EnableConnectivityWarningTextResId, Resource.String.settings_action_conn_disable);
            }

            /// <summary>
            /// Off unless NetMonitor reports a connection; a non-WearableApp context also counts as
            /// off.
            /// </summary>
            protected override bool IsSettingOff(Context ctx) => !((ctx.ApplicationContext as WearableApp)?.NetMonitor.IsConnected ?? false);
        }

        private sealed class DisablePowerSaverActionItemStrategy : ActionItemStrategy
        {
            public DisablePowerSaverActionItemStrategy() : base(WarningType.PowerSaverEnabled) { }

            public override void PerformAction(HomeSettingsOffFragment fr)
            {
                CaltaviaApp.CheckUIThread();
                // The battery saver settings screen is used from Lollipop MR1; older versions open
                // the general settings screen.
                fr.StartSettingsActivity(Build.VERSION.SdkInt >= BuildVersionCodes.LollipopMr1 ?
                    global::Android.Provider.Settings.ActionBatterySaverSettings : global::Android.Provider.Settings.ActionSettings);
            }

            protected override void UpdateView(HomeSettingsOffFragment fr)
            {
                CaltaviaApp.CheckUIThread();
                fr.contentView.Visibility = ViewStates.Visible;
                fr.UpdateView(fr.DisableBatterySaverWarningTextResId, Resource.String.settings_action_lpm_disable);
            }

            /// <summary>
            /// Raises the warning while power save mode is on, or when no PowerManager is
            /// available.
            /// </summary>
            protected override bool IsSettingOff(Context ctx) => !((ctx.GetSystemService(Context.PowerService) as PowerManager) is PowerManager powerManager) || powerManager.IsPowerSaveMode;
        }

        /// <summary>
        /// Adapts an AndroidX activity-result launcher to the app's IActivityLauncher interface.
        /// The fragment is held weakly, so this object does not keep it reachable; a result
        /// arriving after it was collected is ignored.
        /// </summary>
        private sealed class DisableBatteryOptimizationActivityLauncher : Java.Lang.Object,
                                                                          CaltaviaAppActivity<WearableApp>.IActivityLauncher,
                                                                          IActivityResultCallback
        {
            private readonly System.WeakReference<HomeSettingsOffFragment> wFragment;
            private ActivityResultLauncher actLauncher;

            public DisableBatteryOptimizationActivityLauncher(HomeSettingsOffFragment fragment)
                => wFragment = new System.WeakReference<HomeSettingsOffFragment>(fragment);

            /// <summary>
            /// Throws if called twice without Unregister, or if the fragment is already collected.
            /// </summary>
            public void Register()
            {
                CheckUIThread();
                if (actLauncher != null)
                    throw new InvalidOperationException("Already registered");
                if (!wFragment.TryGetTarget(out HomeSettingsOffFragment fragment))
                    throw new ObjectDisposedException(nameof(HomeSettingsOffFragment));
                actLauncher = fragment.RegisterForActivityResult(new AndroidX.Activity.Result.Contract.ActivityResultContracts.StartActivityForResult(), this);
            }

            public void Unregister()
            {
                CheckUIThread();
                actLauncher?.Unregister();
                actLauncher = null;
            }

            void IActivityResultCallback.OnActivityResult(Java.Lang.Object _)
            {
                if(wFragment.TryGetTarget(out HomeSettingsOffFragment fragment))
                    fragment.OnDisableBatteryOptimizationActivityResult();
            }

            /// <summary>
            /// Throws when Register has not run or Unregister has already cleared the launcher.
            /// </summary>
            void CaltaviaAppActivity<WearableApp>.IActivityLauncher.StartActivity(Intent intent)
            {
                CheckUIThread();
                if (actLauncher == null)
                    throw new InvalidOperationException("Not registered");
                actLauncher.Launch(intent);
            }
        }

        private sealed class EnableWearRemindersNotificationsStrategy : ActionItemStrategy
        {
            public EnableWearRemindersNotificationsStrategy() : base(WarningType.WearRemindersNotificationsDisabled) { }

            public override void PerformAction(HomeSettingsOffFragment fr)
            {
                CaltaviaApp.CheckUIThread();
                // Opens the app notification settings screen from Lollipop, and the app details
                // screen on older versions.
                fr.StartSettingsActivity(Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop ?
                    global::Android.Provider.Settings.ActionAppNotificationSettings : global::Android.Provider.Settings.ActionApplicationDetailsSettings);
            }

            protected override void UpdateView(HomeSettingsOffFragment fr)
            {
                CaltaviaApp.CheckUIThread();
                fr.contentView.Visibility = ViewStates.Visible;
                fr.UpdateView(fr.EnableWearNotificationsWarningTextResId, Resource.String.settings_action_wear_notif_disable);
            }

            protected override bool IsSettingOff(Context ctx)
            {
                // Starts from the app-wide notification switch. From Oreo it also reads the wear
                // reminder channel, and importance None counts as disabled. If the channel does
                // not exist, the pattern match fails and only the app-wide switch decides.
                bool result = AndroidX.Core.App.NotificationManagerCompat.From(ctx).AreNotificationsEnabled();

                if (result && Build.VERSION.SdkInt >= BuildVersionCodes.O &&
                    ctx.GetSystemService(Context.NotificationService) is NotificationManager notifManager &&
                    notifManager.GetNotificationChannel("notification_channel_wear_reminder") is global::Android.App.NotificationChannel channel)
                {
                    result &= channel != null ? channel.Importance != NotificationImportance.None : true;
                }

                return !result;
            }
        }

        #endregion

        #region UI utils

        /// <summary>
        /// Callers are strategies that already passed UpdateFragmentView's null checks, so both
        /// views exist.
        /// </summary>
        private void UpdateView(int descriptionResId, int actionResId)
        {
            CheckUIThread();

            description.Text = GetString(descriptionResId);
            actionButton.Text = GetString(actionResId);
        }

        #endregion

        #region Settings requests

        /// <summary>
        /// Does nothing if Bluetooth is already on. When Enable() returns false it shows a popup
        /// whose retry button calls this method again.
        /// </summary>
        private void ReenableBluetooth()
        {
            CheckUIThread();

            if ((Context.ApplicationContext as WearableApp) is WearableApp app && !app.BLEDevice.IsEnabled && !app.BLEDevice.Enable())
            {
                ShowPopup(CreateCantEnableBTPopup(), PopupManager<WearableApp>.Priority.Normal);
            }
        }

        private AlertDialog CreateCantEnableBTPopup()
        {
            CheckUIThread();

            // Reuses the existing dialog while its Java peer is alive, otherwise builds a new one.
            // It cannot be dismissed by back press or outside touch; only its two buttons close
            // it.
            if (cantEnableBTPopup == null || cantEnableBTPopup.Handle == IntPtr.Zero)
            {
                cantEnableBTPopup = new WearableAlertBuilder(Context)
                            .SetCancelable(false)
                            .SetTitle(Resource.String.settings_blueTooth_cant_enable_title)
                            .SetMessage(Resource.String.settings_blueTooth_cant_enable_desc)
                            .SetPositiveButton(Resource.String.common_tryagain, (s, a) => ReenableBluetooth())
                            .SetNegativeButton(Resource.String.common_cancel, (s, a) => CheckUIThread())
                            .Create();

                cantEnableBTPopup.SetCanceledOnTouchOutside(false);
            }
            return cantEnableBTPopup;
        }

        #endregion

        #region Periodic settings check

        /// <summary>
        /// Cancels and disposes any previous loop first, so at most one loop runs per fragment. The
        /// token is captured before the loop, so replacing the source later ends this loop instead
        /// of redirecting it.
        /// </summary>
        private async Task CheckSettingsLoop()
        {
            CheckUIThread();

            checkSettingsCTS?.Cancel();
            checkSettingsCTS?.Dispose();
            checkSettingsCTS = new CancellationTokenSource();
            var ct = checkSettingsCTS.Token;

            try
            {
                while (!ct.IsCancellationRequested)
                {
                    CheckSettings();
                    await Task.Delay(UpdateSettingsInterval, checkSettingsCTS.Token);
                }
            }
            catch (OperationCanceledException)
            { }
        }

        /// <summary>
        /// Redraws the active card when the dashboard pushes new profile data.
        /// </summary>
        public override void UpdateContentView(ReadOnlyPanelistProfile currentProfile, ReadOnlyHouseholdProfile hhProfile)
        {
            base.UpdateContentView(currentProfile, hhProfile);
            activeActionItemStrategy.UpdateFragmentView(this);
        }

        #endregion

        #region Setting event handlers

        /// <summary>
        /// Runs every pooled strategy, None included, which leaves the mask as is.
        /// </summary>
        private void CheckSettings()
        {
            CheckUIThread();

            foreach (ActionItemStrategy strategy in ActionItemStrategyPool.Values)
                strategy.CheckSetting(this);
        }

        /// <summary>
        /// A Bluetooth state event re-checks only the Bluetooth bit.
        /// </summary>
        private void OnBTStateChanged(object _1, LocalBTStateArgs _2) => ActionItemStrategyPool[WarningType.BluetoothOff].CheckSetting(this);

        void ILocationListener.OnLocationChanged(global::Android.Locations.Location _) { }

        /// <summary>
        /// Waits, then checks only if the fragment is still added and resumed, since it may have
        /// paused or detached during the delay.
        /// </summary>
        async void ILocationListener.OnProviderDisabled(string _)
        {
            await Task.Delay(CheckLocationServicesSettingsDelay);
            if (IsAdded && IsResumed)
                ActionItemStrategyPool[WarningType.LocationServicesDisabled].CheckSetting(this);
        }

        async void ILocationListener.OnProviderEnabled(string _)
        {
            await Task.Delay(CheckLocationServicesSettingsDelay);
            if (IsAdded && IsResumed)
                ActionItemStrategyPool[WarningType.LocationServicesDisabled].CheckSetting(this);
        }

        void ILocationListener.OnStatusChanged(string _1, [GeneratedEnum] Availability _2, Bundle _3) { }

        /// <summary>
        /// Both network events run the same check, which reads NetMonitor.IsConnected rather than
        /// relying on which event fired.
        /// </summary>
        private void OnInternetConnectionEstablished(object _1, EventArgs _2) => ActionItemStrategyPool[WarningType.NetDisconnected].CheckSetting(this);

        private void OnInternetConnectionBroken(object _1, EventArgs _2) => ActionItemStrategyPool[WarningType.NetDisconnected].CheckSetting(this);
        #endregion
    }
}
