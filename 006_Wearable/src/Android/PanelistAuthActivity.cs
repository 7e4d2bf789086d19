/*
 * Drives a panelist's sign-in, temporary-password change, forgotten-password reset and MFA steps
 * through a hosted login page in a WebView, by injecting field values and clicking the page's
 * buttons with JavaScript. Authenticate and ResetPassword look up the OAuth URL and client id in
 * parallel, then call WebLogin or WebResetPassword. After that, OnWebPageFinished routes on the
 * loaded URL to a callback that reads the page's error text and either moves the flow on or
 * reports to a hook the subclass supplies. One TaskCompletionSource, webOperationTCS, ties each
 * web operation to a waiting animation: completing it hides the animation, and each new operation
 * completes the previous one before replacing it. The login, password, pending new password and
 * MFA flag stay set between page loads so that later pages know which step is under way, and the
 * server error popup and connectivity popup id are kept in the saved-instance bundle.
 */
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net.Http;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Webkit;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Caltavia.Android;
using Caltavia.Common;
using Utils.Common;
using Wearable.Common;
using static Wearable.Common.Auth;
using IOFile = System.IO.File;
using IOPath = System.IO.Path;

namespace Wearable.Android
{
    /// <summary>
    /// Subclasses supply the UI reactions through the five abstract methods and may override the
    /// virtual hooks. The hooks' default bodies only check that they run on the UI thread.
    /// </summary>
    public abstract class PanelistAuthActivity : OAuth20LoginActivity
    {
        #region Fields

        /// <summary>
        /// Bundle keys are prefixed with the class's full name so they cannot clash with keys that
        /// the base class or a subclass writes into the same bundle.
        /// </summary>
        private static readonly string StateAuthServerErrorPopupShown =
            typeof(PanelistAuthActivity).FullName + ".StateAuthServerErrorPopupShown";
        /// <summary>
        /// Key under which the int value of authErrorCode is saved on every OnSaveInstanceState,
        /// whatever code it holds.
        /// </summary>
        private static readonly string StateAccountLockedServerError =
            typeof(PanelistAuthActivity).FullName + ".StateAccountLockedServerError";
        /// <summary>
        /// Key for the connectivity popup Guid, saved as its 16-byte array. OnCreate rebuilds the
        /// Guid so OnErrorPopupOkClicked can still match that popup after the activity is
        /// recreated.
        /// </summary>
        private static readonly string StateConnectivityErrorPopupId =
            typeof(PanelistAuthActivity).FullName + ".StateConnectivityErrorPopupId";


        /// <summary>
        /// Built once and reused while its native handle is alive. CreateAuthServerErrorPopup
        /// rebuilds it when it is null or its Handle is zero.
        /// </summary>
        private AlertDialog authServerErrorPopup;
        /// <summary>
        /// First clickable span of the popup message. OnCallClicked is attached to its Click only
        /// while the activity is resumed.
        /// </summary>
        private ClickableTextSpan authServerErrorContactUsLink;
        /// <summary>
        /// Held upper-cased. The lookups in AuthenticateAsync and ResetPassword receive the
        /// caller's original casing instead.
        /// </summary>
        private string login;
        /// <summary>
        /// An empty value marks a password-reset flow. CheckLoginErrorCallback then calls
        /// OnPasswordReset instead of filling in credentials.
        /// </summary>
        private string authPassword;
        /// <summary>
        /// Non-empty while a temporary-password change is pending. OnFetchingTokensOk or
        /// CheckLoginErrorCallback clears it before reporting it, so the exchange is reported at
        /// most once.
        /// </summary>
        private string newPasswordForExchange;
        /// <summary>
        /// Set when an MFA code is submitted. If the login page loads again while it is true,
        /// CheckLoginErrorCallback treats this as an MFA timeout.
        /// </summary>
        private bool authMfaInProgress;
        private AuthErrorCode authErrorCode;
        /// <summary>
        /// TrySetResult hides the waiting animation, while TrySetCanceled ends the wait without
        /// hiding it. The TrySet calls make a second completion a no-op, so every path can complete
        /// the source without checking its state.
        /// </summary>
        private System.Threading.Tasks.TaskCompletionSource<object> webOperationTCS;
        /// <summary>
        /// Guid.Empty when no connectivity popup is awaiting its OK click.
        /// </summary>
        private System.Guid connectivityErrorPopupId;

        #endregion
        #region OAuth Login Activity

        /// <summary>
        /// Called when the login page shows error text, with the code that Utils.GetErrorCode maps
        /// from that text.
        /// </summary>
        protected abstract void OnAuthenticationFailed(AuthErrorCode errorCode = AuthErrorCode.AuthDefaultError);
        protected abstract void OnPasswordReset();
        /// <summary>
        /// Receives the new password once the exchange is confirmed, either by a token fetch or by
        /// the login page loading again without error.
        /// </summary>
        protected abstract void OnTempPasswordExchanged(string newPassword);
        /// <summary>
        /// Called when the changePassword page loads without error text, so the subclass can
        /// collect a new password.
        /// </summary>
        protected abstract void RequestChangePassword();
        /// <summary>
        /// Receives the MFA page's destination text and error text, either of which may be null.
        /// </summary>
        protected abstract void RequestAuthenticationMfaCode(string destinationMsg, string errorMsg);

