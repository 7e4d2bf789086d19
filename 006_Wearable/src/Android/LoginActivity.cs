/*
 * Runs the sign-in screen. It reads a panelist ID and password, tracks an entry stage that enables
 * the login button and shows error text, and passes the trimmed credentials to the inherited
 * Authenticate flow. The base activity reports results through overridden callbacks such as token
 * fetch, sign-in success or failure, timeouts, and SSL and page-load errors. These callbacks set a
 * stage or show a popup, mostly after WaitForResumedStateAsync confirms the screen is resumed. The
 * intent action chooses between auto-login, session-expired, profile-setup login and logout, both
 * at creation and when a new intent arrives. Field handlers are attached in OnResume and detached
 * in OnPause, and a local broadcast receiver lives from OnCreate to OnDestroy.
 */
using Android.App;
using Android.Content;
using Android.Net.Http;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;
using AndroidX.LocalBroadcastManager.Content;
using Microsoft.AppCenter;
using Caltavia.Android;
using Caltavia.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Utils.Common;
using Wearable.Common;
using static Caltavia.Android.CaltaviaAppActivity<Wearable.Android.WearableApp>;
using static Wearable.Common.Constants;

namespace Wearable.Android
{
    [Activity(Label = "", Theme = "@style/Theme.WearableApp.Transparent", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateVisible)]
    public sealed class LoginActivity : PanelistAuthOnboardingActivity
    {
        /// <summary>
        /// Bundle keys. StateEntry pairs OnSaveInstanceState with OnRestoreInstanceState. The login
        /// and password keys pair CopyInstanceState with ApplyInstanceStateCopy, so each pair must
        /// keep using the same key.
        /// </summary>
        private static readonly string StateEntry = typeof(LoginActivity).FullName + ".StateEntry";
        private static readonly string StateLoginText = nameof(LoginActivity) + ".StateLoginText";
        private static readonly string StatePasswordText = nameof(LoginActivity) + ".StatePasswordText";

        private TextView languageSelector;
        private OneClickButton loginButton;
        private EditText loginEditText;
        private EditText passwordEditText;
        private ToggleButton showPasswordIcon;
        private TextView invalidCredentialsText;
        private TextView loginRecoveryButton;
        private TextView passwordRecoveryButton;
        private TextView tosPrivacyTextView;
        private Switch rememberMeSwitch;
        private ClickableTextSpan tosLink;
        private ClickableTextSpan privacyLink;
        private View contentView;
        private TextView appVersionView;

        protected override Wearable.Common.WearableAppTrace.Screen ScreenId => Wearable.Common.WearableAppTrace.Screen.Login;

        /// <summary>
        /// Stages are saved to the bundle and written to the trace log as their integer positions,
        /// so a saved value maps back to a member by its order here.
        /// </summary>
        private enum EntryStage
        {
            NoPassword,
            PasswordEntry,
            CredentialsEntry,
            InvalidCredentials,
            CertificateError
        }

        /// <summary>
        /// Stays null until InitializeUI or OnRestoreInstanceState first assigns it. Reading
        /// EntryState before then throws InvalidOperationException from .Value.
        /// </summary>
        private EntryStage? entryState;
        /// <summary>
        /// Only an actual change is traced and redrawn. Assigning the current stage again does
        /// nothing, so UpdateUI does not rerun. Example: moving from NoPassword to CredentialsEntry
        /// logs "entry:2" and then enables the login button.
        /// </summary>
        private EntryStage EntryState
        {
            get
            {
                CheckUIThread(); return entryState.Value;
            }
            set
            {
                CheckUIThread();
                if (entryState != value)
                {
                    TraceLogDB.AddUITraceAsync(UIScreenId, CaltaviaAppTrace.ScreenEvent.MoveToScreen, string.Format("entry:{0}", Convert.ToInt32(value)));
                    var oldState = entryState;
                    entryState = value;
                    UpdateUI(oldState, value);
                }
            }
        }

