/*
 * Base activity for OAuth 2.0 authorization-code sign-in inside an embedded WebView. A subclass
 * hands its WebView to InitWebView, and then WebLogin or WebResetPassword loads an auth page and
 * stores the auth URL and client id in the view's Tag. The nested WebViewClient watches
 * navigations. When a URL matches Auth.AuthorizationCodeCallbackRegex, the client blanks the page
 * and passes the code to OnAuthorizationCodeObtained, which reads the Tag, tears the view down and
 * exchanges the code for tokens. The token response and the panelist's equipment type then pick
 * one of the abstract outcome callbacks, while page, load and SSL events go to overridable hooks.
 */
#nullable enable

using Android.Content;
using Android.Graphics;
using Android.Net.Http;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.LocalBroadcastManager.Content;
using Java.Lang;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Caltavia.Android;
using Caltavia.Common;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Utils.Common;
using Wearable.Common;
using Toast = Android.Widget.Toast;

namespace Wearable.Android
{
    public abstract class OAuth20LoginActivity : WearableAppActivity
    {
        protected WebView? WebView { get; private set; }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // DeinitWebView does nothing when no view is held, so calling it here after an earlier
            // teardown has no effect.
            DeinitWebView();
        }

        protected void InitWebView(WebView webView)
        {
            CheckUIThread();

            // Any view attached earlier is destroyed first, so only one WebView is held at a time.
            DeinitWebView();

            webView.SetWebViewClient(new AuthWebViewClient(this));
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.DomStorageEnabled = true;

            WebView = webView;
        }

        protected void DeinitWebView()
        {
            CheckUIThread();

            // Every call is null-conditional. The property is cleared after Destroy so that no
            // later code reaches a destroyed view.
            WebView?.ClearHistory();
            WebView?.ClearCache(true);
            WebView?.RemoveAllViews();
            WebView?.DestroyDrawingCache();
            WebView?.Destroy();
            WebView = null;
        }

        protected async Task WebLogin(Uri authUrl, string authClientId)
        {
            CheckUIThread();

            // Nothing is loaded unless WaitForResumedStateAsync returns true.
            if (!await WaitForResumedStateAsync())
                return;

            string urlEncodedQuery = NetUtils.GetUrlEncodedString(new LoginLogoutRequest
            {
                ClientId = authClientId,
                RedirectUri = "http://localhost",
            });

            var loginUri = new UriBuilder(AuthUtils.GetLogoutAuthUrl(authUrl))
            {
                Query = urlEncodedQuery,
            }.Uri;

            TraceLogDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.URL, $"OAuth: {NetUtils.Obfuscate(loginUri.ToString())}");

