/*
 * Runs the first-login onboarding wizard and a sign-in timeout on top of the base authentication
 * activity. A full-screen dialog holds the wizard pages in one content view, and a page is brought
 * into sight by translating that view left by whole screen widths. Base-class callbacks move the
 * flow along: a required password change opens the wizard, fetched tokens slide it to the contact
 * page, a successful recovery-contact call slides it to the completed page, and a logged-in-flow
 * broadcast slides it out and dismisses it. A cancellation token source works as a watchdog: it is
 * restarted when a server step begins and cancelled when a step ends or the user must act. Its
 * token is also handed to the HTTP calls, so a timeout aborts them too. Page views are looked up
 * when the dialog is built, and their click and text handlers are attached only while the activity
 * is resumed, either in OnResume or in the Init methods, and are detached in OnPause or the Clear
 * methods.
 */
using Android.Animation;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;
using AndroidX.LocalBroadcastManager.Content;
using Caltavia.Android;
using Caltavia.Common;
using Utils;
using Utils.Common;
using Wearable.Common;
using static Wearable.Common.Auth;
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Wearable.Android
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    public abstract partial class PanelistAuthOnboardingActivity : PanelistAuthActivity
    {
        #region Types

        /// <summary>
        /// Receives the logged-in-flow broadcast and also listens to the wizard's slide-out
        /// animation. It reaches the activity only through a weak reference, so neither the
        /// LocalBroadcastManager registration nor a running animation keeps a collected activity
        /// alive; events that arrive after that are dropped.
        /// </summary>
        private sealed class LoggedInFlowListener : BroadcastReceiver, Animator.IAnimatorListener
        {
            private readonly System.WeakReference<PanelistAuthOnboardingActivity> wActivity;

            public LoggedInFlowListener(PanelistAuthOnboardingActivity act) => wActivity = new System.WeakReference<PanelistAuthOnboardingActivity>(act);

            public override void OnReceive(Context context, Intent intent)
            {
                // Only the logged-in UI flow action is handled. The continue-onboarding extra
                // defaults to false when the sender did not put it.
                if (string.Equals(intent.Action, Actions.LoggedInUiFlowActivated) &&
                    wActivity.TryGetTarget(out var act))
                {
                    var onboardingFlow =
                        intent.GetBooleanExtra("ExtraLoggedInUiFlowContinueOnboarding", defaultValue: false);
                    act.OnLoggedInFlowActivated(onboardingFlow);
                }
            }

            void Animator.IAnimatorListener.OnAnimationCancel(Animator animation)
            {
            }

            /// <summary>
            /// Fires when the slide started in OnLoggedInFlowActivated finishes; this is what
            /// dismisses the wizard and sends the done broadcast.
            /// </summary>
            void Animator.IAnimatorListener.OnAnimationEnd(Animator animation)
            {
                if (wActivity.TryGetTarget(out var act)) act.OnLoggedInFlowAnimationEnd();
            }

            /// <summary>
            /// The slide-out is a one-shot view property animation, so a repeat is not expected
            /// here; if one is reported it throws.
            /// </summary>
            void Animator.IAnimatorListener.OnAnimationRepeat(Animator animation) => throw new System.NotSupportedException();

            void Animator.IAnimatorListener.OnAnimationStart(Animator animation)
            {
            }
        }

        /// <summary>
        /// Wizard pages in left-to-right order. A page's horizontal offset is (value - 1) times the
        /// screen width, so SetPassword sits at 0, Verification at -1 and Completed at -2 screen
        /// widths. The member count (3) also sizes the content view's right margin.
        /// </summary>
        private enum OnBoardingScreen
        {
            SetPassword = 1,
            Verification = 2,
            Completed = 3,
        }

        #endregion

        #region Constants

        /// <summary>
        /// Bundle keys for OnSaveInstanceState and OnRestoreInstanceState, prefixed with the class
        /// name to keep them apart from other keys in the same bundle.
        /// </summary>
        private static readonly string StateCantAddEmailPopupShown = 
            $"{typeof(PanelistAuthOnboardingActivity).Name}.StateCantAddEmailPopupShown";
        private static readonly string StateCantAddPhonePopupShown = 
            $"{typeof(PanelistAuthOnboardingActivity).Name}.StateCantAddPhonePopupShown";
        private static readonly string StateCantAddEmailBackendDownPopupId =
            $"{typeof(PanelistAuthOnboardingActivity).Name}.StateCantAddEmailBackendDownPopupId";

        #endregion

        #region Members

        /// <summary>
        /// Called when the signing process did not complete successfully.
        /// </summary>
        protected abstract void OnSignInUnsuccessful();

        /// <summary>
        /// Same as <see cref="OnSignInUnsuccessful"/> but for the signing process
        /// completing successfully.
        /// </summary>
        protected abstract void OnSignInSuccessful(TimeSpan elapsed);

        /// <summary>
        /// Reused between showings while its Java peer is alive; CreateOnboardingWizardDialog
        /// rebuilds it when it is null or its Handle is zero.
        /// </summary>
        private FullScreenDialog onBoardingWizardDialog;
        /// <summary>
        /// Created on demand by CreateAuthenticationMfaDialogIf and set to null when the user
        /// cancels it, so the next MFA request builds a fresh one.
        /// </summary>
        private AuthenticationMfaDialog authenticationMfaDialog;
        /// <summary>
        /// Payload view that holds the wizard pages; translating it along X selects the visible
        /// page, and its margins are set once when the dialog is built.
        /// </summary>
        private View onBoardingWizardContentView;

        #region Member: Set Password Page

        /// <summary>
        /// The root view for the "set password" page.
        /// </summary>
        protected ViewGroup createPasswordContentView;

        /// <summary>
        /// Submit button for the "set password" page.
        /// </summary>
        protected OneClickButton createPasswordSubmitButton;

        /// <summary>
        /// The edit control for entry of the new password in the "set password" page.
        /// </summary>
        protected EditText createPasswordEntry;

        /// <summary>
        /// The edit control for entry of the new password <strong>confirmation</strong> in the
        /// "set password" page.
        /// </summary>
        protected EditText createPasswordConfirmEntry;

        /// <summary>
        /// The view button for entry of the new password in the "set password" page.
        /// </summary>
        protected View createPasswordEntryShow;

        /// <summary>
        /// The view button for entry of the new password <strong>confirmation</strong> in the
        /// "set password" page.
        /// </summary>
        protected View createPasswordConfirmEntryShow;

        /// <summary>
        /// The error message displayed in case the new password and the confirmation don't match.
        /// </summary>
        protected TextView createPasswordErrorMsg;

        /// <summary>
        /// Filters built with a limit of 50 for the two password entries. While the activity is
        /// resumed, their ExceedLimitAttempt events go to OnExceedSetPasswordLimitAttempt.
        /// </summary>
        private InputFilterNotifyOverLengthLimit createPasswordInputFilter;
        private InputFilterNotifyOverLengthLimit createPasswordConfirmInputFilter;

        #endregion

        #region Member: No Contact Info Page

        /// <summary>
        /// The root view for the "no contact info" page.
        /// </summary>
        protected ViewGroup noContactInfoContentView;

        /// <summary>
        /// Toggle button (radio) for choosing a phone as a contact method for the password recovery
        /// feature.
        /// </summary>
        protected RadioButton noContactInfoPhoneRadioButton;

        /// <summary>
        /// Toggle button (radio) for choosing an email as a contact method for the password
        /// recovery feature.
        /// </summary>
        protected RadioButton noContactInfoEmailRadioButton;

        /// <summary>
        /// Edit control for the password recovery phone number input in the "no contact info" page.
        /// </summary>
        protected EditText noContactInfoPhoneEntry;

        /// <summary>
        /// Edit control for the phone number confirmation entry for password recovery process in
        /// the "no contact info" page.
        /// </summary>
        protected EditText noContactInfoConfirmPhoneEntry;

        /// <summary>
        /// Edit control for the email input entry for the password recovery process in the
        /// "no contact info" page.
        /// </summary>
        protected EditText noContactInfoEmailEntry;

        /// <summary>
        /// Edit control for the email confirmation entry for the password recovery process in the
        /// "no contact info" page.
        /// </summary>
        protected EditText noContactInfoConfirmEmailEntry;

        /// <summary>
        /// The continue button for the "no contact info" page.
        /// </summary>
        protected OneClickButton noContactInfoContinueButton;

        /// <summary>
        /// The container view for phone contact information entry controls in the "no contact
        /// info" page.
        /// </summary>
        protected View noContactInfoPhoneEntryArea;

        /// <summary>
        /// The container view for email contact information entry controls in the "no contact
        /// info" page.
        /// </summary>
        protected View noContactInfoEmailEntryArea;

        /// <summary>
        /// The error message being displayed in the "no contact info" page in
        /// case someting is wrong.
        /// </summary>
        /// <remarks>
        /// Such error can be empty entries, invalid numbers/emails or data entries mismatch.
        /// </remarks>
        protected TextView noContactInfoErrorMsg;

        /// <summary>
        /// The error sign in the "no contact info" page
        /// </summary>
        protected View noContactInfoRatesWarning;

        /// <summary>
        /// The wrapping scroll view in "no contact info"
        /// </summary>
        protected ScrollView noContactInfoScrollView;

        #endregion

        #region Member: Setup Success Page

        /// <summary>
        /// Continue button of the completed page; its click ends the wizard through
        /// OnSetupWizardComplete.
        /// </summary>
        private OneClickButton completedContinueButton;

        #endregion

        #region Member: Account Temporary Locked Page

        /// <summary>
        /// Views of the too-many-attempts page; the call-us button runs CallPanelRelationsTeam
        /// through OnProfileSetupCallUsClicked.
        /// </summary>
        private View tooManyAttemptsContentView;
        private OneClickButton tooManyAttemptsCallUsButton;

        #endregion

        #region Member: Setup Failure - Connectivity

        /// <summary>
        /// Views of the network-issue page, wired the same way as the too-many-attempts page.
        /// </summary>
        private View networkIssueContentView;
        private OneClickButton networkIssueCallUsButton;

        #endregion

        #region Contact something failed screen

        /// <summary>
        /// The popup shown after failure when adding email.
        /// </summary>
        private AlertDialog addEmailFailedPopup;

        /// <summary>
        /// Contact-us span inside the add-email failure popup message, kept so OnResume and OnPause
        /// can attach and detach its click handler.
        /// </summary>
        private ClickableTextSpan addEmailFailedLink;

        /// <summary>
        /// Popup shown when the recovery phone could not be added; CreateAddPhoneFailedPopup builds
        /// and caches it.
        /// </summary>
        private AlertDialog addPhoneFailedPopup;

        private ClickableTextSpan addPhoneFailedLink;

        #endregion

        /// <summary>
        /// Screen width in pixels, read once in OnCreate. It is the page width for every wizard
        /// translation and for the payload margins.
        /// </summary>
        private int screenWidth;
        /// <summary>
        /// SystemClock.ElapsedRealtime value in milliseconds at the latest watchdog start.
        /// OnSignInSuccessful subtracts it to report the sign-in duration and then resets it to 0.
        /// </summary>
        private long authStartedTimestamp;
        /// <summary>
        /// Watchdog token source, replaced on each ActivateSignInWatchDog call and cancelled when a
        /// step ends. Its token is handed to HTTP calls, so a timeout aborts them as well. It is
        /// null until the first start.
        /// </summary>
        private CancellationTokenSource signInWatchDogCTS;
        /// <summary>
        /// Created in OnCreate and registered there for the logged-in broadcast, then unregistered
        /// in OnDestroy; it doubles as the slide-out animation listener.
        /// </summary>
        private LoggedInFlowListener loggedInFlowListener;

        /// <summary>
        /// Id of the error popup shown for response error code 301 while adding a contact;
        /// Guid.Empty when no such popup is pending. OnErrorPopupOkClicked compares incoming ids
        /// against it.
        /// </summary>
        private System.Guid cantAddEmailBackendDownPopupId;

        #endregion

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Captured before any dialog exists, because CreateOnboardingWizardDialog and every
            // slide depend on it.
            screenWidth = GetWindowSize().X;
            loggedInFlowListener = new LoggedInFlowListener(this);

            // The registration lasts until OnDestroy, so the broadcast is received even while the
            // activity is paused.
            var filter = new IntentFilter(Actions.LoggedInUiFlowActivated);
            LocalBroadcastManager.GetInstance(this).RegisterReceiver(loggedInFlowListener, filter);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Attaches handlers only to views that already exist. Pages created while resumed
            // attach their own in the Init methods, and each Init first runs its Clear method,
            // which detaches, so that path does not add a handler twice.
            if (createPasswordSubmitButton != null) createPasswordSubmitButton.Click += OnCreatePasswordSubmitClicked;
            if (createPasswordEntry != null) createPasswordEntry.AfterTextChanged += OnCreatePasswordTextChanged;
            if (createPasswordConfirmEntry != null) createPasswordConfirmEntry.AfterTextChanged += OnCreatePasswordTextChanged;
            if (createPasswordEntryShow != null) createPasswordEntryShow.Click += OnCreatePasswordShowClicked;
            if (createPasswordConfirmEntryShow != null) createPasswordConfirmEntryShow.Click += OnCreatePasswordShowClicked;
            if (createPasswordInputFilter != null) createPasswordInputFilter.ExceedLimitAttempt += OnExceedSetPasswordLimitAttempt;
            if (createPasswordConfirmInputFilter != null) createPasswordConfirmInputFilter.ExceedLimitAttempt += OnExceedSetPasswordLimitAttempt;

            if (noContactInfoPhoneRadioButton != null) noContactInfoPhoneRadioButton.CheckedChange += OnNoContactInfoRadioButtonCheckedChanged;
            if (noContactInfoEmailRadioButton != null) noContactInfoEmailRadioButton.CheckedChange += OnNoContactInfoRadioButtonCheckedChanged;
            if (noContactInfoContinueButton != null) noContactInfoContinueButton.Click += OnNoContactInfoContinueClicked;
            if (noContactInfoPhoneEntry != null) noContactInfoPhoneEntry.AfterTextChanged += OnNoContactInfoEntryTextChanged;
            if (noContactInfoConfirmPhoneEntry != null) noContactInfoConfirmPhoneEntry.AfterTextChanged += OnNoContactInfoEntryTextChanged;
            if (noContactInfoEmailEntry != null) noContactInfoEmailEntry.AfterTextChanged += OnNoContactInfoEntryTextChanged;
            if (noContactInfoConfirmEmailEntry != null) noContactInfoConfirmEmailEntry.AfterTextChanged += OnNoContactInfoEntryTextChanged;

            if (completedContinueButton != null) completedContinueButton.Click += OnCompletedContinueClicked;

            if (tooManyAttemptsCallUsButton != null) tooManyAttemptsCallUsButton.Click += OnProfileSetupCallUsClicked;
            if (networkIssueCallUsButton != null) networkIssueCallUsButton.Click += OnProfileSetupCallUsClicked;

            // OnResume hooks only a dialog that already existed; a dialog built while resumed is
            // hooked in CreateOnboardingWizardDialog.
            if (onBoardingWizardDialog != null)
            {
                onBoardingWizardDialog.CancelEvent += OnBoardingWizardCancelled;
                onBoardingWizardDialog.ShowEvent += OnBoardingWizardShown;
            }

            if (addEmailFailedLink != null) addEmailFailedLink.Click += OnContactUsClicked;
            if (addPhoneFailedLink != null) addPhoneFailedLink.Click += OnContactUsClicked;

            if (authenticationMfaDialog != null)
            {
                authenticationMfaDialog.HelpLinkClicked += OnContactUsClicked;
                authenticationMfaDialog.SubmitButtonClicked += OnAuthenticationMfaSubmitClicked;
                authenticationMfaDialog.ResendVerificationCodeRequested += OnAuthenticationMfaResendCodeRequested;
                authenticationMfaDialog.CancelEvent += OnAuthenticationMfaCancelled;
            }
        }

        protected override void OnPause()
        {
            base.OnPause();

            // Mirror of OnResume, so page handlers do not run while the activity is paused.
            if (createPasswordSubmitButton != null) createPasswordSubmitButton.Click -= OnCreatePasswordSubmitClicked;
            if (createPasswordEntry != null) createPasswordEntry.AfterTextChanged -= OnCreatePasswordTextChanged;
            if (createPasswordConfirmEntry != null) createPasswordConfirmEntry.AfterTextChanged -= OnCreatePasswordTextChanged;
            // Each show toggle is switched back to hidden, so a revealed password is not left
            // showing after the activity is paused.
            if (createPasswordEntryShow is ToggleButton createPasswordEntryToggleButton)
            {
                createPasswordEntryShow.Click -= OnCreatePasswordShowClicked;
                HidePassword(createPasswordEntryToggleButton, createPasswordEntry);
            }

            if (createPasswordConfirmEntryShow is ToggleButton createPasswordConfirmEntryToggleButton)
            {
                createPasswordConfirmEntryShow.Click -= OnCreatePasswordShowClicked;
                HidePassword(createPasswordConfirmEntryToggleButton, createPasswordConfirmEntry);
            }

            if (createPasswordInputFilter != null) createPasswordInputFilter.ExceedLimitAttempt -= OnExceedSetPasswordLimitAttempt;
            if (createPasswordConfirmInputFilter != null) createPasswordConfirmInputFilter.ExceedLimitAttempt -= OnExceedSetPasswordLimitAttempt;

            if (noContactInfoPhoneRadioButton != null) noContactInfoPhoneRadioButton.CheckedChange -= OnNoContactInfoRadioButtonCheckedChanged;
            if (noContactInfoEmailRadioButton != null) noContactInfoEmailRadioButton.CheckedChange -= OnNoContactInfoRadioButtonCheckedChanged;
            if (noContactInfoContinueButton != null) noContactInfoContinueButton.Click -= OnNoContactInfoContinueClicked;
            if (noContactInfoPhoneEntry != null) noContactInfoPhoneEntry.AfterTextChanged -= OnNoContactInfoEntryTextChanged;
            if (noContactInfoConfirmPhoneEntry != null) noContactInfoConfirmPhoneEntry.AfterTextChanged -= OnNoContactInfoEntryTextChanged;
            if (noContactInfoEmailEntry != null) noContactInfoEmailEntry.AfterTextChanged -= OnNoContactInfoEntryTextChanged;
            if (noContactInfoConfirmEmailEntry != null) noContactInfoConfirmEmailEntry.AfterTextChanged -= OnNoContactInfoEntryTextChanged;

            if (completedContinueButton != null) completedContinueButton.Click -= OnCompletedContinueClicked;
            if (tooManyAttemptsCallUsButton != null) tooManyAttemptsCallUsButton.Click -= OnProfileSetupCallUsClicked;
            if (networkIssueCallUsButton != null) networkIssueCallUsButton.Click -= OnProfileSetupCallUsClicked;

            if (onBoardingWizardDialog != null)
            {
                onBoardingWizardDialog.CancelEvent -= OnBoardingWizardCancelled;
                onBoardingWizardDialog.ShowEvent -= OnBoardingWizardShown;
            }

            if (addEmailFailedLink != null) addEmailFailedLink.Click -= OnContactUsClicked;
            if (addPhoneFailedLink != null) addPhoneFailedLink.Click -= OnContactUsClicked;

            if (authenticationMfaDialog != null)
            {
                authenticationMfaDialog.HelpLinkClicked -= OnContactUsClicked;
                authenticationMfaDialog.SubmitButtonClicked -= OnAuthenticationMfaSubmitClicked;
                authenticationMfaDialog.ResendVerificationCodeRequested -= OnAuthenticationMfaResendCodeRequested;
                authenticationMfaDialog.CancelEvent -= OnAuthenticationMfaCancelled;
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Cancelling before disposing ends a pending watchdog delay, which then only logs that
            // it was cancelled.
            signInWatchDogCTS?.Cancel();
            signInWatchDogCTS?.Dispose();
            signInWatchDogCTS = null;

            LocalBroadcastManager.GetInstance(this).UnregisterReceiver(loggedInFlowListener);

            // Layout-change handlers are attached in the Init methods regardless of resume state,
            // so they are detached here rather than in OnPause.
            if (createPasswordContentView != null) createPasswordContentView.LayoutChange -= OnCreatePasswordContentViewLayoutChanged;
            if (noContactInfoContentView != null) noContactInfoContentView.LayoutChange -= OnNoContactInfoContentViewLayoutChanged;
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            // A zero Handle means the managed wrapper has lost its Java object, so IsShowing is
            // only read on a live dialog.
            outState.PutBoolean(StateCantAddEmailPopupShown,
                    addEmailFailedPopup != null && addEmailFailedPopup.Handle != System.IntPtr.Zero && addEmailFailedPopup.IsShowing);
            outState.PutBoolean(StateCantAddPhonePopupShown,
                    addPhoneFailedPopup != null && addPhoneFailedPopup.Handle != System.IntPtr.Zero && addPhoneFailedPopup.IsShowing);
            // Stored as the 16 bytes of the Guid. Guid.Empty is written when no backend-down popup
            // is pending.
            outState.PutByteArray(StateCantAddEmailBackendDownPopupId, cantAddEmailBackendDownPopupId.ToByteArray());
        }

        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);

            // The failure popups are rebuilt rather than restored, which also sets their cached
            // fields and contact-us link again.
            if (savedInstanceState.GetBoolean(StateCantAddEmailPopupShown, defaultValue: false))
                ShowPopup(CreateAddEmailFailedPopup(), 3);
            if (savedInstanceState.GetBoolean(StateCantAddPhonePopupShown, defaultValue: false))
                ShowPopup(CreateAddPhoneFailedPopup(), 3);

            var emailPopupIdBlob =
                savedInstanceState.GetByteArray(StateCantAddEmailBackendDownPopupId);
            // Restoring the id lets OnErrorPopupOkClicked still recognise the backend-down popup
            // after the activity is recreated.
            if (emailPopupIdBlob != null) cantAddEmailBackendDownPopupId = new System.Guid(emailPopupIdBlob);
        }

        #region Event Handler: Backend Responses

        /// <summary>
        /// The base asks for a new password. The watchdog is stopped because the next step waits on
        /// the user, any stored echo-call result is dropped, and the wizard is built or reused and
        /// then shown.
        /// </summary>
        protected sealed override void RequestChangePassword()
        {
            CheckUIThread();

            signInWatchDogCTS?.Cancel();
            Intent.RemoveExtra("ExtraSignInEchoCallsResult");

            CreateOnboardingWizardDialog().Show();
            onBoardingWizardDialog?.SetCancelable(true);
        }

        /// <summary>
        /// The watchdog starts before the base call, so the sign-in and the HTTP steps here that
        /// take its token are timed.
        /// </summary>
        protected override void Authenticate(string login, string password)
        {
            CheckUIThread();

            Intent.RemoveExtra("ExtraSignInEchoCallsResult");

            ActivateSignInWatchDog();
            base.Authenticate(login, password);
        }

        #endregion

        #region Event Handler: Watch Dog

        /// <summary>
        /// Fire-and-forget timer that callers do not await. Each call cancels and disposes the
        /// previous source, so only the newest watchdog can time out. The delay ends early with
        /// OperationCanceledException when any step cancels the source.
        /// </summary>
        private async Task ActivateSignInWatchDog()
        {
            CheckUIThread();

            authStartedTimestamp = SystemClock.ElapsedRealtime();

            signInWatchDogCTS?.Cancel();
            signInWatchDogCTS?.Dispose();
            signInWatchDogCTS = new CancellationTokenSource();

            try
            {
                Log.Info("Sign in watch dog started");

                // If MaxSignInProcessTime passes with no Cancel from a success, failure or
                // user-wait callback, the timeout lines below run.
                await Task.Delay(Common.Auth.MaxSignInProcessTime, signInWatchDogCTS.Token);

                Log.Warning("Sign in procedure timed out");

                // Authentication is cancelled first, and then OnAuthenticationTimedOut lets
                // subclasses react. Cancelling the source afterwards also aborts HTTP requests
                // that were given its token.
                CancelAuthentication();
                OnAuthenticationTimedOut();

                signInWatchDogCTS?.Cancel();
            }
            catch (OperationCanceledException)
            {
                Log.Info("Sign in watch dog cancelled");
            }
        }

        #endregion

        #region Event Handler: Onboarding Wizard

        private FullScreenDialog CreateOnboardingWizardDialog()
        {
            CheckUIThread();

            // Rebuilt only when missing or when its Java peer is gone; otherwise the existing
            // dialog, including the text already entered, is reused.
            if (onBoardingWizardDialog == null || onBoardingWizardDialog.Handle == System.IntPtr.Zero)
            {
                onBoardingWizardDialog = new FullScreenDialog(this);
                onBoardingWizardDialog.SetContentViewLightMode(Resource.Layout.profile_setup_parent);
                onBoardingWizardDialog.SetCancelable(true);

                onBoardingWizardContentView = onBoardingWizardDialog.FindViewById(Resource.Id.payload_view);
                // The left margin puts the payload one pixel short of a full screen width to the
                // right, and the negative right margin gives it one screen width of room per page.
                // With screenWidth 1080 and three pages, that is 1079 on the left and -3240 on the
                // right.
                if (onBoardingWizardContentView.LayoutParameters is ViewGroup.MarginLayoutParams policyMsgLP)
                {
                    // this is done in order to push away the first child (the create pwd page) from
                    // the view. In this way we won't see the next wizard page floating until the
                    // transition has completed. Enough to do with the margins.
                    policyMsgLP.SetMargins(
                            screenWidth - 1,
                            0,
                            -System.Enum.GetValues(typeof(OnBoardingScreen)).Length * screenWidth,
                            0);
                }

                // Each Init clears the references of any earlier page instance before looking up
                // the new views.
                InitProfileSetupCreatePasswordPage(onBoardingWizardContentView);
                InitProfileSetupNoContactInfoPage(onBoardingWizardContentView);

                // Both titles are set in code each time the dialog is built.
                var txtView = onBoardingWizardContentView.FindViewById<TextView>(Resource.Id.onboarding_wizard_completed_title);
                txtView.SetText(Resource.String.account_all_set_title);
                txtView = onBoardingWizardContentView.FindViewById<TextView>(Resource.Id.title_msgs_of_too_many_failures_title);
                txtView.SetText(Resource.String.profile_setup_failure_7_times_title);

                InitProfileSetupCompletedPage(onBoardingWizardContentView);
                InitProfileSetupTooManyAttemptsPage(onBoardingWizardContentView);
                InitProfileSetupNetworkIssuePage(onBoardingWizardContentView);

                // A dialog built while resumed would otherwise miss its cancel and show hooks
                // until the next OnResume.
                if (IsResumed)
                {
                    // re-add event handlers after dialog re-creation
                    onBoardingWizardDialog.CancelEvent += OnBoardingWizardCancelled;
                    onBoardingWizardDialog.ShowEvent += OnBoardingWizardShown;
                }
            }

            return onBoardingWizardDialog;
        }

        /// <summary>
        /// Clears the old references, looks up the network-issue page and attaches the call-us
        /// click only when resumed, matching the OnResume and OnPause pairing.
        /// </summary>
        protected void InitProfileSetupNetworkIssuePage(View pageView)
        {
            CheckUIThread();

            ClearSetupProfileNetworkIssueData();

            networkIssueContentView = pageView.FindViewById(Resource.Id.profile_setup_failure_connectivity_ctlr);
            networkIssueCallUsButton =
                    pageView.FindViewById<OneClickButton>(Resource.Id.profile_setup_failure_connecitivity_call_us_button);
            if (IsResumed) networkIssueCallUsButton.Click += OnProfileSetupCallUsClicked;
        }

        protected void ClearSetupProfileNetworkIssueData()
        {
            CheckUIThread();

            // Detaches before dropping the reference, so the old button no longer calls into this
            // activity.
            if (networkIssueCallUsButton != null)
            {
                networkIssueCallUsButton.Click -= OnProfileSetupCallUsClicked;
                networkIssueCallUsButton = null;
            }

            networkIssueContentView = null;
        }

        /// <summary>
        /// Same pattern as the network-issue page, applied to the too-many-attempts page.
        /// </summary>
        protected void InitProfileSetupTooManyAttemptsPage(View pageView)
        {
            ClearSetupProfileTooManyAttemptsData();

            tooManyAttemptsCallUsButton =
                    pageView.FindViewById<OneClickButton>(Resource.Id.profile_setup_failure_7_times_call_us_button);
            tooManyAttemptsContentView =
                    pageView.FindViewById(Resource.Id.profile_setup_failure_7_times_ctlr);
            if (IsResumed) tooManyAttemptsCallUsButton.Click += OnProfileSetupCallUsClicked;
        }

        protected void ClearSetupProfileTooManyAttemptsData()
        {
            CheckUIThread();

            if (tooManyAttemptsCallUsButton != null)
            {
                tooManyAttemptsCallUsButton.Click -= OnProfileSetupCallUsClicked;
                tooManyAttemptsCallUsButton = null;
            }

            tooManyAttemptsContentView = null;
        }

        /// <summary>
        /// Both failure pages share this handler.
        /// </summary>
        protected void OnProfileSetupCallUsClicked(object _1, System.EventArgs _2) => CallPanelRelationsTeam();

        /// <summary>
        /// Attaches the continue click and then starts the asynchronous visibility update without
        /// awaiting it.
        /// </summary>
        protected void InitProfileSetupCompletedPage(View pageView)
        {
            CheckUIThread();

            ClearSetupProfileCompletedData();

            completedContinueButton = pageView.FindViewById<OneClickButton>(Resource.Id.profile_setup_completed_continue_button);
            if (IsResumed) completedContinueButton.Click += OnCompletedContinueClicked;

            InitProfileSetupCompletedPageAsync(pageView);
        }

        /// <summary>
        /// Sets the recovery suggestion's visibility: hidden when PreferencesSetupCompleted is true
        /// and shown otherwise. Nothing changes if WaitForResumedStateAsync reports false.
        /// </summary>
        private async Task InitProfileSetupCompletedPageAsync(View pageView)
        {
            CheckUIThread();

            var suggestion = pageView.FindViewById(Resource.Id.onboarding_wizard_completed_suggest_recovery);

            // Transition is started inside OnAuthenticationSuccessful() and will need duration time.
            // Hence, we have to wait for the activity to be resumed otherwise a crash might occur.
            if (await WaitForResumedStateAsync())
            {
                suggestion.Visibility = PreferencesSetupCompleted ? ViewStates.Gone : ViewStates.Visible;
            }
        }

        private void OnCompletedContinueClicked(object sender, System.EventArgs a)
        {
            CheckUIThread();

            // The sender check ignores events from any button other than the current one.
            if (sender == completedContinueButton) OnSetupWizardComplete();
        }

        /// <summary>
        /// By default this ends the wizard as a successful sign-in with zero elapsed time;
        /// subclasses may override it.
        /// </summary>
        protected virtual void OnSetupWizardComplete() => OnSignInSuccessful(TimeSpan.Zero);

        protected void ClearSetupProfileCompletedData()
        {
            CheckUIThread();

            if (completedContinueButton != null)
            {
                completedContinueButton.Click -= OnCompletedContinueClicked;
                completedContinueButton = null;
            }
        }

        /// <summary>
        /// Looks up the contact page views and sets their initial state through
        /// UpdateNoContactInfoUI. It then attaches the layout handler always and the input handlers
        /// only when resumed.
        /// </summary>
        protected void InitProfileSetupNoContactInfoPage(View pageView)
        {
            CheckUIThread();

            ClearSetupProfileNoContactInfoData();

            noContactInfoContentView = pageView.FindViewById<ViewGroup>(Resource.Id.profile_setup_no_contact_info_ctnr);
            noContactInfoPhoneRadioButton = pageView.FindViewById<RadioButton>(Resource.Id.profile_setup_no_contact_info_phone_button);
            noContactInfoEmailRadioButton = pageView.FindViewById<RadioButton>(Resource.Id.profile_setup_no_contact_info_email_button);
            noContactInfoPhoneEntry = pageView.FindViewById<EditText>(Resource.Id.profile_setup_no_contact_info_phone_entry);
            noContactInfoConfirmPhoneEntry = pageView.FindViewById<EditText>(Resource.Id.profile_setup_no_contact_info_confirm_phone_entry);
            noContactInfoEmailEntry = pageView.FindViewById<EditText>(Resource.Id.profile_setup_no_contact_info_email_entry);
            noContactInfoConfirmEmailEntry = pageView.FindViewById<EditText>(Resource.Id.profile_setup_no_contact_info_confirm_email_entry);
            noContactInfoContinueButton = pageView.FindViewById<OneClickButton>(Resource.Id.profile_setup_no_contact_info_continue_button);
            noContactInfoPhoneEntryArea = pageView.FindViewById(Resource.Id.profile_setup_no_contact_info_phone_ctnr);
            noContactInfoEmailEntryArea = pageView.FindViewById(Resource.Id.profile_setup_no_contact_info_email_ctnr);
            noContactInfoErrorMsg = pageView.FindViewById<TextView>(Resource.Id.profile_setup_no_contact_info_error_msg);
            noContactInfoRatesWarning = pageView.FindViewById(Resource.Id.profile_setup_no_contact_rates_warning);
            noContactInfoScrollView = pageView.FindViewById<ScrollView>(Resource.Id.profile_setup_no_contact_scroll_view);

            // Runs before any handler is attached; with no radio checked, both entry areas start
            // hidden and continue starts disabled.
            UpdateNoContactInfoUI();

            // Attached regardless of resume state so resizes are tracked; detached in
            // ClearSetupProfileNoContactInfoData and OnDestroy.
            noContactInfoContentView.LayoutChange += OnNoContactInfoContentViewLayoutChanged;
            if (IsResumed)
            {
                noContactInfoPhoneRadioButton.CheckedChange += OnNoContactInfoRadioButtonCheckedChanged;
                noContactInfoEmailRadioButton.CheckedChange += OnNoContactInfoRadioButtonCheckedChanged;
                noContactInfoContinueButton.Click += OnNoContactInfoContinueClicked;
                noContactInfoPhoneEntry.AfterTextChanged += OnNoContactInfoEntryTextChanged;
                noContactInfoConfirmPhoneEntry.AfterTextChanged += OnNoContactInfoEntryTextChanged;
                noContactInfoEmailEntry.AfterTextChanged += OnNoContactInfoEntryTextChanged;
                noContactInfoConfirmEmailEntry.AfterTextChanged += OnNoContactInfoEntryTextChanged;
            }
        }

        /// <summary>
        /// Same structure as the contact page for the set-password page, plus the length filters on
        /// both entries.
        /// </summary>
        protected void InitProfileSetupCreatePasswordPage(View pageView)
        {
            CheckUIThread();

            ClearSetupProfileCreatePasswordData();

            createPasswordContentView = pageView.FindViewById<ViewGroup>(Resource.Id.profile_setup_create_password_ctnr);
            createPasswordSubmitButton = pageView.FindViewById<OneClickButton>(Resource.Id.profile_setup_create_password_submit_button);
            createPasswordEntry = pageView.FindViewById<EditText>(Resource.Id.profile_setup_create_password_entry);
            createPasswordInputFilter = new InputFilterNotifyOverLengthLimit(50, createPasswordEntry);
            // SetFilters replaces the entry's filters with this single filter.
            createPasswordEntry.SetFilters(new IInputFilter[] { createPasswordInputFilter });
            createPasswordConfirmEntry =
                pageView.FindViewById<EditText>(Resource.Id.profile_setup_create_password_confirm_entry);
            createPasswordConfirmInputFilter = new InputFilterNotifyOverLengthLimit(50, createPasswordConfirmEntry);
            createPasswordConfirmEntry.SetFilters(new IInputFilter[] { createPasswordConfirmInputFilter });
            createPasswordErrorMsg = pageView.FindViewById<TextView>(Resource.Id.profile_setup_create_password_error_msg);
            createPasswordEntryShow = pageView.FindViewById(Resource.Id.profile_setup_create_password_show_new_password);
            createPasswordConfirmEntryShow = pageView.FindViewById(Resource.Id.profile_setup_create_password_show_confirm_password);
            // Each show button's Tag holds its entry, so the shared OnCreatePasswordShowClicked
            // knows which entry to reveal.
            createPasswordEntryShow.Tag = createPasswordEntry;
            createPasswordConfirmEntryShow.Tag = createPasswordConfirmEntry;

            UpdateCreatePasswordUI();

            createPasswordContentView.LayoutChange += OnCreatePasswordContentViewLayoutChanged;
            if (IsResumed)
            {
                createPasswordSubmitButton.Click += OnCreatePasswordSubmitClicked;
                createPasswordEntry.AfterTextChanged += OnCreatePasswordTextChanged;
                createPasswordConfirmEntry.AfterTextChanged += OnCreatePasswordTextChanged;
                createPasswordEntryShow.Click += OnCreatePasswordShowClicked;
                createPasswordConfirmEntryShow.Click += OnCreatePasswordShowClicked;
                createPasswordInputFilter.ExceedLimitAttempt += OnExceedSetPasswordLimitAttempt;
                createPasswordConfirmInputFilter.ExceedLimitAttempt += OnExceedSetPasswordLimitAttempt;
            }
        }

        /// <summary>
        /// Runs when the dialog appears: the content is snapped to the first page without
        /// animation, and the keyboard then opens on a password field.
        /// </summary>
        private void OnBoardingWizardShown(object sender, System.EventArgs args)
        {
            CheckUIThread();

            if (sender == onBoardingWizardDialog)
            {
                // Duration 0 makes the move to offset 0 immediate, and the null listener keeps the
                // logged-in slide-out listener from firing for this move.
                onBoardingWizardContentView.Animate().SetDuration(0).TranslationX(0).SetListener(null);

                // move the view so that it's the first one in view
                onBoardingWizardContentView.Post(() =>
                {
                    // Posted so focus is requested after the dialog is laid out. The confirm entry
                    // gets focus only when the first entry already has text.
                    var txtEntry = createPasswordEntry.Length() == 0 ? createPasswordEntry : createPasswordConfirmEntry;

                    // The keyboard is not shown while the activity is finishing.
                    if (txtEntry.RequestFocus() && !IsFinishing)
                    {
                        InputMgr.ShowSoftInput(txtEntry, 0);
                    }
                });

                TraceLogDB.AddUITrace(UIScreenId, CaltaviaAppTrace.ScreenEvent.Focused, "onboarding:pwd");
            }
        }

        /// <summary>
        /// Cancelling the wizard wipes typed passwords and contact data, tears down the web view
        /// and notifies subclasses through OnBoardingCancelled.
        /// </summary>
        private void OnBoardingWizardCancelled(object sender, System.EventArgs args)
        {
            CheckUIThread();

            if (sender == onBoardingWizardDialog)
            {
                ClearOnBoardingEntries();
                DeinitWebView();
                OnBoardingCancelled();
            }
        }

        /// <summary>
        /// Hook for subclasses, empty by default; it also runs when the backend-down popup is
        /// confirmed.
        /// </summary>
        protected virtual void OnBoardingCancelled()
        {
        }

        /// <summary>
        /// Validates the selected contact method and, when it is valid, passes it to
        /// NoContactInfoSetContactMethod; otherwise it shows an error on the page. Nothing happens
        /// when neither radio is checked.
        /// </summary>
        private void OnNoContactInfoContinueClicked(object sender, System.EventArgs _1)
        {
            CheckUIThread();

            if (sender != noContactInfoContinueButton) return;

            // The keyboard is hidden and focus cleared on all four entries before validation.
            if (noContactInfoPhoneEntry != null)
            {
                InputMgr.HideSoftInputFromWindow(noContactInfoPhoneEntry.WindowToken, HideSoftInputFlags.None);
                noContactInfoPhoneEntry.ClearFocus();
            }

            if (noContactInfoConfirmPhoneEntry != null)
            {
                InputMgr.HideSoftInputFromWindow(noContactInfoConfirmPhoneEntry.WindowToken, HideSoftInputFlags.None);
                noContactInfoConfirmPhoneEntry.ClearFocus();
            }

            if (noContactInfoEmailEntry != null)
            {
                InputMgr.HideSoftInputFromWindow(noContactInfoEmailEntry.WindowToken, HideSoftInputFlags.None);
                noContactInfoEmailEntry.ClearFocus();
            }

            if (noContactInfoConfirmEmailEntry != null)
            {
                InputMgr.HideSoftInputFromWindow(noContactInfoConfirmEmailEntry.WindowToken, HideSoftInputFlags.None);
                noContactInfoConfirmEmailEntry.ClearFocus();
            }

            if (noContactInfoEmailRadioButton?.Checked == true)
            {
                if (string.Equals(noContactInfoEmailEntry?.Text, noContactInfoConfirmEmailEntry?.Text,
                        StringComparison.InvariantCultureIgnoreCase))
                {
                    var email = noContactInfoEmailEntry?.Text
                            ?.Trim().ToLower(CultureInfo.InvariantCulture);

                    if (Common.Utils.IsValidEmailAddress(email))
                        NoContactInfoSetContactMethod(ContactMethod.Email, email);
                    else
                    {
                        noContactInfoErrorMsg?.SetText(Resource.String.validate_invalid_email_address);
                        ShowNoContactInfoError();
                    }
                }
                else
                {
                    noContactInfoErrorMsg?.SetText(Resource.String.profile_setup_emails_dont_match);
                    ShowNoContactInfoError();
                }
            }
            else if (noContactInfoPhoneRadioButton?.Checked == true)
            {
                // The phone pair must match exactly (ordinal and untrimmed); only then is the
                // first entry trimmed and validated.
                if (string.Equals(noContactInfoPhoneEntry?.Text, noContactInfoConfirmPhoneEntry?.Text))
                {
                    var phoneNumber = noContactInfoPhoneEntry?.Text?.Trim();
                    if (Common.Utils.IsValidPhoneNumber(phoneNumber))
                        NoContactInfoSetContactMethod(ContactMethod.Phone, phoneNumber);
                    else
                    {
                        noContactInfoErrorMsg?.SetText(Resource.String.validate_invalid_phone);
                        ShowNoContactInfoError();
                    }
                }
                else
                {
                    noContactInfoErrorMsg?.SetText(Resource.String.profile_setup_numbers_dont_match);
                    ShowNoContactInfoError();
                }
            }
        }

        /// <summary>
        /// Continue stays disabled until the next text or radio change, because
        /// UpdateNoContactInfoUI then recomputes it and hides the error again.
        /// </summary>
        protected void ShowNoContactInfoError()
        {
            CheckUIThread();

            if (noContactInfoContinueButton != null) noContactInfoContinueButton.Enabled = false;
            if (noContactInfoErrorMsg != null) noContactInfoErrorMsg.Visibility = ViewStates.Visible;

            //Render the view to make it scroll to the bottom
            noContactInfoScrollView?.Post(() =>
            {
                noContactInfoScrollView?.FullScroll(FocusSearchDirection.Down);
            });
        }

        /// <summary>
        /// The password from the first page is sent along with the contact. A blank trimmed
        /// password throws ArgumentException, and so does a method other than Phone or Email.
        /// </summary>
        protected virtual void NoContactInfoSetContactMethod(ContactMethod method, string contact)
        {
            var password = createPasswordEntry?.Text?.Trim();
            if (string.IsNullOrEmpty(password))
                throw new System.ArgumentException();

            switch (method)
            {
                case ContactMethod.Phone:
                case ContactMethod.Email:
                    // The ID token that OnFetchingTokensOk stored in the page Tag is passed when
                    // present; null makes SetupPasswordRecoveryContact fetch one from the app. The
                    // call is not awaited.
                    SetupPasswordRecoveryContact(method, contact, password,
                            ((noContactInfoContentView?.Tag as Java.Lang.String))?.ToString());
                    break;

                default:
                    throw new System.ArgumentException();
            }
        }

        /// <summary>
        /// Submits the first page. Empty fields return silently, fields that do not match show an
        /// error, and otherwise the trimmed password goes to CreatePasswordSetNewPassword.
        /// </summary>
        private void OnCreatePasswordSubmitClicked(object sender, System.EventArgs _1)
        {
            CheckUIThread();

            if (sender != createPasswordSubmitButton) return;

            if (createPasswordEntry != null)
            {
                InputMgr.HideSoftInputFromWindow(createPasswordEntry.WindowToken, HideSoftInputFlags.None);
                createPasswordEntry.ClearFocus();
            }

            if (createPasswordConfirmEntry != null)
            {
                InputMgr.HideSoftInputFromWindow(createPasswordConfirmEntry.WindowToken, HideSoftInputFlags.None);
                createPasswordConfirmEntry.ClearFocus();
            }

            if (string.IsNullOrEmpty(createPasswordEntry?.Text) ||
                    string.IsNullOrEmpty(createPasswordConfirmEntry?.Text))
            {
                return;
            }

            // Trimmed ordinal comparison: "abc " and "abc" match and "abc" is submitted, while
            // "Abc" and "abc" do not match.
            if (!string.Equals(createPasswordEntry.Text.Trim(),
                    createPasswordConfirmEntry.Text.Trim(), System.StringComparison.Ordinal))
            {
                if (createPasswordErrorMsg != null)
                {
                    createPasswordErrorMsg.SetText(Resource.String.profile_setup_passwords_dont_match);
                    createPasswordErrorMsg.Visibility = ViewStates.Visible;
                }

                // Submit stays disabled until either entry changes; UpdateCreatePasswordUI then
                // re-enables it and hides the error.
                if (createPasswordSubmitButton != null) createPasswordSubmitButton.Enabled = false;

                return;
            }

            CreatePasswordSetNewPassword(createPasswordEntry.Text.Trim());
        }

        /// <summary>
        /// The watchdog starts before the change request so that step is timed; it is not awaited.
        /// </summary>
        protected virtual void CreatePasswordSetNewPassword(string password)
        {
            ActivateSignInWatchDog();
            AttemptChangePassword(password);
        }

        /// <summary>
        /// Stops the watchdog and shows the base's error message resource on the first page.
        /// </summary>
        protected override void OnChangeTempPasswordFailed(int errorMsgResId)
        {
            base.OnChangeTempPasswordFailed(errorMsgResId);

            signInWatchDogCTS?.Cancel();

            if (createPasswordErrorMsg != null)
            {
                createPasswordErrorMsg.Visibility = ViewStates.Visible;
                createPasswordErrorMsg.SetText(errorMsgResId);
            }
        }

        protected void ClearOnBoardingEntries()
        {
            CheckUIThread();

            // Setting Text to empty fires AfterTextChanged on entries that are subscribed, which
            // refreshes their page state.
            if (createPasswordEntry != null) createPasswordEntry.Text = string.Empty;
            if (createPasswordConfirmEntry != null) createPasswordConfirmEntry.Text = string.Empty;

            // remove contact method
            if (noContactInfoEmailEntry != null) noContactInfoEmailEntry.Text = string.Empty;
            if (noContactInfoConfirmEmailEntry != null) noContactInfoConfirmEmailEntry.Text = string.Empty;
            if (noContactInfoPhoneEntry != null) noContactInfoPhoneEntry.Text = string.Empty;
            if (noContactInfoConfirmPhoneEntry != null) noContactInfoConfirmPhoneEntry.Text = string.Empty;
            // Unchecking both radios leaves no contact method selected, so reopening the wizard
            // starts with both entry areas hidden.
            if (noContactInfoPhoneRadioButton != null) noContactInfoPhoneRadioButton.Checked = false;
            if (noContactInfoEmailRadioButton != null) noContactInfoEmailRadioButton.Checked = false;
        }

        /// <summary>
        /// Recomputes the contact page from the radios and entry texts. An entry area is visible
        /// only when its radio is checked, and continue is enabled only when the checked method has
        /// both fields non-blank. The error is hidden on every call, and the rates warning shows
        /// only for phone.
        /// </summary>
        protected void UpdateNoContactInfoUI()
        {
            CheckUIThread();

            bool chkP = noContactInfoPhoneRadioButton?.Checked == true;
            if (noContactInfoPhoneEntryArea != null)
                noContactInfoPhoneEntryArea.Visibility = chkP ? ViewStates.Visible : ViewStates.Gone;

            bool chkE = noContactInfoEmailRadioButton?.Checked == true;
            if (noContactInfoEmailEntryArea != null)
                noContactInfoEmailEntryArea.Visibility = chkE ? ViewStates.Visible : ViewStates.Gone;

            if (noContactInfoContinueButton != null)
            {
                // For example, with phone checked, "12" in the first field and spaces in the
                // confirm field, continue is disabled, because whitespace-only text counts as
                // blank.
                noContactInfoContinueButton.Enabled =
                    (chkP && !string.IsNullOrWhiteSpace(noContactInfoPhoneEntry?.Text) &&
                            !string.IsNullOrWhiteSpace(noContactInfoConfirmPhoneEntry?.Text))
                    ||
                    (chkE && !string.IsNullOrWhiteSpace(noContactInfoEmailEntry?.Text) &&
                            !string.IsNullOrWhiteSpace(noContactInfoConfirmEmailEntry?.Text));

            }

            if (noContactInfoErrorMsg != null) noContactInfoErrorMsg.Visibility = ViewStates.Gone;
            if (noContactInfoRatesWarning != null) noContactInfoRatesWarning.Visibility = chkP ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Detaches and drops every contact page reference, so a rebuilt page starts from fresh
        /// lookups.
        /// </summary>
        protected void ClearSetupProfileNoContactInfoData()
        {
            CheckUIThread();

            if (noContactInfoPhoneRadioButton != null)
            {
                noContactInfoPhoneRadioButton.CheckedChange -= OnNoContactInfoRadioButtonCheckedChanged;
                noContactInfoPhoneRadioButton = null;
            }
            if (noContactInfoEmailRadioButton != null)
            {
                noContactInfoEmailRadioButton.CheckedChange -= OnNoContactInfoRadioButtonCheckedChanged;
                noContactInfoEmailRadioButton = null;
            }
            if (noContactInfoPhoneEntry != null)
            {
                noContactInfoPhoneEntry.AfterTextChanged -= OnNoContactInfoEntryTextChanged;
                noContactInfoPhoneEntry = null;
            }
            if (noContactInfoConfirmPhoneEntry != null)
            {
                noContactInfoConfirmPhoneEntry.AfterTextChanged -= OnNoContactInfoEntryTextChanged;
                noContactInfoConfirmPhoneEntry = null;
            }
            if (noContactInfoEmailEntry != null)
            {
                noContactInfoEmailEntry.AfterTextChanged -= OnNoContactInfoEntryTextChanged;
                noContactInfoEmailEntry = null;
            }
            if (noContactInfoConfirmEmailEntry != null)
            {
                noContactInfoConfirmEmailEntry.AfterTextChanged -= OnNoContactInfoEntryTextChanged;
                noContactInfoConfirmEmailEntry = null;
            }
            if (noContactInfoContinueButton != null)
            {
                noContactInfoContinueButton.Click -= OnNoContactInfoContinueClicked;
                noContactInfoContinueButton = null;
            }
            noContactInfoPhoneEntryArea = null;
            noContactInfoEmailEntryArea = null;
            if (noContactInfoContentView != null)
            {
                noContactInfoContentView.LayoutChange -= OnNoContactInfoContentViewLayoutChanged;
                noContactInfoContentView = null;
            }

            noContactInfoRatesWarning = null;
            noContactInfoErrorMsg = null;
            noContactInfoScrollView = null;
        }

        private void OnNoContactInfoContentViewLayoutChanged(object sender, View.LayoutChangeEventArgs args)
        {
            CheckUIThread();

            if (sender != noContactInfoContentView) return;

            // Uses the shared resize handler with a floor of minus (continue button height + 2 ×
            // space_large); for example, a 120 px button and 24 px spacing give -168.
            OnProfileSetupPageLayoutChanged(noContactInfoContentView, args,
                    -(noContactInfoContinueButton?.Height ?? 0) - System.Convert.ToInt32(2 * Resources.GetDimension(Resource.Dimension.space_large)));
        }

        /// <summary>
        /// Raised for both the newly checked radio and the unchecked one. It refreshes the page,
        /// hides the keyboard from the entries of any unchecked method and scrolls to the bottom.
        /// </summary>
        private void OnNoContactInfoRadioButtonCheckedChanged(object sender, CompoundButton.CheckedChangeEventArgs args)
        {
            CheckUIThread();

            UpdateNoContactInfoUI();

            if (noContactInfoPhoneRadioButton?.Checked != true)
            {
                if (noContactInfoPhoneEntry != null)
                    InputMgr.HideSoftInputFromWindow(noContactInfoPhoneEntry.WindowToken, HideSoftInputFlags.None);
                if (noContactInfoConfirmPhoneEntry != null)
                    InputMgr.HideSoftInputFromWindow(noContactInfoConfirmPhoneEntry.WindowToken, HideSoftInputFlags.None);
            }

            if (noContactInfoEmailRadioButton?.Checked != true)
            {
                if (noContactInfoEmailEntry != null)
                    InputMgr.HideSoftInputFromWindow(noContactInfoEmailEntry.WindowToken, HideSoftInputFlags.None);
                if (noContactInfoConfirmEmailEntry != null)
                    InputMgr.HideSoftInputFromWindow(noContactInfoConfirmEmailEntry.WindowToken, HideSoftInputFlags.None);
            }

            //Render the view to make it scroll to the bottom
            noContactInfoScrollView?.Post(() =>
            {
                noContactInfoScrollView?.FullScroll(FocusSearchDirection.Down);
            });
        }

        /// <summary>
        /// Any change in the four contact entries re-evaluates the page, which also clears a shown
        /// error.
        /// </summary>
        private void OnNoContactInfoEntryTextChanged(object _1, AfterTextChangedEventArgs _2) => UpdateNoContactInfoUI();

        /// <summary>
        /// Detaches and drops every set-password reference, including the two filters, so a rebuilt
        /// page starts clean.
        /// </summary>
        protected void ClearSetupProfileCreatePasswordData()
        {
            CheckUIThread();

            if (createPasswordContentView != null)
            {
                createPasswordContentView.LayoutChange -= OnCreatePasswordContentViewLayoutChanged;
                createPasswordContentView = null;
            }
            if (createPasswordSubmitButton != null)
            {
                createPasswordSubmitButton.Click -= OnCreatePasswordSubmitClicked;
                createPasswordSubmitButton = null;
            }
            if (createPasswordEntry != null)
            {
                createPasswordEntry.AfterTextChanged -= OnCreatePasswordTextChanged;
                createPasswordEntry = null;
            }
            if (createPasswordConfirmEntry != null)
            {
                createPasswordConfirmEntry.AfterTextChanged -= OnCreatePasswordTextChanged;
                createPasswordConfirmEntry = null;
            }
            createPasswordErrorMsg = null;
            if (createPasswordEntryShow != null)
            {
                createPasswordEntryShow.Click -= OnCreatePasswordShowClicked;
                createPasswordEntryShow = null;
            }
            if (createPasswordConfirmEntryShow != null)
            {
                createPasswordConfirmEntryShow.Click -= OnCreatePasswordShowClicked;
                createPasswordConfirmEntryShow = null;
            }

            if (createPasswordInputFilter != null)
            {
                createPasswordInputFilter.ExceedLimitAttempt -= OnExceedSetPasswordLimitAttempt;
                createPasswordInputFilter = null;
            }
            if (createPasswordConfirmInputFilter != null)
            {
                createPasswordConfirmInputFilter.ExceedLimitAttempt -= OnExceedSetPasswordLimitAttempt;
                createPasswordConfirmInputFilter = null;
            }
        }

        /// <summary>
        /// Both password entries share this handler; it re-enables submit and hides the mismatch
        /// error as soon as either entry changes.
        /// </summary>
        private void OnCreatePasswordTextChanged(object sender, System.EventArgs a)
        {
            CheckUIThread();

            if (sender == createPasswordEntry || sender == createPasswordConfirmEntry) UpdateCreatePasswordUI();
        }

        /// <summary>
        /// Only a ToggleButton whose Tag is an EditText is handled; other senders are ignored.
        /// </summary>
        private void OnCreatePasswordShowClicked(object sender, System.EventArgs a)
        {
            CheckUIThread();

            if ((sender == createPasswordEntryShow || sender == createPasswordConfirmEntryShow) &&
                sender is ToggleButton toggleButton &&
                toggleButton.Tag is EditText entry)
            {
                ShowHidePassword(toggleButton, entry);
            }
        }

        /// <summary>
        /// Submit requires both entries to be non-empty, and here whitespace counts as text, unlike
        /// on the contact page. Each show button is visible only while its entry has text.
        /// </summary>
        protected void UpdateCreatePasswordUI()
        {
            CheckUIThread();

            if (createPasswordSubmitButton != null)
            {
                createPasswordSubmitButton.Enabled =
                        !string.IsNullOrEmpty(createPasswordEntry?.Text)
                        && !string.IsNullOrEmpty(createPasswordConfirmEntry?.Text);
            }

            if (createPasswordErrorMsg != null) createPasswordErrorMsg.Visibility = ViewStates.Gone;

            if (createPasswordEntryShow != null)
            {
                createPasswordEntryShow.Visibility =
                        string.IsNullOrEmpty(createPasswordEntry?.Text)
                        ? ViewStates.Gone
                        : ViewStates.Visible;
            }

            if (createPasswordConfirmEntryShow != null)
            {
                createPasswordConfirmEntryShow.Visibility =
                        string.IsNullOrEmpty(createPasswordConfirmEntry?.Text)
                        ? ViewStates.Gone
                        : ViewStates.Visible;
            }
        }

        private void OnCreatePasswordContentViewLayoutChanged(object sender, View.LayoutChangeEventArgs args)
        {
            CheckUIThread();

            if (sender != createPasswordContentView) return;

            // Same floor rule as the contact page, based on the submit button's height.
            OnProfileSetupPageLayoutChanged(createPasswordContentView, args,
                    -(createPasswordSubmitButton?.Height ?? 0) - System.Convert.ToInt32(2 * Resources.GetDimension(Resource.Dimension.space_large)));
        }

        /// <summary>
        /// Shifts a page's bottom margins as the page resizes. Child 0 is treated as the button and
        /// child 1 as the payload. Both margins stay at most 0, and the payload margin is also kept
        /// at or above minPayloadViewMargin.
        /// </summary>
        private void OnProfileSetupPageLayoutChanged(ViewGroup contentView, View.LayoutChangeEventArgs args,
            int minPayloadViewMargin)
        {
            CheckUIThread();

            var payloadView = contentView.GetChildAt(1);
            var buttonView = contentView.GetChildAt(0);
            // If either child is missing or lacks margin layout params, the page is left
            // unchanged.
            if (payloadView?.LayoutParameters is not ViewGroup.MarginLayoutParams payloadViewLP ||
                    buttonView?.LayoutParameters is not ViewGroup.MarginLayoutParams buttonViewLP)
            {
                return;
            }

            // deltaH is the new height minus the old one. For example, if the page shrinks by 300
            // with both margins at 0 and a floor of -168, the payload margin becomes -168 and the
            // button margin -300; when the page grows back by 300, both return to 0.
            int deltaH = args.Bottom + args.OldTop - args.OldBottom - args.Top;
            int newPayloadViewMargin = System.Math.Min(payloadViewLP.BottomMargin + deltaH, 0);
            if (newPayloadViewMargin < minPayloadViewMargin) newPayloadViewMargin = minPayloadViewMargin;
            int newButtonMargin = System.Math.Min(buttonViewLP.BottomMargin + deltaH, 0);

            bool layoutChanged = false;

            if (newPayloadViewMargin != payloadViewLP.BottomMargin)
            {
                payloadViewLP.SetMargins(0, 0, 0, newPayloadViewMargin);
                layoutChanged = true;
            }
            if (newButtonMargin != buttonViewLP.BottomMargin)
            {
                buttonViewLP.SetMargins(0, 0, 0, newButtonMargin);
                layoutChanged = true;
            }

            // A layout is requested only when a margin actually changed.
            if (layoutChanged) payloadView.RequestLayout();
        }

        /// <summary>
        /// After the user confirms the auth server error, the wizard is wiped and closed.
        /// </summary>
        protected override void OnChangeTempPasswordAuthServerErrorConfirmed()
        {
            base.OnChangeTempPasswordAuthServerErrorConfirmed();

            ClearOnBoardingEntries();
            onBoardingWizardDialog?.Dismiss();
        }

        /// <summary>
        /// Fetching the tokens failed, so the watchdog stops and any MFA dialog closes.
        /// </summary>
        protected override void OnFetchingTokensFailed()
        {
            base.OnFetchingTokensFailed();

            signInWatchDogCTS?.Cancel();
            authenticationMfaDialog?.Dismiss();
        }

        /// <summary>
        /// Sends the chosen recovery contact with the password. It resolves an ID token, decodes it
        /// for the user name and API host, looks up the endpoint, and posts with the watchdog
        /// token. Success stores the echo result and slides to the completed page; failures lead to
        /// an inline error, an error popup or the add-contact failure popup.
        /// </summary>
        private async Task SetupPasswordRecoveryContact(ContactMethod method,
                string contact, string password, string idToken)
        {
            CheckUIThread();

            ActivateSignInWatchDog();

            // Only the factory is chosen here, so a popup is created only if a failure needs one;
            // an unknown method throws before anything is shown.
            var popupDialog = method switch
            {
                ContactMethod.Email => (System.Func<AlertDialog>)CreateAddEmailFailedPopup,
                ContactMethod.Phone => (System.Func<AlertDialog>)CreateAddPhoneFailedPopup,
                _ => throw new System.NotSupportedException(),
            };
            // Not cancelable, so the user cannot dismiss the wait while the request runs.
            ShowWaitingAnimation(cancelable: false, Resource.String.waiting_for_verificaion_code);

            // Falls back to the app's ID token only when the page had none stored.
            idToken ??= await (ApplicationContext as WearableApp).GetIdToken();
            // With no token at all, the watchdog stops and the failure popup is shown; its OK
            // button still moves to the completed page.
            if (string.IsNullOrEmpty(idToken))
            {
                signInWatchDogCTS?.Cancel();

                ShowPopup(popupDialog(), 3);
            }
            else
            {
                var decodedIdToken = await Common.AuthUtils.DecodeTokenAsync(idToken);
                try
                {
                    PanelHttpResponse response;
                    ContactMethod methodLocal = method;

                    // Without an API host or user name no request is made, and the null response
                    // then falls to the default error branch below.
                    if (string.IsNullOrEmpty(decodedIdToken?.ApiHostName) || string.IsNullOrEmpty(decodedIdToken?.UserName))
                    {
                        response = null;
                    }
                    else
                    {
                        switch (methodLocal)
                        {
                            case ContactMethod.Email:
                                // The lookup returns its own response and the endpoint URL; a null
                                // URL means the lookup did not produce an endpoint, so its
                                // response becomes the result.
                                var (result, apiUrl) = await LookupFuncApiUrl(decodedIdToken.UserName, decodedIdToken.ApiHostName, Common.AuthUtils.GetPasswordRecoveryEmailUrl);
                                if (apiUrl == null)
                                {
                                    response = result;
                                }
                                else
                                {
                                    response = await HttpClient.SetPasswordRecoveryEmail(apiUrl.ToString(), idToken,
                                        new SetPasswordRecoveryEmailRequest()
                                          {
                                              Password = password,
                                              Email = contact,
                                          }, signInWatchDogCTS?.Token ?? CancellationToken.None, 1);
                                }
                                break;

                            case ContactMethod.Phone:
                                (result, apiUrl) = await LookupFuncApiUrl(decodedIdToken.UserName, decodedIdToken.ApiHostName, Common.AuthUtils.GetPasswordRecoveryPhoneUrl);
                                if (apiUrl == null)
                                {
                                    response = result;
                                }
                                else
                                {
                                    response = await HttpClient.SetPasswordRecoveryPhone(apiUrl.ToString(), idToken,
                                            new SetPasswordRecoveryPhoneRequest()
                                            {
                                                Password = password,
                                                PhoneNumber = contact,
                                            }, signInWatchDogCTS?.Token ?? CancellationToken.None, 1);
                                }
                                break;

                            default:
                                throw new System.NotSupportedException();
                        }
                    }

                    // The request has finished, so the watchdog stops before the result is
                    // handled.
                    signInWatchDogCTS?.Cancel();

                    if (response?.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        AddEchoCallResultExtra(response);
                        MoveToCompletedPage();
                    }
                    else
                    {
                        // A failed attempt must not leave behind an echo result from an earlier
                        // step.
                        Intent.RemoveExtra("ExtraSignInEchoCallsResult");

                        // A null response gives a null code and goes to the default branch.
                        int? errorCode = response?.ErrorCode;
                        switch (errorCode)
                        {
                            // Code 161 shows the invalid-phone message on the page, 152 the
                            // invalid-email message, and 301 an error popup whose id is remembered
                            // so that its OK closes the wizard.
                            case 161:
                                noContactInfoErrorMsg?.SetText(Resource.String.validate_invalid_phone);
                                ShowNoContactInfoError();
                                break;

                            case 152:
                                noContactInfoErrorMsg?.SetText(Resource.String.validate_invalid_email_address);
                                ShowNoContactInfoError();
                                break;

                            case 301:
                                cantAddEmailBackendDownPopupId =
                                    ShowErrorPopup(Resource.String.add_email_failed_backend_down_message);
                                break;

                            default:
                                // The default branch checks the network connection first, then a
                                // non-OK inner response, and otherwise shows the add-contact
                                // failure popup.
                                if (!NetMonitor.IsConnected)
                                    ShowErrorPopup(Resource.String.error_no_internet_connection_message);

                                else if (response?.InnerResponse != null &&
                                        response.InnerResponse.StatusCode != System.Net.HttpStatusCode.OK)
                                    ShowErrorPopup(Resource.String.trouble_connecting_message);

                                else
                                    ShowPopup(popupDialog(), 3);
                                break;
                        }
                    }
                }
                catch (OperationCanceledException) { /* NO OP */ }
            }

            // Runs after success, after a handled failure and after a watchdog cancellation.
            HideWaitingAnimation(false);
        }

        /// <summary>
        /// Finishes a sign-in that needs no wizard step: it stops the watchdog, closes the MFA
        /// dialog and reports the elapsed time. The time counts from the latest watchdog start; for
        /// example, a start at 120000 ms and tokens at 123500 ms give 3.5 s.
        /// </summary>
        private async Task OnSignInSuccessful()
        {
            CheckUIThread();

            signInWatchDogCTS?.Cancel();
            authenticationMfaDialog?.Dismiss();

            var millisElapsed = SystemClock.ElapsedRealtime() - authStartedTimestamp;
            authStartedTimestamp = 0;

            // Transition is started inside OnAuthenticationSuccessful() and will need duration time.
            // Hence, we have to wait for the activity to be resumed otherwise a crash might occur.
            if (await WaitForResumedStateAsync()) OnSignInSuccessful(TimeSpan.FromMilliseconds(millisElapsed));
        }

        /// <summary>
        /// By default only records a UI trace; subclasses can add more.
        /// </summary>
        protected virtual void OnAuthenticationTimedOut()
        {
            CheckUIThread();

            TraceLogDB.AddUITrace(UIScreenId, CaltaviaAppTrace.ScreenEvent.Focused, "sign in timed out");
        }

        /// <summary>
        /// The watchdog stops in every case. Failures while the wizard is showing go to
        /// OnAuthenticationServerError; otherwise subclasses are told through OnSignInUnsuccessful.
        /// </summary>
        protected sealed override void OnAuthenticationFailed(AuthErrorCode errorCode = AuthErrorCode.AuthDefaultError)
        {
            CheckUIThread();

            signInWatchDogCTS?.Cancel();

            if (onBoardingWizardDialog?.IsShowing == true)
            {
                OnAuthenticationServerError(errorCode);
            }
            else OnSignInUnsuccessful();
        }

        /// <summary>
        /// Builds or reuses one failure popup. The ref parameters let the email and phone variants
        /// share this code while each keeps its own cached dialog and link fields.
        /// </summary>
        private AlertDialog CreateAddContactMethodFailedPopup(int messageResId, ref AlertDialog dialog, ref ClickableTextSpan link)
        {
            CheckUIThread();

            if (dialog == null || dialog.Handle == System.IntPtr.Zero)
            {
                // Neither the back key nor a touch outside cancels it. Its OK button slides the
                // wizard to the completed page even though adding the contact failed.
                dialog = new WearableAlertBuilder(this)
                           .SetMessageWithLinks(messageResId, out var links, new[] { Resource.String.contact_us_link })
                           .SetCancelable(false)
                           .SetPositiveButton(Resource.String.ok_button_label, (s, a) => MoveToCompletedPage())
                           .Create();
                dialog.SetCanceledOnTouchOutside(false);

                // The first link span is kept so its click can be attached and detached with the
                // activity lifecycle.
                link = links[0];
                if (IsResumed) link.Click += OnContactUsClicked;
            }

            return dialog;
        }

        private AlertDialog CreateAddEmailFailedPopup() =>
            CreateAddContactMethodFailedPopup(Resource.String.add_email_failed_message, ref addEmailFailedPopup, ref addEmailFailedLink);

        private AlertDialog CreateAddPhoneFailedPopup() =>
            CreateAddContactMethodFailedPopup(Resource.String.add_phone_failed_message, ref addPhoneFailedPopup, ref addPhoneFailedLink);

        /// <summary>
        /// A connectivity error ends the current step, so the watchdog stops.
        /// </summary>
        protected override void OnAuthConnectivityError(PanelHttpResponse connectivityResponse)
        {
            base.OnAuthConnectivityError(connectivityResponse);

            signInWatchDogCTS?.Cancel();
        }

        /// <summary>
        /// A page load error also wipes and closes the wizard.
        /// </summary>
        protected override void OnLoadPageError(string url, ClientError errorCode, string description)
        {
            base.OnLoadPageError(url, errorCode, description);

            ClearOnBoardingEntries();
            onBoardingWizardDialog?.Dismiss();
            signInWatchDogCTS?.Cancel();
        }

        /// <summary>
        /// An SSL error ends the current step, so the watchdog stops.
        /// </summary>
        protected override void OnSslError(string url, global::Android.Net.Http.SslErrorType errorType)
        {
            base.OnSslError(url, errorType);

            signInWatchDogCTS?.Cancel();
        }

        /// <summary>
        /// Overrides without calling the base, so nothing happens here when the temporary password
        /// is exchanged.
        /// </summary>
        protected override void OnTempPasswordExchanged(string newPassword)
        {
        }

        /// <summary>
        /// No base call is made; the wizard is wiped and closed and the watchdog stops.
        /// </summary>
        protected override void OnUserEquipmentTypeMismatch()
        {
            ClearOnBoardingEntries();
            onBoardingWizardDialog?.Dismiss();
            signInWatchDogCTS?.Cancel();
        }

        /// <summary>
        /// An empty clientId skips the token request and passes a null response on. Both calls get
        /// the watchdog token, and a watchdog cancellation ends the exchange without an error.
        /// </summary>
        protected sealed override async Task ExchangeAuthorizationCode(
                System.Uri authUrl, string clientId, string authorizationCode)
        {
            try
            {
                var response = string.IsNullOrEmpty(clientId) ? null :
                        await HttpClient.RequestTokens(Common.AuthUtils.GetTokensAuthUrl(authUrl).ToString(), clientId, authorizationCode,
                                "http://localhost", signInWatchDogCTS?.Token ?? CancellationToken.None, 2);

                await HandleExchangeAuthorizationCodeResponse(response, signInWatchDogCTS?.Token ?? CancellationToken.None);
            }
            catch (OperationCanceledException) { /* NO OP */ }
        }

        /// <summary>
        /// On cancellation this returns a null lookup response and an empty client id instead of
        /// throwing.
        /// </summary>
        protected override async Task<(EnvironmentLookupResponse, string)>
            GetAuthClientId(string login)
        {
            try
            {
                return await LookupAuthClientId(login, signInWatchDogCTS?.Token ?? CancellationToken.None);
            }
            catch (OperationCanceledException)
            {
                return (null, string.Empty);
            }
        }

        #endregion

        #region

        /// <summary>
        /// The user now has to type a code, so the watchdog stops; OnAuthenticationMfaSubmitClicked
        /// restarts it.
        /// </summary>
        protected sealed override void RequestAuthenticationMfaCode(string destinationMsg, string errorMsg)
        {
            signInWatchDogCTS?.Cancel();

            Intent.RemoveExtra("ExtraSignInEchoCallsResult");

            CreateAuthenticationMfaDialogIf(destinationMsg, errorMsg).Show();
        }

        /// <summary>
        /// Reuses the MFA dialog while its Java peer is alive and refreshes it for this request.
        /// </summary>
        private FullScreenDialog CreateAuthenticationMfaDialogIf(string destinationMsg, string errorMsg)
        {
            CheckUIThread();

            if (authenticationMfaDialog == null || authenticationMfaDialog.Handle == System.IntPtr.Zero)
                authenticationMfaDialog = new AuthenticationMfaDialog(this);

            string codeDestination = string.Empty;
            // The destination shown is the first ProtectedEmailRegex match, else the first
            // ProtectedPhoneRegex match, else empty.
            var match = ProtectedEmailRegex.Match(destinationMsg);
            if (match.Success) codeDestination = match.Value;
            else
            {
                match = ProtectedPhoneRegex.Match(destinationMsg);
                if (match.Success) codeDestination = match.Value;
            }

            // Any non-empty errorMsg turns on the code error; the text itself is not used here.
            authenticationMfaDialog.SetCodeErrorVisible(!string.IsNullOrEmpty(errorMsg));

            SetupAuthenticationMfaDialog(authenticationMfaDialog, codeDestination);

            return authenticationMfaDialog;
        }

        /// <summary>
        /// Detaching first means a reused dialog does not end up with the same handler attached
        /// twice, including when OnResume has already attached one.
        /// </summary>
        protected virtual void SetupAuthenticationMfaDialog(AuthenticationMfaDialog authMfaDlg, string codeDestination)
        {
            CheckUIThread();

            authMfaDlg.HelpLinkClicked -= OnContactUsClicked;
            authMfaDlg.SubmitButtonClicked -= OnAuthenticationMfaSubmitClicked;
            authMfaDlg.ResendVerificationCodeRequested -= OnAuthenticationMfaResendCodeRequested;
            authMfaDlg.CancelEvent -= OnAuthenticationMfaCancelled;
            if (IsResumed)
            {
                authMfaDlg.HelpLinkClicked += OnContactUsClicked;
                authMfaDlg.SubmitButtonClicked += OnAuthenticationMfaSubmitClicked;
                authMfaDlg.ResendVerificationCodeRequested += OnAuthenticationMfaResendCodeRequested;
                authMfaDlg.CancelEvent += OnAuthenticationMfaCancelled;
            }
        }

        /// <summary>
        /// Cancelling detaches the handlers and drops the dialog so the next MFA request builds a
        /// new one; it also tears down the web view.
        /// </summary>
        private void OnAuthenticationMfaCancelled(object sender, System.EventArgs a)
        {
            CheckUIThread();

            if (sender == authenticationMfaDialog)
            {
                authenticationMfaDialog.HelpLinkClicked -= OnContactUsClicked;
                authenticationMfaDialog.SubmitButtonClicked -= OnAuthenticationMfaSubmitClicked;
                authenticationMfaDialog.ResendVerificationCodeRequested -= OnAuthenticationMfaResendCodeRequested;
                authenticationMfaDialog.CancelEvent -= OnAuthenticationMfaCancelled;
                authenticationMfaDialog = null;

                DeinitWebView();
            }
        }

        /// <summary>
        /// The watchdog restarts before the code is checked, so the verification step is timed.
        /// </summary>
        private void OnAuthenticationMfaSubmitClicked(object sender, string verificationCode)
        {
            CheckUIThread();

            if (sender == authenticationMfaDialog)
            {
                ActivateSignInWatchDog();
                AuthenticationMfaAttempt(verificationCode);
            }
        }

        private void OnAuthenticationMfaResendCodeRequested(object sender, System.EventArgs a)
        {
            CheckUIThread();

            if (sender == authenticationMfaDialog)
                ResendAuthenticationMfaVerificationCode();
        }

        /// <summary>
        /// Shows the timeout error in the open MFA dialog, if there is one.
        /// </summary>
        protected override void OnAuthenticationMfaTimedOut()
        {
            base.OnAuthenticationMfaTimedOut();

            authenticationMfaDialog?.SetTimeoutErrorVisible(true);
        }

        #endregion

        /// <summary>
        /// The logged-in screens came up: the wizard slides out, and once it is out it closes and
        /// OnboardingWizardDone is sent.
        /// </summary>
        protected virtual void OnLoggedInFlowActivated(bool onBoardingContinued)
        {
            CheckUIThread();

            // No wizard has been built, so there is nothing to slide and the end step runs at
            // once.
            if (onBoardingWizardContentView == null)
                OnLoggedInFlowAnimationEnd();
            else
                onBoardingWizardContentView.Animate().TranslationX(-screenWidth).SetListener(loggedInFlowListener);
        }

        /// <summary>
        /// The tokens end the sign-in, unless the first-login wizard is open: its contact page
        /// comes next, holding the new ID token for the recovery contact call.
        /// </summary>
        protected override void OnFetchingTokensOk(string idToken, string accessToken, string refreshToken, long expiresInSecs)
        {
            base.OnFetchingTokensOk(idToken, accessToken, refreshToken, expiresInSecs);

            if (onBoardingWizardDialog?.IsShowing == true && noContactInfoContentView != null)
            {
                signInWatchDogCTS?.Cancel();
                // View.Tag holds a Java object, so the token is wrapped;
                // NoContactInfoSetContactMethod reads it back.
                noContactInfoContentView.Tag = new Java.Lang.String(idToken);
                // Verification is 2, so the offset is -1 screen width, for example -1080 on a 1080
                // px screen.
                onBoardingWizardContentView.Animate().TranslationX(-((int)OnBoardingScreen.Verification - 1) * screenWidth).SetListener(null);
            }
            else
                _ = OnSignInSuccessful();
        }

        /// <summary>Slides the wizard to its completed page.</summary>
        protected void MoveToCompletedPage()
        {
            CheckUIThread();

            // Completed is 3, so the offset is -2 screen widths, for example -2160 at 1080 px;
            // with a null content view nothing moves.
            onBoardingWizardContentView?.Animate().TranslationX(-((int)OnBoardingScreen.Completed - 1) * screenWidth).SetListener(null);
        }

        /// <summary>
        /// Last step of the logged-in flow: wipes the entries, closes the wizard and tells local
        /// receivers that the wizard is done.
        /// </summary>
        private void OnLoggedInFlowAnimationEnd()
        {
            CheckUIThread();

            ClearOnBoardingEntries();
            onBoardingWizardDialog?.Dismiss();

            LocalBroadcastManager.GetInstance(this).SendBroadcast(new Intent(Actions.OnboardingWizardDone));

        }

        protected override void OnErrorPopupOkClicked(System.Guid popupId, string errorMessage)
        {
            base.OnErrorPopupOkClicked(popupId, errorMessage);

            // Only the backend-down popup from adding a contact closes the wizard. The id is reset
            // so the match happens once.
            if (popupId == cantAddEmailBackendDownPopupId)
            {
                cantAddEmailBackendDownPopupId = System.Guid.Empty;
                ClearOnBoardingEntries();
                onBoardingWizardDialog?.Dismiss();
                OnBoardingCancelled();
            }
        }
    }
}