        /// <summary>
        /// Forces the light theme until preference setup is complete, then defers to the base
        /// choice.
        /// </summary>
        protected override Wearable.Common.Settings.ColorThemePreference DesiredColorTheme => PreferencesSetupCompleted ? base.DesiredColorTheme : Wearable.Common.Settings.ColorThemePreference.Light;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentViewLightModeIfPrefs(Resource.Layout.activity_login);
            contentView = FindViewById(Resource.Id.contentView);
            languageSelector = FindViewById<TextView>(Resource.Id.languageSelector);
            loginButton = FindViewById<OneClickButton>(Resource.Id.loginButton);
            loginEditText = FindViewById<EditText>(Resource.Id.loginEditText);
            loginEditText.SetAllCapsInput();
            passwordEditText = FindViewById<EditText>(Resource.Id.passwordEditText);
            showPasswordIcon = FindViewById<ToggleButton>(Resource.Id.showPasswordIcon);
            invalidCredentialsText = FindViewById<TextView>(Resource.Id.invalidCredentialsText);
            loginRecoveryButton = FindViewById<TextView>(Resource.Id.loginRecoveryButton);
            passwordRecoveryButton = FindViewById<TextView>(Resource.Id.passwordRecoveryButton);
            tosPrivacyTextView = FindViewById<TextView>(Resource.Id.tosPrivacyTextView);
            rememberMeSwitch = FindViewById<Switch>(Resource.Id.rememberMeSwitch);
            appVersionView = FindViewById<TextView>(Resource.Id.app_version);
            appVersionView.Text = Utilities.GetAppVersion(this);

            // The spans come back in the order the link strings are passed, so index 0 is used as
            // the terms link and index 1 as the privacy link.
            var links = tosPrivacyTextView.SetupTextWithLinks(Resource.String.string_TOSPrivacy, Resource.String.string_TermsOfService, Resource.String.string_PrivacyPolicy);
            tosLink = links[0]; privacyLink = links[1];

            // Only a fresh creation runs the async initialization, without awaiting it. A
            // recreated activity gets its stage from OnRestoreInstanceState instead, and drops the
            // profile-setup credential extras so the password no longer stays in the intent.
            if (savedInstanceState == null) _ = InitializeUI();
            else
            {
                Intent.RemoveExtra("ExtraPanelistId");
                Intent.RemoveExtra("ExtraPassword");
            }

            // The receiver is unregistered in OnDestroy. It holds the activity only weakly.
            onBoardingWizardDoneListener = new OnboardingWizardDoneListener(this);
            var filter = new IntentFilter(Actions.OnboardingWizardDone);
            var lbm = LocalBroadcastManager.GetInstance(this);
            lbm.RegisterReceiver(onBoardingWizardDoneListener, filter);
        }

