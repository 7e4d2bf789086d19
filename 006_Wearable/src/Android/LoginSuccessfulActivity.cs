/*
 * Runs the signed-in setup between a successful sign-in and the first signed-in screen. The steps
 * are location permission, location service, battery optimization exemption and power saver.
 * Ordinary users then get a Bluetooth enable step and admin users a panelist ID prompt, and both
 * end in GoToDashboard. Progress is stored in the OnBoardingPreferencesStage setting, and each
 * step compares it with the stage enum to decide where to resume. Steps that leave the app set a
 * requested* flag, which survives recreation through the saved instance state and is picked up
 * again in OnActivityResult. Popup and wizard handlers are attached only while the activity is
 * resumed, and a local broadcast lets another screen dismiss the wizard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.LocalBroadcastManager.Content;
using Caltavia.Android;
using Caltavia.Common;
using Wearable.Common;
using Utils;
using Utils.Common;
using BuildVersionCodes = global::Android.OS.BuildVersionCodes;

namespace Wearable.Android
{
    /// <summary>
    /// The transparent theme lets the popups and the full-screen wizard opened here appear over the
    /// screen beneath this activity.
    /// </summary>
    [Activity(Label = "", Theme = "@style/Theme.WearableApp.Transparent")]
    public sealed class LoginSuccessfulActivity : WearableAppActivity
    {
        /// <summary>
        /// Wizard page numbers. Only BatteryPreference is read, as the page multiplier when
        /// CreateOnBoardingPrefsWizardDialog sets the content margins.
        /// </summary>
        private enum OnBoardingScreen
        {
            LocationPreference = 1,
            BatteryPreference = 2
        }

        /// <summary>
        /// Tells OnBoardingInitLocationAccess what to ask for. With coarse location already
        /// granted, RequestNone and RequestNormalOnly move on to the location service, and the
        /// other modes ask for background location alone if it is missing. With coarse location
        /// missing, RequestNone and RequestBackgroundOnly skip to the battery steps, RequestAny
        /// asks for coarse and fine, and RequestAll adds background to that same request.
        /// </summary>
        private enum RequestLocationPermissionMode
        {
            RequestNone,
            RequestNormalOnly,
            RequestBackgroundOnly,
            RequestAny,
            RequestAll
        }

        /// <summary>
        /// Receives the LoggedInUiFlowActivated local broadcast and, when told not to continue
        /// onboarding, makes the owning activity dismiss its wizard.
        /// </summary>
        private sealed class LoggedInFlowListener : BroadcastReceiver
        {
            /// <summary>
            /// Weak reference, so the receiver, which stays registered until OnDestroy, does not
            /// itself hold the activity. If the target has been collected, OnReceive does nothing.
            /// </summary>
            private readonly WeakReference<LoginSuccessfulActivity> wActivity;

            public LoggedInFlowListener(LoginSuccessfulActivity act)
            {
                wActivity = new(act);
            }

            public override void OnReceive(Context context, Intent intent)
            {
                if (string.Equals(intent.Action, Actions.LoggedInUiFlowActivated)
                    && wActivity.TryGetTarget(out var act))
                {
                    // A missing extra reads as false and stops the wizard. The activity's own
                    // broadcast from OnCreate sets it to true, so that one is a no-op here.
                    bool continueOnboarding = intent.GetBooleanExtra("ExtraLoggedInUiFlowContinueOnboarding", false);
                    if (!continueOnboarding) act.OnBoardingUiFlowStopped();
                }
            }
        }

        /// <summary>
        /// Bundle keys for the fields written in OnSaveInstanceState, prefixed with the full type
        /// name to keep them apart from other keys in the same bundle.
        /// </summary>
        private static readonly string StateRequestedLocationPermission = typeof(LoginSuccessfulActivity).FullName + ".StateRequestedLocationPermission";
        private static readonly string StateRequestedLocationService = typeof(LoginSuccessfulActivity).FullName + ".StateRequestedLocationService";
        private static readonly string StateRequestedDisableBatteryOptimization = typeof(LoginSuccessfulActivity).FullName + ".StateRequestedDisableBatteryOptimization";
        private static readonly string StateRequestedDisablePowerSaver = typeof(LoginSuccessfulActivity).FullName + ".StateRequestedDisablePowerSaver";
        private static readonly string StateWentToNextScreen = typeof(LoginSuccessfulActivity).FullName + ".StateWentToNextScreen";
        private static readonly string StateSignInTimoutPopupId = typeof(LoginSuccessfulActivity).FullName + ".StateSignTimeoutPopupId";

        protected override WearableAppTrace.Screen ScreenId
        {
            get { return WearableAppTrace.Screen.LoginSuccess; }
        }

        /// <summary>
        /// Popups and wizard views are cached so the Create/Get methods can return the existing
        /// instance. Each is rebuilt only when its field is null or its Java handle is zero.
        /// </summary>
        private AlertDialog enableLocationServicePopup;
        private AlertDialog adminEnterPanelistIdPopup;
        private AlertDialog disablePowerSaverPopup;
        private FullScreenDialog onBoardingPrefsWizardDialog;
        private View onBoardingPrefsContent;
        private OneClickButton onBoardingLocationConfirmButton;
        private OneClickButton onBoardingBatteryConfirmButton;
        /// <summary>
        /// Set while the admin panelist ID popup exists. The popup's buttons and OnDestroy detach
        /// its text handler and clear it.
        /// </summary>
        private EditText panelistIdEntryField = null;

        /// <summary>
        /// Each requested* flag is true while the matching system dialog or settings screen is
        /// open. It is saved across recreation and cleared when OnActivityResult handles that
        /// request code. The first location check, the location service step and the power saver
        /// step treat a true flag as the step being handled.
        /// </summary>
        private bool requestedLocationPermission = false;
        private bool requestedLocationService = false;
        private bool requestedDisableBatteryOptimization = false;
        private bool requestedDisablePowerSaver = false;
        /// <summary>
        /// Becomes true once GoToDashboard starts the next screen. OnResume then resets it and
        /// closes the task, and a restored true value makes OnCreate skip onboarding.
        /// </summary>
        private bool wentToNextScreen = false;
        /// <summary>
        /// Guid.Empty means no timeout popup is showing. Otherwise it holds the ID that
        /// OnErrorPopupOkClicked compares against before logging out.
        /// </summary>
        private Guid signInTimeoutPopupId = Guid.Empty;
        /// <summary>
        /// Read once in OnCreate; the wizard uses it for its page margins and slide offsets.
        /// </summary>
        private int screenWidth;
        private LoggedInFlowListener loggedInFlowListener;

        /// <summary>
        /// Restores the flags first so the onboarding check below sees them. It then handles a
        /// logout intent or starts onboarding, and finally registers the flow listener.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Get the screen width
            screenWidth = GetWindowSize().X;

            if (savedInstanceState != null)
            {
                requestedLocationPermission = savedInstanceState.GetBoolean(StateRequestedLocationPermission);
                requestedLocationService = savedInstanceState.GetBoolean(StateRequestedLocationService);
                requestedDisableBatteryOptimization = savedInstanceState.GetBoolean(StateRequestedDisableBatteryOptimization);
                requestedDisablePowerSaver = savedInstanceState.GetBoolean(StateRequestedDisablePowerSaver);
                wentToNextScreen = savedInstanceState.GetBoolean(StateWentToNextScreen);
                // OnSaveInstanceState always writes this key from Guid.ToByteArray, so the
                // restored bundle yields either Guid.Empty or the shown popup's ID.
                signInTimeoutPopupId = new Guid(savedInstanceState.GetByteArray(StateSignInTimoutPopupId));
            }

            // A Logout action at creation resets admins and sends them back through the login
            // chooser; other users are logged out. With a restored wentToNextScreen of true
            // neither branch runs, and OnResume closes the task.
            if (Actions.Logout.Equals(Intent.Action))
            {
                //In this scenario, the Admin user went into the user menu and clicked "LOG OUT"
                //It didn't close the activity/app, so clicking logout, it goes here. Need to restart the login path. This screen will control.
                if (IsLoggedInAsAdmin) RestartUiForAdminUser();
                else Logout(true);
            }
            else if (!wentToNextScreen)
            {
                //Has verified internet, server, fcmtoken, not in Admin mode, no device or geo errors, timezone is good, and haven't seen dashboard yet
                ShowOnBoardingLocationDialogIf();
            }

            // The listener stays registered from here until OnDestroy, so another screen can stop
            // the wizard even while this activity is paused.
            loggedInFlowListener = new LoggedInFlowListener(this);
            var intentFilter = new IntentFilter(Actions.LoggedInUiFlowActivated);
            LocalBroadcastManager.GetInstance(this).RegisterReceiver(loggedInFlowListener, intentFilter);

            // The signed-in screens begin here, and the onboarding goes on in them: a sign-in
            // wizard still open behind closes (a profile setup shows its completed page).
            if (savedInstanceState == null)
                LocalBroadcastManager.GetInstance(this).SendBroadcast(new Intent(Actions.LoggedInUiFlowActivated)
                    .PutExtra("ExtraLoggedInUiFlowContinueOnboarding", true));
        }

        /// <summary>
        /// Clears the admin's panelist state and strips wearable extras from the current Intent. It
        /// then starts LoginChooserActivity with AutoLogin, using NewTask with ClearTask, so this
        /// activity and the rest of its task are replaced.
        /// </summary>
        private async Task RestartUiForAdminUser()
        {
            CheckUIThread();

            await HandleAdminLogout();
            Utilities.RemoveWearableExtras(Intent);

            this.StartActivity(new Intent(this, typeof(LoginChooserActivity))
                .AddFlags(ActivityFlags.NoAnimation)
                .AddFlags(ActivityFlags.NewTask)
                .AddFlags(ActivityFlags.ClearTask)
                .SetAction(Actions.AutoLogin));
            // Zero animation resources, together with the NoAnimation flag, make the switch to the
            // chooser happen without a visible transition.
            OverridePendingTransition(0, 0);
        }

        /// <summary>
        /// This event only fires when the app owner logs out and logs back in.
        /// </summary>
        private async Task OnAdminPanelistIdObtained(string panelistId)
        {           
            // GetPanelistIdForAdmin reads this setting back, so later admin logouts skip the
            // prompt while a non-blank value is stored.
            await PersistentSettings.SetStringAsync(Preferences.AppOwnerPanelistId, panelistId);
            // Admins go straight to the permission check and navigation, without the Bluetooth
            // step ordinary users get in OnBoardingComplete.
            OnPreparationsComplete();
        }

        /// <summary>
        /// This event only fires when the app owner logs out and logs back in.
        /// </summary>
        private AlertDialog GetAdminEnterPanelistIdPopup()
        {
            CheckUIThread();

            // Create and display popup
            if (adminEnterPanelistIdPopup == null || adminEnterPanelistIdPopup.Handle == IntPtr.Zero)
            {
                // The entry field is kept in a field so the OK handler, the show handler and the
                // text watcher can all read it.
                var view = Inflater.Inflate(Resource.Layout.layout_activity_admin_show_id_enter_popup, null, false);
                panelistIdEntryField = view.FindViewById<EditText>(Resource.Id.edittext_admin_panelist_id);
                panelistIdEntryField.SetAllCapsInput();

                adminEnterPanelistIdPopup = new WearableAlertBuilder(this).SetCancelable(false)
                    .SetTitle(Resource.String.popup_enter_panelist_id_title)
                    .SetView(view)
                    .SetPositiveButton(Resource.String.generic_ok_label, (s, a) =>
                    {
                        InputMgr.HideSoftInputFromWindow(view.WindowToken, 0);

                        // The trimmed text is what gets stored. The regex only decides whether a
                        // leading environment part may be cut off.
                        string panelistId = panelistIdEntryField.Text.Trim();
                        var match = Miscellaneous.PanelistIdFormatRegex.Match(panelistId);
                        if (match.Success)
                        {
                            // If the user entered text in form env-id (i.e. "dev-123"), need to parse just the id portion
                            var extraPanelistId = Intent.GetStringExtra(Preferences.ExtraUserNameId);
                            // The cut happens only when the user name extra from the Intent starts
                            // with the env group's value. A missing extra makes the comparison
                            // false and leaves the text unchanged.
                            if (extraPanelistId?.StartsWith(match.Groups["env"].Value) == true)
                            {
                                // Drops as many leading characters as the env group holds. An
                                // unmatched group is empty, so nothing is removed.
                                panelistId = panelistId[match.Groups["env"].Value.Length..];
                            }
                        }

                        // The handlers are detached and the fields cleared before moving on, so a
                        // later GetAdminEnterPanelistIdPopup call builds a fresh popup and entry
                        // field.
                        if (adminEnterPanelistIdPopup != null)
                        {
                            adminEnterPanelistIdPopup.ShowEvent -= OnAdminEnterPanelistIdPopupShown;
                            adminEnterPanelistIdPopup = null;
                        }
                        if (panelistIdEntryField != null)
                        {
                            panelistIdEntryField.AfterTextChanged -= OnAdminPanelistIdTextChanged;
                            panelistIdEntryField = null;
                        }

                        // Not awaited: the click handler returns while the ID is saved and
                        // navigation starts.
                        OnAdminPanelistIdObtained(panelistId);
                    })
                    .SetNegativeButton(Resource.String.generic_cancel_label, (s, a) =>
                    {
                        if (adminEnterPanelistIdPopup != null)
                        {
                            adminEnterPanelistIdPopup.ShowEvent -= OnAdminEnterPanelistIdPopupShown;
                            adminEnterPanelistIdPopup = null;
                        }
                        if (panelistIdEntryField != null)
                        {
                            panelistIdEntryField.AfterTextChanged -= OnAdminPanelistIdTextChanged;
                            panelistIdEntryField = null;
                        }

                        // Cancelling the prompt ends the session through Logout(true) rather than
                        // continuing without an ID.
                        Logout(true);
                    })
                    .Create();
                // Not cancelable and not closed by outside touches, so only the two buttons close
                // it.
                adminEnterPanelistIdPopup.SetCanceledOnTouchOutside(false);
                // Unlike the other popups, this handler stays attached for the popup's whole life
                // rather than following OnResume and OnPause.
                adminEnterPanelistIdPopup.ShowEvent += OnAdminEnterPanelistIdPopupShown;

                panelistIdEntryField.AfterTextChanged += OnAdminPanelistIdTextChanged;
            }
            return adminEnterPanelistIdPopup;
        }

        /// <summary>
        /// Reattaches the handlers removed in OnPause to any wizard or popup that already exists.
        /// The Create methods attach them themselves only when IsResumed, so one subscription
        /// exists at a time, and only while resumed.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            // Re-display onboarding preference wizard
            if (onBoardingPrefsWizardDialog != null)
            {
                onBoardingPrefsWizardDialog.ShowEvent += OnBoardingPrefsWizardDialogShown;
                onBoardingPrefsWizardDialog.CancelEvent += OnBoardingPrefsWizardDialogCancelled;
            }
            if (onBoardingLocationConfirmButton != null)
                onBoardingLocationConfirmButton.Click += OnBoardingLocationConfirmClicked;
            if (onBoardingBatteryConfirmButton != null)
                onBoardingBatteryConfirmButton.Click += OnBoardingBatteryConfirmClicked;

            // Re-display Enable Location Service popup
            if (enableLocationServicePopup != null)
                enableLocationServicePopup.CancelEvent += OnLocationServicePopupCancelled;

            // Re-display Disable Power Saver popup
            if (disablePowerSaverPopup != null)
                disablePowerSaverPopup.CancelEvent += OnPowerSaverPopupCancelled;

            // Coming back to this screen after the next one was started closes the task instead of
            // showing onboarding again.
            if (wentToNextScreen)
            {
                wentToNextScreen = false;
                FinishAffinity();
            }
        }

        /// <summary>
        /// Mirror of OnResume: detaches each handler so none of the cancel handlers can close the
        /// task while the activity is paused.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();

            if (onBoardingPrefsWizardDialog != null)
            {
                onBoardingPrefsWizardDialog.ShowEvent -= OnBoardingPrefsWizardDialogShown;
                onBoardingPrefsWizardDialog.CancelEvent -= OnBoardingPrefsWizardDialogCancelled;
            }
            if (onBoardingLocationConfirmButton != null)
                onBoardingLocationConfirmButton.Click -= OnBoardingLocationConfirmClicked;
            if (onBoardingBatteryConfirmButton != null)
                onBoardingBatteryConfirmButton.Click -= OnBoardingBatteryConfirmClicked;

            if (enableLocationServicePopup != null)
                enableLocationServicePopup.CancelEvent -= OnLocationServicePopupCancelled;

            if (disablePowerSaverPopup != null)
                disablePowerSaverPopup.CancelEvent -= OnPowerSaverPopupCancelled;
        }

        /// <summary>
        /// Detaches the admin popup handlers, which are outside the pause/resume pairing, and
        /// unregisters the listener added in OnCreate.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();

            if (adminEnterPanelistIdPopup != null)
                adminEnterPanelistIdPopup.ShowEvent -= OnAdminEnterPanelistIdPopupShown;
            if (panelistIdEntryField != null)
                panelistIdEntryField.AfterTextChanged -= OnAdminPanelistIdTextChanged;

            LocalBroadcastManager.GetInstance(this).UnregisterReceiver(loggedInFlowListener);
        }

        /// <summary>
        /// A Logout intent delivered to the running instance resets wentToNextScreen so
        /// GoToDashboard can navigate again. Admins then have their profiles cleared and are asked
        /// for a panelist ID without going back to the chooser.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            // Handle request from LoginChooserActivity to log out
            if (string.Equals(Actions.Logout, intent.Action))
            {
                wentToNextScreen = false;
                if (IsLoggedInAsAdmin) HandleAdminLogout();
                else Logout(true);
            }
        }

        protected override void OnCacheDataLoaded(Bundle savedInstanceState)
        {
            // nothing to do
        }

        /// <summary>
        /// Awaited by RestartUiForAdminUser and started without await from OnNewIntent.
        /// </summary>
        private async Task HandleAdminLogout()
        {
            await ResetPanelistIdForAdmin();
        }

        private async Task ResetPanelistIdForAdmin()
        {
            CheckUIThread();

            // Reset panelist IDs
            AppOwnerProfile = PanelistProfile = null;
            HouseholdProfile = null;
            await GetPanelistIdForAdmin();
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Each result clears its step's requested flag and re-enters that step, so the step
            // checks the device again instead of assuming the user agreed.
            switch (requestCode)
            {
                case Miscellaneous.IntentRequestCodeLocationPermission:
                    requestedLocationPermission = false;
                    // RequestNone makes the re-check ask for nothing. With coarse location granted
                    // the flow moves on to the location service; without it the stage jumps to
                    // LocationService and the battery steps follow.
                    OnBoardingInitLocationAccess(RequestLocationPermissionMode.RequestNone);
                    break;

                case Miscellaneous.IntentRequestCodeLocationService:
                    requestedLocationService = false;
                    OnBoardingInitLocationService();
                    break;

                // The user's answer is not inspected here; OnDisableBatteryOptimizationResponse
                // records the stage either way.
                case Miscellaneous.IntentRequestCodeDisableBatteryOptimization:
                    OnDisableBatteryOptimizationResponse();
                    break;

                case Miscellaneous.IntentRequestCodeDisablePowerSaver:
                    requestedDisablePowerSaver = false;
                    OnBoardingInitPowerSaverDisable();
                    break;
            }
        }

        /// <summary>
        /// Records the BatteryOptimization stage whatever was chosen in the system dialog, then
        /// continues with the power saver check.
        /// </summary>
        private async Task OnDisableBatteryOptimizationResponse()
        {
            CheckUIThread();

            requestedDisableBatteryOptimization = false;

            await PersistentSettings.SetIntAsync(Preferences.OnBoardingPreferencesStage,
                Convert.ToInt32(SettingsExt.OnBoardingPreferenceStage.BatteryOptimization));
            await OnBoardingInitPowerSaverDisable();
        }

        /// <summary>
        /// Like the other step methods, it first awaits WaitForResumedStateAsync and stops without
        /// further action when that yields false. Example: RequestAny with coarse location granted
        /// but background missing asks only for background; with coarse missing it asks for coarse
        /// and fine.
        /// </summary>
        private async Task OnBoardingInitLocationAccess(RequestLocationPermissionMode requestMode)
        {
            CheckUIThread();

            var waitedForResume = await WaitForResumedStateAsync();
            if (!waitedForResume) return;

            if (ContextCompat.CheckSelfPermission(this, global::Android.Manifest.Permission.AccessCoarseLocation)
                == global::Android.Content.PM.Permission.Granted)
            {
                // Background location is checked only for modes that want it, so RequestNone and
                // RequestNormalOnly proceed once coarse location is granted.
                if (requestMode == RequestLocationPermissionMode.RequestNone
                    || requestMode == RequestLocationPermissionMode.RequestNormalOnly
                    || ContextCompat.CheckSelfPermission(this, global::Android.Manifest.Permission.AccessBackgroundLocation)
                    == global::Android.Content.PM.Permission.Granted)
                {
                    // Already got both "normal" and "background" permissions or don't need background.
                    await PersistentSettings.SetIntAsync(Preferences.OnBoardingPreferencesStage,
                        Convert.ToInt32(SettingsExt.OnBoardingPreferenceStage.AppLocationPermission));
                    await OnBoardingInitLocationService();                    
                }
                else
                {
                    // Got "normal" permission. Need to get "background" permission.
                    requestedLocationPermission = true;
                    ActivityCompat.RequestPermissions(this, new[] { global::Android.Manifest.Permission.AccessBackgroundLocation },
                        Miscellaneous.IntentRequestCodeLocationPermission);
                }
            }
            else
            {
                if (requestMode == RequestLocationPermissionMode.RequestNone
                    || requestMode == RequestLocationPermissionMode.RequestBackgroundOnly)
                {
                    // Move to next step
                    await PersistentSettings.SetIntAsync(Preferences.OnBoardingPreferencesStage,
                        Convert.ToInt32(SettingsExt.OnBoardingPreferenceStage.LocationService));
                    // Not awaited. Writing LocationService marks both location steps as passed, so
                    // a user without location permission goes straight to the battery steps.
                    ShowOnBoardingBatteryDialogIf();
                }
                else
                {
                    // Request permissions
                    var permissions = new List<string>{
                        global::Android.Manifest.Permission.AccessCoarseLocation,
                        global::Android.Manifest.Permission.AccessFineLocation
                    };
                    if (requestMode == RequestLocationPermissionMode.RequestAll)
                    {
                        permissions.Add(global::Android.Manifest.Permission.AccessBackgroundLocation);
                    }
                    // The flag is set before the request so that, after a recreation,
                    // ShowOnBoardingLocationDialogIf skips the wizard while the request is still
                    // pending.
                    requestedLocationPermission = true;
                    ActivityCompat.RequestPermissions(this, permissions.ToArray(),
                        Miscellaneous.IntentRequestCodeLocationPermission);
                }
            }
        }

        /// <summary>
        /// A still-set requestedLocationService counts as done. OnActivityResult clears it before
        /// calling here, so returning from settings with the service still off shows the popup
        /// again.
        /// </summary>
        private async Task OnBoardingInitLocationService()
        {
            CheckUIThread();

            var waitedForResume = await WaitForResumedStateAsync();
            if (!waitedForResume) return;

            if ((ApplicationContext as WearableApp).IsGeoLocationServiceEnabled() || requestedLocationService)
            {
                await PersistentSettings.SetIntAsync(Preferences.OnBoardingPreferencesStage,
                    Convert.ToInt32(SettingsExt.OnBoardingPreferenceStage.LocationService));
                await ShowOnBoardingBatteryDialogIf();
            }
            else
            {
                ShowPopup(CreateEnableLocationServicePopup(), 2);
            }
        }

        /// <summary>
        /// This popup is shown if device does not have an active network provider for geo location service.
        /// </summary>
        private AlertDialog CreateEnableLocationServicePopup()
        {
            CheckUIThread();

            // Create and display popup
            if (enableLocationServicePopup == null || enableLocationServicePopup.Handle == IntPtr.Zero)
            {
                // Cancelable, so the back key cancels it, which OnLocationServicePopupCancelled
                // turns into closing the task.
                enableLocationServicePopup = new WearableAlertBuilder(this).SetCancelable(true)
                    .SetMessage(Resource.String.popup_enable_location_message)
                    .SetPositiveButton(Resource.String.generic_ok_label, (s, a) =>
                    {
                        requestedLocationService = true;
                        // Opens the system location source settings screen; its result returns
                        // through IntentRequestCodeLocationService.
                        StartExternalActivityForResult(new Intent("android.settings.LOCATION_SOURCE_SETTINGS"),
                            Miscellaneous.IntentRequestCodeLocationService);
                    })
                    .SetNegativeButton(Resource.String.generic_decline_label, (s, a) => OnEnableLocationServiceDeclined())
                    .Create();
                enableLocationServicePopup.SetCanceledOnTouchOutside(false);

                // Attached only while resumed; otherwise OnResume attaches it, which keeps a
                // single subscription.
                if (IsResumed) enableLocationServicePopup.CancelEvent += OnLocationServicePopupCancelled;
            }
            return enableLocationServicePopup;
        }

        private void OnLocationServicePopupCancelled(object sender, EventArgs args)
        {
            CheckUIThread();
            // The sender check ignores cancels from an older popup instance that has since been
            // replaced.
            if (sender == enableLocationServicePopup) FinishAffinity();
        }

        /// <summary>
        /// Declining records LocationService as passed, so later runs skip both location steps and
        /// the battery steps follow.
        /// </summary>
        private async Task OnEnableLocationServiceDeclined()
        {
            await PersistentSettings.SetIntAsync(Preferences.OnBoardingPreferencesStage,
                Convert.ToInt32(SettingsExt.OnBoardingPreferenceStage.LocationService));
            await ShowOnBoardingBatteryDialogIf();
        }

        /// <summary>
        /// Battery optimization exemptions exist from API 23. Below that, or when the app is
        /// already exempt, the step goes straight to power saver without writing the
        /// BatteryOptimization stage.
        /// </summary>
        private async Task OnBoardingInitBatteryOptimization()
        {
            CheckUIThread();

            var waitedForResume = await WaitForResumedStateAsync();
            if (!waitedForResume) return;

            var pm = GetSystemService(PowerService) as PowerManager;
            if ((int)Build.VERSION.SdkInt >= 23
                && !pm.IsIgnoringBatteryOptimizations(PackageName))
            {
                requestedDisableBatteryOptimization = true;
                // The system dialog is addressed with a package URI for this app; its answer
                // arrives under IntentRequestCodeDisableBatteryOptimization.
                StartExternalActivityForResult(
                    new Intent(global::Android.Provider.Settings.ActionRequestIgnoreBatteryOptimizations)
                    .SetData(global::Android.Net.Uri.FromParts("package", PackageName, null)),
                    Miscellaneous.IntentRequestCodeDisableBatteryOptimization);
            }
            else
            {
                await OnBoardingInitPowerSaverDisable();
            }
        }

        private async Task OnBoardingInitPowerSaverDisable()
        {
            CheckUIThread();

            var waitedForResume = await WaitForResumedStateAsync();
            if (!waitedForResume) return;

            var pm = GetSystemService(PowerService) as PowerManager;
#pragma warning disable CS0618 // Type or member is obsolete
            // IsPowerSaveMode is read only from API 21; on older releases power saver counts as
            // off.
            bool isPowerSaverEnabled = (int)Build.VERSION.SdkInt >= 21 && pm.IsPowerSaveMode;
#pragma warning restore CS0618 // Type or member is obsolete
            // A set requestedDisablePowerSaver also skips the popup and ends the step.
            // OnActivityResult clears the flag before re-checking, so a power saver that is still
            // on brings the popup back.
            if (isPowerSaverEnabled && !requestedDisablePowerSaver)
            {
                ShowPopup(CreateDisablePowerSaverPopup(), 2);
            }
            else
            {
                await PersistentSettings.SetIntAsync(Preferences.OnBoardingPreferencesStage,
                        Convert.ToInt32(SettingsExt.OnBoardingPreferenceStage.PowerSaver));
                // On this completion path the PowerSaver stage is written first, then setup is
                // marked complete, and OnBoardingComplete is started without await.
                PreferencesSetupCompleted = true;
                OnBoardingComplete();
            }
        }

        private AlertDialog CreateDisablePowerSaverPopup()
        {
            CheckUIThread();

            // Create and display popup
            if (disablePowerSaverPopup == null || disablePowerSaverPopup.Handle == IntPtr.Zero)
            {
                // Cancelable, so the back key cancels it, which OnPowerSaverPopupCancelled turns
                // into closing the task.
                disablePowerSaverPopup = new WearableAlertBuilder(this).SetCancelable(true)
                    .SetMessage(Resource.String.popup_disable_power_save_mode_message)
                    .SetPositiveButton(Resource.String.generic_ok_label, (s, a) =>
                    {
                        requestedDisablePowerSaver = true;

                        var intent = new Intent();
#pragma warning disable CS0618 // Type or member is obsolete
                        // From API 22 the battery saver settings open directly with this package
                        // passed as an extra; older releases open the main settings screen.
                        if ((int)Build.VERSION.SdkInt >= 22) // Not all versions of Android support direct intent into this setting
                        {
                            intent.SetAction(global::Android.Provider.Settings.ActionBatterySaverSettings)
                                .PutExtra(global::Android.Provider.Settings.ExtraAppPackage, PackageName);
                        }
                        else intent.SetAction("android.settings.SETTINGS");
#pragma warning restore CS0618 // Type or member is obsolete

                        // Although we really only need to listen for the return response, it doesn't hurt to just handle it the same. Try it again.
                        // We'll see if power saver was changed, and if so mark this screen complete
                        StartExternalActivityForResult(intent, Miscellaneous.IntentRequestCodeDisablePowerSaver);
                    })
                    .SetNegativeButton(Resource.String.generic_decline_label, (s, a) => OnDisablePowerSaverDeclined())
                    .Create();
                disablePowerSaverPopup.SetCanceledOnTouchOutside(false);

                // Attached only while resumed; otherwise OnResume attaches it.
                if (IsResumed) disablePowerSaverPopup.CancelEvent += OnPowerSaverPopupCancelled;
            }
            return disablePowerSaverPopup;
        }

        private void OnPowerSaverPopupCancelled(object sender, EventArgs args)
        {
            CheckUIThread();
            // The sender check ignores cancels from a replaced popup instance.
            if (sender == disablePowerSaverPopup) FinishAffinity();
        }

        /// <summary>
        /// Declining leaves power saver on but still writes the last stage and marks setup
        /// complete, so onboarding does not ask again.
        /// </summary>
        private async Task OnDisablePowerSaverDeclined()
        {
            CheckUIThread();

            await PersistentSettings.SetIntAsync(Preferences.OnBoardingPreferencesStage,
                        Convert.ToInt32(SettingsExt.OnBoardingPreferenceStage.PowerSaver));

            // Mark preferences setup complete
            PreferencesSetupCompleted = true;
            OnBoardingComplete();
        }

        /// <summary>
        /// Admins go to the panelist ID step. Others check the remaining sign-in time and enable
        /// Bluetooth only when the device reports both classic and LE Bluetooth and airplane mode
        /// reads 0 (the default when unset). Otherwise they finish preparations directly.
        /// </summary>
        private async Task OnBoardingComplete()
        {
            CheckUIThread();

            if (IsLoggedInAsAdmin)
            {
                await GetPanelistIdForAdmin();
            }
            else
            {
                // Decrement sign in time limit timer
                long timeCheckStart = SystemClock.ElapsedRealtime();
                SignInTimeLeft -= TimeSpan.FromMilliseconds(SystemClock.ElapsedRealtime() - timeCheckStart);
                // Negative remaining time means the sign-in limit has passed, so a timeout popup
                // is shown instead of continuing.
                if (SignInTimeLeft < TimeSpan.Zero)
                {
                    OnSignInTimedOut();
                }
                else if (PackageManager.HasSystemFeature(PackageManager.FeatureBluetooth)
                    && PackageManager.HasSystemFeature(PackageManager.FeatureBluetoothLe)
                    && global::Android.Provider.Settings.Global.GetInt(ContentResolver, global::Android.Provider.Settings.Global.AirplaneModeOn, 0) == 0)
                {
                    await EnableBluetooth();
                }
                else
                {
                    OnPreparationsComplete();
                }
            }
        }

        /// <summary>
        /// A stored non-blank ID skips the prompt and is trimmed before use. A blank or missing ID
        /// restarts the sign-in time budget and shows the entry popup.
        /// </summary>
        private async Task GetPanelistIdForAdmin()
        {
            CheckUIThread();

            // Check if app owner panelist id was provided at login
            string panelistId = await PersistentSettings.GetStringAsync(Preferences.AppOwnerPanelistId);
            if (!string.IsNullOrWhiteSpace(panelistId))
            {
                await OnAdminPanelistIdObtained(panelistId.Trim());
            }
            else
            {
                //Enter a panelist ID in order to access the app(necessary for measurement)
                SignInTimeLeft = Auth.MaxSignInProcessTime;
                ShowPopup(GetAdminEnterPanelistIdPopup(), 2);
            }
        }

        /// <summary>
        /// Turns Bluetooth on and waits off the UI thread for the state change, bounded by the
        /// remaining sign-in time. Example: with 30 s left and Bluetooth reporting enabled after 4
        /// s, WaitOne returns true, about 26 s remain and navigation follows. A timed-out wait only
        /// logs; the time check below decides.
        /// </summary>
        private async Task EnableBluetooth()
        {
            CheckUIThread();

            var waitedForResume = await WaitForResumedStateAsync();
            if (!waitedForResume) return;

            if (BLEDevice.IsEnabled)
            {
                OnPreparationsComplete();
                return;
            }

            // The AutoResetEvent carries the StateChanged callback to the waiting task. The
            // handler is detached on both branches before the using block disposes the event.
            using (var btEnabledEv = new AutoResetEvent(false))
            {
                EventHandler<LocalBTStateArgs> onBTStateChanged = (s, args) =>
                {
                    // Only an enabled state releases the wait; other state changes are ignored.
                    if (args.IsEnabled) btEnabledEv.Set();
                };
                BLEDevice.StateChanged += onBTStateChanged;

                // When Enable returns false, the code logs, detaches and still falls through to
                // the time check and OnPreparationsComplete, so a Bluetooth failure does not block
                // sign-in.
                if (!BLEDevice.Enable())
                {
                    Log.Error("Cannot enable BT");
                    BLEDevice.StateChanged -= onBTStateChanged;
                }
                else
                {
                    long btEnablingStarted = SystemClock.ElapsedRealtime();
                    ShowWaitingAnimation();
                    // WaitOne blocks, so it runs on a pool thread while the waiting animation
                    // shows and the UI thread stays free.
                    bool ret = await Task.Factory.StartNew(() =>
                    {
                        return btEnabledEv.WaitOne(SignInTimeLeft);
                    });
                    BLEDevice.StateChanged -= onBTStateChanged;
                    HideWaitingAnimation();

                    // Elapsed time is subtracted whether the wait ended by signal or by timeout.
                    SignInTimeLeft -= TimeSpan.FromMilliseconds(SystemClock.ElapsedRealtime() - btEnablingStarted);

                    if (!ret) Log.Error("Enable BT timed out");
                }

                if (SignInTimeLeft < TimeSpan.Zero)
                {
                    OnSignInTimedOut();
                    return;
                }

                OnPreparationsComplete();
            }
        }

        private void OnLogoutClicked(object sender, EventArgs args)
        {
            CheckUIThread();
            ShowLogoutConfirmation();
        }

        /// <summary>
        /// Back closes this activity and the same-affinity activities below it rather than
        /// returning to earlier sign-in screens.
        /// </summary>
        public override void OnBackPressed()
        {
            FinishAffinity();
        }

        /// <summary>
        /// The positive button is looked up once the dialog is shown; a null button is tolerated.
        /// </summary>
        private void OnAdminEnterPanelistIdPopupShown(object sender, EventArgs args)
        {
            // Disable OK button until something is typed in panelist ID field
            var button = adminEnterPanelistIdPopup.GetButton((int)DialogButtonType.Positive);
            if (button != null)
                button.Enabled = !string.IsNullOrWhiteSpace(panelistIdEntryField.Text);
        }

        /// <summary>
        /// Keeps OK enabled only while the field holds non-whitespace text; typing only spaces
        /// leaves it disabled.
        /// </summary>
        private void OnAdminPanelistIdTextChanged(object sender, global::Android.Text.AfterTextChangedEventArgs args)
        {
            var button = adminEnterPanelistIdPopup.GetButton((int)DialogButtonType.Positive);
            if (button != null)
                button.Enabled = !string.IsNullOrWhiteSpace(args.Editable.ToString());
        }

        /// <summary>
        /// Writes the flags and popup ID that OnCreate reads back; the keys and value types must
        /// match those reads.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutBoolean(StateRequestedLocationPermission, requestedLocationPermission);
            outState.PutBoolean(StateRequestedLocationService, requestedLocationService);
            outState.PutBoolean(StateRequestedDisableBatteryOptimization, requestedDisableBatteryOptimization);
            outState.PutBoolean(StateRequestedDisablePowerSaver, requestedDisablePowerSaver);
            outState.PutBoolean(StateWentToNextScreen, wentToNextScreen);
            outState.PutByteArray(StateSignInTimoutPopupId, signInTimeoutPopupId.ToByteArray());
        }

        /// <summary>
        /// Shared end point for the admin, Bluetooth and no-Bluetooth paths: the app's permission
        /// check runs, then GoToDashboard.
        /// </summary>
        private void OnPreparationsComplete()
        {
            CheckUIThread();
            (ApplicationContext as WearableApp).CheckAppPermissions(true);
            GoToDashboard();
        }

        /// <summary>
        /// Onboarding entry point from OnCreate. When the app's location permission is not
        /// Disallow, or a request is pending, the wizard is skipped and the location service is
        /// checked. Otherwise the wizard opens.
        /// </summary>
        private async Task ShowOnBoardingLocationDialogIf()
        {
            CheckUIThread();

            var waitedForResume = await WaitForResumedStateAsync();
            if (!waitedForResume) return;

            if ((ApplicationContext as WearableApp).GetCurrentAppLocationPermissionStatus() != SettingsExt.AppLocationPermission.Disallow || requestedLocationPermission)
            {
                if ((ApplicationContext as WearableApp).IsGeoLocationServiceEnabled() || requestedLocationService)
                {
                    await PersistentSettings.SetIntAsync(Preferences.OnBoardingPreferencesStage,
                        Convert.ToInt32(SettingsExt.OnBoardingPreferenceStage.LocationService));
                    await ShowOnBoardingBatteryDialogIf();
                }
                else
                {
                    ShowPopup(CreateEnableLocationServicePopup());
                }
            }
            else
            {
                ShowPopup(CreateOnBoardingPrefsWizardDialog(), 1);
            }
        }

        /// <summary>
        /// Builds the wizard once per Java handle and widens its content with margins so pages can
        /// slide horizontally. Example: with a width of 480, hideScreenWidth is 960 and the margins
        /// become 479 on the left and -961 on the right.
        /// </summary>
        private FullScreenDialog CreateOnBoardingPrefsWizardDialog()
        {
            CheckUIThread();

            if (onBoardingPrefsWizardDialog == null || onBoardingPrefsWizardDialog.Handle == IntPtr.Zero)
            {
                onBoardingPrefsWizardDialog = new FullScreenDialog(this);
                onBoardingPrefsWizardDialog.SetCancelable(true);
                onBoardingPrefsWizardDialog.SetContentViewLightMode(Resource.Layout.layout_onboarding_preferences_wizard);

                onBoardingPrefsContent = onBoardingPrefsWizardDialog.FindViewById(Resource.Id.layout_onboarding_location_permission);
                if (onBoardingPrefsContent.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
                {
                    int hideScreenWidth = (int)OnBoardingScreen.BatteryPreference // i.e. length of Enum() (to avoid getting by reflection we use hardcoded value)
                        * screenWidth;
                    layoutParams.SetMargins(screenWidth - 1, 0, -hideScreenWidth - 1, 0);
                }

                onBoardingLocationConfirmButton = onBoardingPrefsWizardDialog
                    .FindViewById<OneClickButton>(Resource.Id.button_location_permission);
                onBoardingBatteryConfirmButton = onBoardingPrefsWizardDialog
                    .FindViewById<OneClickButton>(Resource.Id.button_disable_battery_optimization);

                // Same rule as the popups: handlers are attached here only while resumed,
                // otherwise OnResume attaches them.
                if (IsResumed)
                {
                    onBoardingPrefsWizardDialog.ShowEvent += OnBoardingPrefsWizardDialogShown;
                    onBoardingPrefsWizardDialog.CancelEvent += OnBoardingPrefsWizardDialogCancelled;
                    onBoardingLocationConfirmButton.Click += OnBoardingLocationConfirmClicked;
                    onBoardingBatteryConfirmButton.Click += OnBoardingBatteryConfirmClicked;
                }
            }
            return onBoardingPrefsWizardDialog;
        }

        /// <summary>
        /// Resumes at the first unfinished stage. Below AppLocationPermission it requests
        /// permission, below LocationService it checks the service, and otherwise it goes to the
        /// battery steps. A null stage means nothing recorded yet and counts as the earliest.
        /// </summary>
        private async void OnBoardingLocationConfirmClicked(object sender, EventArgs args)
        {
            CheckUIThread();
            if (sender == onBoardingLocationConfirmButton)
            {
                int? onboardingPrefStage = await PersistentSettings.GetIntAsync(Preferences.OnBoardingPreferencesStage);
                if (onboardingPrefStage == null || onboardingPrefStage < Convert.ToInt32(
                    SettingsExt.OnBoardingPreferenceStage.AppLocationPermission))
                {
                    BuildVersionCodes? targetVersion;
                    try
                    {
                        // Any exception while reading the app's target SDK becomes null.
                        var appInfo = PackageManager.GetApplicationInfo(PackageName, 0);
                        targetVersion = appInfo?.TargetSdkVersion;
                    }
                    catch
                    {
                        targetVersion = null;
                    }

                    // Arms are tried in order, so only a device on exactly Android 10 (Q) reaches
                    // the target and codename checks. Examples: Android 11 gives RequestAny and
                    // Android 9 gives RequestNormalOnly. On Android 10, a null target gives
                    // RequestAny, target 30 gives RequestAny, and target 29 with codename REL
                    // gives RequestAll.
                    RequestLocationPermissionMode requestMode = (Build.VERSION.SdkInt, targetVersion, Build.VERSION.Codename) switch
                    {
                        (BuildVersionCodes ver, _, _) when ver > BuildVersionCodes.Q =>
                            RequestLocationPermissionMode.RequestAny, // Request Normal and Background together
                        (BuildVersionCodes ver, _, _) when ver < BuildVersionCodes.Q =>
                            RequestLocationPermissionMode.RequestNormalOnly, // Request Normal only
                        (_, null, _) =>
                            RequestLocationPermissionMode.RequestAny, // Request Normal and Background together
                        (_, BuildVersionCodes target, _) when target > BuildVersionCodes.Q =>
                            RequestLocationPermissionMode.RequestAny, // Request Normal and Background together
                        (_, _, string code) when string.Equals(code, "REL", StringComparison.OrdinalIgnoreCase) =>
                            RequestLocationPermissionMode.RequestAll, // Request Normal & Background
                        (_, _, string code) when string.Compare(code, "R", StringComparison.OrdinalIgnoreCase) >= 0 =>
                            RequestLocationPermissionMode.RequestAny, // Request Normal and Background together
                        _ => RequestLocationPermissionMode.RequestAll, // Request Normal & Background
                    };
                    // Not awaited; the click handler returns while the permission flow continues.
                    OnBoardingInitLocationAccess(requestMode);
                }
                else if (onboardingPrefStage < Convert.ToInt32(
                    SettingsExt.OnBoardingPreferenceStage.LocationService))
                {
                    OnBoardingInitLocationService();
                }
                else
                {
                    ShowOnBoardingBatteryDialogIf();
                }
            }
        }

        /// <summary>
        /// Slides the content over 400 ms to the page for the stored stage. Below
        /// AppLocationPermission the offset is 0, below BatteryOptimization it is minus one width,
        /// and otherwise minus two widths; with a width of 480 those are 0, -480 and -960.
        /// </summary>
        private async void OnBoardingPrefsWizardDialogShown(object sender, EventArgs args)
        {
            CheckUIThread();
            if (sender == onBoardingPrefsWizardDialog)
            {
                int? onboardingPrefStage = await PersistentSettings.GetIntAsync(Preferences.OnBoardingPreferencesStage);

                var animTimeline = onBoardingPrefsContent.Animate().SetDuration(400);
                if (onboardingPrefStage == null || onboardingPrefStage < Convert.ToInt32(
                        SettingsExt.OnBoardingPreferenceStage.AppLocationPermission))
                {
                    animTimeline.TranslationX(0);
                }
                else if (onboardingPrefStage < Convert.ToInt32(
                        SettingsExt.OnBoardingPreferenceStage.BatteryOptimization))
                {
                    animTimeline.TranslationX(-screenWidth);
                }
                else
                {
                    animTimeline.TranslationX(-screenWidth * 2);
                }
            }
        }

        private void OnBoardingPrefsWizardDialogCancelled(object sender, EventArgs args)
        {
            CheckUIThread();
            // Cancelling the wizard with the back key closes the task, as the popups do.
            if (sender == onBoardingPrefsWizardDialog) FinishAffinity();
        }

        /// <summary>
        /// Routes from the location steps to the battery steps by stored stage. Below
        /// BatteryOptimization it runs the exemption step, below PowerSaver it checks power saver,
        /// and otherwise setup is complete.
        /// </summary>
        private async Task ShowOnBoardingBatteryDialogIf()
        {
            CheckUIThread();

            int? onboardingPrefStage = await PersistentSettings.GetIntAsync(Preferences.OnBoardingPreferencesStage);
            if (onboardingPrefStage == null || onboardingPrefStage < Convert.ToInt32(
                SettingsExt.OnBoardingPreferenceStage.BatteryOptimization))
            {
                OnBoardingInitBatteryOptimization();
            }
            else if (onboardingPrefStage < Convert.ToInt32(
                SettingsExt.OnBoardingPreferenceStage.PowerSaver))
            {
                var pm = GetSystemService(PowerService) as PowerManager;
#pragma warning disable CS0618 // Type or member is obsolete
                bool isPowerSaverEnabled = (int)Build.VERSION.SdkInt >= 21 && pm.IsPowerSaveMode;
#pragma warning restore CS0618 // Type or member is obsolete
                // Same power saver test as OnBoardingInitPowerSaverDisable. When power saver is
                // off, setup is marked complete here without writing the PowerSaver stage.
                if (isPowerSaverEnabled && !requestedDisablePowerSaver)
                {
                    OnBoardingInitPowerSaverDisable();
                }
                else
                {
                    // Mark preferences setup complete
                    PreferencesSetupCompleted = true;
                    OnBoardingComplete();
                }
            }
            else
            {
                // Mark preferences setup complete
                PreferencesSetupCompleted = true;
                OnBoardingComplete();
            }
        }

        /// <summary>
        /// Handler for the wizard's battery button. It resumes at battery optimization or power
        /// saver by the stored stage, or completes setup when both are passed.
        /// </summary>
        private async void OnBoardingBatteryConfirmClicked(object sender, EventArgs args)
        {
            CheckUIThread();
            if (sender == onBoardingBatteryConfirmButton)
            {
                int? onboardingPrefStage = await PersistentSettings.GetIntAsync(Preferences.OnBoardingPreferencesStage);
                if (onboardingPrefStage == null || onboardingPrefStage < Convert.ToInt32(
                    SettingsExt.OnBoardingPreferenceStage.BatteryOptimization))
                {
                    OnBoardingInitBatteryOptimization();
                }
                else if (onboardingPrefStage < Convert.ToInt32(
                    SettingsExt.OnBoardingPreferenceStage.PowerSaver))
                {
                    OnBoardingInitPowerSaverDisable();
                }
                else
                {
                    // Mark preferences setup complete
                    PreferencesSetupCompleted = true;
                    OnBoardingComplete();
                }
            }
        }

        private async ValueTask<bool> GoToDashboard()
        {
            CheckUIThread();
            // wentToNextScreen is tested before and after the await, so when two calls wait at the
            // same time only the first to resume navigates and the others return false.
            if (!wentToNextScreen && (await WaitForResumedStateAsync()) && !wentToNextScreen)
            {
                wentToNextScreen = true;

                // Get flow result value if it was passed in (return from this activity)
                string destination = Intent.GetStringExtra(Preferences.ExtraLoginDestinationScreen);
                Type navActivityType;
                if (!string.IsNullOrEmpty(destination))
                {
                    // Destination names are compared exactly with activity class names; any
                    // unknown name falls back to the dashboard.
                    navActivityType = destination switch
                    {
                        string d when string.Equals(d, nameof(MessagesActivity))
                            => typeof(MessagesActivity),
                        string d when string.Equals(d, nameof(RewardsActivity))
                            => typeof(RewardsActivity),
                        string d when string.Equals(d, nameof(HotColdFindMeterActivity))
                            => typeof(MenuActivity), // Returning to find meter activity is not supported. Just go to dash
                        _ => typeof(DashboardActivity) // default to dash
                    };
                }
                else if (PackageName.Equals(Intent.GetStringExtra("collapse_key"))
                    && Intent.HasExtra("google.message_id"))
                {
                    navActivityType = typeof(MessagesActivity);
                }
                else
                {
                    navActivityType = typeof(DashboardActivity);
                }

                // This activity stays in the task under the new screen; OnResume closes the task
                // if the user comes back to it.
                StartActivity(new Intent(this, navActivityType).PutExtra(Preferences.ExtraJustLoggedIn, true));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Chooses the popup from the echo call results in the Intent. A missing list, or one whose
        /// entries are all 200, shows the can't-connect popup; any null or non-200 entry shows the
        /// connection timeout error. The popup ID is kept so its OK can log out.
        /// </summary>
        private void OnSignInTimedOut()
        {
            TraceLogDB.AddUITrace(UIScreenId, CaltaviaAppTrace.ScreenEvent.Disappeared, "sign in timed out", false);
            var echoCallsResult = Intent.GetIntegerArrayListExtra("ExtraSignInEchoCallsResult");
            if (echoCallsResult == null || !echoCallsResult.Any(code => code == null || code.IntValue() != 200))
            {
                signInTimeoutPopupId = ShowCantConnectToServerPopup();
            }
            else
            {
                signInTimeoutPopupId = ShowErrorPopup(Resource.String.popup_sign_in_connection_timeout_error);
            }
        }

        /// <summary>
        /// Only the timeout popup's OK logs out. The ID is cleared first, so a repeated callback
        /// for the same popup does nothing.
        /// </summary>
        protected override void OnErrorPopupOkClicked(Guid popupId, string errorMessage)
        {
            base.OnErrorPopupOkClicked(popupId, errorMessage);
            if (popupId == signInTimeoutPopupId)
            {
                signInTimeoutPopupId = Guid.Empty;
                Logout(true);
            }
        }

        /// <summary>
        /// Called by the listener when the flow should not continue. It dismisses the wizard only
        /// while its Java handle is alive and leaves any popups open.
        /// </summary>
        private void OnBoardingUiFlowStopped()
        {
            CheckUIThread();
            if (onBoardingPrefsWizardDialog != null && onBoardingPrefsWizardDialog.Handle != IntPtr.Zero)
            {
                onBoardingPrefsWizardDialog.Dismiss();
            }
        }

        protected override Intent GetCacheRecoveryFailReturnIntent() => null;
    }
}
