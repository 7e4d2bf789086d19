using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Android.App;
using Android.Views;
using Android.Widget;
using Wearable.Common;

namespace Wearable.Android
{
    /// <summary>
    /// Sets up a new member's profile outside the log-in screen: get started (panelist id and meter
    /// serial, checked by ValidateUser), the contact that receives a verification code
    /// (SetUserContactMethod), the code, the new password (the set-password page of the wizard of
    /// <see cref="PanelistAuthOnboardingActivity"/>, sent with the code by SetNewUserPassword) and
    /// the wizard's completed page. Subclasses say what a set-up profile leads to and what ends the
    /// wizard.
    /// </summary>
    public abstract class ProfileSetupActivity : PanelistAuthOnboardingActivity
    {
        private string setupPanelistId;
        private string verificationCode;
        private FullScreenDialog getStartedDialog;
        private AuthenticationMfaDialog verificationCodeDialog;

        protected bool IsSetupInProgress { get; private set; }

        /// <summary>
        /// Sets up the panelist with that meter, or first asks for both on the get-started page
        /// when the panelist is not known yet (empty).
        /// </summary>
        protected void StartSetupProfile(string panelistId, string meterSerial = null)
        {
            CheckUIThread();

            IsSetupInProgress = true;
            if (string.IsNullOrEmpty(panelistId))
                ShowGetStartedPage();
            else
                _ = ValidateSetupUser(panelistId, meterSerial);
        }

        /// <summary>The profile is set up: the wizard shows its completed page.</summary>
        protected void EndSetupProfile()
        {
            CheckUIThread();

            IsSetupInProgress = false;
            MoveToCompletedPage();
        }

        /// <summary>The panelist's new password is set; the subclass signs in with it or ends the setup.</summary>
        protected abstract void OnProfileSetupCompleted(string panelistId, string password);

        protected virtual void OnProfileSetupWizardDone() => IsSetupInProgress = false;

        protected virtual void OnSetupProfileCancelled() => IsSetupInProgress = false;

        protected override void CreatePasswordSetNewPassword(string password) => _ = SetNewUserPassword(password);

        protected override void OnPasswordReset() => throw new NotSupportedException();

        protected override void OnBoardingCancelled() => OnSetupProfileCancelled();

        protected override void OnSetupWizardComplete() => OnProfileSetupWizardDone();

        protected override void OnSignInSuccessful(TimeSpan elapsed) => OnProfileSetupWizardDone();

        protected override void OnSignInUnsuccessful() => OnSetupProfileCancelled();

        private void ShowGetStartedPage()
        {
            getStartedDialog = new FullScreenDialog(this);
            getStartedDialog.SetContentViewLightMode(Resource.Layout.profile_setup_get_started);
            getStartedDialog.CancelEvent += (_1, _2) => OnSetupProfileCancelled();
            getStartedDialog.FindViewById(Resource.Id.profile_setup_get_started_continue_button).Click += (_1, _2) =>
                _ = ValidateSetupUser(getStartedDialog.FindViewById<EditText>(Resource.Id.profile_setup_get_started_panelist_id_entry).Text.Trim(),
                    getStartedDialog.FindViewById<EditText>(Resource.Id.profile_setup_get_started_serial_number_entry).Text.Trim());
            getStartedDialog.Show();
        }

        /// <summary>A step that failed: told on the get-started page while it shows, else in a popup.</summary>
        private void ShowSetupError(int messageResId)
        {
            CheckUIThread();

            if (getStartedDialog?.IsShowing == true)
            {
                var error = getStartedDialog.FindViewById<TextView>(Resource.Id.profile_setup_get_started_error_msg);
                error.SetText(messageResId);
                error.Visibility = ViewStates.Visible;
            }
            else
                ShowErrorPopup(messageResId);
        }

        private async Task ValidateSetupUser(string panelistId, string meterSerial)
        {
            CheckUIThread();

            ShowWaitingAnimation(false, Resource.String.wait_please);
            var (lookup, url) = await LookupAuthApiUrl(panelistId, AuthUtils.GetValidateUserUrl);
            var response = url == null ? null : await HttpClient.ValidateUser(url.ToString(), new ValidateUserRequest
            {
                PanelistId = panelistId,
                MeterSerial = meterSerial?.ToUpperInvariant(),
                Environment = lookup?.Body?.Environment,
            });
            HideWaitingAnimation(false);

            if (response?.StatusCode == HttpStatusCode.OK && response.Body is ValidateUserResponseData user)
            {
                setupPanelistId = panelistId;
                ShowContactMethods(user, lookup?.Body?.Environment);
            }
            else
                ShowSetupError(response?.ErrorCode switch
                {
                    ValidateUserResponse.ErrorCodeUserNotFound or ValidateUserResponse.ErrorCodeSerialNoDoesntMatchPanelistId => Resource.String.profile_setup_wrong_user_message,
                    ValidateUserResponse.ErrorCodeRegistrationTimeFrameOver => Resource.String.profile_setup_user_inactive_message,
                    _ => Resource.String.profile_setup_network_issue_message,
                });
        }