        /// <summary>
        /// Loads the remembered login, derives the first stage, reads the remember-me flag, and
        /// then acts on the intent action. Only the first matching action branch runs.
        /// </summary>
        private async Task InitializeUI()
        {
            CheckUIThread();

            var login = await GetLogin();
            login = login.Trim();
            loginEditText.Text = login;
            // Stage rule: an empty password gives NoPassword whatever the login holds. A password
            // with an empty login gives PasswordEntry, and both filled give CredentialsEntry. This
            // check uses IsNullOrEmpty, while the text-change handler uses IsNullOrWhiteSpace.
            // Example: login "AB12" with an empty password gives NoPassword.
            EntryState = string.IsNullOrEmpty(passwordEditText.Text) ? EntryStage.NoPassword
                : string.IsNullOrEmpty(loginEditText.Text) ? EntryStage.PasswordEntry
                : EntryStage.CredentialsEntry;
            rememberMeSwitch.Checked = await IsLoginRemembered();

            // The action is cleared before the success path runs. Elapsed time zero means the next
            // screen gets the full MaxSignInProcessTime.
            if (Actions.AutoLogin.Equals(Intent.Action))
            {
                Intent.SetAction(null);
                _ = OnLoginSuccessful(TimeSpan.Zero);
            }
            else if (Actions.AutoLoginExpired.Equals(Intent.Action))
            {
                ShowSessionExpiredPopup();
            }
            else if (Actions.ProfileSetupLogin.Equals(Intent.Action))
            {
                // Both extras are read and then removed from the intent. Only when both are
                // non-empty does it fill the ID, force remember-me, hide the content and
                // authenticate directly with the extra password. The password field stays empty,
                // so the stage is NoPassword. The content reappears through the failure callbacks
                // or the wizard-done broadcast.
                var panelistId = Intent.GetStringExtra("ExtraPanelistId");
                var password = Intent.GetStringExtra("ExtraPassword");
                Intent.RemoveExtra("ExtraPanelistId");
                Intent.RemoveExtra("ExtraPassword");
                if (!string.IsNullOrEmpty(panelistId) && !string.IsNullOrEmpty(password))
                {
                    loginEditText.Text = panelistId;
                    passwordEditText.Text = string.Empty;
                    EntryState = EntryStage.NoPassword;
                    rememberMeSwitch.Checked = true;
                    contentView.Visibility = ViewStates.Invisible;
                    Authenticate(panelistId, password);
                }
            }
            else if (Actions.Logout.Equals(Intent.Action))
            {
                // Clears the session, strips the wearable extras, and starts LoginChooserActivity
                // as a new task that clears the back stack. Both the flag and
                // OverridePendingTransition(0, 0) suppress the animation.
                await HandleLogout();
                Utilities.RemoveWearableExtras(Intent);
                StartActivity(new Intent(this, typeof(LoginChooserActivity))
                    .AddFlags(ActivityFlags.NoAnimation | ActivityFlags.NewTask | ActivityFlags.ClearTask));
                OverridePendingTransition(0, 0);
            }
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // If the async InitializeUI has not yet reached its first assignment, NoPassword is
            // saved instead.
            outState.PutInt(StateEntry, Convert.ToInt32(entryState ?? EntryStage.NoPassword));
        }