        #endregion
        #region Constructors

        /// <summary>
        /// savedInstanceState is null on first creation, and the null-conditional reads then skip
        /// both restore blocks.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (savedInstanceState?.GetBoolean(StateAuthServerErrorPopupShown) ?? false)
            {
                // The code is restored before the popup is rebuilt so the same message is shown
                // again. A missing int key reads as 0, the enum's zero value.
                authErrorCode = (AuthErrorCode)System.Enum.ToObject(
                    typeof(AuthErrorCode), savedInstanceState?.GetInt(StateAccountLockedServerError));
                // A new instance has no popup yet, so this builds a fresh one. The Click handler
                // is attached here or by OnResume, depending on IsResumed.
                ShowPopup(CreateAuthServerErrorPopup(authErrorCode));
            }

            // The Guid is always saved, even when it is Empty, so on recreation this yields
            // Guid.Empty when no connectivity popup was pending.
            byte[] connErrorId = savedInstanceState?.GetByteArray(StateConnectivityErrorPopupId);
            if (connErrorId != null)
                connectivityErrorPopupId = new System.Guid(connErrorId);
        }

        /// <summary>
        /// When a live popup already exists, it is returned unchanged: the errorCode argument is
        /// then not applied and authErrorCode is not updated.
        /// </summary>
        private AlertDialog CreateAuthServerErrorPopup(AuthErrorCode errorCode)
        {
            CheckUIThread();

            if (authServerErrorPopup == null || authServerErrorPopup.Handle == System.IntPtr.Zero)
            {
                authErrorCode = errorCode;
                authServerErrorPopup = new WearableAlertBuilder(this)
                    .SetMessageWithLinks(ResourceMapping.AuthErrorsResId[errorCode],
                        out ClickableTextSpan[] spans, Resource.String.CustomerCareNumber)
                    .SetCancelable(false)
                    .SetPositiveButton(Resource.String.Ok,
                        (s, a) => OnChangeTempPasswordAuthServerErrorConfirmed())
                    .Create();
                authServerErrorPopup.SetCanceledOnTouchOutside(false);
                // Requires the built message to contain at least one link span, namely the one
                // made for the customer care number.
                authServerErrorContactUsLink = spans[0];

                // Attaches only when resumed. Otherwise the next OnResume attaches it, which keeps
                // the handler from being added twice.
                if (IsResumed)
                    authServerErrorContactUsLink.Click += OnCallClicked;
            }

            return authServerErrorPopup;
        }

        /// <summary>
        /// Looks up a support phone number for the stored login and places the call.
        /// </summary>
        private void OnCallClicked(object _1, System.EventArgs _2) => LookupPrsPhoneNumberAndCall(login);