        /// <summary>The panelist picks the email or phone (shown masked) that receives the code.</summary>
        private void ShowContactMethods(ValidateUserResponseData user, EnvironmentLookupResult? environment)
        {
            CheckUIThread();

            var emails = user.Emails ?? new List<string>();
            var phones = user.PhoneNumbers ?? new List<string>();
            var contacts = emails.Select(e => GetString(Resource.String.profile_setup_select_contact_method_email, e))
                .Concat(phones.Select(p => GetString(Resource.String.profile_setup_select_contact_method_phone, p))).ToArray();
            NewAlertDialogBuilder()
                .SetTitle(Resource.String.profile_setup_select_contact_method_message)
                .SetSingleChoiceItems(contacts, -1, (s, a) =>
                {
                    (s as AlertDialog)!.Dismiss();
                    getStartedDialog?.Dismiss();
                    bool byEmail = a.Which < emails.Count;
                    _ = SendVerificationCode(new SetUserContactMethodRequest
                    {
                        PanelistId = setupPanelistId,
                        Token = user.Token,
                        SelectedContactMethod = byEmail ? ContactMethod.Email : ContactMethod.Phone,
                        SelectedContactIndex = byEmail ? a.Which : a.Which - emails.Count,
                        Environment = environment,
                    }, byEmail ? emails[a.Which] : phones[a.Which - emails.Count]);
                })
                .SetNegativeButton(Resource.String.cancel, (_1, _2) => OnSetupProfileCancelled())
                .SetCancelable(false)
                .Create()
                .Show();
        }

        /// <summary>Has the code sent to the chosen contact, then asks for it.</summary>
        private async Task SendVerificationCode(SetUserContactMethodRequest request, string destination)
        {
            CheckUIThread();

            ShowWaitingAnimation(false, Resource.String.wait_sending_verification_code);
            var (_, url) = await LookupAuthApiUrl(setupPanelistId, AuthUtils.GetSetUserContactMethodUrl);
            var response = url == null ? null : await HttpClient.SetUserContactMethod(url.ToString(), request);
            HideWaitingAnimation(false);

            if (response?.StatusCode != HttpStatusCode.OK)
            {
                ShowSetupError(response?.ErrorCode switch
                {
                    SetUserContactMethodResponse.ErrorCodeInvalidToken or SetUserContactMethodResponse.ErrorCodeTokenHasExpired => Resource.String.profile_setup_session_expired_message,
                    SetUserContactMethodResponse.ErrorCodeLimitExceeded => Resource.String.profile_setup_too_many_attempts_message,
                    _ => Resource.String.profile_setup_network_issue_message,
                });
                return;
            }

            if (verificationCodeDialog == null)
            {
                verificationCodeDialog = new AuthenticationMfaDialog(this)
                    .SetTitle(Resource.String.verification_code_title)
                    .SetProfileAreaVisible(false)
                    .SetHelpViewVisible(false)
                    .SetButtonText(Resource.String.profile_setup_continue);
                // The code goes with the new password, asked for next.
                verificationCodeDialog.SubmitButtonClicked += (_, code) =>
                {
                    verificationCode = code.Trim();
                    verificationCodeDialog.Dismiss();
                    RequestChangePassword();
                };
                verificationCodeDialog.ResendVerificationCodeRequested += (_1, _2) => _ = SendVerificationCode(request, destination);
                verificationCodeDialog.CancelEvent += (_1, _2) => OnSetupProfileCancelled();
            }
            verificationCodeDialog.SetExplanationMessage(Resource.String.profile_setup_verification_code_message, destination);
            verificationCodeDialog.Show();
        }

        /// <summary>Sets the password with the code; a wrong or expired code asks for the code again.</summary>
        private async Task SetNewUserPassword(string password)
        {
            CheckUIThread();

            ShowWaitingAnimation(false, Resource.String.wait_please);
            var (_, clientId) = await GetAuthClientId(setupPanelistId);
            var response = string.IsNullOrEmpty(clientId) ? null : await HttpClient.SetNewUserPassword(Auth.AuthProviderApiUrl, new SetNewUserPasswordRequest
            {
                ClientId = clientId,
                PanelistId = setupPanelistId,
                Password = password,
                VerificationCode = verificationCode,
            });
            HideWaitingAnimation(false);

            if (response?.StatusCode == HttpStatusCode.OK)
                OnProfileSetupCompleted(setupPanelistId, password);
            else if (response?.ResponseType is SetNewUserPasswordResponse.ResponseTypeInvalidVerificationCode or SetNewUserPasswordResponse.ResponseTypeExpiredVerificationCode)
            {
                verificationCodeDialog.Show();
                verificationCodeDialog.SetCodeErrorVisible(true);
            }
            else if (response?.ResponseType is SetNewUserPasswordResponse.ResponseTypeInvalidPassword or SetNewUserPasswordResponse.ResponseTypeInvalidParameter)
            {
                createPasswordErrorMsg.SetText(Resource.String.new_password_not_match_req_message);
                createPasswordErrorMsg.Visibility = ViewStates.Visible;
            }
            else
                ShowSetupError(response?.ResponseType == SetNewUserPasswordResponse.ResponseTypeTooManyAttempts
                    ? Resource.String.profile_setup_too_many_attempts_message : Resource.String.profile_setup_network_issue_message);
        }
    }
}