            if (WebView != null)
            {
                // The Tag carries the auth URL and client id on to OnAuthorizationCodeObtained.
                // With no view attached, nothing is loaded and no Tag is set.
                WebView.Tag = new AuthWebViewTag
                {
                    Url = authUrl,
                    ClientId = authClientId,
                };
                WebView.LoadUrl(loginUri.ToString());
            }
        }

        /// <summary>
        /// Follows the same flow as WebLogin for the forgot-password page. It returns false when
        /// the resumed state is not reached and true otherwise, even when no WebView is attached.
        /// </summary>
        protected async ValueTask<bool> WebResetPassword(Uri authUrl, string authClientId)
        {
            CheckUIThread();

            if (!await WaitForResumedStateAsync())
                return false;

            string urlEncodedQuery = NetUtils.GetUrlEncodedString(new LoginLogoutRequest
            {
                ClientId = authClientId,
                RedirectUri = "http://localhost"
            });

            var resetPasswordUri = new UriBuilder(AuthUtils.GetForgotPasswordAuthUrl(authUrl))
            {
                Query = urlEncodedQuery,
            }.Uri;

            TraceLogDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.URL, $"OAuth: {NetUtils.Obfuscate(resetPasswordUri.ToString())}");

            if (WebView != null)
            {
                WebView.Tag = new AuthWebViewTag
                {
                    Url = authUrl,
                    ClientId = authClientId,
                };
                WebView.LoadUrl(resetPasswordUri.ToString());
            }
            return true;
        }

        /// <summary>
        /// Derives from Java.Lang.Object because View.Tag holds Java objects.
        /// </summary>
        private sealed class AuthWebViewTag : Java.Lang.Object
        {
            public Uri? Url { get; init; }
            public string? ClientId { get; init; }
        }

        private sealed class AuthWebViewClient : WebViewClient
        {
            /// <summary>
            /// The activity is held weakly so that this client does not keep it reachable. Each
            /// callback checks TryGetTarget and does nothing once the activity is gone.
            /// </summary>
            private readonly WeakReference<OAuth20LoginActivity> wActivity;
            /// <summary>
            /// Set by the first OnPageStarted and cleared by OnPageFinished, so a start is reported
            /// once per load even when several start events come before a finish.
            /// </summary>
            private bool isLoading;

            public AuthWebViewClient(OAuth20LoginActivity act) => wActivity = new WeakReference<OAuth20LoginActivity>(act);

            public override bool ShouldOverrideUrlLoading(WebView? view, string? url)
            {
                // Below API 24 the WebView calls only this string overload. From API 24 on, the
                // request overload runs the code check and this one defers to the base, so each
                // navigation is checked once.
                return Build.VERSION.SdkInt < BuildVersionCodes.N
                    ? OverrideUrlLoadingIfAuthCode(view!, url!)
                    : base.ShouldOverrideUrlLoading(view, url);
            }

            public override void OnReceivedError(WebView? view, [GeneratedEnum] ClientError errorCode, string? description, string? failingUrl)
            {
                base.OnReceivedError(view, errorCode, description, failingUrl);

                // Before API 23 only this overload acts, and the request overload covers API 23
                // and later, so each error is reported once.
                if (Build.VERSION.SdkInt < BuildVersionCodes.M)
                {
                    view!.LoadUrl("about:blank");

                    if (wActivity!.TryGetTarget(out var act))
                        act.OnLoadPageError(failingUrl!, errorCode, description!);
                }
            }

            public override bool ShouldOverrideUrlLoading(WebView? view, IWebResourceRequest? request)
            {
                return Build.VERSION.SdkInt < BuildVersionCodes.N
                    ? base.ShouldOverrideUrlLoading(view, request)
                    : OverrideUrlLoadingIfAuthCode(view!, request!.Url!.ToString());
            }

            private bool OverrideUrlLoadingIfAuthCode(WebView view, string url)
            {
                // A match is the redirect that carries the code in the named group authcode.
                // Returning true stops the WebView from following it, and about:blank replaces the
                // page.
                var m = Auth.AuthorizationCodeCallbackRegex.Match(url);
                if (m.Success)
                {
                    var authorizationCode = m.Groups["authcode"].Value;

                    view.LoadUrl("about:blank");

                    if (wActivity!.TryGetTarget(out var act))
                    {
                        act.TraceLogDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.NONE, "OAuth: code obtained");

                        act.OnAuthorizationCodeObtained(authorizationCode);
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }

            public override void OnPageStarted(WebView? view, string? url, Bitmap? favicon)
            {
                base.OnPageStarted(view, url, favicon);

                if (!isLoading && wActivity!.TryGetTarget(out var act))
                {
                    isLoading = true;
                    act.OnWebPageStarted(url!);
                }
            }

            public override void OnPageFinished(WebView? view, string? url)
            {
                base.OnPageFinished(view, url);

                // Only the finish of a tracked load is reported, and the about:blank loaded after
                // a code or an error is skipped. isLoading is reset on every finish, tracked or
                // not.
                if (isLoading && wActivity!.TryGetTarget(out var act))
                {
                    if (!string.Equals(url, "about:blank"))
                    {
                        act.TraceLogDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.NONE, $"OAuth: {NetUtils.Obfuscate(url)} OK");

                        act.OnWebPageFinished(url!);
                    }
                }

                isLoading = false;
            }

            public override void OnReceivedError(WebView? view, IWebResourceRequest? request, WebResourceError? error)
            {
                base.OnReceivedError(view, request, error);

                if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
                {
                    view!.LoadUrl("about:blank");

                    if (wActivity!.TryGetTarget(out var act))
                    {
                        act.OnLoadPageError(request!.Url!.ToString(), error!.ErrorCode, error.Description!);
                    }
                }
            }

            public override void OnReceivedSslError(WebView? view, SslErrorHandler? handler, SslError? error)
            {
                // The base implementation cancels the load. The page is then blanked, and the
                // certificate URL and primary error are passed to OnSslError.
                base.OnReceivedSslError(view, handler, error);
                view!.LoadUrl("about:blank");
                if (wActivity!.TryGetTarget(out var act))
                    act.OnSslError(error!.Url!, error.PrimaryError);
            }
        }

        protected virtual async void OnAuthorizationCodeObtained(string authorizationCode)
        {
            CheckUIThread();

            // The Tag must be read before DeinitWebView clears WebView, and a missing or foreign
            // Tag throws. The var patterns also match when Url or ClientId is null.
            if (WebView?.Tag is not AuthWebViewTag { Url: var authUrl, ClientId: var clientId })
                throw new InvalidOperationException();

            DeinitWebView();

            ShowWaitingAnimation(false);

            // The waiting animation stays up for the whole token exchange.
            await ExchangeAuthorizationCode(authUrl, clientId, authorizationCode);

            HideWaitingAnimation();
        }

        /// <summary>
        /// Posts the code, the client id and the same localhost redirect to the token endpoint
        /// derived from authUrl, then hands the response on. Subclasses may override it.
        /// </summary>
        protected virtual async Task ExchangeAuthorizationCode(Uri authUrl, string clientId, string authorizationCode)
        {
            CheckUIThread();

            var response = await HttpClient!.RequestTokens(
                AuthUtils.GetTokensAuthUrl(authUrl).ToString(),
                clientId, authorizationCode, "http://localhost");

            await HandleExchangeAuthorizationCodeResponse(response);
        }

        protected async Task HandleExchangeAuthorizationCodeResponse(GetTokensResponse? response, CancellationToken ct = default)
        {
            CheckUIThread();

            AddEchoCallResultExtra(response);

            // A null response or any status other than 200 OK is a failure. On success the ID
            // token is used to look up the panelist's equipment type, and only Wearable or
            // StandAlone accounts reach OnFetchingTokensOk. Every other type goes to
            // OnUserEquipmentTypeMismatch.
            if (response?.StatusCode == HttpStatusCode.OK)
            {
                var panelistType = await Wearable.Common.Utils.GetPanelistEquipmentType(response.IdToken!, LookupFuncApiUrl, HttpClient!, ct);
                switch (panelistType)
                {
                    case PanelistEquipmentType.Wearable:
                    case PanelistEquipmentType.StandAlone:
                        OnFetchingTokensOk(response.IdToken!, response.AccessToken!, response.RefreshToken!, response.ExpiresInSecs);
                        break;
                    default:
                        Log.Error("Authentication failed: wrong equipment type {0}", panelistType);
                        OnUserEquipmentTypeMismatch();
                        break;
                }
            }
            else
            {
                Log.Error("Authentication failed: status code = {0}", response?.StatusCode);
                OnFetchingTokensFailed();
            }
        }

        protected abstract void OnFetchingTokensOk(string? idToken, string? accessToken, string? refreshToken, long expiresInSecs);
        protected abstract void OnFetchingTokensFailed();
        protected abstract void OnUserEquipmentTypeMismatch();
        protected abstract void OnWebPageStarted(string url);
        protected abstract void OnWebPageFinished(string url);
        /// <summary>
        /// The default error hooks only log, and subclasses may override them.
        /// </summary>
        protected virtual void OnLoadPageError(string url, [GeneratedEnum] ClientError errorCode, string description)
        {
            Log.Error("Failed to load {0} into web view: {1}, error code = {2}", url, description, errorCode);
        }

        protected virtual void OnSslError(string url, [GeneratedEnum] SslErrorType errorType)
        {
            Log.Error("Security issue: failed to load {0} into web view, error type = {1}", url, errorType);
        }
    }
}