        #endregion
        #region Lifecycle

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            // True only while the popup is actually showing, so a dismissed popup is not restored.
            outState.PutBoolean(StateAuthServerErrorPopupShown, authServerErrorPopup?.IsShowing ?? false);
            // Stores the error code's enum value as an int. OnCreate converts this
            // int straight back into the enum.
            outState.PutInt(StateAccountLockedServerError, (int)authErrorCode);
            // Written even when the id is Guid.Empty, so OnCreate always finds 16 bytes once any
            // state has been saved.
            outState.PutByteArray(StateConnectivityErrorPopupId, connectivityErrorPopupId.ToByteArray());
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Cancelling rather than completing ends the animation task without calling
            // HideWaitingAnimation on a destroyed activity.
            webOperationTCS?.TrySetCanceled();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Pairs with the removal in OnPause, so the handler is attached at most once per
            // resumed period.
            if (authServerErrorContactUsLink != null)
                authServerErrorContactUsLink.Click += OnCallClicked;
        }

        protected override void OnPause()
        {
            base.OnPause();

            if (authServerErrorContactUsLink != null)
                authServerErrorContactUsLink.Click -= OnCallClicked;
        }

        /// <summary>
        /// Starts the login without waiting for it. The method is virtual so a subclass can
        /// intercept it, and ResendAuthenticationMfaVerificationCode goes through it as well.
        /// </summary>
        protected virtual void Authenticate(string login, string password) => AuthenticateAsync(login, password);

        /// <summary>
        /// Throws InvalidOperationException for a null or empty login or password. For example,
        /// ("abc", "pw") stores login "ABC" and authPassword "pw", while both lookups receive
        /// "abc".
        /// </summary>
        private async System.Threading.Tasks.Task AuthenticateAsync(string login, string password)
        {
            CheckUIThread();
            if (string.IsNullOrEmpty(login) || string.IsNullOrEmpty(password))
                throw new System.InvalidOperationException();

            // Clears a pending new password or MFA flag left by an earlier attempt, so the next
            // login-page load is not routed as an exchange or a timeout.
            ClearAuthenticationArtifacts();
            this.login = login.ToUpperInvariant();
            this.authPassword = password;

            if (NetMonitor.IsConnected)
            {
                // Completes the previous operation first so its animation is hidden before the new
                // one is shown.
                webOperationTCS?.TrySetResult(null);
                webOperationTCS = new System.Threading.Tasks.TaskCompletionSource<object>();
                // Not awaited. The animation stays until some callback completes this source.
                ShowLoggingInAnimation(webOperationTCS);

                var authUrlTask = GetOAuthUrl(login);
                var clientIdTask = GetAuthClientId(login);
                // Both lookups run concurrently. Reading Result afterwards does not block, because
                // WhenAll has already finished both tasks.
                await System.Threading.Tasks.Task.WhenAll(authUrlTask, clientIdTask);

                var (authUrlResponse, authUrl) = authUrlTask.Result;
                var (clientIdResponse, clientId) = clientIdTask.Result;
                // The URL is checked first, so when both lookups fail, the URL lookup's response
                // decides which popup is shown.
                if (authUrl == null)
                {
                    OnAuthConnectivityError(authUrlResponse);
                }
                else if (string.IsNullOrEmpty(clientId))
                {
                    OnAuthConnectivityError(clientIdResponse);
                }
                else
                {
                    // Each attempt creates a fresh WebView and initializes it before calling
                    // WebLogin.
                    WebView webView = new WebView(this);
                    InitWebView(webView);
                    await WebLogin(authUrl, clientId);
                }
            }
            else
            {
                // Offline: a null response makes ShowConnectivityErrorPopup fall through to its
                // no-internet or generic message.
                OnAuthConnectivityError(null);
            }
        }

        /// <summary>
        /// Hides the current animation and keeps the popup id so that OnErrorPopupOkClicked can
        /// recognise this popup's OK click.
        /// </summary>
        protected virtual void OnAuthConnectivityError(PanelHttpResponse connectivityResponse)
        {
            CheckUIThread();
            webOperationTCS?.TrySetResult(null);

            connectivityErrorPopupId = ShowConnectivityErrorPopup(connectivityResponse);
        }

        /// <summary>
        /// Virtual so a subclass can substitute the lookup. A null or empty client id counts as a
        /// failed lookup.
        /// </summary>
        protected virtual async System.Threading.Tasks.Task<(EnvironmentLookupResponse, string)> GetAuthClientId(string login) =>
            await LookupAuthClientId(login);

        /// <summary>
        /// Virtual so a subclass can substitute the lookup. A null URL counts as a failed lookup.
        /// </summary>
        protected virtual async System.Threading.Tasks.Task<(EnvironmentLookupResponse, System.Uri)> GetOAuthUrl(string login) =>
            await LookupOAuthUrl(login);

        /// <summary>
        /// Hides the animation and drops the WebView. The stored login and password are left as
        /// they are.
        /// </summary>
        protected void CancelAuthentication()
        {
            CheckUIThread();

            webOperationTCS?.TrySetResult(null);
            DeinitWebView();
        }
        /// <summary>
        /// The animation is hidden only when the task completes normally. A cancellation from
        /// OnDestroy is swallowed and leaves it alone.
        /// </summary>
        private async System.Threading.Tasks.Task ShowLoggingInAnimation(System.Threading.Tasks.TaskCompletionSource<object> tcs)
        {
            ShowWaitingAnimation(false, Resource.String.Log_in);
            try
            {
                await tcs.Task;
                HideWaitingAnimation(false);
            }
            catch (System.Threading.Tasks.TaskCanceledException) { }
        }

        /// <summary>
        /// Same as ShowLoggingInAnimation, but without the Log_in text.
        /// </summary>
        private async System.Threading.Tasks.Task ShowWaitingAnimation(System.Threading.Tasks.TaskCompletionSource<object> tcs)
        {
            ShowWaitingAnimation(false);
            try
            {
                await tcs.Task;
                HideWaitingAnimation(false);
            }
            catch (System.Threading.Tasks.TaskCanceledException) { }
        }

        /// <summary>
        /// Clears authPassword so that the login page, when it loads during a reset, is routed to
        /// OnPasswordReset. Returns false on a connectivity or lookup failure. Otherwise it returns
        /// WebResetPassword's result, and when that is true the animation keeps running until a
        /// page callback completes it.
        /// </summary>
        protected async System.Threading.Tasks.ValueTask<bool> ResetPassword(string login)
        {
            CheckUIThread();
            if (string.IsNullOrEmpty(login))
                throw new System.InvalidOperationException();

            this.login = login.ToUpperInvariant();
            authPassword = string.Empty;

            if (NetMonitor.IsConnected)
            {
                webOperationTCS?.TrySetResult(null);
                webOperationTCS = new System.Threading.Tasks.TaskCompletionSource<object>();
                ShowWaitingAnimation(webOperationTCS);

                var authUrlTask = GetOAuthUrl(login);
                var clientIdTask = GetAuthClientId(login);
                await System.Threading.Tasks.Task.WhenAll(authUrlTask, clientIdTask);

                var (authUrlResponse, authUrl) = authUrlTask.Result;
                var (clientIdResponse, clientId) = clientIdTask.Result;
                if (authUrl == null)
                {
                    OnAuthConnectivityError(authUrlResponse);
                    return false;
                }
                
                if (string.IsNullOrEmpty(clientId))
                {
                    OnAuthConnectivityError(clientIdResponse);
                    return false;
                }
                    
                WebView webView = new WebView(this);
                InitWebView(webView);
                bool ret = await WebResetPassword(authUrl, clientId);
                // On false no page callback will follow, so the animation is hidden here.
                if (!ret)
                    webOperationTCS?.TrySetResult(null);

                return ret;
            }
            else
            {
                OnAuthConnectivityError(null);
                return false;
            }
        }

        /// <summary>
        /// Picks the message in priority order: no network; InconsistentDeviceData gives the
        /// app-version error; a non-OK inner HTTP status gives the server-communication error;
        /// anything else gives the temporary network error. For example, connected with a null
        /// response shows the temporary network error. Returns the popup's id.
        /// </summary>
        private System.Guid ShowConnectivityErrorPopup(PanelHttpResponse response)
        {
            CheckUIThread();

            if (!NetMonitor.IsConnected)
                return ShowErrorPopup(Resource.String.NoInternetErrorSingle);
            if (response?.ErrorCode == WearableAPI.Status.InconsistentDeviceData)
                return ShowErrorPopup(Resource.String.AppVersionErrorSingle);
            if (response?.InnerResponse != null && response.InnerResponse.StatusCode != System.Net.HttpStatusCode.OK)
            {
                return ShowErrorPopup(Resource.String.Panelist_ServerCommunicationErrorSingle);
            }

            return ShowTemporaryNetworkErrorPopup();
        }
        #endregion
        #region Authentication Workflow

        /// <summary>
        /// Sealed, so the only extra step after the base handler is completing the wait.
        /// </summary>
        protected sealed override void OnAuthorizationCodeObtained(string authorizationCode)
        {
            base.OnAuthorizationCodeObtained(authorizationCode);

            webOperationTCS?.TrySetResult(null);
        }

        /// <summary>
        /// Hides the animation, clears the step flags and drops the WebView so the next attempt
        /// starts with a fresh one.
        /// </summary>
        protected override void OnLoadPageError(string url, ClientError errorCode, string description)
        {
            base.OnLoadPageError(url, errorCode, description);

            CheckUIThread();

            webOperationTCS?.TrySetResult(null);
            ClearAuthenticationArtifacts();
            DeinitWebView();
        }

        protected override void OnSslError(string url, SslErrorType errorType)
        {
            base.OnSslError(url, errorType);

            CheckUIThread();

            webOperationTCS?.TrySetResult(null);
            ClearAuthenticationArtifacts();
            DeinitWebView();
        }

        /// <summary>
        /// Tears down the web flow first, so the popup appears over a stopped operation.
        /// </summary>
        protected void OnAuthenticationServerError(AuthErrorCode errorCode = AuthErrorCode.AuthDefaultError)
        {
            CheckUIThread();

            webOperationTCS?.TrySetResult(null);
            ClearAuthenticationArtifacts();
            DeinitWebView();

            HandleAuthenticationServerError(errorCode);
        }

        /// <summary>
        /// By default this shows the shared popup, which is rebuilt only when no live one exists.
        /// </summary>
        protected virtual void HandleAuthenticationServerError(AuthErrorCode errorCode)
        {
            CheckUIThread();
            this.ShowPopup(CreateAuthServerErrorPopup(errorCode));
        }

        /// <summary>
        /// Resets only the step flags. login and authPassword are kept so that the resend methods
        /// can restart with them.
        /// </summary>
        private void ClearAuthenticationArtifacts()
        {
            CheckUIThread();

            newPasswordForExchange = string.Empty;
            authMfaInProgress = false;
        }

        /// <summary>
        /// Acts only when a temporary-password exchange is pending.
        /// </summary>
        protected override void OnFetchingTokensOk(string idToken, string accessToken, string refreshToken, long expiresInSecs)
        {
            CheckUIThread();

            if (!string.IsNullOrEmpty(newPasswordForExchange))
            {
                string src = newPasswordForExchange;
                // Cleared before the callback, so a later login-page load cannot report the same
                // exchange again.
                newPasswordForExchange = string.Empty;
                OnTempPasswordExchanged(src);
            }
        }

        protected override void OnFetchingTokensFailed()
        {
            CheckUIThread();

            ClearAuthenticationArtifacts();
        }

        /// <summary>
        /// Sealed and empty: all routing happens when a page finishes loading.
        /// </summary>
        protected sealed override void OnWebPageStarted(string url)
        {
        }

        /// <summary>
        /// Routes on URL substrings, and the first match wins in the order listed. For example, a
        /// URL containing both "/login" and "/error" is handled as the login page. Each script's
        /// try/catch yields null when the element is missing, and the callbacks treat null or empty
        /// text as no error.
        /// </summary>
        protected sealed override async void OnWebPageFinished(string url)
        {
            // Login page: either an error to report, or the next step of the flow to carry out.
            if (url.Contains("/login"))
            {
                string errorMsg = await EvaluateTracedJavascriptAsync($@"javascript:
            try {{
                document.getElementById('loginErrorMessage').textContent;
            }} catch (e) {{
                null;
            }}");

                TraceLogDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.OAuth, $"OAuth: login err = {errorMsg ?? string.Empty}", false);
                CheckLoginErrorCallback(errorMsg);
            }
            else if (url.Contains("/changePassword"))
            {
                // Reached when the server demands a new password in place of a temporary one.
                string errorMsg = await EvaluateTracedJavascriptAsync($@"javascript:
            try {{
                document.getElementById('errorMessage').textContent;
            }} catch(e) {{
                null;
            }}");

                TraceLogDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.OAuth, $"OAuth: new psk err = {errorMsg ?? string.Empty}", false);
                CheckNewPasswordErrorCallback(errorMsg);
            }
            else if (url.Contains("/forgotPassword"))
            {
                string errorMsg = await EvaluateTracedJavascriptAsync($@"javascript:
            try {{
                document.getElementById('errorMessage').textContent;
            }} catch(e) {{
                null;
            }}");

                TraceLogDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.OAuth, $"OAuth: fgt psk err = {errorMsg ?? string.Empty}", false);
                CheckForgotPasswordErrorCallback(errorMsg);
            }
            else if (url.Contains("/confirmForgotPassword"))
            {
                // Awaited because the callback evaluates a further script on this page.
                string errorMsg = await EvaluateTracedJavascriptAsync($@"javascript:
            try {{
                document.getElementById('errorMessage').textContent;
            }} catch(e) {{
                null;
            }}");

                TraceLogDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.OAuth, $"OAuth: cfm fgt psk err = {errorMsg ?? string.Empty}", false);
                await CheckConfirmForgotPasswordErrorCallback(errorMsg);
            }
            else if (url.Contains("/error"))
            {
                string errorMsg = await EvaluateTracedJavascriptAsync($@"javascript:
            try {{
                document.getElementById('errorMessage').textContent;
            }} catch(e) {{
                null;
            }}");

                TraceLogDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.OAuth, $"OAuth: auth err = {errorMsg ?? string.Empty}", false);
                // The error page's text is mapped to an AuthErrorCode, and the server error popup
                // is shown for it.
                OnAuthenticationServerError(Wearable.Common.Utils.GetErrorCode(errorMsg));
            }
            else if (url.Contains("/mfa"))
            {
                string errorMsg = await EvaluateTracedJavascriptAsync($@"javascript:
            try {{
                document.getElementById('errorMessage').textContent;
            }} catch(e) {{
                null;
            }}");

                TraceLogDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.OAuth, $"OAuth: mfa err = {errorMsg ?? string.Empty}", false);

                // Read after the error text. It holds the text about where the code was sent,
                // which is passed on to the subclass.
                string destinationMsg = await EvaluateTracedJavascriptAsync($@"javascript:
            try {{
                document.getElementById('text-code').textContent;
            }} catch(e) {{
                null;
            }}");

                CheckMfaRequestErrorCallback(destinationMsg, errorMsg);
            }
        }

        /// <summary>
        /// Stores the new password so a later token fetch or login-page load can report the
        /// exchange. It fills both fields with the same value, then runs the page's
        /// checkResetPasswordMatch and reads the first flagged requirement.
        /// ConfirmChangePasswordVerifyCallback submits the form only when no requirement text is
        /// found.
        /// </summary>
        protected async System.Threading.Tasks.Task AttemptChangePassword(string newPassword)
        {
            CheckUIThread();

            newPasswordForExchange = newPassword;

            TraceLogDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.OAuthRequest, "OAuth: change psk", false);

            WebView?.LoadUrl($@"javascript:
            var x = document.getElementById('new_password').value={JsString(newPassword)};");
            WebView?.LoadUrl($@"javascript:
            var x = document.getElementById('confirm_password').value={JsString(newPassword)};");

            webOperationTCS?.TrySetResult(null);
            webOperationTCS = new System.Threading.Tasks.TaskCompletionSource<object>();
            ShowWaitingAnimation(webOperationTCS);

            // Reads the class name of the first child of the first flagged requirement. The catch
            // returns null when nothing is flagged.
            string errMsgCls = await WebView?.EvaluateJavascriptAsync($@"javascript:
            try {{
                checkResetPasswordMatch();
                var errorElem = document.getElementsByClassName('passwordCheck-notValid-customizable')[0];
                errorElem.children[0].className;
            }} catch(e) {{
                null;
            }}");

            // Reads the text of the second child of the same flagged requirement. An empty or null
            // result means the password passed the page's checks.
            string errMsgTxt = await WebView?.EvaluateJavascriptAsync($@"javascript:
            try {{
                checkResetPasswordMatch();
                var errorElem = document.getElementsByClassName('passwordCheck-notValid-customizable')[0];
                errorElem.children[1].textContent;
            }} catch(e) {{
                null;
            }}");

            TraceLogDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.OAuth, $"OAuth: cfm fgt psk verify err cls = {errMsgCls?.ToString() ?? string.Empty}, err msg = {errMsgTxt?.ToString() ?? string.Empty}", false);
            ConfirmChangePasswordVerifyCallback(errMsgCls, errMsgTxt);
        }

        /// <summary>
        /// Restarts the whole reset flow for the stored login, which makes the page issue its
        /// verification step again. The returned ValueTask is not awaited.
        /// </summary>
        protected void ResendForgotPasswordVerificationCode()
        {
            CheckUIThread();

            ClearAuthenticationArtifacts();
            DeinitWebView();

            ResetPassword(login);
        }

        /// <summary>
        /// Does nothing when either argument is null. Otherwise it fills the new password twice
        /// plus the verification code, and checks the page's requirements before
        /// ConfirmForgotPasswordVerifyCallback submits the form.
        /// </summary>
        protected async void ResetPasswordAttempt(string newPassword, string verificationCode)
        {
            CheckUIThread();

            if (newPassword != null && verificationCode != null)
            {
                TraceLogDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.OAuthRequest, "OAuth: reset psk", false);

                WebView?.LoadUrl($@"javascript:
            var x = document.getElementById('new_password').value={JsString(newPassword)};");
                WebView?.LoadUrl($@"javascript:
            var x = document.getElementById('confirm_password').value={JsString(newPassword)};");
                WebView?.LoadUrl($@"javascript:
            var x = document.getElementById('forgot_password_code').value={JsString(verificationCode)};");

                webOperationTCS?.TrySetResult(null);
                webOperationTCS = new System.Threading.Tasks.TaskCompletionSource<object>();
                ShowWaitingAnimation(webOperationTCS);

                string errMsgCls = await WebView?.EvaluateJavascriptAsync($@"javascript:
            try {{
                checkResetPasswordMatch();
                var errorElem = document.getElementsByClassName('passwordCheck-notValid-customizable')[0];
                errorElem.children[0].className;
            }} catch(e) {{
                null;
            }}");

                string errMsgTxt = await WebView?.EvaluateJavascriptAsync($@"javascript:
            try {{
                checkResetPasswordMatch();
                var errorElem = document.getElementsByClassName('passwordCheck-notValid-customizable')[0];
                errorElem.children[1].textContent;
            }} catch(e) {{
                null;
            }}");

                TraceLogDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.OAuth, $"OAuth: cfm fgt psk verify err cls = {errMsgCls?.ToString() ?? string.Empty}, err msg = {errMsgTxt?.ToString() ?? string.Empty}", false);
                ConfirmForgotPasswordVerifyCallback(errMsgCls, errMsgTxt);
            }
        }

        /// <summary>
        /// Order matters: error text means failure; an empty password means a reset flow; a pending
        /// new password means the exchange succeeded; a set MFA flag means a timeout; otherwise the
        /// credentials are submitted. For example, after AttemptChangePassword("N3w!") the login
        /// page loads without error, so "N3w!" is reported and AuthenticateAsync signs in again
        /// with it.
        /// </summary>
        private void CheckLoginErrorCallback(string errorMsg)
        {
            CheckUIThread();

            if (!string.IsNullOrEmpty(errorMsg))
            {
                DeinitWebView();
                webOperationTCS?.TrySetResult(null);
                OnAuthenticationFailed(Wearable.Common.Utils.GetErrorCode(errorMsg));
            }
            else if (string.IsNullOrEmpty(authPassword))
            {
                webOperationTCS?.TrySetResult(null);
                OnPasswordReset();
            }
            else if (!string.IsNullOrEmpty(newPasswordForExchange))
            {
                webOperationTCS?.TrySetResult(null);

                string src = newPasswordForExchange;
                newPasswordForExchange = string.Empty;
                OnTempPasswordExchanged(src);
                // Not awaited. The call clears the step flags and repeats both lookups with the
                // new password.
                AuthenticateAsync(login, src);
            }
            else if (authMfaInProgress)
            {
                webOperationTCS?.TrySetResult(null);
                OnAuthenticationMfaTimedOut();
            }
            else
            {
                TraceLogDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.OAuthRequest, "OAuth: sign in", false);

                // Values go in as JSON string literals from JsString. The click is wrapped in try
                // so a missing button does not raise an error in the page.
                WebView?.LoadUrl($@"javascript:
            var x = document.getElementsByName('username')[0].value={JsString(login)};");
                WebView?.LoadUrl($@"javascript:
            var y = document.getElementsByName('password')[0].value={JsString(authPassword)};");
                WebView?.LoadUrl($@"javascript:
            try {{
                document.getElementsByName('signInSubmitButton')[0].click();
            }} catch(e) {{}}");
            }
        }

        protected virtual void OnPasswordResetCancelled()
        {
            CheckUIThread();

            DeinitWebView();
        }

        protected virtual void OnAuthenticationMfaTimedOut()
        {
            CheckUIThread();

            ClearAuthenticationArtifacts();
            DeinitWebView();
        }

        /// <summary>
        /// Always hides the animation. No error text asks the subclass for a new password; any
        /// error text is reported as a weak password.
        /// </summary>
        private void CheckNewPasswordErrorCallback(string errorMsg)
        {
            CheckUIThread();

            webOperationTCS?.TrySetResult(null);
            if (string.IsNullOrEmpty(errorMsg))
                RequestChangePassword();
            else
                OnChangeTempPasswordFailed(Resource.String.SPUpdateFailedWeakPasswordError);
        }

        /// <summary>
        /// These default hooks only check the thread, so a subclass that shows nothing leaves the
        /// user with no feedback.
        /// </summary>
        protected virtual void OnChangeTempPasswordFailed(int errorMsgResId) => CheckUIThread();
        protected virtual void OnChangeConfirmForgotPasswordFailed(string errorMsg) => CheckUIThread();
        protected virtual void OnChangeConfirmForgotPasswordFailed(int errorMsg) => CheckUIThread();
        protected virtual void UnableToResetForgotPassword() => CheckUIThread();

        protected virtual void OnChangeTempPasswordAuthServerErrorConfirmed()
        {
            CheckUIThread();
            // Reset so that a later OnSaveInstanceState stores the default code.
            authErrorCode = AuthErrorCode.AuthDefaultError;
        }

        /// <summary>
        /// With no error, it fills the username and clicks the reset button, and the animation
        /// keeps running until the next page's callback hides it.
        /// </summary>
        private void CheckForgotPasswordErrorCallback(string errorMsg)
        {
            CheckUIThread();

            if (string.IsNullOrEmpty(errorMsg))
            {
                WebView?.LoadUrl($@"javascript:
            var x = document.getElementsByName('username')[0].value={JsString(login)};");
                WebView?.LoadUrl($@"javascript:
            try {{
                document.getElementsByName('reset_my_password')[0].click();
            }} catch(e) {{}};");
            }
            else
            {
                webOperationTCS?.TrySetResult(null);
                UnableToResetForgotPassword();
            }
        }

        /// <summary>
        /// With no error, it reads the page's 'text-code' element and passes it on so the
        /// destination of the code can be found. An error matching VerificationCodeErrorRegex is
        /// shown as the too-many-failures message, and any other error text is passed to the
        /// subclass unchanged.
        /// </summary>
        private async System.Threading.Tasks.Task
            CheckConfirmForgotPasswordErrorCallback(string errorMsg)
        {
            CheckUIThread();

            if (string.IsNullOrEmpty(errorMsg))
            {
                TraceLogDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.OAuthRequest, "OAuth: " + NetUtils.Obfuscate($@"javascript:
            try {{
                document.getElementById('text-code').textContent;
            }} catch(e) {{
                null;
            }}"), false);

                errorMsg = await WebView?.EvaluateJavascriptAsync($@"javascript:
            try {{
                document.getElementById('text-code').textContent;
            }} catch(e) {{
                null;
            }}");

                TraceLogDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.OAuth, $"OAuth: cfm fgt psk code = {errorMsg ?? string.Empty}", false);
                CheckConfirmForgotPasswordCodeMsgCallback(errorMsg);
            }
            else
            {
                webOperationTCS?.TrySetResult(null);
                if (Wearable.Common.Auth.VerificationCodeErrorRegex.IsMatch(errorMsg))
                    OnChangeTempPasswordFailed(Resource.String.Panelist_VerificationCodeTooManyFailutesError);
                else
                    OnChangeConfirmForgotPasswordFailed(errorMsg);
            }
        }

        /// <summary>
        /// Empty requirement text submits the reset. A class that matches a
        /// PasswordRequirementClass string attribute gives the generic ChangePasswordFailed
        /// message. When no value matches, First throws InvalidOperationException and the page's
        /// raw text is passed on instead, just as when the class is empty.
        /// </summary>
        private void ConfirmForgotPasswordVerifyCallback(string errorMsgClass, string errorMsgText)
        {
            CheckUIThread();

            if (string.IsNullOrEmpty(errorMsgText))
            {
                WebView?.LoadUrl($@"javascript:
            try {{
                document.getElementsByName('reset_password')[0].click();
            }} catch(e) {{}};");
            }
            else
            {
                webOperationTCS?.TrySetResult(null);
                if (!string.IsNullOrEmpty(errorMsgClass))
                {
                    try
                    {
                        Wearable.Common.Auth.PasswordRequirementClass cls =
                            System.Enum.GetValues(typeof(Wearable.Common.Auth.PasswordRequirementClass))
                                .Cast<Wearable.Common.Auth.PasswordRequirementClass>()
                                .First(cls => string.Equals(errorMsgClass, cls.GetStringAttributeValue()));

                        OnChangeConfirmForgotPasswordFailed(Resource.String.ChangePasswordFailed);
                    }
                    catch (System.InvalidOperationException)
                    {
                        OnChangeConfirmForgotPasswordFailed(errorMsgText);
                    }
                }
                else
                {
                    OnChangeConfirmForgotPasswordFailed(errorMsgText);
                }
            }
        }

        /// <summary>
        /// Tries the email pattern first, then the phone pattern, and passes only the matched
        /// substring. Empty text or no match passes null.
        /// </summary>
        private void CheckConfirmForgotPasswordCodeMsgCallback(string errorMsg)
        {
            CheckUIThread();

            webOperationTCS?.TrySetResult(null);

            string address = null;
            if (!string.IsNullOrEmpty(errorMsg))
            {
                var match = ProtectedEmailRegex.Match(errorMsg);
                if (match.Success)
                {
                    address = match.Value;
                }
                else
                {
                    match = ProtectedPhoneRegex.Match(errorMsg);
                    if (match.Success)
                        address = match.Value;
                }
            }

            ResetPasswordCallback(address);
        }

        protected virtual void ResetPasswordCallback(string address) => CheckUIThread();

        /// <summary>
        /// Like ConfirmForgotPasswordVerifyCallback, except that both class branches give
        /// ChangePasswordFailed, and an empty class gives the weak-password message instead of the
        /// raw text.
        /// </summary>
        private void ConfirmChangePasswordVerifyCallback(string errorMsgClass, string errorMsgText)
        {
            CheckUIThread();

            if (string.IsNullOrEmpty(errorMsgText))
            {
                WebView?.LoadUrl($@"javascript:
            try {{
                document.getElementsByName('reset_password')[0].click();
            }} catch(e) {{}};");
            }
            else
            {
                webOperationTCS?.TrySetResult(null);
                if (!string.IsNullOrEmpty(errorMsgClass))
                {
                    try
                    {
                        Wearable.Common.Auth.PasswordRequirementClass cls =
                            System.Enum.GetValues(typeof(Wearable.Common.Auth.PasswordRequirementClass))
                                .Cast<Wearable.Common.Auth.PasswordRequirementClass>()
                                .First(cls => string.Equals(errorMsgClass, cls.GetStringAttributeValue()));

                        OnChangeTempPasswordFailed(Resource.String.ChangePasswordFailed);
                    }
                    catch (System.InvalidOperationException)
                    {
                        OnChangeTempPasswordFailed(Resource.String.ChangePasswordFailed);
                    }
                }
                else
                {
                    OnChangeTempPasswordFailed(Resource.String.SPUpdateFailedWeakPasswordError);
                }
            }
        }

        /// <summary>
        /// Hides the animation and hands both texts to the subclass to prompt for the code.
        /// </summary>
        private void CheckMfaRequestErrorCallback(string destinationMsg, string errorMsg)
        {
            CheckUIThread();

            webOperationTCS?.TrySetResult(null);
            RequestAuthenticationMfaCode(destinationMsg, errorMsg);
        }

        /// <summary>
        /// Restarts sign-in from the lookups with the stored credentials. authPassword must still
        /// be non-empty, or AuthenticateAsync throws.
        /// </summary>
        protected void ResendAuthenticationMfaVerificationCode()
        {
            CheckUIThread();

            ClearAuthenticationArtifacts();
            DeinitWebView();

            Authenticate(login, authPassword);
        }

        /// <summary>
        /// Ignored when the code is null. The MFA flag is set before submitting, so a later
        /// login-page load is treated as a timeout rather than a fresh sign-in.
        /// </summary>
        protected void AuthenticationMfaAttempt(string verificationCode)
        {
            CheckUIThread();

            if (verificationCode != null)
            {
                TraceLogDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.OAuthRequest, "OAuth: mfa", false);

                authMfaInProgress = true;

                WebView?.LoadUrl($@"javascript:
            var x = document.getElementsByName('authentication_code')[0].value={JsString(verificationCode)};");
                webOperationTCS?.TrySetResult(null);
                webOperationTCS = new System.Threading.Tasks.TaskCompletionSource<object>();
                ShowWaitingAnimation(webOperationTCS);

                WebView?.LoadUrl($@"javascript:
            try {{
                document.getElementsByClassName('btn submitButton-customizable')[0].click();
            }} catch(e) {{}};");
            }
        }

        /// <summary>
        /// Only the OK click of the stored connectivity popup triggers the hook. The id is cleared
        /// first so that a repeated click does not trigger it again.
        /// </summary>
        protected override void OnErrorPopupOkClicked(System.Guid popupId, string errorMessage)
        {
            base.OnErrorPopupOkClicked(popupId, errorMessage);

            if (popupId == connectivityErrorPopupId)
            {
                connectivityErrorPopupId = System.Guid.Empty;
                OnConnectivityErrorPopupConfirmed();
            }
        }

        protected virtual void OnConnectivityErrorPopupConfirmed() => CheckUIThread();

        #endregion

        /// <summary>
        /// Adds a trace entry for the script, passed through NetUtils first, then evaluates the
        /// script in the current WebView.
        /// </summary>
        private async System.Threading.Tasks.Task<string> EvaluateTracedJavascriptAsync(string uri)
        {
            TraceLogDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.OAuthRequest, "OAuth: " + NetUtils.Obfuscate(uri), false);
            return await WebView?.EvaluateJavascriptAsync(uri);
        }

        private static string JsString(string value) =>
            JsonConvert.SerializeObject(value ?? string.Empty).Replace("%", "\\u0025");
    }
}
