/*
 * Wraps each backend API call in a retry loop and keeps a bounded log of recent calls that is
 * reported to the Echo diagnostics service. A public method builds a lambda around one HttpHelper
 * call and hands it to RetryRequestLoop, which runs it up to retries + 1 times through
 * MakeApiRequest; MakeApiRequest times each call and appends a record to apiCallsQueue. On the
 * final attempt, or right after a 301 panel error, SendRequestAndEchoCall runs the request
 * alongside an Echo post carrying a snapshot of the queue, which PrepareEchoCallRequest takes and
 * then clears. PostProcessEchoCall then moves the sent records into apiCallDataBuffer for reuse
 * when Echo answers OK, or puts them back at the front of the queue when it does not. apiCallsLock
 * guards the queue and the buffer, while the HTTP work itself runs outside the lock.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Threading;
using System.Threading.Tasks;
using Utils.Common;
using Caltavia.Common;
using Newtonsoft.Json;

namespace Wearable.Common
{
    /// <summary>
    /// One instance owns the helper, the call log and the record pool, and every public request
    /// method shares them, so records from concurrent calls end up in the queue in the order the
    /// calls complete.
    /// </summary>
    public sealed class HttpClient
    {
        #region Consts
        /// <summary>
        /// Latency to determine the short and long timeouts.
        /// </summary>
        private static readonly TimeSpan HttpTimeoutLatencyThreshold = TimeSpan.FromMilliseconds(200);

        /// <summary>
        /// HTTP network timeouts.
        /// </summary>
        private static readonly TimeSpan HttpTimeoutBig = TimeSpan.FromSeconds(20), HttpTimeoutFair = TimeSpan.FromSeconds(15), HttpTimeoutMedium = TimeSpan.FromSeconds(10), HttpTimeoutSmall = TimeSpan.FromSeconds(5);

        /// <summary>
        /// Maximum number of retries when making an API request.
        /// </summary>
        private const int MaxApiRetryCount = 2;

        /// <summary>
        /// The default user agent.
        /// </summary>
        private const string UserAgent = "CaltaviaCompanionApp", EchoAppName = "nca";

        /// <summary>
        /// Maximum API call queue size.
        /// </summary>
        private const int MaxApiCallsQueueSize = 30;

        /// <summary>
        /// The API call events as defined by ECHO.
        /// </summary>
        public enum EchoEvent
        {
            /// <summary>
            /// Each attribute string is appended to Auth.EchoBaseUrl to form the Echo endpoint and
            /// is also sent as the Event field, so changing one string changes both the URL and the
            /// reported event.
            /// </summary>
            [String("auth-token")] AuthToken,
            [String("profiles")] Profile,
            [String("app-install")] AppInstall,
            [String("app-settings")] AppSettings,
            [String("profile-perm")] ProfilePermissions,
            [String("credentials")] Credentials,
            [String("meter-finder")] MeterFinder,
            [String("contact-info")] ContactInfo,
            [String("travel-plans")] TravelPlans,
            [String("troubleshooting")] Troubleshooting,
            [String("certificate")] Certificates,
            [String("notifications")] Notifications,
            [String("user-auth")] UserAuth,
            [String("dcr-ping")] DcrPing,
            [String("security")] Security,

        }

        /// <summary>
        /// In this class these are used by SetNewUserPassword: they are sent as the Content-Type
        /// and target headers, and the content type is also the only one accepted in the reply.
        /// </summary>
        public const string ContentTypeAmzJson = "application/x-amz-json-1.1";
        public const string HeaderAmzTarget = "X-Amz-Target";
        public const string AmzTargetSetNewUserPassword = "AWSCognitoIdentityProviderService.ConfirmForgotPassword";

        #endregion

        #region Read-only Members
        /// <summary>
        /// Performs every HTTP call, both the API requests and the Echo posts; it is built once in
        /// the constructor with the user agent and the trace database.
        /// </summary>
        private readonly Caltavia.Common.HttpHelper httpHelper;

        /// <summary>
        /// Records of completed API calls, oldest first, waiting to go out with the next Echo call;
        /// MakeApiRequest evicts before adding, so the queue never holds more than
        /// MaxApiCallsQueueSize entries.
        /// </summary>
        private readonly LinkedList<EchoCallApiData> apiCallsQueue = new LinkedList<EchoCallApiData>();
        /// <summary>
        /// Pool of record objects that are no longer needed in the queue; MakeApiRequest dequeues
        /// from it before allocating, so evicted or already reported records are overwritten and
        /// reused.
        /// </summary>
        private readonly Queue<EchoCallApiData> apiCallDataBuffer = new Queue<EchoCallApiData>();

        /// <summary>
        /// Guards both apiCallsQueue and apiCallDataBuffer; every read or change of either
        /// collection in this class happens inside it.
        /// </summary>
        private readonly object apiCallsLock = new object();

        /// <summary>
        /// PrepareEchoCallRequest reads UserId while holding apiCallsLock, so this lock is taken
        /// inside that one; keep that order if both are ever needed together elsewhere.
        /// </summary>
        private readonly object userIdLock = new object();
        /// <summary>
        /// Placeholder user id that Echo requests carry until a non-blank id is set.
        /// </summary>
        public const string UserIdNA = "N/A";

        #endregion

        #region Internal Classes

        /// <summary>
        /// Device and app details copied into every Echo request; the properties are init-only, so
        /// they are fixed once the object is built.
        /// </summary>
        public sealed class ClientHostInfo
        {
            public string OperatingSystem { get; init; }
            public string OperatingSystemVer { get; init; }
            public string DeviceModel { get; init; }
            public string AppVersion { get; init; }
        }
        #endregion

        #region Static Initialization

        /// <summary>
        /// ServicePointManager settings are process-wide, so assigning them here affects all
        /// connections made through it in the process and not only those made by this class.
        /// </summary>
        static HttpClient()
        {
            // https://dzone.com/articles/implicit-and-explicit-ssl-in-firefox?fromrel=true
            // ServicePointManager isn't supported in Xamarin, this is a workarounds so that the default SecurityProtocol is
            // what we needed (TLS 1.2, 1.3) instead of SSL v3 which is not enough and would cause failed ping risking filed report error.
            System.Net.ServicePointManager.SecurityProtocol =  SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
            
            // https://stackoverflow.com/questions/10877606/webexception-when-trying-to-access-https-site/12058495#12058495
            // Workaround since ServicePointManager.ServerCertificateValidationCallback is not supported in Xamarin.
            System.Net.ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(Caltavia.Common.RemoteCertificateValidator.ValidateRemoteCertificateChain);
        }

        #endregion

        private string userId = UserIdNA;
        /// <summary>
        /// Sent as UserId in each Echo request; because blank input, including null, is stored as
        /// UserIdNA, the getter never returns null or whitespace.
        /// </summary>
        public string UserId
        {
            get { lock (userIdLock) return userId; }
            // Do not allow null/empty, use "N/A".
            set { lock (userIdLock) userId = string.IsNullOrWhiteSpace(value) ? UserIdNA : value; }
        }

        /// <summary>
        /// Read under apiCallsLock by PrepareEchoCallRequest for every Echo call.
        /// </summary>
        private readonly HttpClient.ClientHostInfo clientHostInfo;

        /// <summary>
        /// hostInfo must not be null: PrepareEchoCallRequest reads its fields on every Echo call,
        /// including the one paired with a final retry.
        /// </summary>
        public HttpClient( ITraceLogDatabase traceDb, ClientHostInfo hostInfo)
        {
            this.clientHostInfo = hostInfo;
            this.httpHelper = new HttpHelper(UserAgent, traceDb);
        }

        /// <summary>
        /// Runs the request up to retries + 1 times and stops as soon as a response has status OK.
        /// With retries = 2, attempts 0 and 1 are plain MakeApiRequest calls and attempt 2 is
        /// paired with an Echo call; with retries = 0 there is a single plain attempt and no Echo
        /// call. A null result never replaces an earlier response, so the last real response is
        /// what gets returned. T needs a parameterless constructor so that a placeholder can be
        /// built when no attempt returned a response but Echo answered.
        /// </summary>
        private async Task<T> RetryRequestLoop<T>(Func<Task<T>> request, string requestUrl, EchoEvent echoEvent, string echoErrorMsg, CancellationToken ct, int retries) 
            where T : NestingHttpResponse, new()
        {
            // Stays null until some attempt returns a non-null response; the loop condition treats
            // null as not OK, so it keeps trying.
            T response = null;
            // Set only by an Echo-paired attempt; null after the loop means no Echo call was made.
            RawHttpResponse echoResponse = null;
            // Try the operation until it succeeds or the maximum number of attempts are reached.
            // On the last (final) attempt use Echo so that later inspection can determine whether the API request or Echo itself failed.
            for (int attempt = 0; attempt < retries + 1 && response?.StatusCode != HttpStatusCode.OK; attempt++)
            {
                // Checked before each attempt, so cancellation stops further retries; the request
                // in flight gets ct through its own lambda.
                ct.ThrowIfCancellationRequested();

                // If we already know we're about to get a redirect response, there's no point trying more attempts others than to immediately get the redirect info from Echo to save time.
                if ((response as PanelHttpResponse)?.ErrorCode == 301)
                {
                    (var r, var nr) = await SendRequestAndEchoCall(request, requestUrl, echoEvent, echoErrorMsg);
                    // A null result keeps the earlier 301 response, so the caller still sees the
                    // redirect error.
                    response = r ?? response;
                    echoResponse = nr;
                    // Ends the loop even if attempts remain. The 301 check sits at the top of the
                    // next iteration, so a 301 at attempt 0 with retries = 2 makes attempt 1
                    // Echo-paired and skips attempt 2. This only applies when T derives from
                    // PanelHttpResponse.
                    break;
                }

                // attempt > 0 keeps retries = 0 from pairing its only attempt with Echo; otherwise
                // this matches only the final attempt, for example attempt 2 when retries is 2.
                if (attempt > 0 && attempt == retries)
                {
                    (var r, var nr) = await SendRequestAndEchoCall(request, requestUrl,echoEvent, echoErrorMsg);
                    response = r ?? response;
                    echoResponse = nr;
                }
                else
                {
                    // Intermediate attempts only add a record to the call log; nothing is sent to
                    // Echo.
                    var ev = await MakeApiRequest(request, requestUrl);
                    // If it fails to get a proper response then return the current response.
                    response = ev ?? response;
                }
            }

            // Checked again after the loop, so a cancellation during the last attempt throws
            // instead of returning that attempt's result.
            ct.ThrowIfCancellationRequested();

            // Copy the redirect response or a nested echo (which contains the actual response of the regular API request) into the response field
            // only if it's a generic NestingHttpResponse. This is needed when the generic response type is some inheriting class which is not "captured" to the echo request.
            if (response != null)
                response.InnerResponse = echoResponse;
            // If failed, return an empty response. When the response type has a nested echo we add it so that later error inspection can know whether the API request or Echo itself failed.
            else if (echoResponse != null)
            {
                // The placeholder has no status and an empty body but carries the Echo response,
                // so callers can tell that the API produced nothing while Echo did answer.
                var failResponse = new T(){ StatusCode = null, Raw = string.Empty, InnerResponse = echoResponse };
                response = failResponse;
            }

            // When response is non-null its InnerResponse has just been overwritten, with null if
            // no Echo call happened; null is returned when no attempt produced a response and
            // there was no Echo response either.
            return response;
        }

        /// <summary>
        /// Takes the Echo snapshot before starting the request, so this request's own log record
        /// lands in the queue after the snapshot and goes out with a later Echo call. The request
        /// and the Echo post run concurrently, and both must finish before the results are handled.
        /// </summary>
        private async Task<(T, RawHttpResponse)> SendRequestAndEchoCall<T>(Func<Task<T>> request, string requestUrl, EchoEvent echoEvent, string echoErrorMsg)
            where T : NestingHttpResponse, new()
        {
            var echoRequest = PrepareEchoCallRequest(echoEvent, echoErrorMsg);

            var requestTask = MakeApiRequest(request, requestUrl);
            // The Echo post uses the 5-second timeout with keep-alive off, whatever timeout the
            // paired API call uses.
            var echoCallTask = this.httpHelper.PostJsonForRawAsync(Auth.EchoBaseUrl + echoEvent.GetStringAttributeValue(), echoRequest, new HttpRequestParams { Timeout = HttpTimeoutSmall, KeepAlive = false });
            await Task.WhenAll(requestTask, echoCallTask);
            // Runs only after both tasks finish, so the Echo status decides whether the snapshot's
            // records are recycled or requeued.
            PostProcessEchoCall(echoRequest, echoCallTask.Result);

            // Reading Result does not block here, because WhenAll has already completed both
            // tasks.
            return (requestTask.Result, echoCallTask.Result);
        }

        /// <summary>
        /// Places an Echo call of the given event.
        /// </summary>
        public async Task PlaceEchoCall(EchoEvent echoEvent, string echoErrorMsg)
        {
            // Sends whatever the queue holds at this moment and empties it; records from calls
            // that finish while the post is in flight stay in the queue for the next Echo call.
            var echoRequest = PrepareEchoCallRequest(echoEvent, echoErrorMsg);

            var echoResponse = await this.httpHelper.PostJsonForRawAsync(Auth.EchoBaseUrl + echoEvent.GetStringAttributeValue(), echoRequest, new HttpRequestParams { Timeout = HttpTimeoutSmall, KeepAlive = false });
            // The queue was already cleared, so this step is what returns the sent records to
            // either the pool or the queue.
            PostProcessEchoCall(echoRequest, echoResponse);
        }

        /// <summary>
        /// Copies the queue and clears it under the same lock, so each record goes out in exactly
        /// one snapshot; a record added concurrently lands either in this snapshot or in the next.
        /// </summary>
        private EchoCallRequest PrepareEchoCallRequest(EchoEvent echoEvent, string echoErrorMsg)
        {
            lock (this.apiCallsLock)
            {
                // A null error message is sent as an empty string.
                var echoRequest = new EchoCallRequest
                {
                    Event = echoEvent.GetStringAttributeValue(),
                    AppMessage = echoErrorMsg ?? string.Empty,
                    ApiCalls = apiCallsQueue.ToList(),
                    Application = EchoAppName,
                    DeviceModel = this.clientHostInfo.DeviceModel,
                    OperatingSystem = this.clientHostInfo.OperatingSystem,
                    OperatingSystemVer = this.clientHostInfo.OperatingSystemVer,
                    AppVersion = clientHostInfo.AppVersion,
                    UserId = this.UserId
                };

                // From here until PostProcessEchoCall runs, the sent records are reachable only
                // through echoRequest.ApiCalls.
                this.apiCallsQueue.Clear();

                return echoRequest;
            }
        }

        /// <summary>
        /// On OK, every sent record becomes reusable storage. Otherwise, as many of the newest sent
        /// records as fit are put back ahead of anything logged since the snapshot. For example,
        /// five sent records A to E with 27 new ones now in the queue give vacantCapacity 3: C, D
        /// and E go back to the front in that order, ahead of the 27, while A and B go to the pool
        /// and are not reported.
        /// </summary>
        private void PostProcessEchoCall(EchoCallRequest echoRequest, AbstractHttpResponse echoResponse)
        {
            lock (this.apiCallsLock)
            {
                // If Echo succeeds, the sent API calls are moved to the buffer for reuse.
                if (echoResponse?.StatusCode == HttpStatusCode.OK)
                    echoRequest.ApiCalls.ForEach(this.apiCallDataBuffer.Enqueue);
                // If Echo fails, move the API calls back to the queue in their original chronological order.
                else
                {
                    // The original order matters so fill the empty spaces at the beginning of the queue with the bottom-most API calls in reverse order.
                    // This way we minimize the loss in case the capacity is overloaded in the transition back here from the client API calls.
                    var vacantCapacity = MaxApiCallsQueueSize - this.apiCallsQueue.Count;
                    // Reverse combined with AddFirst keeps the original order: adding E, then D,
                    // then C leaves C at the head. If vacantCapacity is 0, TakeLast yields nothing
                    // and SkipLast below sends every record to the pool.
                    foreach (var apiCallData in echoRequest.ApiCalls.TakeLast(vacantCapacity).Reverse())
                        this.apiCallsQueue.AddFirst(apiCallData);

                    // Move the (chronological) earliest API calls to the buffer if their number exceeds the queue capacity.
                    foreach (var apiCallData in echoRequest.ApiCalls.SkipLast(vacantCapacity))
                        this.apiCallDataBuffer.Enqueue(apiCallData);
                }
            }
        }

        /// <summary>
        /// Runs one attempt and logs it, returning the response unchanged; if the request throws,
        /// the exception propagates before anything is logged.
        /// </summary>
        private async Task<T> MakeApiRequest<T>(Func<Task<T>> request, string url) where T : NestingHttpResponse, new()
        {
            // Read before the await, so the logged start time covers the whole call.
            var startTime = DateTimeProvider.UtcNow;
            var ret = await request();

            // Only the bookkeeping is locked; the HTTP call above runs outside the lock, so
            // concurrent requests proceed in parallel and contend only briefly here.
            lock (this.apiCallsLock)
            {
                // If the number of the API calls exceeds the queue quantity, then move the earliest one to the buffer.
                // The rest (most recent) API calls will be transmitted to Echo through the queue content on the next ping.
                if (apiCallsQueue.Count >= MaxApiCallsQueueSize)
                {
                    // With 30 entries, the oldest moves to the pool and the new record brings the
                    // count back to 30; if the pool was empty, this same object is dequeued and
                    // overwritten just below.
                    this.apiCallDataBuffer.Enqueue(apiCallsQueue.First());
                    apiCallsQueue.RemoveFirst();
                }

                // Each field set below is reassigned, so a recycled record keeps none of the
                // previous call's values in these fields.
                var apiCallData = apiCallDataBuffer.TryDequeue(out var d) ? d : new EchoCallApiData();
                apiCallData.HttpURL = url;
                // Null when the request returned null.
                apiCallData.HttpCode = (int?)ret?.StatusCode;
                // The body is kept only for non-OK responses that have content, and it is passed
                // through NetUtils before it is stored; when ret is null, Raw reads as null, so
                // the message stays null and ret.Raw is never dereferenced.
                apiCallData.HttpMessage = ret?.StatusCode == HttpStatusCode.OK || string.IsNullOrEmpty(ret?.Raw) ? null : Caltavia.Common.NetUtils.Obfuscate(ret.Raw);
                apiCallData.StartTime = startTime;
                // Derived from the response's measured Elapsed rather than from a second clock
                // read: a start time T plus 350 ms elapsed logs an end of T + 350 ms. A null
                // response logs a call of zero length.
                apiCallData.EndTime = startTime.Add(ret?.Elapsed ?? TimeSpan.Zero);
                apiCallsQueue.AddLast(apiCallData);
            }

            return ret;
        }


        /// <summary>
        /// The lambda builds a fresh token request on each attempt. It uses the 10-second timeout,
        /// and by default makes three attempts, the last one paired with an auth-token Echo call.
        /// </summary>
        public async Task<GetTokensResponse> RequestTokens(string tokenUrl, string clientId, string authorizationCode, string redirectUrl, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.PostUrlEncodedForJsonAsync<AuthorizeTokensRequest, GetTokensResponse>(tokenUrl, new AuthorizeTokensRequest { ClientId = clientId, AuthorizationCode = authorizationCode, RedirectUri = redirectUrl },
                        new HttpRequestParams { Timeout = HttpTimeoutMedium }, ct: ct),
                tokenUrl, EchoEvent.AuthToken, "Failed to exchange the authorization code for an auth token with " + tokenUrl, ct, retries);
        }
        
        /// <summary>
        /// Uses the 5-second timeout, shorter than the one used for the code exchange above.
        /// </summary>
        public async Task<GetTokensResponse> RefreshTokens(string tokenUrl, string clientId, string refreshToken, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.PostUrlEncodedForJsonAsync<RefreshTokensRequest, GetTokensResponse>(tokenUrl, new RefreshTokensRequest { ClientId = clientId, RefreshToken = refreshToken },
                        new HttpRequestParams { Timeout = HttpTimeoutSmall }, ct: ct),
                tokenUrl, EchoEvent.AuthToken, "Failed to refresh the auth token with " + tokenUrl, ct, retries);
        }

        /// <summary>
        /// Convenience overload that wraps the device id in a request and passes the same retry
        /// settings through.
        /// </summary>
        public async Task<PanelistProfileResponse> GetPanelistProfile(string apiUrl, string token, string deviceId, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await GetPanelistProfile(apiUrl, token, new PanelistProfileRequest { DeviceId = deviceId }, ct, retries);
        }

        /// <summary>
        /// The token is placed in the Authorization header as given; this code adds no scheme
        /// prefix, and the same holds for every token-taking method below.
        /// </summary>
        public async Task<PanelistProfileResponse> GetPanelistProfile(string apiUrl, string token, PanelistProfileRequest request, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await RetryRequestLoop(
               () => this.httpHelper.GetJsonAsync<PanelistProfileRequest, PanelistProfileResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutSmall },
                   new Dictionary<string, string> { ["Authorization"] = token }, ct),
               apiUrl, EchoEvent.Profile, "Failed to get the panelist profile from " + apiUrl, ct, retries);
        }

        /// <summary>
        /// Uses the 15-second timeout, and a failure is reported under the app-install event.
        /// </summary>
        public async Task<AppInstallInfoResponse> PostAppInstallInfo(string apiUrl, string token, AppInstallInfoRequest request, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.PostJsonForJsonAsync<AppInstallInfoRequest, AppInstallInfoResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutFair },
                    new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.AppInstall, "Failed to send the app install info to " + apiUrl, ct, retries);
        }

        /// <summary>
        /// value goes to the helper as the raw body alongside request, and Content-Type is set to
        /// JSON explicitly; the failure message reads request.SettingName before any attempt, so
        /// request must not be null.
        /// </summary>
        public async Task<UpdateSettingResponse> PostUpdateUserSetting(string apiUrl, string token, SettingRequest request, string value, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.PostRawForJsonAsync<SettingRequest, UpdateSettingResponse>(
                    apiUrl, request, value, new HttpRequestParams { Timeout = HttpTimeoutSmall },
                    new Dictionary<string, string> { { "Authorization", token }, { "Content-Type", "application/json" } }, ct),
                apiUrl, EchoEvent.AppSettings, $"Failed to send update of the {request.SettingName} app setting to " + apiUrl, ct, retries);
        }

        /// <summary>
        /// Uses the same headers and event as the update above, but sends the setting request with
        /// a GET.
        /// </summary>
        public async Task<GetSettingResponse> GetUserSetting(string apiUrl, string token, SettingRequest request, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.GetJsonAsync<SettingRequest, GetSettingResponse>(
                    apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutSmall },
                    new Dictionary<string, string> { { "Authorization", token }, { "Content-Type", "application/json" } }, ct),
                apiUrl, EchoEvent.AppSettings, $"Failed to get value of the {request.SettingName} app setting from " + apiUrl, ct, retries);
        }

        /// <summary>
        /// Passes an empty string as the request argument; the overload below takes a typed request
        /// instead.
        /// </summary>
        public async Task<HouseholdProfileResponse> GetHouseholdProfile(string apiUrl, string token, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
           return await RetryRequestLoop(
           () => this.httpHelper.GetJsonAsync<HouseholdProfileResponse>(apiUrl, "", new HttpRequestParams { Timeout = HttpTimeoutSmall }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
           apiUrl, EchoEvent.Profile, "Failed to get the household profile from " + apiUrl, ct, retries);
        }

        public async Task<HouseholdProfileResponse> GetHouseholdProfile(string apiUrl, string token, HouseholdProfileRequest request, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.GetJsonAsync<HouseholdProfileRequest, HouseholdProfileResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutSmall },
                    new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.Profile, "Failed to get the household profile from " + apiUrl, ct, retries);
        }

        /// <summary>
        /// retries defaults to 0, so there is one attempt and no Echo call unless the caller passes
        /// a higher count.
        /// </summary>
        public async Task<AuthorizeViewProfileResponse> AuthorizeViewPanelistProfile(
            string apiUrl, AuthorizeViewProfileRequest request, string token, CancellationToken ct = default, int retries = 0)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.PostJsonForJsonAsync<AuthorizeViewProfileRequest, AuthorizeViewProfileResponse>(apiUrl, request, 
                    new HttpRequestParams { Timeout = HttpTimeoutMedium }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.ProfilePermissions, "Failed to link another panelist's profile with " + apiUrl, ct, retries);
        }

        /// <summary>
        /// Uses DELETE with a JSON body, with the same request type, timeout and event as the link
        /// call above.
        /// </summary>
        public async Task<AuthorizeViewProfileResponse> RemoveViewPanelistProfilePermission(
            string apiUrl, AuthorizeViewProfileRequest request, string token, CancellationToken ct = default, int retries = 0)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.DeleteJsonForJsonAsync<AuthorizeViewProfileRequest, AuthorizeViewProfileResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutMedium }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.ProfilePermissions, "Failed to unlink another panelist's profile with " + apiUrl, ct, retries);
        }

        /// <summary>
        /// Three attempts by default with the 10-second timeout.
        /// </summary>
        public async Task<GetAuthorizedPanelistProfilesResponse> GetAuthorizedPanelistProfiles(string apiUrl, string token, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await RetryRequestLoop(
               () => this.httpHelper.GetJsonAsync<GetAuthorizedPanelistProfilesResponse>(apiUrl, "", new HttpRequestParams { Timeout = HttpTimeoutMedium }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
               apiUrl, EchoEvent.ProfilePermissions, "Failed to get the linked profiles from " + apiUrl, ct, retries);
        }

        /// <summary>
        /// Single attempt by default; a caller passing retries = 1 gets two attempts, the second
        /// one paired with a credentials Echo call.
        /// </summary>
        public async Task<ChangePasswordResponse> ChangePassword(string apiUrl, ChangePasswordRequest request, string token, CancellationToken ct = default, int retries = 0)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.PostJsonForJsonAsync<ChangePasswordRequest, ChangePasswordResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutMedium }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.Credentials, "Failed to change the password with " + apiUrl, ct, retries);
        }

        /// <summary>
        /// Three attempts by default, reported under the meter-finder event.
        /// </summary>
        public async Task<SendFindMeterResultResponse> SendFindMeterResult(string apiUrl, SendFindMeterResultRequest request, string token, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.PostJsonForJsonAsync<SendFindMeterResultRequest, SendFindMeterResultResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutMedium }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.MeterFinder, "Failed to send meter finder result to " + apiUrl, ct, retries);
        }

        /// <summary>
        /// Uses the 20-second timeout, the longest in this class, as does the typed overload below.
        /// </summary>
        public async Task<GetContactInfoResponse> GetContactInfo(string apiUrl, string token, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.GetJsonAsync<GetContactInfoResponse>(apiUrl, "", new HttpRequestParams { Timeout = HttpTimeoutBig }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.ContactInfo, "Failed to get the panelist contact information from " + apiUrl, ct, retries);
        }

        public async Task<GetContactInfoResponse> GetContactInfo(string apiUrl, string token, GetContactInfoRequest request, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.GetJsonAsync<GetContactInfoRequest, GetContactInfoResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutBig }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.ContactInfo, "Failed to get the panelist contact information from " + apiUrl, ct, retries);
        }

        /// <summary>
        /// Single attempt by default with the 10-second timeout, while the contact-info reads above
        /// use 20 seconds.
        /// </summary>
        public async Task<UpdateContactInfoResponse> UpdateContactInfo(string apiUrl, UpdateContactInfoRequest request, string token, CancellationToken ct = default, int retries = 0)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.PostJsonForJsonAsync<UpdateContactInfoRequest, UpdateContactInfoResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutMedium }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.ContactInfo, "Failed to send update of the panelist contact information to " + apiUrl, ct, retries);
        }

        /// <summary>
        /// Sends an empty GetAwayFromHomeRequest through the overload below.
        /// </summary>
        public async Task<GetAwayFromHomeResponse> GetAwayFromHomeInfo(string apiUrl, string token, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await GetAwayFromHomeInfo(apiUrl, token, new GetAwayFromHomeRequest(), ct, retries);
        }
        
        public async Task<GetAwayFromHomeResponse> GetAwayFromHomeInfo(string apiUrl, string token, GetAwayFromHomeRequest request, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await RetryRequestLoop(
               () => this.httpHelper.GetJsonAsync<GetAwayFromHomeRequest, GetAwayFromHomeResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutMedium }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
               apiUrl, EchoEvent.TravelPlans, "Failed to get travel plans information from " + apiUrl, ct, retries);
        }

        /// <summary>
        /// This write uses the 20-second timeout, while reads of the same data use 10 seconds, and
        /// it makes one attempt by default.
        /// </summary>
        public async Task<SendAwayFromHomeResponse> SendAwayFromHomeInfo(string apiUrl, string token, SendAwayFromHomeRequest request, CancellationToken ct = default, int retries = 0)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.PostJsonForJsonAsync<SendAwayFromHomeRequest, SendAwayFromHomeResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutBig }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.TravelPlans, "Failed to modify travel plans at " + apiUrl, ct, retries);
        }

        /// <summary>
        /// Single attempt by default with the 15-second timeout, reported under the troubleshooting
        /// event.
        /// </summary>
        public async Task<ContactUsResponse> ContactUs(string apiUrl, ContactUsRequest request, string token, CancellationToken ct = default, int retries = 0)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.PostJsonForJsonAsync<ContactUsRequest, ContactUsResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutFair }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.Troubleshooting, "Failed to send a message for PRS to " + apiUrl, ct, retries);
        }

        /// <summary>
        /// Single attempt by default, reported under the credentials event like the password
        /// change.
        /// </summary>
        public async Task<SetPasswordRecoveryEmailResponse> SetPasswordRecoveryEmail(string apiUrl, string token, SetPasswordRecoveryEmailRequest request, CancellationToken ct = default, int retries = 0)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.PostJsonForJsonAsync<SetPasswordRecoveryEmailRequest, SetPasswordRecoveryEmailResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutMedium }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.Credentials, "Failed to change the password recovery email address with " + apiUrl, ct, retries);
        }


        /// <summary>
        /// Both certificate calls make one attempt by default, use the 15-second timeout and share
        /// the certificate Echo event.
        /// </summary>
        public async Task<GetAuthorityCertificatesResponse> GetAuthorityCertificates(string apiUrl, string token, GetAuthorityCertificatesRequest request, CancellationToken ct = default, int retries = 0)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.GetJsonAsync<GetAuthorityCertificatesRequest, GetAuthorityCertificatesResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutFair }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.Certificates, "Failed to get the CA certificate chain from " + apiUrl, ct, retries);
        }

        public async Task<ClientCertificateResponse> RequestClientCertificate(string apiUrl, string token, ClientCertificateRequest request, CancellationToken ct = default, int retries = 0)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.PostJsonForJsonAsync<ClientCertificateRequest, ClientCertificateResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutFair }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.Certificates, "Failed to send a CSR to " + apiUrl, ct, retries);
        }

        /// <summary>
        /// Uploads the file as multipart data with the 20-second timeout; the same FileInfo is
        /// handed to the helper on each attempt.
        /// </summary>
        public async Task<SendFeedbackResponse> SendFeedback(string apiUrl, string token, FileInfo feedbackFileInfo, CancellationToken ct = default, int retries = 0)
        {
            return await RetryRequestLoop(
               () => this.httpHelper.PostBinaryMultipartFileForJsonAsync<SendFeedbackResponse>(apiUrl, feedbackFileInfo, new HttpRequestParams { Timeout = HttpTimeoutBig }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
               apiUrl, EchoEvent.Troubleshooting, "Failed to upload a feedback report to " + apiUrl, ct, retries);
        }

        /// <summary>
        /// The notification reads default to MaxApiRetryCount, while the mark and delete calls
        /// below default to a single attempt.
        /// </summary>
        public async Task<GetNotificationsResponse> GetNotifications(string apiUrl, string token, GetNotificationsUrlRequest request, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.GetJsonAsync<GetNotificationsUrlRequest, GetNotificationsResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutFair }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.Notifications, "Failed to get notifications from " + apiUrl, ct, retries);
        }

        public async Task<GetNotificationsPackResponse> GetNotificationsPack(string apiUrl, string token, GetNotificationsPackRequest request, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.PostJsonForJsonAsync<GetNotificationsPackRequest, GetNotificationsPackResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutFair }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.Notifications, "Failed to fetch a pack of notifications from " + apiUrl, ct, retries);
        }

        /// <summary>
        /// Sends a PUT with the 5-second timeout and makes one attempt by default.
        /// </summary>
        public async Task<MarkNotificationAsReadResponse> MarkNotificationAsRead(string apiUrl, string token, MarkNotificationAsReadRequest request, CancellationToken ct = default, int retries = 0)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.PutJsonForJsonAsync<MarkNotificationAsReadRequest, MarkNotificationAsReadResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutSmall }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.Notifications, "Failed to mark a notification as read at " + apiUrl, ct, retries);
        }

        /// <summary>
        /// Uses DeleteForJsonAsync, unlike the JSON-body DELETE used for profile permissions.
        /// </summary>
        public async Task<DeleteNotificationResponse> DeleteNotification(string apiUrl, string token, DeleteNotificationRequest request, CancellationToken ct = default, int retries = 0)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.DeleteForJsonAsync<DeleteNotificationRequest, DeleteNotificationResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutSmall }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.Notifications, "Failed to delete a notification at " + apiUrl, ct, retries);
        }

        public async Task<GetUnreadNotificationsCountResponse> GetUnreadNotificationsCount(string apiUrl, string token, GetNotificationsUrlRequest request, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.GetJsonAsync<GetNotificationsUrlRequest, GetUnreadNotificationsCountResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutSmall }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.Notifications, "Failed to get unread notifications count at " + apiUrl, ct, retries);
        }

        /// <summary>
        /// Sent without an Authorization header, as are the other user-auth event calls below.
        /// </summary>
        public async Task<ValidateUserResponse> ValidateUser(string apiUrl, ValidateUserRequest request, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.PostJsonForJsonAsync<ValidateUserRequest, ValidateUserResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutSmall }, ct: ct),
                apiUrl, EchoEvent.UserAuth, "Failed to validate user at " + apiUrl, ct, retries);
        }


        /// <summary>
        /// Single attempt by default with the 10-second timeout.
        /// </summary>
        public async Task<SetUserContactMethodResponse> SetUserContactMethod(string apiUrl, SetUserContactMethodRequest request, CancellationToken ct = default, int retries = 0)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.PostJsonForJsonAsync<SetUserContactMethodRequest, SetUserContactMethodResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutMedium }, ct: ct),
                apiUrl, EchoEvent.UserAuth, "Failed to set user preferred contact method with " + apiUrl, ct, retries);
        }

        /// <summary>
        /// Sends the amz JSON content type and the target header, and accepts only that content
        /// type in the reply; there is no Authorization header.
        /// </summary>
        public async Task<SetNewUserPasswordResponse> SetNewUserPassword(string apiUrl, SetNewUserPasswordRequest request, CancellationToken ct = default, int retries = 0)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.PostJsonForJsonAsync<SetNewUserPasswordRequest, SetNewUserPasswordResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutMedium }, 
                    new Dictionary<string, string> { ["Content-Type"] = ContentTypeAmzJson, [HeaderAmzTarget] = AmzTargetSetNewUserPassword }, ct, validResponseContentTypes: new List<string>{ ContentTypeAmzJson }),
                apiUrl, EchoEvent.UserAuth, "Failed to set user password with " + apiUrl, ct, retries);
        }

        /// <summary>
        /// Takes a token, unlike the user-auth calls around it, and is reported under the
        /// credentials event.
        /// </summary>
        public async Task<SetPasswordRecoveryPhoneResponse> SetPasswordRecoveryPhone(string apiUrl, string token, SetPasswordRecoveryPhoneRequest request, CancellationToken ct = default, int retries = 0)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.PostJsonForJsonAsync<SetPasswordRecoveryPhoneRequest, SetPasswordRecoveryPhoneResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutMedium }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.Credentials, "Failed to change the password recovery phone number with " + apiUrl, ct, retries);
        }

        /// <summary>
        /// Three attempts by default with the 5-second timeout.
        /// </summary>
        public async Task<EnvironmentLookupResponse> LookupEnvironment(string apiUrl, EnvironmentLookupRequest request, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.PostJsonForJsonAsync<EnvironmentLookupRequest, EnvironmentLookupResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutSmall }, ct: ct),
                apiUrl, EchoEvent.UserAuth, "Failed to lookup the user's environment with " + apiUrl, ct, retries);
        }

        /// <summary>
        /// Returns the base NestingHttpResponse rather than a derived response type, and is
        /// reported under the dcr-ping event.
        /// </summary>
        public async Task<NestingHttpResponse> SendReminderPingRequest(string apiUrl, DcrReminderPingRequest request, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.GetRawAsync<DcrReminderPingRequest, NestingHttpResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutSmall }, ct: ct),
                apiUrl, EchoEvent.DcrPing, "Failed to send a DCR reminder ping request with " + apiUrl, ct, retries);
        }

        /// <summary>
        /// The helper returns UpdateTokenResponse, which the return type shows to be a
        /// PanelHttpResponse, so a 301 ErrorCode from an earlier attempt triggers the early
        /// Echo-paired attempt in RetryRequestLoop.
        /// </summary>
        public async Task<PanelHttpResponse> UpdateToken(string apiUrl, UpdateTokenAbstractRequest request, string token, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.PostJsonForJsonAsync<UpdateTokenAbstractRequest, UpdateTokenResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutMedium }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.AppInstall, "Failed to update the user's token with " + apiUrl, ct, retries);
        }

        /// <summary>
        /// Three attempts by default with the 5-second timeout and no Authorization header.
        /// </summary>
        public async Task<PrsContactLookupResponse> LookupPrsContact(string apiUrl, PrsContactLookupRequest request, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.PostJsonForJsonAsync<PrsContactLookupRequest, PrsContactLookupResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutSmall }, ct: ct),
                apiUrl, EchoEvent.UserAuth, "Failed to look up the PRS contact with " + apiUrl, ct, retries);
        }

        /// <summary>
        /// Passes an empty string as the request argument and is reported under the profile event
        /// like the profile reads.
        /// </summary>
        public async Task<GetEquipmentTypeResponse> GetEquipmentType(string apiUrl, string token, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.GetJsonAsync<GetEquipmentTypeResponse>(apiUrl, "", new HttpRequestParams { Timeout = HttpTimeoutSmall }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.Profile, "Cannot get the panelist equipment type from " + apiUrl, ct, retries);
        }
        
        /// <summary>
        /// Typed-request overload that keeps the same timeout, event and failure message.
        /// </summary>
        public async Task<GetEquipmentTypeResponse> GetEquipmentType(string apiUrl, string token, GetEquipmentTypeRequest request, CancellationToken ct = default, int retries = MaxApiRetryCount)
        {
            return await RetryRequestLoop(
                () => this.httpHelper.GetJsonAsync<GetEquipmentTypeRequest, GetEquipmentTypeResponse>(apiUrl, request, new HttpRequestParams { Timeout = HttpTimeoutSmall }, new Dictionary<string, string> { ["Authorization"] = token }, ct),
                apiUrl, EchoEvent.Profile, "Cannot get the panelist equipment type from " + apiUrl, ct, retries);
        }
    }
}
