/*
 * Lets a signed-in user change their password through three text fields: current, new and confirm,
 * each with a show/hide toggle. Handlers are attached in OnResume and removed in OnPause, so
 * typing, clicks and layout changes are handled only while the screen is resumed. Each keystroke
 * updates the toggles, the submit button and the error line. A submit checks that the new and
 * confirm fields match, then calls the password reset endpoint through RefreshTokenAndExecute and
 * shows a success dialog or a mapped error. A layout-change handler shifts the content's bottom
 * margin as the container resizes, within a clamped range.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using Caltavia.Android;
using Wearable.Common;

namespace Wearable.Android
{
    [Activity(
        ScreenOrientation = ScreenOrientation.Portrait,
        Label = "@string/edit_panelist_info_change_password_header",
        Theme = "@style/Theme.WearableApp")]
    public sealed class ChangePasswordAcitvity : WearableAppActivity
    {
        /// <summary>
        /// Cap applied through input filters to the new and confirm fields only; the current
        /// password field has no filter.
        /// </summary>
        private const int NewPasswordLengthMax = 50;
        /// <summary>
        /// Request code matched in OnActivityResult to recognise the return from
        /// ForgotPasswordActivity.
        /// </summary>
        private const int ForgotPasswordRequestCode = 5007;

        private EditText currentPasswordEditText, newPasswordEditText, confirmPasswordEditText;
        private ToggleButton currentPasswordImageView, newPasswordImageView, confirmPasswordImageView;
        private OneClickButton changePasswordButton;
        private TextView forgotPasswordView;
        private TextView errorMessageView;
        private View changePwdContainer;
        private View changePwdContent;
        private ScrollView changePwdScroll;
        private InputFilterNotifyOverLengthLimit newPasswordInputFilter;
        private InputFilterNotifyOverLengthLimit confirmNewPasswordInputFilter;

        protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.ChangePassword;

        protected override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_panelist_info_change_password);

            currentPasswordEditText = FindViewById<EditText>(Resource.Id.theCurrentPasswordEditText);
            newPasswordEditText = FindViewById<EditText>(Resource.Id.theNewPasswordEditText);
            newPasswordInputFilter = new InputFilterNotifyOverLengthLimit(
                NewPasswordLengthMax, newPasswordEditText);
            newPasswordEditText.SetFilters(new IInputFilter[] { newPasswordInputFilter });
            confirmPasswordEditText = FindViewById<EditText>(Resource.Id.confirmNewPasswordEditText);
            confirmNewPasswordInputFilter = new InputFilterNotifyOverLengthLimit(
                NewPasswordLengthMax, confirmPasswordEditText);
            confirmPasswordEditText.SetFilters(new IInputFilter[] { confirmNewPasswordInputFilter });

            currentPasswordImageView = FindViewById<ToggleButton>(Resource.Id.showCurrentPasswordImageView);
            newPasswordImageView = FindViewById<ToggleButton>(Resource.Id.showNewPasswordImageView);
            confirmPasswordImageView = FindViewById<ToggleButton>(Resource.Id.showConfirmNewPasswordImageView);
            // Cross refer between edit text and show hide password button
            currentPasswordEditText.Tag = currentPasswordImageView;
            newPasswordEditText.Tag = newPasswordImageView;
            confirmPasswordEditText.Tag = confirmPasswordImageView;
            // The reverse links let OnShowPasswordClicked find a field from its toggle. The
            // forward links let OnPasswordAfterTextChanged find the toggle from its field.
            currentPasswordImageView.Tag = currentPasswordEditText;
            newPasswordImageView.Tag = newPasswordEditText;
            confirmPasswordImageView.Tag = confirmPasswordEditText;

            changePasswordButton = FindViewById<OneClickButton>(Resource.Id.theChangePasswordButton);
            forgotPasswordView = FindViewById<TextView>(Resource.Id.theForgotPasswordTextView);
            errorMessageView = FindViewById<TextView>(Resource.Id.errorView);
            changePwdContainer = FindViewById(Resource.Id.panelistInfoChangePwdContainer);
            changePwdContent = FindViewById(Resource.Id.panelistInfoChangePwdContent);
            changePwdScroll = FindViewById<ScrollView>(Resource.Id.changePasswordScrollView);
        }

        protected override void OnRestoreInstanceState(global::Android.OS.Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
            // Text restored here does not reach OnPasswordAfterTextChanged, because that handler
            // is attached only later, in OnResume. So the button and toggle states are recomputed
            // from the restored text in the same way the handler would compute them.
            changePasswordButton.Enabled =
                currentPasswordEditText.Text.Length > 0 &&
                newPasswordEditText.Text.Length > 0 &&
                confirmPasswordEditText.Text.Length > 0;
            currentPasswordImageView.Visibility = currentPasswordEditText.Text.Length > 0 ?
                ViewStates.Visible : ViewStates.Invisible;
            newPasswordImageView.Visibility = newPasswordEditText.Text.Length > 0 ?
                ViewStates.Visible : ViewStates.Invisible;
            confirmPasswordImageView.Visibility = confirmPasswordEditText.Text.Length > 0 ?
                ViewStates.Visible : ViewStates.Invisible;
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Every subscription here is matched by an unsubscribe in OnPause. This keeps handlers
            // from piling up across resume cycles and stops them firing while paused.
            changePasswordButton.Click += OnChangePasswordClicked;
            currentPasswordEditText.AfterTextChanged += OnPasswordAfterTextChanged;
            newPasswordEditText.AfterTextChanged += OnPasswordAfterTextChanged;
            confirmPasswordEditText.AfterTextChanged += OnPasswordAfterTextChanged;
            currentPasswordImageView.Click += OnShowPasswordClicked;
            newPasswordImageView.Click += OnShowPasswordClicked;
            confirmPasswordImageView.Click += OnShowPasswordClicked;
            forgotPasswordView.Click += OnForgotPasswordClicked;
            changePwdContainer.LayoutChange += OnChangePasswordLayoutChanged;
            newPasswordInputFilter.ExceedLimitAttempt += OnExceedSetPasswordLimitAttempt;
            confirmNewPasswordInputFilter.ExceedLimitAttempt += OnExceedSetPasswordLimitAttempt;
        }

        protected override void OnPause()
        {
            base.OnPause();
            changePasswordButton.Click -= OnChangePasswordClicked;
            currentPasswordEditText.AfterTextChanged -= OnPasswordAfterTextChanged;
            newPasswordEditText.AfterTextChanged -= OnPasswordAfterTextChanged;
            confirmPasswordEditText.AfterTextChanged -= OnPasswordAfterTextChanged;
            currentPasswordImageView.Click -= OnShowPasswordClicked;
            newPasswordImageView.Click -= OnShowPasswordClicked;
            confirmPasswordImageView.Click -= OnShowPasswordClicked;
            forgotPasswordView.Click -= OnForgotPasswordClicked;
            changePwdContainer.LayoutChange -= OnChangePasswordLayoutChanged;
            // Each toggle and field pair is passed to HidePassword on pause.
            HidePassword(currentPasswordImageView, currentPasswordEditText);
            HidePassword(newPasswordImageView, newPasswordEditText);
            HidePassword(confirmPasswordImageView, confirmPasswordEditText);
            newPasswordInputFilter.ExceedLimitAttempt -= OnExceedSetPasswordLimitAttempt;
            confirmNewPasswordInputFilter.ExceedLimitAttempt -= OnExceedSetPasswordLimitAttempt;
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, global::Android.Content.Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            switch (requestCode)
            {
                case ForgotPasswordRequestCode:
                    // Only a successful forgot-password flow closes this screen too; a cancelled
                    // one returns the user here.
                    if (resultCode == Result.Ok)
                        Finish();
                    break;
            }
        }

        /// <summary>
        /// An async void wrapper is needed to fit the Click event signature. DisallowForAdminAsync
        /// is handed a lambda that receives the activity typed as ChangePasswordAcitvity and runs
        /// ChangePassword on it.
        /// </summary>
        private async void OnChangePasswordClicked(object sender, EventArgs args) =>
            await this.DisallowForAdminAsync<ChangePasswordAcitvity>((act) => act.ChangePassword());

        private void OnForgotPasswordClicked(object sender, EventArgs args)
        {
            CheckUIThread();
            // Admin sessions get an error popup instead of the forgot-password flow.
            if (IsLoggedInAsAdmin)
                ShowErrorPopup( Resource.String.edit_panelist_info_change_password_forgot_password_title);
            else
                StartActivityForResult<ForgotPasswordActivity>(ForgotPasswordRequestCode);
        }

        private async Task ChangePassword()
        {
            CheckUIThread();
            var newPassword = newPasswordEditText.Text.Trim();
            // The trimmed new password is compared with the confirm field's text. Only on a match
            // is a request sent; otherwise the mismatch error is shown.
            if (string.Equals(newPassword, confirmPasswordEditText.Text))
            {
                ShowWaitingAnimation(false, Resource.String.general_android_progress_loading);
                try
                {
                    // RefreshTokenAndExecute supplies the tokens and API host. The lambda resolves
                    // the password reset URL for that host, then sends the current password
                    // (trimmed) and the new one.
                    ChangePasswordResponse response = await RefreshTokenAndExecute(
                        async (string idToken, string accessToken, string panelApiHostName) =>
                    {
                        var apiClient = HttpClient;
                        var passwordResetUrl = await LookupFuncApiUrl(panelApiHostName, AuthUtils.GetPasswordResetUrl);
                        return await apiClient.ChangePassword(passwordResetUrl,
                            new ChangePasswordRequest
                            {
                                AccessToken = accessToken,
                                Password = currentPasswordEditText.Text.Trim(),
                                NewPassword = newPassword
                            }, idToken);
                    });
                    // recheck state before using it
                    var resumed = await this.WaitForResumedStateAsync();
                    // If the activity does not return to the resumed state, no popup or error is
                    // shown for the response.
                    if (!resumed)
                        return;
                    // A null response has no status code, so it skips the success branch. If the
                    // device is connected, it reaches HandleErrorCodes with null and ends in the
                    // temporary network error popup.
                    if (response?.StatusCode == System.Net.HttpStatusCode.OK)
                        ShowSuccessPopup();
                    else if (!NetMonitor.IsConnected)
                        ShowErrorPopup(Resource.String.alert_error_wait_for_internet);
                    else
                        HandleErrorCodes(response?.ErrorCode);
                }
                catch (SessionExpiredException)
                {
                    // A session expiry inside the token refresh or request lands here instead of
                    // the error-code mapping.
                    ShowSessionExpiredPopup();
                }
                HideWaitingAnimation(false);
            }
            else
            {
                ShowError(Resource.String.change_password_confirm_password_mismatch_error);
            }
        }

        private void ShowError(int messageResId)
        {
            CheckUIThread();
            errorMessageView.SetText(messageResId);
            errorMessageView.Visibility = ViewStates.Visible;
            // The button stays disabled until the user edits a field: OnPasswordAfterTextChanged
            // re-enables it when all three fields hold text, and hides this error.
            changePasswordButton.Enabled = false;
            // Posting defers the scroll until after the error view has been laid out, so the
            // scroll reaches the newly visible message. The IsResumed check skips it if the screen
            // was left meanwhile.
            changePwdScroll.Post(() =>
            {
                if (IsResumed)
                    changePwdScroll?.FullScroll(FocusSearchDirection.Down);
            });
        }

        private void ShowSuccessPopup()
        {
            CheckUIThread();
            // The dialog cannot be dismissed by back or an outside touch. Its only exit is OK,
            // which finishes the activity.
            var dlg = NewAlertDialogBuilder().
                SetCancelable(false).
                SetMessage(Resource.String.change_password_success).
                SetPositiveButton(Resource.String.general_alert_button_title_ok, (senderAlert, args) => Finish()).
                Create();
            dlg.SetCanceledOnTouchOutside(false);
            ShowPopup(dlg, 2);
        }

        /// <summary>
        /// Maps server status codes to inline messages. The five verification and expiry codes
        /// share one message. A null code, or any code not listed, falls through to the temporary
        /// network error popup.
        /// </summary>
        private void HandleErrorCodes(int? errorCode)
        {
            switch (errorCode)
            {
                case WearableAPI.Status.IncorrectNicknameOrPassword:
                    ShowError(Resource.String.change_password_incorrect_password_error);
                    return;

                case WearableAPI.Status.IncorrectVerificationCode:
                case WearableAPI.Status.IncorrectVerificationCodeExpired:
                case WearableAPI.Status.IncorrectVerificationCodeLimitExceeds:
                case WearableAPI.Status.VerificationCodeExpired:
                case WearableAPI.Status.ChangePasswordCodeExpired:
                    ShowError(Resource.String.forgot_password_verification_code_error);
                    return;

                case WearableAPI.Status.ChangePasswordInvalidPassword:
                    ShowError(Resource.String.edit_panelist_info_change_password_incorrect_password_error);
                    return;
                case WearableAPI.Status.ChangePasswordWithPersonalInformation:
                    ShowError(Resource.String.change_password_personal_info_error);
                    return;
            }
            ShowTemporaryNetworkErrorPopup();
        }

        private void OnShowPasswordClicked(object sender, EventArgs args)
        {
            // Throws unless the sender is a ToggleButton whose Tag holds its EditText, as wired in
            // OnCreate.
            var button = sender as ToggleButton;
            if (button == null)
                throw new InvalidOperationException("Invalid button type: " + sender.GetType().Name);
            var editText = button.Tag as EditText;
            if (editText == null)
                throw new InvalidOperationException("Edit text is expected in the tag of toggle button");
            ShowHidePassword(button, editText);
        }

        private void OnPasswordAfterTextChanged(object sender, AfterTextChangedEventArgs args)
        {
            CheckUIThread();
            // Throws unless the sender is an EditText whose Tag holds its ToggleButton.
            var editText = sender as EditText;
            if (editText == null)
                throw new InvalidOperationException("Invalid edit text type: " + sender.GetType().Name);
            var toggleButton = editText.Tag as ToggleButton;
            if (toggleButton == null)
                throw new InvalidOperationException("toggle button is expected in the tag of edit text");
            // The toggle shows only while its own field has text. The submit button needs all
            // three fields to be non-empty.
            toggleButton.Visibility = editText.Text.Length > 0 ? ViewStates.Visible : ViewStates.Invisible;
            changePasswordButton.Enabled =
                currentPasswordEditText.Text.Length > 0 &&
                newPasswordEditText.Text.Length > 0 &&
                confirmPasswordEditText.Text.Length > 0;
            // External navigation is allowed only while all three fields are empty, so typing in
            // any field turns it off.
            ExternalNavigationEnabled =
                string.IsNullOrEmpty(currentPasswordEditText.Text) &&
                string.IsNullOrEmpty(newPasswordEditText.Text) &&
                string.IsNullOrEmpty(confirmPasswordEditText.Text);
            // Any edit clears a previous error, matching the re-enable rule after ShowError.
            errorMessageView.Text = string.Empty;
            errorMessageView.Visibility = ViewStates.Gone;
        }

        private void OnChangePasswordLayoutChanged(object a, View.LayoutChangeEventArgs args)
        {
            CheckUIThread();
            var layoutParams = changePwdContent.LayoutParameters as ViewGroup.MarginLayoutParams;
            if (layoutParams == null) return;
            // This offset is the change in container height: (Bottom - Top) - (OldBottom -
            // OldTop). For example, if the height shrinks from 1000 to 600 as the keyboard opens,
            // the offset is -400.
            int layoutChangedOffset = args.Bottom + args.OldTop - args.OldBottom - args.Top;
            int bottomMargin = layoutParams.BottomMargin + layoutChangedOffset;
            // The new margin is clamped to the range from minBottomMargin to 0. In the example, a
            // 120 px button and a 16 px dimension give a minimum of -120 - 32 = -152, so -400
            // becomes -152. A later growth of +400 gives 248, which is clamped to 0.
            if (bottomMargin > 0)
            {
                bottomMargin = 0; // user starts scrolling out of the screen or keyboard hides
            }
            else
            {
                // The button height is read as 0 if the button is null.
                int minBottomMargin = -(changePasswordButton?.Height ?? 0) -
                    Convert.ToInt32(2f * Resources.GetDimension(Resource.Dimension.change_password_botoom_margin));
                if (bottomMargin < minBottomMargin)
                    bottomMargin = minBottomMargin; // user starts scrolling out of the screen or keyboard opens
            }
            // A new layout is requested only when the margin actually changes, which keeps a
            // layout pass from retriggering itself without end.
            if (bottomMargin != layoutParams.BottomMargin)
            {

                layoutParams.SetMargins(0, 0, 0, bottomMargin);
                changePwdContent.RequestLayout();
            };
        }
    }
}
