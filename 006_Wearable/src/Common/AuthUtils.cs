/*
 * Builds endpoint URIs for the backend APIs, decodes the payload segment of a dot-separated token
 * into an AWSTokenInfo, and resolves per-user environment and contact data through cached lookups.
 * EnvironmentLookupHelper keeps one shared Task per user key, so concurrent callers wait on a
 * single network request. Each result carries a timestamp that controls when it expires. The
 * contact lookup first resolves the environment through the same cache and then picks its source
 * from the environment kind. RemoteCertificateValidatorImpl reports failed trust checks through an
 * echo call on the shared HttpClient.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Caltavia.Common;
using Newtonsoft.Json;
using Utils.Common;

namespace Wearable.Common
{
    public static class AuthUtils
    {
        // sec: amz-tokenInfo
        public static AWSTokenInfo DecodeToken(string token)
        {
            // Empty segments are dropped, so index 1 is the second non-empty segment, and a token
            // with fewer than two segments is rejected.
            var tokenParts = token.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            if (tokenParts.Length < 2)
            {
                throw new ArgumentException("Invalid token");
            }

            var payloadPart = tokenParts[1];
            // Restores the base64 padding that the URL-safe form omits; for example, a
            // 22-character payload (22 % 4 == 2) gets "==" to reach 24 characters, while a
            // remainder of 1 can never come from whole bytes and is rejected.
            switch (payloadPart.Length % 4)
            {
                case 0:
                    break;
                case 1:
                    throw new ArgumentException("Invalid token payload format");
                case 2:
                    payloadPart = $"{payloadPart}==";
                    break;
                case 3:
                    payloadPart = $"{payloadPart}=";
                    break;
                default:
                    throw new NotSupportedException();
            }

            try
            {
                // Maps the URL-safe alphabet ('-' and '_') back to standard base64 before
                // decoding; the decoded bytes are read as UTF-8 JSON.
                var decoded = Convert.FromBase64String(payloadPart.Replace('-', '+').Replace('_', '/'));
                var json = Encoding.UTF8.GetString(decoded);
                return JsonConvert.DeserializeObject<AWSTokenInfo>(json);
            }
            catch (FormatException ex)
            {
                // Both decode and JSON failures are logged and rethrown as ArgumentException, so
                // callers only need to handle one exception type for a bad token.
                Log.Error("Cannot decode token payload: {0}", ex.Message);
                throw new ArgumentException("Invalid token format", ex);
            }
            catch (JsonSerializationException ex)
            {
                Log.Error("Cannot deserialize token payload into data object: {0}", ex.Message);
                throw new ArgumentException("Invalid token format", ex);
            }
        }

        /// <summary>
        /// Runs the synchronous decode through Task.Factory.StartNew; an ArgumentException thrown
        /// by DecodeToken surfaces when the returned task is awaited.
        /// </summary>
        public static async Task<AWSTokenInfo> DecodeTokenAsync(string token) => 
            await Task<AWSTokenInfo>.Factory.StartNew(() => DecodeToken(token));

        public static Uri GetProfileUrl(string hostName, string apiVersion) => 
            new($"{hostName}/{apiVersion}/profile");

        public static Uri GetAppInstallInfoUrl(string hostName, string apiVersion) =>
            new($"{hostName}/{apiVersion}/install");

        public static Uri GetAppSettingsUrl(string hostName, string apiVersion) =>
            new($"{hostName}/{apiVersion}/appsetting");

        public static Uri GetHouseholdProfileUrl(string hostName, string apiVersion) =>
            new($"{hostName}/{apiVersion}/householdprofile");

        public static Uri GetProfilePermissionUrl(string hostName, string apiVersion) =>
            new($"{hostName}/{apiVersion}/permissions");

        public static Uri GetPasswordResetUrl(string hostName, string apiVersion) =>
            new($"{hostName}/{apiVersion}/passwordreset");

        public static Uri GetUpdateTokenUrl(string hostName, string apiVersion) =>
            new($"{hostName}/{apiVersion}/updatetoken");

        public static Uri GetFindMeterResultUrl(string hostName, string apiVersion) =>
            new($"{hostName}/{apiVersion}/findameter");

        public static Uri GetContactInfoUrl(string hostName, string apiVersion) =>
            new($"{hostName}/{apiVersion}/contactinfo");

        public static Uri GetAwayFromHomeUrl(string hostName, string apiVersion) =>
            new($"{hostName}/{apiVersion}/afh");

        public static Uri GetContactUsUrl(string hostName, string apiVersion) =>
            new($"{hostName}/{apiVersion}/contactus");

        public static Uri GetPasswordRecoveryEmailUrl(string hostName, string apiVersion) =>
            new($"{hostName}/{apiVersion}/emailreset");

        public static Uri GetCertificateUrl(string hostName, string apiVersion) =>
            new($"{hostName}/{apiVersion}/certificate");

        public static Uri GetFeedbackUrl(string hostName, string apiVersion) =>
            new($"{hostName}/{apiVersion}/feedback");

        public static Uri GetNotificationsUrl(string hostName, string apiVersion) =>
            new($"{hostName}/{apiVersion}/notifications");

        public static Uri GetPasswordRecoveryPhoneUrl(string hostName, string apiVersion) =>
            new($"{hostName}/{apiVersion}/phonenumberreset");

        public static Uri GetValidateUserUrl(string hostName, string apiVersion) =>
            new($"{hostName}/{apiVersion}/validateuser");

        public static Uri GetSetUserContactMethodUrl(string hostName, string apiVersion) =>
            new($"{hostName}/{apiVersion}/newuser");

        public static Uri GetUpdateUserContactMethodUrl(string hostName, string apiVersion) =>
            new($"{hostName}/{apiVersion}/updatecontact");

        //ulk: auth func env lookup urls
        public static Uri GetPrsContactLookupUrl(string hostName, string apiVersion) =>
            new($"{hostName}/{apiVersion}/panelcontactdetails");

        public static Uri GetEquipmentTypeUrl(string hostName, string apiVersion) =>
            new($"{hostName}/{apiVersion}/equipmenttype");

        // sec: amz-api
        public static Uri GetLoginAuthUrl(Uri baseAuthUrl) =>
            baseAuthUrl.Append("/login");

        // sec: amz-api-logout    
        public static Uri GetLogoutAuthUrl(Uri baseAuthUrl) =>
            baseAuthUrl.Append("/logout");

        // sec: amz-api
        public static Uri GetTokensAuthUrl(Uri baseAuthUrl) =>
            baseAuthUrl.Append("/oauth2/token");

        /// <summary>
        /// These variants extend an already absolute auth base Uri with a path instead of building
        /// one from host and version strings.
        /// </summary>
        public static Uri GetChangePasswordAuthUrl(Uri baseAuthUrl) =>
            baseAuthUrl.Append("/changePassword");

        public static Uri GetForgotPasswordAuthUrl(Uri baseAuthUrl) =>
            baseAuthUrl.Append("/forgotPassword");

        public static Uri GetConfirmForgotPasswordAuthUrl(Uri baseAuthUrl) =>
            baseAuthUrl.Append("/confirmForgotPassword");

        public static Uri GetErrorAuthUrl(Uri baseAuthUrl) =>
            baseAuthUrl.Append("/error");

        public static Uri GetMfaAuthUrl(Uri baseAuthUrl) =>
            baseAuthUrl.Append("/mfa");

        /// <summary>
        /// Adapter that turns a failed remote trust check into a security echo call through the
        /// HttpClient it was constructed with.
        /// </summary>
        public sealed class RemoteCertificateValidatorImpl : IRemoteCertificateValidatorImpl
        {
            private readonly HttpClient httpClient;

            public RemoteCertificateValidatorImpl(HttpClient httpClient)
            {
                this.httpClient = httpClient;
            }

            public async Task PlaceSecurityEchoCallForAddress(string address, string host)
            {
                if (string.Equals(host, Auth.EchoHostName)
                    && address.Contains(HttpClient.EchoEvent.Security.GetStringAttributeValue()))
                {
                    // the failing address is already a security echo call to the echo host - no need to report it again
                    return;
                }

                // Yielding makes the method return to its caller before the echo request is
                // started.
                await Task.Yield();
                await httpClient.PlaceEchoCall(HttpClient.EchoEvent.Security, $"Trust validation failed for {address}");
            }
        }

        /// <summary>
        /// Caches environment and contact lookups per user key. A successful entry is stamped with
        /// the current time and is reused for one day. A fallback entry is stamped ten minutes
        /// minus a day ahead, so it expires after ten minutes. A failure is stamped
        /// DateTime.MinValue, so it expires as soon as it completes.
        /// </summary>
        public sealed class EnvironmentLookupHelper
        {
            // the period for which a cached env lookup result is valid
            private static readonly TimeSpan CacheValidityPeriod = TimeSpan.FromDays(1d);

            // the period for which a failed env lookup result is used before trying the network again (fallback)
            private static readonly TimeSpan FallbackResponseValidityPeriod = TimeSpan.FromMinutes(10d);

            /// <summary>
            /// Values are tasks rather than results, so a lookup still in flight is shared by every
            /// caller asking for the same key.
            /// </summary>
            private readonly Dictionary<string, Task<(EnvironmentLookupResponse response, DateTime ts)>> envLookupCache = new();
            private readonly Dictionary<string, Task<(PrsContactLookupResponse response, DateTime ts)>> prsContactCache = new();
            /// <summary>
            /// Guards both dictionaries; it is held only while choosing or replacing a cache entry,
            /// never across an await.
            /// </summary>
            private readonly object envLookupCacheLock = new();

            private readonly HttpClient httpClient;
            /// <summary>
            /// Held weakly so this helper does not keep the native helper alive; once the target is
            /// collected, every path that needs it throws ObjectDisposedException.
            /// </summary>
            private readonly WeakReference<EncryptionUtils.IEnvLookupApiHelper> wEnvLookupHelper;
            private readonly Lazy<string> envLookupUrl;

            public EnvironmentLookupHelper(
                HttpClient httpClient,
                EncryptionUtils.IEnvLookupApiHelper envLookupHelper)
            {
                this.httpClient = httpClient;
                wEnvLookupHelper = new WeakReference<EncryptionUtils.IEnvLookupApiHelper>(envLookupHelper);
                // PublicationOnly means a throwing factory is not cached and is retried on the
                // next access, and concurrent first accesses may each run the factory while only
                // one result is kept.
                envLookupUrl = new Lazy<string>(GetEnvLookupUrl, LazyThreadSafetyMode.PublicationOnly);
            }

            /// <summary>
            /// The URL is computed once per instance from the helper and reused for every
            /// environment request.
            /// </summary>
            private string GetEnvLookupUrl()
            {
                if (!wEnvLookupHelper.TryGetTarget(out var helper))
                    throw new ObjectDisposedException(nameof(EncryptionUtils.IEnvLookupApiHelper));
                return EncryptionUtils.GetEnvLookupApiUrl(helper);
            }

            /// <summary>
            /// Returns the contact number for the key, or the built-in default when the key is
            /// empty or the lookup yields no number. The empty check is needed because
            /// LookupPrsContact throws on an empty key.
            /// </summary>
            public async Task<string> LookupPrsPhoneNumber(string userNameIdOrSn)
            {
                if (string.IsNullOrEmpty(userNameIdOrSn))
                    return GetDefaultPrsPhoneNo();

                var response = await LookupPrsContact(userNameIdOrSn).ConfigureAwait(false);
                var prsContactData = response?.Body;
                // Only the body's phone number is checked, not the status code, so a failed
                // contact lookup that carries the environment's number still returns that number.
                return prsContactData is not null && !string.IsNullOrEmpty(prsContactData.PhoneNumber)
                    ? prsContactData.PhoneNumber
                    : GetDefaultPrsPhoneNo();
            }

            /// <summary>
            /// The URL is built only when the cached response is OK and has a body; otherwise the
            /// tuple carries the raw response with a null URI so callers can inspect the failure.
            /// </summary>
            public async Task<(EnvironmentLookupResponse response, Uri authApiUrl)> LookupAuthApiUrl(string userNameIdOrSn, Func<string, string, Uri> buildUrlFunc, CancellationToken ct = default)
            {
                var (response, _) = await LookupEnvironment(userNameIdOrSn, ct).ConfigureAwait(false);

                return
                (
                    response,
                    response?.StatusCode == HttpStatusCode.OK && response.Body is {} body
                        ? buildUrlFunc(body.AuthApiUrl, body.AuthApiVersion)
                        : null
                );
            }

            /// <summary>
            /// Unlike LookupAuthApiUrl, the host comes from the caller and only the version comes
            /// from the lookup body.
            /// </summary>
            public async Task<(EnvironmentLookupResponse response, Uri authApiUrl)> LookupFuncApiUrl(string userNameIdOrSn, string funcApiHostName, Func<string, string, Uri> buildUrlFunc, CancellationToken ct = default)
            {
                var (response, _) = await LookupEnvironment(userNameIdOrSn, ct).ConfigureAwait(false);

                return
                (
                    response,
                    response?.StatusCode == HttpStatusCode.OK && response.Body is { } body
                        ? buildUrlFunc(funcApiHostName, body.FuncApiVersion)
                        : null
                );
            }

            /// <summary>
            /// The status code is not checked here; a URI is produced whenever the body holds a
            /// non-empty OAuthUrl, including a fallback body.
            /// </summary>
            public async Task<(EnvironmentLookupResponse response, Uri oauthUrl)> LookupOAuthUrl(string userNameIdOrSn, CancellationToken ct = default)
            {
                var (response, _) = await LookupEnvironment(userNameIdOrSn, ct).ConfigureAwait(false);
                return (response, string.IsNullOrEmpty(response?.Body?.OAuthUrl) ? null : new Uri(response.Body.OAuthUrl));
            }

            //ulk: how to get authClientId from lookup-environment response
            public async Task<(EnvironmentLookupResponse response, string authClientId)> LookupAuthClientId(string userNameIdOrSn, CancellationToken ct = default)
            {
                // The client id is passed through as found, so it is null whenever the response or
                // its body is missing.
                var (response, _) = await LookupEnvironment(userNameIdOrSn, ct).ConfigureAwait(false);
                return (response, response?.Body?.AuthClientId);
            }

            /// <summary>
            /// Reads the default number from a native NUL-terminated byte buffer owned by the
            /// helper.
            /// </summary>
            private string GetDefaultPrsPhoneNo()
            {
                if (!wEnvLookupHelper.TryGetTarget(out var helper))
                {
                    throw new ObjectDisposedException(nameof(EncryptionUtils.IEnvLookupApiHelper));
                }

                // The helper allocates the buffer and must free it after the bytes have been
                // copied.
                helper.GetDefaultPrsPhoneNumber(out var prsPhoneNumberPtr);
                var ptrLength = 0;
                // Scans for the terminating zero byte to find the length; e.g. bytes 0x31 0x32
                // 0x00 give length 2, and an immediate zero gives an empty string.
                while (System.Runtime.InteropServices.Marshal.ReadByte(prsPhoneNumberPtr, ptrLength) != 0)
                {
                    ptrLength++;
                }
                var buffer = new byte[ptrLength];
                // The copy has to happen before the free below, because the pointer is invalid
                // afterwards.
                System.Runtime.InteropServices.Marshal.Copy(prsPhoneNumberPtr, buffer, 0, ptrLength);
                helper.FreePrsPhoneNumber(prsPhoneNumberPtr);
                prsPhoneNumberPtr = IntPtr.Zero;

                // Decoded as ASCII, so any byte above 0x7F becomes '?'.
                return Encoding.ASCII.GetString(buffer);
            }

            /// <summary>
            /// Returns the cached environment result for the key and starts or refreshes the
            /// network lookup when needed. Cancellation only stops this caller's wait; the shared
            /// lookup keeps running and stays cached.
            /// </summary>
            private async Task<(EnvironmentLookupResponse response, DateTime ts)> LookupEnvironment(string userNameIdOrSn, CancellationToken ct = default)
            {
                // The key is also the cache key, so null and empty keys are rejected before the
                // cache is touched.
                if (string.IsNullOrEmpty(userNameIdOrSn)) throw new ArgumentNullException();

                ct.ThrowIfCancellationRequested();

                Task<(EnvironmentLookupResponse response, DateTime ts)> lookupTask;
                // The first request for a key creates the entry. A completed entry older than the
                // validity period is replaced; any other entry, including one still in flight, is
                // reused.
                lock (envLookupCacheLock)
                {
                    if (!envLookupCache.TryGetValue(userNameIdOrSn, out lookupTask))
                    {
                        var tcs = new TaskCompletionSource<(EnvironmentLookupResponse response, DateTime ts)>();
                        envLookupCache[userNameIdOrSn] = lookupTask = tcs.Task;

                        // The lookup is not awaited here. If it throws, the continuation completes
                        // the cached task with a null response stamped MinValue, so waiters are
                        // released and the next call retries.
                        DoLookupEnvironment(userNameIdOrSn, tcs).ContinueWith(_ => tcs.TrySetResult((null, DateTime.MinValue)), TaskContinuationOptions.OnlyOnFaulted);
                    }
                    else if (lookupTask.IsCompleted && (lookupTask.Result.ts + CacheValidityPeriod < DateTimeProvider.Now))
                    {
                        // The refreshed task is stored before the lookup starts, so concurrent
                        // callers join this refresh instead of starting their own.
                        var tcs = new TaskCompletionSource<(EnvironmentLookupResponse response, DateTime ts)>();
                        envLookupCache[userNameIdOrSn] = tcs.Task;

                        // Only an OK response is kept as a fallback; a stale failure is never
                        // served again.
                        var fallbackResponse = lookupTask.Result.response?.StatusCode == HttpStatusCode.OK ? lookupTask.Result.response : null;
                        // If the refresh throws, the old OK response is served again for ten
                        // minutes; TrySetResult does nothing if DoLookupEnvironment already
                        // completed the source.
                        DoLookupEnvironment(userNameIdOrSn, tcs, fallbackResponse).ContinueWith(_ => tcs.TrySetResult(fallbackResponse is null
                            ? (null, DateTime.MinValue)
                            : (fallbackResponse, DateTimeProvider.Now + FallbackResponseValidityPeriod - CacheValidityPeriod)), TaskContinuationOptions.OnlyOnFaulted);
                        lookupTask = tcs.Task;
                    }
                }

                // A completed entry is returned directly without registering on the token.
                if (lookupTask.IsCompleted)
                {
                    return lookupTask.Result;
                }

                // Completes when the token is cancelled, so WhenAny can stop waiting without
                // cancelling the shared lookup.
                var clientTcs = new TaskCompletionSource<object>();

                ct.Register(() => clientTcs.SetResult(null));

                var t = await Task.WhenAny(lookupTask, clientTcs.Task).ConfigureAwait(false);

                // WhenAny returns the winning task itself, so a reference comparison tells which
                // side finished.
                if (ReferenceEquals(t, lookupTask)) 
                    return lookupTask.Result;
                
                throw new OperationCanceledException();
            }

            /// <summary>
            /// Performs the network lookup and completes the shared source. The helper's time check
            /// can trigger one repeat of the request, with error code 211 as the condition.
            /// </summary>
            private async Task DoLookupEnvironment(string userNameIdOrSn, TaskCompletionSource<(EnvironmentLookupResponse response, DateTime ts)> tcs, EnvironmentLookupResponse fallbackResponse = null)
            {
                if (!wEnvLookupHelper.TryGetTarget(out var helper))
                {
                    // The lookup runs unawaited, so the cached task carries the failure.
                    tcs.SetException(new ObjectDisposedException(nameof(EncryptionUtils.IEnvLookupApiHelper)));
                    return;
                }
                var envResponse = await DoLookupEnvironment(helper, userNameIdOrSn).ConfigureAwait(false);
                if (helper.SetDateTimeFromLookupResponse(envResponse) &&
                    envResponse?.ErrorCode == 211)
                {
                    // surfacing the app clock fix to the user without requiring a manual attempt by replaying the call
                    envResponse = await DoLookupEnvironment(helper, userNameIdOrSn).ConfigureAwait(false);
                }

                // The timestamp chosen here decides expiry: Now for success, a ten-minute window
                // for the fallback, and MinValue for a failure, so the next call retries it.
                if (envResponse?.StatusCode == HttpStatusCode.OK)
                    tcs.SetResult((envResponse, DateTimeProvider.Now));
                else if (fallbackResponse is not null)
                    tcs.SetResult((fallbackResponse, DateTimeProvider.Now + FallbackResponseValidityPeriod - CacheValidityPeriod));
                else
                    tcs.SetResult((envResponse, DateTime.MinValue));
            }

            /// <summary>
            /// Each request carries the key and a token that EncryptionUtils derives from that key
            /// with the helper.
            /// </summary>
            private async Task<EnvironmentLookupResponse> DoLookupEnvironment(EncryptionUtils.IEnvLookupApiHelper helper, string userNameIdOrSn) =>
                await httpClient.LookupEnvironment(envLookupUrl.Value,
                    new EnvironmentLookupRequest
                    {
                        UserNameIdOrMeterSerial = userNameIdOrSn,
                        Token = EncryptionUtils.GetEnvLookupApiToken(userNameIdOrSn, helper)
                    }, default, 2).ConfigureAwait(false);

            /// <summary>
            /// Same caching and cancellation scheme as LookupEnvironment, applied to the contact
            /// cache under the shared lock, but it returns only the response, not its timestamp.
            /// </summary>
            private async Task<PrsContactLookupResponse> LookupPrsContact(string userNameIdOrSn, CancellationToken ct = default)
            {
                if (string.IsNullOrEmpty(userNameIdOrSn)) throw new ArgumentNullException();

                ct.ThrowIfCancellationRequested();

                Task<(PrsContactLookupResponse response, DateTime ts)> lookupTask;
                lock (envLookupCacheLock)
                {
                    if (!prsContactCache.TryGetValue(userNameIdOrSn, out lookupTask))
                    {
                        var tcs = new TaskCompletionSource<(PrsContactLookupResponse response, DateTime ts)>();
                        prsContactCache[userNameIdOrSn] = lookupTask = tcs.Task;

                        DoLookupPrsContact(userNameIdOrSn, tcs).ContinueWith(_ => tcs.TrySetResult((null, DateTime.MinValue)), TaskContinuationOptions.OnlyOnFaulted);
                    }
                    else if (lookupTask.IsCompleted && (lookupTask.Result.ts + CacheValidityPeriod < DateTimeProvider.Now))
                    {
                        var tcs = new TaskCompletionSource<(PrsContactLookupResponse response, DateTime ts)>();
                        prsContactCache[userNameIdOrSn] = tcs.Task;

                        var fallbackResponse = lookupTask.Result.response?.StatusCode == HttpStatusCode.OK ? lookupTask.Result.response : null;
                        DoLookupPrsContact(userNameIdOrSn, tcs, fallbackResponse).ContinueWith(_ => tcs.TrySetResult(fallbackResponse is null
                            ? (null, DateTime.MinValue)
                            : (fallbackResponse, DateTimeProvider.Now + FallbackResponseValidityPeriod - CacheValidityPeriod)), TaskContinuationOptions.OnlyOnFaulted);
                        lookupTask = tcs.Task;
                    }
                }

                // A completed entry can hold a null response (after a thrown lookup) or a failed
                // one. The caller handles both by falling back to the default number.
                if (lookupTask.IsCompleted)
                {
                    return lookupTask.Result.response;
                }

                var clientTcs = new TaskCompletionSource<object>();

                ct.Register(() => clientTcs.SetResult(null));

                var t = await Task.WhenAny(lookupTask, clientTcs.Task).ConfigureAwait(false);

                if (ReferenceEquals(t, lookupTask))
                    return lookupTask.Result.response;

                throw new OperationCanceledException();
            }

            /// <summary>
            /// Chooses the contact source from the environment kind. The environment call has no
            /// cancellation token, so it runs to completion even if the original caller cancels.
            /// </summary>
            private async Task DoLookupPrsContact(string userNameIdOrSn, TaskCompletionSource<(PrsContactLookupResponse response, DateTime ts)> tcs, PrsContactLookupResponse fallbackResponse = null)
            {
                // The environment entry may itself be a fallback response, so the kind is taken
                // from whatever the environment cache currently serves.
                var (envResponse, envTs) = await LookupEnvironment(userNameIdOrSn).ConfigureAwait(false);

                switch (envResponse?.Body?.Environment)
                {
                    case EnvironmentLookupResult.Testbed:
                    case EnvironmentLookupResult.Subminute:
                        await DoLookupPrsContact(userNameIdOrSn, tcs, envResponse.Body, fallbackResponse).ConfigureAwait(false);
                        break;
                    // The environment timestamp is reused below, so this contact entry expires
                    // together with the environment entry it was built from.
                    case EnvironmentLookupResult.Prod:
                        // the env. lookup response carries the PRS phone No, so it is taken
                        // as is without calling the contact endpoint
                        tcs.SetResult
                        (
                            (new PrsContactLookupResponse()
                            {
                                Body = new PrsContactLookupResponseData { PhoneNumber = envResponse.Body.PrsPhoneNumber },
                                StatusCode = HttpStatusCode.OK,
                                Status = (int) HttpStatusCode.OK,
                                Success = true
                            },
                            envTs)
                        );
                        break;
                    // Unknown kinds and a missing environment body end here; the stale OK contact
                    // response is kept for ten minutes when there is one.
                    default:
                        tcs.SetResult(fallbackResponse is null
                            ? (null, DateTime.MinValue)
                            : (fallbackResponse, DateTimeProvider.Now + FallbackResponseValidityPeriod - CacheValidityPeriod));
                        break;

                }
            }

            /// <summary>
            /// Calls the contact endpoint for the non-production kinds and applies the same single
            /// retry on error code 211 as the environment lookup.
            /// </summary>
            private async Task DoLookupPrsContact(string userNameIdOrSn, TaskCompletionSource<(PrsContactLookupResponse, DateTime)> tcs, EnvironmentLookupResponseData envLookupData, PrsContactLookupResponse fallbackResponse = null)
            {
                if (!wEnvLookupHelper.TryGetTarget(out var helper))
                {
                    // The lookup runs unawaited, so the cached task carries the failure.
                    tcs.SetException(new ObjectDisposedException(nameof(EncryptionUtils.IEnvLookupApiHelper)));
                    return;
                }

                var lookupResponse = await DoLookupPrsContact(helper,userNameIdOrSn, envLookupData).ConfigureAwait(false);

                if (helper.SetDateTimeFromLookupResponse(lookupResponse) &&
                    lookupResponse?.ErrorCode == 211)
                {
                    // surfacing the app clock fix to the user without requiring a manual attempt by replaying the call
                    lookupResponse = await DoLookupPrsContact(helper,userNameIdOrSn, envLookupData).ConfigureAwait(false);
                }

                // Success needs both an OK status and a body, because LookupPrsPhoneNumber reads
                // the phone number from the body.
                if (lookupResponse?.StatusCode == HttpStatusCode.OK && lookupResponse?.Body != null)
                {
                    tcs.SetResult((lookupResponse, DateTimeProvider.Now));
                }
                else if (fallbackResponse != null)
                {
                    tcs.SetResult((fallbackResponse, DateTimeProvider.Now + FallbackResponseValidityPeriod - CacheValidityPeriod));
                }
                else
                {
                    // With no usable response and no fallback, the environment's number is put
                    // into the body, so callers still get a number. MinValue makes the entry
                    // expire at once so the endpoint is tried again.
                    lookupResponse ??= new PrsContactLookupResponse();
                    lookupResponse.Body = new PrsContactLookupResponseData { PhoneNumber = envLookupData.PrsPhoneNumber };
                    tcs.SetResult((lookupResponse, DateTime.MinValue));
                }
            }

            /// <summary>
            /// The endpoint host and version come from the environment body, and the request token
            /// is derived the same way as for the environment lookup.
            /// </summary>
            private async Task<PrsContactLookupResponse> DoLookupPrsContact(EncryptionUtils.IEnvLookupApiHelper helper, string userNameIdOrSn, EnvironmentLookupResponseData envData)
            {
                var url = GetPrsContactLookupUrl(envData.AuthApiUrl, envData.AuthApiVersion);

                return await httpClient.LookupPrsContact(url.ToString(),
                    new PrsContactLookupRequest
                    {
                        UserNameIdOrMeterSerial = userNameIdOrSn,
                        Token = EncryptionUtils.GetEnvLookupApiToken(userNameIdOrSn, helper)
                    }, default, 2).ConfigureAwait(false);
            }
        }
    }
}