        /// <summary>
        /// The stored integer goes back to a stage through the setter, so UpdateUI redraws for it.
        /// Enum.ToObject does not check the range, so a value outside the enum reaches UpdateUI's
        /// default branch and throws NotSupportedException.
        /// </summary>
        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
            EntryState = (EntryStage)Enum.ToObject(typeof(EntryStage), savedInstanceState.GetInt(StateEntry));
        }

        /// <summary>
        /// Adds both field texts to the bundle produced by the base class. ApplyInstanceStateCopy
        /// reads them back.
        /// </summary>
        protected override Bundle CopyInstanceState(Bundle outState)
        {
            outState = base.CopyInstanceState(outState);
            outState.PutString(StateLoginText, loginEditText.Text);
            outState.PutString(StatePasswordText, passwordEditText.Text);
            return outState;
        }

        /// <summary>
        /// A missing string becomes empty and the cursor goes to the end of each field. If the
        /// text-change handlers are attached at this point, setting Text also recomputes the stage.
        /// </summary>
        protected override void ApplyInstanceStateCopy(Bundle state)
        {
            loginEditText.Text = state.GetString(StateLoginText) ?? string.Empty;
            loginEditText.SetSelection(loginEditText.Text.Length);
            passwordEditText.Text = state.GetString(StatePasswordText) ?? string.Empty;
            passwordEditText.SetSelection(passwordEditText.Text.Length);
            base.ApplyInstanceStateCopy(state);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            var lbm = LocalBroadcastManager.GetInstance(this);
            lbm.UnregisterReceiver(onBoardingWizardDoneListener);
        }

        /// <summary>
        /// Each subscription here has a matching removal in OnPause, so none of these handlers run
        /// while the activity is paused. A handler added to one method and not the other would run
        /// twice after the next resume.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            loginEditText.AfterTextChanged += OnAfterTextChanged;
            passwordEditText.AfterTextChanged += OnAfterTextChanged;
            passwordEditText.FocusChange += OnEntryFocusStateChanged;
            loginButton.Click += OnLoginClicked;
            languageSelector.Click += OnLanguageSelectorClicked;
            showPasswordIcon.Click += OnShowPasswordClicked;
            loginRecoveryButton.Click += OnLoginRecoveryClicked;
            passwordRecoveryButton.Click += OnForgotPasswordClicked;
            tosLink.Click += OnTosLinkClicked;
            privacyLink.Click += OnPrivacyLinkClicked;
        }

        protected override void OnPause()
        {
            base.OnPause();
            loginEditText.AfterTextChanged -= OnAfterTextChanged;
            passwordEditText.AfterTextChanged -= OnAfterTextChanged;
            passwordEditText.FocusChange -= OnEntryFocusStateChanged;
            loginButton.Click -= OnLoginClicked;
            languageSelector.Click -= OnLanguageSelectorClicked;
            showPasswordIcon.Click -= OnShowPasswordClicked;
            loginRecoveryButton.Click -= OnLoginRecoveryClicked;
            passwordRecoveryButton.Click -= OnForgotPasswordClicked;
            tosLink.Click -= OnTosLinkClicked;
            privacyLink.Click -= OnPrivacyLinkClicked;

            // The password is reset to hidden on every pause.
            HidePassword(showPasswordIcon, passwordEditText);
        }

        /// <summary>
        /// Handles actions for an instance that is already running. Logout here shows the content
        /// and clears the session, but unlike InitializeUI it does not switch to
        /// LoginChooserActivity. ProfileSetupLogin is not handled on this path.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            if (Actions.Logout.Equals(intent.Action))
            {
                contentView.Visibility = ViewStates.Visible;
                _ = HandleLogout();
            }
            else if (Actions.AutoLogin.Equals(intent.Action))
            {
                _ = OnLoginSuccessful(TimeSpan.Zero);
            }
            else if (Actions.AutoLoginExpired.Equals(intent.Action))
            {
                ShowSessionExpiredPopup();
            }
        }

        /// <summary>
        /// The session state is cleared in this order: the password field (which sets stage
        /// NoPassword), the profiles, the install info and the stored logged-in user key. The
        /// remember-me setting is read before the switch is reset to on. Only when it is off is the
        /// login text cleared, and its inverse is passed to DeleteTokens.
        /// </summary>
        private async Task HandleLogout()
        {
            CheckUIThread();
            passwordEditText.Text = string.Empty;
            EntryState = EntryStage.NoPassword;
            AppOwnerProfile = PanelistProfile = null;
            HouseholdProfile = null;

            var c = ApplicationContext;
            // Install info is cleared only when the application context is a WearableApp.
            if (c is WearableApp app) app.AppInstallInfo = null;

            await PersistentSettings.RemoveAsync("KeyLoggedInUserNameId");

            var isLoginRemembered = await IsLoginRemembered();
            await DeleteTokens(!isLoginRemembered);
            AppCenter.SetUserId(string.Empty);
            // "N/A" is the signed-out identifier. OnLoginSuccessful replaces it with the user
            // hash.
            HttpClient.UserId = "N/A";
            if (!isLoginRemembered) loginEditText.Text = string.Empty;
            rememberMeSwitch.Checked = true;
        }

        /// <summary>
        /// Request 5005 returns from ForgotPanelistIdActivity with a recovered ID. Request 5011
        /// returns from the reset confirmation and chains to ForgotPasswordActivity under 5007. Any
        /// other code, including 5007, only reaches the base class.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            switch (requestCode)
            {
                case 5005:
                    if (resultCode == Result.Ok)
                    {
                        var newLoginText = data?.GetStringExtra("ExtraUserNameId");
                        if (!string.IsNullOrEmpty(newLoginText))
                        {
                            loginEditText.Text = newLoginText;
                            loginEditText.SetSelection(newLoginText.Length);
                            // Same stage rule as the text-change handler. A non-empty recovered ID
                            // with a non-blank password gives CredentialsEntry.
                            EntryState = string.IsNullOrWhiteSpace(passwordEditText.Text) ? EntryStage.NoPassword
                                : string.IsNullOrWhiteSpace(loginEditText.Text) ? EntryStage.PasswordEntry
                                : EntryStage.CredentialsEntry;
                        }
                    }
                    break;
                case 5011:
                    if (resultCode == Result.Ok)
                    {
                        // With no result data the ID is null, and null is passed on as the extra.
                        var panelistId = data?.GetStringExtra("ExtraUserNameId");
                        var resetPasswordActivity = new Intent(this, typeof(ForgotPasswordActivity));
                        resetPasswordActivity.PutExtra("ExtraUserNameId", panelistId);
                        StartActivityForResult(resetPasswordActivity, 5007);
                    }
                    break;
            }
        }

        /// <summary>
        /// The current login text is passed without trimming.
        /// </summary>
        private void OnForgotPasswordClicked(object sender, EventArgs args)
        {
            var resetPasswordConfirmationActivity = new Intent(this, typeof(ResetPasswordConfirmationAcitvity));
            resetPasswordConfirmationActivity.PutExtra("ExtraUserNameId", loginEditText.Text);
            StartActivityForResult(resetPasswordConfirmationActivity, 5011);
        }

        private void OnLoginRecoveryClicked(object sender, EventArgs args) =>
            StartActivityForResult<ForgotPanelistIdActivity>(5005);

        /// <summary>
        /// Recomputes the stage on each edit of either field, treating whitespace-only text as
        /// empty. Example: login "  " with password "x" gives PasswordEntry, and login "AB1" with
        /// "x" gives CredentialsEntry. An edit after an error stage moves back to an entry stage,
        /// which hides the error text.
        /// </summary>
        private void OnAfterTextChanged(object sender, AfterTextChangedEventArgs args)
        {
            EntryState = string.IsNullOrWhiteSpace(passwordEditText.Text) ? EntryStage.NoPassword
                : string.IsNullOrWhiteSpace(loginEditText.Text) ? EntryStage.PasswordEntry
                : EntryStage.CredentialsEntry;
        }

        /// <summary>
        /// Attached only to the password field. Hides the soft keyboard when that field loses
        /// focus.
        /// </summary>
        private void OnEntryFocusStateChanged(object sender, View.FocusChangeEventArgs args)
        {
            if (!args.HasFocus)
            {
                InputMgr.HideSoftInputFromWindow((sender as EditText).WindowToken, HideSoftInputFlags.None);
            }
        }

        private void OnLanguageSelectorClicked(object sender, EventArgs args) => ShowLanguageChangeDialog();

        private void OnShowPasswordClicked(object sender, EventArgs args) => ShowHidePassword(showPasswordIcon, passwordEditText);

        /// <summary>
        /// Only CredentialsEntry starts authentication. Every other stage leaves the button
        /// disabled, and a click in those stages is ignored.
        /// </summary>
        private void OnLoginClicked(object sender, EventArgs args)
        {
            switch (EntryState)
            {
                case EntryStage.CredentialsEntry:
                    InputMgr.HideSoftInputFromWindow(passwordEditText.WindowToken, HideSoftInputFlags.None);
                    ClearOnBoardingEntries();

                    Authenticate(loginEditText.Text.Trim(), passwordEditText.Text.Trim());
                    break;
            }
        }

        /// <summary>
        /// The first parameter is unused, so the visuals depend only on the new stage. The login
        /// button is enabled only in CredentialsEntry, and the show-password toggle is hidden only
        /// in NoPassword. The error text shows in the two error stages, which also drop focus and
        /// hide the keyboard.
        /// </summary>
        private void UpdateUI(EntryStage? _, EntryStage newState)
        {
            CheckUIThread();
            switch (newState)
            {
                case EntryStage.NoPassword:
                    loginButton.Enabled = false;
                    invalidCredentialsText.Visibility = ViewStates.Invisible;
                    showPasswordIcon.Visibility = ViewStates.Invisible;
                    break;
                case EntryStage.PasswordEntry:
                    loginButton.Enabled = false;
                    invalidCredentialsText.Visibility = ViewStates.Invisible;
                    showPasswordIcon.Visibility = ViewStates.Visible;
                    break;
                case EntryStage.CredentialsEntry:
                    loginButton.Enabled = true;
                    invalidCredentialsText.Visibility = ViewStates.Invisible;
                    showPasswordIcon.Visibility = ViewStates.Visible;
                    break;
                case EntryStage.InvalidCredentials:
                    loginButton.Enabled = false;
                    invalidCredentialsText.Visibility = ViewStates.Visible;
                    invalidCredentialsText.Text = GetString(Resource.String.string_InvalidPanelistIDPassword);
                    showPasswordIcon.Visibility = ViewStates.Visible;
                    passwordEditText.ClearFocus();
                    InputMgr.HideSoftInputFromWindow(passwordEditText.WindowToken, HideSoftInputFlags.None);
                    break;
                case EntryStage.CertificateError:
                    loginButton.Enabled = false;
                    invalidCredentialsText.Visibility = ViewStates.Visible;
                    // The certificate message and its link are rebuilt each time this stage is
                    // entered. The click reads the trimmed login at click time, not when the stage
                    // was set.
                    var links = invalidCredentialsText.SetupTextWithLinks(Resource.String.string_CertificateHasBeenRevoked, Resource.String.string_Click);
                    links[0].Click += (_, _) => LookupPrsPhoneNumberAndCall(loginEditText.Text.Trim());
                    showPasswordIcon.Visibility = ViewStates.Visible;
                    passwordEditText.ClearFocus();
                    InputMgr.HideSoftInputFromWindow(passwordEditText.WindowToken, HideSoftInputFlags.None);
                    break;
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Shows the content first, since the profile-setup path hides it. The stage becomes
        /// InvalidCredentials only if the wait reports the activity resumed.
        /// </summary>
        protected override async void OnSignInUnsuccessful()
        {
            CheckUIThread();
            contentView.Visibility = ViewStates.Visible;

            if (await WaitForResumedStateAsync()) EntryState = EntryStage.InvalidCredentials;
        }

        protected override void OnAuthenticationTimedOut()
        {
            CheckUIThread();
            base.OnAuthenticationTimedOut();
            // The UI update runs without being awaited, after the base handling.
            _ = UpdateUIForAuthTimeout();
        }

        private async Task UpdateUIForAuthTimeout()
        {
            CheckUIThread();
            contentView.Visibility = ViewStates.Visible;

            if (await WaitForResumedStateAsync())
            {
                // If any echo status code is null or not 200, the popup reports an auth server
                // error. Otherwise, including when the extra is missing and the list is null, the
                // can't-connect popup is shown. Example: [200, 503] gives the server error, and
                // [200, 200] gives can't-connect.
                IList<Java.Lang.Integer> echoResult = Intent.GetIntegerArrayListExtra("ExtraSignInEchoCallsResult");
                if (echoResult?.Any(code => code == null || code.IntValue() != (int)System.Net.HttpStatusCode.OK) ?? false)
                    ShowErrorPopup(Resource.String.string_AuthServerErrorTryAgainLater);
                else ShowCantConnectToServerPopup();
            }
        }

        /// <summary>
        /// The toast shows at once. The password is cleared only after the activity is resumed.
        /// </summary>
        protected override async void OnPasswordReset()
        {
            CheckUIThread();
            Toast.MakeText(this, Resource.String.string_ThanksForChangingPassword, ToastLength.Short).Show();

            if (await WaitForResumedStateAsync())
            {
                passwordEditText.Text = string.Empty;
            }
        }

        protected override void OnChangeTempPasswordAuthServerErrorConfirmed()
        {
            base.OnChangeTempPasswordAuthServerErrorConfirmed();
            passwordEditText.Text = string.Empty;
        }

        protected override void OnTempPasswordExchanged(string newPassword)
        {
            CheckUIThread();
            base.OnTempPasswordExchanged(newPassword);
            passwordEditText.Text = string.Empty;
        }

        /// <summary>
        /// The last-user lookup starts before the token is decoded so that both run together. The
        /// user name comes from the token, or falls back to the trimmed login text. The user is
        /// allowed if they are an admin, if there is no earlier user, or if they share a household
        /// with the earlier user. The base is called either way. Example: a non-admin from another
        /// household than the stored user gets no saved tokens and no field update.
        /// </summary>
        protected override async void OnFetchingTokensOk(string idToken, string accessToken, string refreshToken, long expiresInSecs)
        {
            var lastUserTask = OfflineCacheDB.GetLastSignedInPanelistUserId();

            var tokenInfo = await AuthUtils.DecodeTokenAsync(idToken);
            var userName = tokenInfo?.UserName ?? loginEditText.Text.Trim();
            var isAdmin = tokenInfo?.Groups?.Contains("Admin") ?? false;
            var userAllowed = isAdmin || string.IsNullOrEmpty(await lastUserTask) ||
                Wearable.Common.Utils.ArePanelistsFromSameHousehold(userName, lastUserTask.Result);
            if (userAllowed)
            {
                if (!string.Equals(userName, loginEditText.Text))
                {
                    loginEditText.Text = userName;
                    loginEditText.SetSelection(userName.Length);
                }

                // Tokens are stored with the current remember-me switch value.
                await SaveTokens(userName, idToken, accessToken, refreshToken, expiresInSecs, rememberMeSwitch.Checked);
            }
            base.OnFetchingTokensOk(idToken, accessToken, refreshToken, expiresInSecs);
        }

        /// <summary>
        /// After the base handling, a connected network gets the temporary network error. No
        /// connection gets the unrecoverable error popup.
        /// </summary>
        protected override async void OnFetchingTokensFailed()
        {
            base.OnFetchingTokensFailed();
            contentView.Visibility = ViewStates.Visible;
            if (await WaitForResumedStateAsync())
            {
                if (NetMonitor.IsConnected) ShowTemporaryNetworkErrorPopup();
                else ShowErrorPopup(Resource.String.string_UnrecoverableErrorRestart);
            }
        }

        /// <summary>
        /// Same split as a failed token fetch, but a connected network gets the can't-connect
        /// popup.
        /// </summary>
        protected override async void OnLoadPageError(string url, ClientError errorCode, string description)
        {
            base.OnLoadPageError(url, errorCode, description);
            contentView.Visibility = ViewStates.Visible;
            if (await WaitForResumedStateAsync())
            {
                if (NetMonitor.IsConnected) ShowCantConnectToServerPopup();
                else ShowErrorPopup(Resource.String.string_UnrecoverableErrorRestart);
            }
        }

        protected override async void OnSslError(string url, SslErrorType errorType)
        {
            base.OnSslError(url, errorType);
            contentView.Visibility = ViewStates.Visible;
            // An SSL failure becomes CertificateError, which shows the revoked-certificate message
            // with its call link.
            if (await WaitForResumedStateAsync()) EntryState = EntryStage.CertificateError;
        }

        protected override void OnUserEquipmentTypeMismatch()
        {
            base.OnUserEquipmentTypeMismatch();
            // After the base handling, an equipment mismatch is presented exactly like invalid
            // credentials.
            OnSignInUnsuccessful();
        }

        /// <summary>
        /// A blank destination selects the explanation text without parameters. A null destination
        /// is passed as empty.
        /// </summary>
        protected override void SetupAuthenticationMfaDialog(AuthenticationMfaDialog authMfaDlg, string destination)
        {
            CheckUIThread();
            base.SetupAuthenticationMfaDialog(authMfaDlg, destination);
            authMfaDlg.SetTitle(Resource.String.text_address_verification)
                .SetProfileAreaVisible(false)
                .SetHelpViewVisible(true)
                .SetButtonText(Resource.String.text_continue)
                .SetExplanationMessage(string.IsNullOrWhiteSpace(destination) ? Resource.String.text_address_verification_explanation_noparams
                    : Resource.String.text_address_verification_explanation, destination ?? string.Empty);
        }

        /// <summary>
        /// The sign-in duration is handed to OnLoginSuccessful, which subtracts it from the allowed
        /// sign-in time.
        /// </summary>
        protected override void OnSignInSuccessful(TimeSpan elapsed) => _ = OnLoginSuccessful(elapsed);

        private OnboardingWizardDoneListener onBoardingWizardDoneListener;

        /// <summary>
        /// The weak reference lets a destroyed activity be collected even while registered. The
        /// handler only runs for the wizard-done action while the activity can still be reached.
        /// </summary>
        private sealed class OnboardingWizardDoneListener : BroadcastReceiver
        {
            private readonly WeakReference<LoginActivity> wActivity;
            public OnboardingWizardDoneListener(LoginActivity act) => wActivity = new WeakReference<LoginActivity>(act);

            public override void OnReceive(Context context, Intent intent)
            {
                if (Actions.OnboardingWizardDone.Equals(intent.Action) &&
                    wActivity.TryGetTarget(out var act)) act.OnBoardingWizardDone();
            }
        }

        /// <summary>
        /// Takes the user from the app's stored ID token, not from the typed login. An empty token
        /// skips decoding, leaves the user name null and leads to the error branch.
        /// </summary>
        private async Task OnLoginSuccessful(TimeSpan elapsed)
        {
            CheckUIThread();
            TraceLogDB.AddSystemTrace(CaltaviaAppTrace.SystemEvent.DebugTrace, $"login ok ({elapsed.TotalMilliseconds:0.00}ms)");
            var idToken = await (ApplicationContext as WearableApp)?.GetIdToken();
            var tokenInfo = string.IsNullOrEmpty(idToken) ? null : await AuthUtils.DecodeTokenAsync(idToken);
            var userNameId = tokenInfo?.UserName;

            if (!string.IsNullOrEmpty(userNameId))
            {
                // For a known user, it records the sign-in, stores the user key that HandleLogout
                // removes, and sets the hashed ID as the HTTP user before starting the next
                // screen.
                AppCenter.SetUserId(userNameId);
                var isAdmin = tokenInfo.Groups?.Contains("Admin") ?? false;
                await OfflineCacheDB.RecordAppUserSignedIn(userNameId, isAdmin, Utils.Common.DateTimeProvider.Now);
                await PersistentSettings.SetStringAsync("KeyLoggedInUserNameId", userNameId);
                var userIdHash = EncryptionUtils.GetUserNameIdHash(userNameId, this.ApplicationContext as WearableApp);
                HttpClient.UserId = userIdHash;
                // The time left is MaxSignInProcessTime minus elapsed. Example: with a 60 s
                // maximum and 12.5 s elapsed, 47500 ms is passed on. An elapsed time above the
                // maximum gives a negative value.
                var signInTimeLeft = Auth.MaxSignInProcessTime - elapsed;
                // The signed-in screens need the app owner's, the viewed panelist's (the owner at
                // first) and the household's profiles; the
                // requirement travels on with the extras to every screen started from here.
                AddRequiredCacheDataType(RecoveryCacheDataType.AppOwnerProfile);
                AddRequiredCacheDataType(RecoveryCacheDataType.ViewedPanelistProfile);
                AddRequiredCacheDataType(RecoveryCacheDataType.HouseholdProfile);
                StartActivity(new Intent(this, typeof(LoginSuccessfulActivity))
                    .PutExtra("ExtraIsAdmin", isAdmin)
                    .PutExtra("ExtraUserNameId", userNameId)
                    .PutExtra("ExtraUserNameIdHash", userIdHash)
                    .PutExtra("ExtraSignInTimeLeft", Convert.ToInt64(signInTimeLeft.TotalMilliseconds))
                    .AddFlags(ActivityFlags.NoAnimation));
                // The destination extra is removed from this activity's intent once the next
                // screen has been started.
                Intent.RemoveExtra("ExtraLoginDestinationScreen");
            }
            else if (!await CheckSecureStorageIOFailure())
            {
                Log.Error("Token doesn't exist or wrong user attempting to log in");
                if (!IsFinishing && !IsDestroyed) ShowErrorPopup(Resource.String.string_TokenDoesNotExistErrorRestart);
            }
            else Log.Error("Token doesn't exist: secure storage IO failed");
        }

        /// <summary>
        /// Shows the content again after the onboarding wizard finishes, which ends the hidden
        /// state set by the profile-setup login.
        /// </summary>
        private void OnBoardingWizardDone()
        {
            CheckUIThread();
            contentView.Visibility = ViewStates.Visible;
        }
    }
}
