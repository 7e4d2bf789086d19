/*
 * Drives the forgotten-password screen. On a fresh start it requests a password reset for the
 * panelist and keeps the form hidden until ResetPasswordCallback reports where the verification
 * code went. The user then types the code and the new password twice, and ChangePassword passes
 * them to the inherited ResetPasswordAttempt. Results come back through the overridden callbacks,
 * which show an inline error, show a popup tracked by Guid, or finish the activity with a result.
 * Two popup Guids and whether the can't-reset popup was open are saved and restored across
 * recreation. Event handlers are attached in OnResume and detached in OnPause.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Net.Http;
using Caltavia.Android;
using Wearable.Common;
using static Wearable.Common.Auth;
using static Wearable.Common.Settings;
using System.Threading.Tasks;
using Android.Webkit;

namespace Wearable.Android
{
    // non-visible activities are transparent, otherwise animation while entering will make the 
    // parent activity bleed through before this activity finishes switching.
    [Activity(Label = "@string/edit_panelist_info_change_password_header", Theme = "@style/Theme.WearableApp.Transparent")]
    public sealed class ForgotPasswordActivity : PanelistAuthActivity
    {
        /// <summary>
        /// Bundle keys are prefixed with the type name so they stay apart from keys the base
        /// activity writes into the same bundle.
        /// </summary>
        private static readonly string StateCantResetPasswordPopupShowing = typeof(ForgotPasswordActivity).Name + ".StateCantResetPasswordPopupShowing";
        private static readonly string StateResetPasswordErrorPopupId = typeof(ForgotPasswordActivity).Name + ".StateResetPasswordErrorPopupId";
        private static readonly string StateResetPasswordSuccessPopupId = typeof(ForgotPasswordActivity).Name + ".StateResetPasswordSuccessPopupId";

        protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.ForgotPassword;
        /// <summary>
        /// Until preference setup has completed, the screen is forced to the light theme instead of
        /// the inherited choice.
        /// </summary>
        protected override ColorThemePreference DesiredColorTheme => PreferencesSetupCompleted ? base.DesiredColorTheme : ColorThemePreference.Light;

        private EditText newPasswordEditText;
        private EditText confirmPasswordEditText;
        private EditText verificationCodeEditText;
        private ToggleButton newPasswordImageView;
        private ToggleButton confirmPasswordImageView;
        private OneClickButton changePasswordButton;
        private TextView errorMessageView;
        private TextView verificationCodeMsgView;
        private TextView verificationCodeResendView;
        private View forgotPasswordLayout;
        private View forgotPasswordContent;
        private ScrollView forgotPasswordScroll;
        private AlertDialog cantResetPasswordPopup;
        private ClickableTextSpan cantResetPasswordLink;
        /// <summary>
        /// Taken from the launching intent and may be null; TryResetPassword falls back to other
        /// sources, but CallPanelRelationsTeam passes it as is.
        /// </summary>
        private string panelistId;
        private InputFilterNotifyOverLengthLimit newPasswordInputFilter;
        private InputFilterNotifyOverLengthLimit confirmNewPasswordInputFilter;
        /// <summary>
        /// Guid.Empty means no popup of that kind is pending; otherwise the id is compared in
        /// OnErrorPopupOkClicked to decide how the activity finishes.
        /// </summary>
        private Guid resetPwdErrorPopupId;
        private Guid resetPwdSuccessPopupId;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Cancelled is the default result, so backing out or any finish path that does not
            // override it reports cancellation; only the success popup's OK sets Ok.
            SetResult(Result.Canceled);

            SetContentViewLightModeIfPrefs(Resource.Layout.activity_forgot_password);
            newPasswordEditText = FindViewById<EditText>(Resource.Id.txtNewPwd);
            // Caps the new password at 50 characters; attempts to go past that raise
            // ExceedLimitAttempt, which is subscribed in OnResume.
            newPasswordInputFilter = new InputFilterNotifyOverLengthLimit(50, newPasswordEditText);
            newPasswordEditText.SetFilters(new IInputFilter[] {newPasswordInputFilter});
            forgotPasswordLayout = FindViewById<View>(Resource.Id.forgot_password_layout);

            // Intents/Extras
            panelistId = Intent.GetStringExtra("ExtraUserNameId");
            // On first creation there is no bundle, so both ids come out as Guid.Empty.
            byte[] restoredErrorGuidBytes = savedInstanceState?.GetByteArray(StateResetPasswordErrorPopupId);
            resetPwdErrorPopupId = restoredErrorGuidBytes != null ? new Guid(restoredErrorGuidBytes) : Guid.Empty;
            byte[] restoredSuccessGuidBytes = savedInstanceState?.GetByteArray(StateResetPasswordSuccessPopupId);
            resetPwdSuccessPopupId = restoredSuccessGuidBytes != null ? new Guid(restoredSuccessGuidBytes) : Guid.Empty;

            // If either reset popup was pending before recreation, no new reset request is sent
            // and the form keeps its inflated visibility.
            if (resetPwdErrorPopupId == Guid.Empty && resetPwdSuccessPopupId == Guid.Empty)
            {
                // A missing bundle counts as the popup not showing.
                bool cantResetPasswordPopupShowing = savedInstanceState?.GetBoolean(StateCantResetPasswordPopupShowing) ?? false;
                if (cantResetPasswordPopupShowing)
                {
                    ShowCantResetPasswordPopup();
                }
                else
                {
                    // TryResetPassword is started without awaiting it, so the rest of OnCreate
                    // continues while the request runs; ResetPasswordCallback later makes the
                    // layout visible again.
                    TryResetPassword(panelistId);

                    forgotPasswordLayout.Visibility = ViewStates.Invisible;
                }
            }

            forgotPasswordContent = FindViewById<View>(Resource.Id.forgot_password_content);
            confirmPasswordEditText = FindViewById<EditText>(Resource.Id.txtConfirmPwd);
            confirmNewPasswordInputFilter = new InputFilterNotifyOverLengthLimit(50, confirmPasswordEditText);
            confirmPasswordEditText.SetFilters(new IInputFilter[] {confirmNewPasswordInputFilter});
            verificationCodeEditText = FindViewById<EditText>(Resource.Id.txtVerificationCode);
            newPasswordImageView = FindViewById<ToggleButton>(Resource.Id.imgShowNew);
            confirmPasswordImageView = FindViewById<ToggleButton>(Resource.Id.imgShowConfirm);

            // Cross-tagging links each password field to its show/hide toggle and back;
            // OnShowPasswordClicked and OnAfterTextInputChanged read these tags. The verification
            // code field has no tag, so it gets no toggle.
            newPasswordEditText.Tag = newPasswordImageView;
            confirmPasswordEditText.Tag = confirmPasswordImageView;
            newPasswordImageView.Tag = newPasswordEditText;
            confirmPasswordImageView.Tag = confirmPasswordEditText;

            changePasswordButton = FindViewById<OneClickButton>(Resource.Id.btnChange);
            errorMessageView = FindViewById<TextView>(Resource.Id.errorMsgText);


            verificationCodeResendView = FindViewById<TextView>(Resource.Id.btnResend);
            verificationCodeMsgView = FindViewById<TextView>(Resource.Id.verificationCodeMsg);
            // Default text shown until ResetPasswordCallback supplies a destination address.
            verificationCodeMsgView.SetText(Resource.String.edit_panelist_info_change_pwd_verification_code_noemail);

            forgotPasswordScroll = FindViewById<ScrollView>(Resource.Id.forgot_password_model_main);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Every subscription here has a matching removal in OnPause, so handlers only run
            // while the activity is resumed; new handlers need to be added to both lists.
            changePasswordButton.Click += OnChangePasswordClicked;
            newPasswordEditText.AfterTextChanged += OnAfterTextInputChanged;
            confirmPasswordEditText.AfterTextChanged += OnAfterTextInputChanged;
            verificationCodeEditText.AfterTextChanged += OnAfterTextInputChanged;

            newPasswordImageView.Click += OnShowPasswordClicked;
            confirmPasswordImageView.Click += OnShowPasswordClicked;

            verificationCodeResendView.Click += OnResendClicked;

            forgotPasswordLayout.LayoutChange += OnForgotPasswordLayoutChanged;

            newPasswordInputFilter.ExceedLimitAttempt += OnExceedSetPasswordLimitAttempt;
            confirmNewPasswordInputFilter.ExceedLimitAttempt += OnExceedSetPasswordLimitAttempt;

            // The link exists only after ShowCantResetPasswordPopup has built the popup.
            if (cantResetPasswordLink != null)
            {
                cantResetPasswordLink.Click += OnContactUsClicked;
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            changePasswordButton.Click -= OnChangePasswordClicked;
            newPasswordEditText.AfterTextChanged -= OnAfterTextInputChanged;
            confirmPasswordEditText.AfterTextChanged -= OnAfterTextInputChanged;
            verificationCodeEditText.AfterTextChanged -= OnAfterTextInputChanged;

            newPasswordImageView.Click -= OnShowPasswordClicked;
            confirmPasswordImageView.Click -= OnShowPasswordClicked;
            verificationCodeResendView.Click -= OnResendClicked;

            forgotPasswordLayout.LayoutChange -= OnForgotPasswordLayoutChanged;

            newPasswordInputFilter.ExceedLimitAttempt -= OnExceedSetPasswordLimitAttempt;
            confirmNewPasswordInputFilter.ExceedLimitAttempt -= OnExceedSetPasswordLimitAttempt;

            if (cantResetPasswordLink != null)
            {
                cantResetPasswordLink.Click -= OnContactUsClicked;
            }

            // Leaving the screen masks both password fields again.
            HidePassword(newPasswordImageView, newPasswordEditText);
            HidePassword(confirmPasswordImageView, confirmPasswordEditText);
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // The Handle check skips IsShowing on a dialog whose underlying Java object is already
            // gone; such a dialog counts as not showing.
            outState.PutBoolean(StateCantResetPasswordPopupShowing, 
                cantResetPasswordPopup != null && cantResetPasswordPopup.Handle != IntPtr.Zero && cantResetPasswordPopup.IsShowing);

            // Ids are written even when Empty; on restore an Empty id reads back as Guid.Empty.
            outState.PutByteArray(StateResetPasswordErrorPopupId, resetPwdErrorPopupId.ToByteArray());
            outState.PutByteArray(StateResetPasswordSuccessPopupId, resetPwdSuccessPopupId.ToByteArray());
        }

        // Pop the "Change Password" button up above the soft keyboard when the keyboard shows.
        private void OnForgotPasswordLayoutChanged(object _, View.LayoutChangeEventArgs args)
        {
            CheckUIThread();
            ViewGroup.MarginLayoutParams layoutParams = forgotPasswordContent.LayoutParameters as ViewGroup.MarginLayoutParams;
            if (layoutParams == null)
                return;

            // Equals new height minus old height: (Bottom - Top) - (OldBottom - OldTop). For
            // example, if a keyboard shrinks the layout from 1800 to 1000 px, the shift is -800,
            // and when it hides again the shift is +800.
            int heightShift = args.Bottom + args.OldTop - args.OldBottom - args.Top;
            // A negative margin pulls the content upward. With the example above, a margin of 0
            // becomes -800 before clamping.
            int updatedBottomMargin = layoutParams.BottomMargin + heightShift;

            // Don't allow the bottom margin to become positive.
            // This would push the button below the bottom of the screen
            if (updatedBottomMargin > 0)
            {
                updatedBottomMargin = 0;
            }
            else
            {
                // The maximum negative magnitude is achieved when margin makes the button and
                // its vertical margins above the screen, no less this is all that needs to be seen.
                int maxMagnitude = -(Convert.ToInt32(2.0f * Resources.GetDimension(Resource.Dimension.forgot_password_content_vert_margin))
                                     + (changePasswordButton?.Height ?? 0));

                if (updatedBottomMargin < maxMagnitude)
                {
                    updatedBottomMargin = maxMagnitude;
                }
            }

            // The margin is reapplied only when it changes; each RequestLayout can raise another
            // LayoutChange, and this check stops that from repeating without end.
            if (updatedBottomMargin != layoutParams.BottomMargin)
            {
                layoutParams.SetMargins(0, 0, 0, updatedBottomMargin);
                forgotPasswordContent.RequestLayout();
            }
        }

        private void OnChangePasswordClicked(object sender, EventArgs args)
        {
            DisallowForAdmin<ForgotPasswordActivity>(act => act.ChangePassword());
        }

        private void OnResendClicked(object sender, EventArgs args)
        {
            DisallowForAdmin<ForgotPasswordActivity>(act => act.TryResetPassword(panelistId));
        }

        private void ChangePassword()
        {
            CheckUIThread();
            // Only the new password is trimmed before the comparison and before it is sent.
            string newPassword =
                            newPasswordEditText.Text.Trim();
            if (!string.Equals(newPassword, confirmPasswordEditText.Text))
            {
                ShowError(Resource.String.edit_panelist_info_invalid_password);
            }
            else
            {
                string verificationCode = verificationCodeEditText.Text.Trim();
                if (string.IsNullOrWhiteSpace(verificationCode))
                {
                    // An empty or whitespace-only code shows the same invalid-password message as
                    // a mismatch.
                    ShowError(Resource.String.edit_panelist_info_invalid_password);
                    return;
                }

                // Outcomes arrive asynchronously through OnPasswordReset or one of the failure
                // overrides below.
                ResetPasswordAttempt(newPassword, verificationCode);
            }
        }

        private void ShowError(int messageResId)
        {
            CheckUIThread();
            errorMessageView.SetText(messageResId);
            OnErrorMessageSet();
        }

        private void OnErrorMessageSet()
        {
            CheckUIThread();
            // The button stays disabled until the next edit, when OnAfterTextInputChanged
            // re-evaluates it and hides the error again.
            changePasswordButton.Enabled = false;
            errorMessageView.Visibility = ViewStates.Visible;

            // Scroll to the bottom of the screen once the display change has taken place.
            forgotPasswordScroll.Post(() =>
            {
                if (!IsResumed)
                    return;

                forgotPasswordScroll?.FullScroll(FocusSearchDirection.Down);
            });
        }

        private void ShowError(string message)
        {
            CheckUIThread();
            errorMessageView.Text = message;
            OnErrorMessageSet();
        }

        private async Task TryResetPassword(string panelistId)
        {
            // Falls back in order: the intent extra, the user name decoded from the current ID
            // token, then the app owner's panelist id. An empty token skips decoding.
            string token = await ((WearableApp)ApplicationContext).GetIdToken();
            AWSTokenInfo tokenInfo = string.IsNullOrEmpty(token) ? null : await AuthUtils.DecodeTokenAsync(token);
            await ResetPassword(panelistId ?? tokenInfo?.UserName ?? AppOwnerProfile.PanelistId);
        }

        protected override void ResetPasswordCallback(string address)
        {
            CheckUIThread();
            // An empty or whitespace address selects the generic message; otherwise the address is
            // formatted into the message.
            verificationCodeMsgView.Text = string.IsNullOrWhiteSpace(address) 
                ? GetString(Resource.String.edit_panelist_info_change_pwd_verification_code_noemail)
                : GetString(Resource.String.edit_panelist_info_change_pwd_verification_code, address ?? string.Empty);

            // Reveals the form that OnCreate hid while the reset request was in flight.
            forgotPasswordLayout.Visibility = ViewStates.Visible;
        }

        protected override void OnChangeTempPasswordFailed(int errorMsgResId)
        {
            base.OnChangeTempPasswordFailed(errorMsgResId);
            ShowError(errorMsgResId);
        }

        protected override void OnChangeConfirmForgotPasswordFailed(string errorMsg)
        {
            base.OnChangeConfirmForgotPasswordFailed(errorMsg);
            ShowError(errorMsg);
        }

        protected override void OnChangeConfirmForgotPasswordFailed(int errorMsgResId)
        {
            base.OnChangeConfirmForgotPasswordFailed(errorMsgResId);
            ShowError(errorMsgResId);
        }

        protected override void OnErrorPopupOkClicked(Guid popupId, string errorMessage)
        {
            base.OnErrorPopupOkClicked(popupId, errorMessage);
            // Only the two tracked popups end the screen. The error popup finishes Cancelled with
            // no exit animation, and the success popup finishes Ok. Clearing the id first keeps
            // the finished popup out of any later saved state.
            if (popupId == resetPwdErrorPopupId)
            {
                resetPwdErrorPopupId = Guid.Empty;
                SetResult(Result.Canceled);
                Finish();
                OverridePendingTransition(0, 0);
            }
            else if (popupId == resetPwdSuccessPopupId)
            {
                resetPwdSuccessPopupId = Guid.Empty;
                SetResult(Result.Ok);
                Finish();
            }
        }

        /// <summary>
        /// Reset is impossible for this account: the screen hands over to
        /// UnableResetPasswordAcitvity. ClearTop and SingleTop reuse an existing instance of that
        /// activity in the task instead of stacking another.
        /// </summary>
        protected override void UnableToResetForgotPassword()
        {
            base.UnableToResetForgotPassword();
            // finish the ForgotPasswordActivity if reset password failed.
            SetResult(Result.Canceled);
            StartActivityAndFinish(new Intent(this, typeof(UnableResetPasswordAcitvity)).
                AddFlags(ActivityFlags.ClearTop).AddFlags(ActivityFlags.SingleTop));
        }

        private void OnShowPasswordClicked(object sender, EventArgs args)
        {
            // Throws if the Click sender or its tag wiring from OnCreate is not what is expected.
            ToggleButton btn = sender as ToggleButton ?? throw new InvalidOperationException("Invalid button type: " + sender.GetType().Name);
            var etPwd = btn.Tag as EditText ?? throw new InvalidOperationException("Edit text is expected in the tag of toggle button");
            ShowHidePassword(btn, etPwd);
        }

        private void OnAfterTextInputChanged(object sender, AfterTextChangedEventArgs args)
        {
            CheckUIThread();
            var etText = sender as EditText ?? throw new InvalidOperationException("Invalid edit text type: " + sender.GetType().Name);
            if (etText.Tag is ToggleButton btnShowPwd)
            {
                // The show/hide toggle appears only while its field has text.
                btnShowPwd.Visibility = etText.Text.Length > 0 ? ViewStates.Visible : ViewStates.Invisible;
            }

            // The button is enabled only when all three fields are non-empty. External navigation
            // is allowed only when all three are empty, so partly typed input keeps the user on
            // this screen.
            changePasswordButton.Enabled = verificationCodeEditText.Text.Length > 0 && newPasswordEditText.Text.Length > 0
                && confirmPasswordEditText.Text.Length > 0 ;
            ExternalNavigationEnabled = string.IsNullOrEmpty(verificationCodeEditText.Text) && string.IsNullOrEmpty(newPasswordEditText.Text) && string.IsNullOrEmpty(confirmPasswordEditText.Text);
            errorMessageView.Text = string.Empty;
            errorMessageView.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Sign-in, temporary-password, MFA and equipment-check flows do not happen on this screen,
        /// so their callbacks throw instead of acting.
        /// </summary>
        protected override void OnAuthenticationFailed(AuthErrorCode errorCode = AuthErrorCode.AuthDefaultError) =>
            throw new InvalidOperationException();

        protected override void OnPasswordReset()
        {
            CheckUIThread();
            // password reset successful
            resetPwdSuccessPopupId = ShowErrorPopup(Resource.String.edit_panelist_info_confirm_reset_change_success);
        }

        protected override void OnTempPasswordExchanged(string newPassword) => throw new InvalidOperationException();
        protected override void RequestChangePassword() => throw new InvalidOperationException();

        protected override void OnLoadPageError(string url, ClientError errorCode, string description)
        {
            base.OnLoadPageError(url, errorCode, description);

            // With a connection present, a page-load failure means reset is unavailable, so the
            // contact-support popup is shown. Without one, a network popup is tracked as the error
            // popup, and its OK finishes the activity as cancelled.
            if (NetMonitor.IsConnected)
                ShowCantResetPasswordPopup();
            else
                resetPwdErrorPopupId = ShowErrorPopup(Resource.String.dialog_confirmation_network_closed);
        }

        protected override void OnConnectivityErrorPopupConfirmed()
        {
            base.OnConnectivityErrorPopupConfirmed();
            // Confirming the connectivity popup leaves without an exit animation, like the other
            // cancel paths.
            SetResult(Result.Canceled);
            Finish();
            OverridePendingTransition(0, 0);
        }
        
        protected override void OnSslError(string url, SslErrorType errorType)
        {
            base.OnSslError(url, errorType);
            // Error occurred while resetting password.
            resetPwdErrorPopupId = ShowErrorPopup(Resource.String.dialog_confirmation_general_error);
        }
        
        protected override void OnChangeTempPasswordAuthServerErrorConfirmed()
        {
            base.OnChangeTempPasswordAuthServerErrorConfirmed();
            // Unlike the other cancel paths, this one keeps the default exit transition.
            SetResult(Result.Canceled);
            Finish();
        }

        private void OnCantResetPasswordOkClicked(object _1, DialogClickEventArgs _2)
        {
            // The can't-reset popup is not cancelable, so this OK button is the only way out of it
            // besides recreation.
            SetResult(Result.Canceled);
            Finish();
            OverridePendingTransition(0, 0);
        }

        protected override void RequestAuthenticationMfaCode(string _1, string _2) =>
            throw new InvalidOperationException();

        protected override void OnUserEquipmentTypeMismatch() => throw new InvalidOperationException();

        private void ShowCantResetPasswordPopup()
        {
            CheckUIThread();

            // Any earlier instance is dismissed and its link handler removed, so at most one popup
            // and one link subscription exist at a time.
            if (cantResetPasswordPopup != null && cantResetPasswordPopup.Handle != IntPtr.Zero)
            {
                cantResetPasswordLink.Click -= OnContactUsClicked;
                cantResetPasswordPopup.Dismiss();
            }

            cantResetPasswordPopup = new WearableAlertBuilder(this)
                .SetMessageWithLinks(Resource.String.dialog_confirmation_reset_password_6_unable, out ClickableTextSpan[] links, Resource.String.sdk_setting_contact_support)
                .SetCancelable(false)
                .SetPositiveButton(Resource.String.sdk_common_ok, OnCantResetPasswordOkClicked)
                .Create();
            cantResetPasswordPopup.SetCanceledOnTouchOutside(false);

            // The single link span produced for the contact-support string.
            cantResetPasswordLink = links[0];

            // If the activity is paused, OnResume attaches the handler instead, which keeps the
            // OnResume/OnPause pairing balanced.
            if (IsResumed)
                cantResetPasswordLink.Click += OnContactUsClicked;

            // Unlike the error popups, this one is not tracked by Guid.
            ShowPopup(cantResetPasswordPopup, DefaultPopupShowPriority);
        }

        /// <summary>
        /// Passes the intent's panelist id, which may be null, unlike the fallback chain in
        /// TryResetPassword.
        /// </summary>
        protected override void CallPanelRelationsTeam() => LookupPrsPhoneNumberAndCall(panelistId);
    }
}
