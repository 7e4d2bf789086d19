/*
 * Wraps HttpWebRequest for JSON, HTML, raw and multipart file calls, and reports HTTP and
 * transport failures as AbstractHttpResponse objects instead of throwing. Each public method
 * builds a request through CreateRequest, either directly or through a JSON, url-encoded or
 * multipart variant that fills in Content-Type. It then passes the request and an optional body
 * writer to GetAbstractWebResponse or its async twin. That core numbers the call from a shared
 * counter, writes the body, reads the response and packs status, code, body text, headers and
 * elapsed time into a five-item tuple. JSON methods deserialize that body into TResponse and copy
 * the tuple onto it, while HTML and raw methods copy the tuple without parsing.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Utils.Common;

namespace Caltavia.Common
{    
    /// <summary>
    /// Keeps no per-request state apart from the request counter, so one instance can issue
    /// overlapping calls. The counter is advanced with Interlocked, so each call gets its own index
    /// even when calls run at the same time.
    /// </summary>
    public sealed class HttpHelper
    {
        /// <summary>
        /// Used as the Content-Type of PostUrlEncodedForJson requests, where it replaces any value
        /// the caller set.
        /// </summary>
        public const string ContentTypeUrlEncoded = "application/x-www-form-urlencoded";
        /// <summary>
        /// Added next to the UTF-8 variant to the accepted JSON response types. Matching is by
        /// case-insensitive substring, so this shorter entry also matches responses whose header
        /// writes the charset part differently.
        /// </summary>
        public const string ContentTypeJson = "application/json";
        /// <summary>
        /// Serves three roles: the Accept value of every JSON call, the default Content-Type of
        /// JSON request bodies, and one of the accepted response types.
        /// </summary>
        public const string ContentTypeJsonUtf8 = "application/json;charset=UTF-8";
        public const string ContentTypeHtml = "text/html";
        public const string ContentTypeHtmlUtf8 = "text/html;charset=UTF-8";
        /// <summary>
        /// Part type of base64 file uploads; the binary upload labels its part with
        /// ContentTypeBinary instead.
        /// </summary>
        public const string ContentTypeBase64 = "application/base64";
        public const string ContentTypeBinary = "application/octet-stream";
        /// <summary>
        /// string.Format fills {0} with the boundary. The header and the body framing in the
        /// multipart senders must use the same string, which is why callers build the boundary once
        /// and pass it to both.
        /// </summary>
        public const string ContentTypeMultiPartFormat = "multipart/form-data; boundary={0}";

        /// <summary>
        /// CreateRequest recognises Accept and Content-Type only in exactly this casing, because it
        /// compares keys ordinally.
        /// </summary>
        public const string HeaderAccept = "Accept";
        public const string HeaderContentType = "Content-Type";
        public const string HeaderAuthorization = "Authorization";
        public const string HeaderDate = "Date";

        /// <summary>
        /// Private verbs; the public methods pick them by name, and only CreateRequest and
        /// CreateJsonRequest receive them.
        /// </summary>
        private const string MethodPost = "POST";
        private const string MethodGet = "GET";
        private const string MethodDelete = "DELETE";
        private const string MethodPut = "PUT";

        /// <summary>
        /// Custom DateTime format in which the dashes are literal and the letters are date and time
        /// fields. The boundary is therefore '--' followed by the UTC time down to milliseconds.
        /// Two multipart posts started in the same millisecond share a boundary, but each boundary
        /// only frames its own request body.
        /// </summary>
        private const string MultipartBoundaryFormat = "--yyyy-MM-dd-HH-mm-ss-fff";

        /// <summary>
        /// Set as the User-Agent of every request that CreateRequest builds.
        /// </summary>
        private string UserAgent { get; }
        /// <summary>
        /// Null when the one-argument constructor is used. Every trace call goes through ?., so
        /// tracing is then skipped while Log output still happens.
        /// </summary>
        private ITraceLogDatabase TraceDB { get; }

        /// <summary>
        /// Shared call counter that starts at 0, so the first request is numbered 1. It is changed
        /// only through Interlocked.Increment in the two core send methods. The number ties
        /// together the send, body, response and failure log lines of one call, and Interlocked
        /// wraps it to int.MinValue after int.MaxValue.
        /// </summary>
        private int webRequestIndex;

        /// <summary>
        /// Builds a helper that writes no trace database entries.
        /// </summary>
        public HttpHelper(string userAgent)
            => UserAgent = userAgent;

        /// <summary>
        /// Chains to the first constructor for the user agent, then stores the trace database that
        /// receives the HttpOutgoing and HttpIncoming entries.
        /// </summary>
        public HttpHelper(string userAgent, ITraceLogDatabase traceDb)
            : this(userAgent)
            => TraceDB = traceDb;

        /// <summary>
        /// The request object goes through NetUtils.GetUrlEncodedString, and the resulting string
        /// becomes the URL query of a GET. This generic form only adapts arguments to the string
        /// overload.
        /// </summary>
        public TResponse GetJson<TRequest, TResponse>(string url, TRequest request, HttpRequestParams httpParams, Dictionary<string, string> headers = null, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new()
            => GetJson<TResponse>(url, NetUtils.GetUrlEncodedString(request), httpParams, headers, validResponseContentTypes);

        /// <summary>
        /// Async form of the overload above; ct is forwarded unchanged until it reaches
        /// GetAbstractWebResponseAsync.
        /// </summary>
        public async Task<TResponse> GetJsonAsync<TRequest, TResponse>(string url, TRequest request, HttpRequestParams httpParams, Dictionary<string, string> headers = null, CancellationToken ct = default, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new()
            => await GetJsonAsync<TResponse>(url, NetUtils.GetUrlEncodedString(request), httpParams, headers, ct, validResponseContentTypes);

        /// <summary>
        /// Forces Accept to the JSON UTF-8 type, sends a GET with no body, and lets
        /// GetJsonWebResponse require a JSON response type and deserialize the body. A headers
        /// dictionary supplied by the caller is changed in place, so an Accept entry in it is
        /// overwritten and stays changed after the call.
        /// </summary>
        public TResponse GetJson<TResponse>(string url, string query, HttpRequestParams httpParams, Dictionary<string, string> headers = null, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new() {
            AppendJsonAcceptContentTypeHeader(ref headers);
            return GetJsonWebResponse<TResponse>(CreateRequest(MethodGet, url, query, httpParams, headers), null, validResponseContentTypes);
        }

        /// <summary>
        /// Same steps as the synchronous GetJson, with the token passed on to the send and the
        /// response read.
        /// </summary>
        public async Task<TResponse> GetJsonAsync<TResponse>(string url, string query, HttpRequestParams httpParams, Dictionary<string, string> headers = null, CancellationToken ct = default, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new() {
            AppendJsonAcceptContentTypeHeader(ref headers);
            return await GetJsonWebResponseAsync<TResponse>(CreateRequest(MethodGet, url, query, httpParams, headers), null, validResponseContentTypes, ct);
        }

        /// <summary>
        /// Sends DELETE with the request encoded into the query string. DeleteJsonForJson is the
        /// variant that carries a JSON body instead.
        /// </summary>
        public TResponse DeleteForJson<TRequest, TResponse>(string url, TRequest request, HttpRequestParams httpParams, Dictionary<string, string> headers = null, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new()
            => DeleteForJson<TResponse>(url, NetUtils.GetUrlEncodedString(request), httpParams, headers, validResponseContentTypes);

        /// <summary>
        /// Like GetJson but with the DELETE verb; requestBody is null, so the request stream is
        /// never opened.
        /// </summary>
        public TResponse DeleteForJson<TResponse>(string url, string query, HttpRequestParams httpParams, Dictionary<string, string> headers = null, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new() {
            AppendJsonAcceptContentTypeHeader(ref headers);
            return GetJsonWebResponse<TResponse>(CreateRequest(MethodDelete, url, query, httpParams, headers), null, validResponseContentTypes);
        }

        /// <summary>
        /// Async query-string DELETE; only adapts the request object to the string overload below.
        /// </summary>
        public async Task<TResponse> DeleteForJsonAsync<TRequest, TResponse>(string url, TRequest request, HttpRequestParams httpParams, Dictionary<string, string> headers = null, CancellationToken ct = default, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new()
            => await DeleteForJsonAsync<TResponse>(url, NetUtils.GetUrlEncodedString(request), httpParams, headers, ct, validResponseContentTypes);

        /// <summary>
        /// Async DELETE with no body; the token flows into the send and the response read.
        /// </summary>
        public async Task<TResponse> DeleteForJsonAsync<TResponse>(string url, string query, HttpRequestParams httpParams, Dictionary<string, string> headers = null, CancellationToken ct = default, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new() {
            AppendJsonAcceptContentTypeHeader(ref headers);
            return await GetJsonWebResponseAsync<TResponse>(CreateRequest(MethodDelete, url, query, httpParams, headers), null, validResponseContentTypes, ct);
        }

        /// <summary>
        /// Query-string form of GetHtml; the outcome is wrapped, not parsed.
        /// </summary>
        public TResponse GetHtml<TRequest, TResponse>(string url, TRequest request, HttpRequestParams httpParams, Dictionary<string, string> headers = null, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new()
            => GetHtml<TResponse>(url, NetUtils.GetUrlEncodedString(request), httpParams, headers, validResponseContentTypes);

        public async Task<TResponse> GetHtmlAsync<TRequest, TResponse>(string url, TRequest request, HttpRequestParams httpParams, Dictionary<string, string> headers = null, CancellationToken ct = default, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new()
            => await GetHtmlAsync<TResponse>(url, NetUtils.GetUrlEncodedString(request), httpParams, headers, ct, validResponseContentTypes);

        /// <summary>
        /// GetRaw gives no list of accepted response types, so any Content-Type from the server is
        /// accepted.
        /// </summary>
        public TResponse GetRaw<TRequest, TResponse>(string url, TRequest request, HttpRequestParams httpParams, Dictionary<string, string> headers = null) where TResponse : AbstractHttpResponse, new()
            => GetRaw<TResponse>(url, NetUtils.GetUrlEncodedString(request), httpParams, headers);

        public async Task<TResponse> GetRawAsync<TRequest, TResponse>(string url, TRequest request, HttpRequestParams httpParams, Dictionary<string, string> headers = null, CancellationToken ct = default) where TResponse : AbstractHttpResponse, new()
            => await GetRawAsync<TResponse>(url, NetUtils.GetUrlEncodedString(request), httpParams, headers, ct);

        /// <summary>
        /// Sets Accept to text/html directly on the dictionary, then accepts text/html and its
        /// UTF-8 variant as response types. The body is never deserialized: RawToHttpResponse
        /// copies the tuple, so TResponse only receives the five transport fields. A success
        /// response with another Content-Type or an empty body becomes a failure tuple inside
        /// GetAbstractWebResponse.
        /// </summary>
        public TResponse GetHtml<TResponse>(string url, string query, HttpRequestParams httpParams, Dictionary<string, string> headers = null, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new() {
            if (headers == null) headers = new Dictionary<string, string>();
            headers[HeaderAccept] = ContentTypeHtml;
            AppendHtmlResponseContentTypes(ref validResponseContentTypes);
            var response = GetWebResponse(CreateRequest(MethodGet, url, query, httpParams, headers), responseContentType: validResponseContentTypes);
            return RawToHttpResponse<TResponse>(response);
        }

        /// <summary>
        /// Async twin of GetHtml with the same header and response-type handling, plus cancellation
        /// through ct.
        /// </summary>
        public async Task<TResponse> GetHtmlAsync<TResponse>(string url, string query, HttpRequestParams httpParams, Dictionary<string, string> headers = null, CancellationToken ct = default, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new() {
            if (headers == null) headers = new Dictionary<string, string>();
            headers[HeaderAccept] = ContentTypeHtml;
            AppendHtmlResponseContentTypes(ref validResponseContentTypes);
            var response = await GetWebResponseAsync(CreateRequest(MethodGet, url, query, httpParams, headers), responseContentType: validResponseContentTypes, cancToken: ct);
            return RawToHttpResponse<TResponse>(response);
        }

        /// <summary>
        /// Adds the two HTML types only when they are missing, so reusing the same list does not
        /// make it grow. A list from the caller is extended in place, while null is replaced by a
        /// new list that the caller's variable then sees through ref.
        /// </summary>
        private void AppendHtmlResponseContentTypes(ref List<string> validResponseContentTypes) {
            if (validResponseContentTypes == null) validResponseContentTypes = new List<string>();
            if (!validResponseContentTypes.Contains(ContentTypeHtml)) validResponseContentTypes.Add(ContentTypeHtml);
            if (!validResponseContentTypes.Contains(ContentTypeHtmlUtf8)) validResponseContentTypes.Add(ContentTypeHtmlUtf8);
        }

        /// <summary>
        /// Sends a GET and copies the outcome without any content-type check or parsing. Headers
        /// are passed as given, so no Accept is set unless the caller supplies one.
        /// </summary>
        public TResponse GetRaw<TResponse>(string url, string query, HttpRequestParams httpParams, Dictionary<string, string> headers = null) where TResponse : AbstractHttpResponse, new() {
            var response = GetWebResponse(CreateRequest(MethodGet, url, query, httpParams, headers));
            return RawToHttpResponse<TResponse>(response);
        }

        /// <summary>
        /// Async twin of GetRaw; the only extra behaviour is cancellation through ct.
        /// </summary>
        public async Task<TResponse> GetRawAsync<TResponse>(string url, string query, HttpRequestParams httpParams, Dictionary<string, string> headers = null, CancellationToken ct = default) where TResponse : AbstractHttpResponse, new() {
            var response = await GetWebResponseAsync(CreateRequest(MethodGet, url, query, httpParams, headers), cancToken: ct);
            return RawToHttpResponse<TResponse>(response);
        }

        /// <summary>
        /// Builds the request but does not send it. Exceptions raised here, such as a malformed url
        /// rejected by UriBuilder or the WebException for a non-HTTP scheme, reach the public
        /// caller directly. They happen before the send methods' try blocks.
        /// </summary>
        private HttpWebRequest CreateRequest(string method, string url, string query, HttpRequestParams httpParams, Dictionary<string, string> headers = null) {
            // Assigning Query replaces any query already present in url, so a url ending in
            // '/a?x=1' with query 'y=2' is sent as '/a?y=2'. A null query leaves the URI with no
            // query at all, including one that was written inside url.
            var urlBuilder = new UriBuilder(url) { Query = query };
            // WebRequest.Create returns a different request type for schemes such as ftp or file.
            // The as-cast then yields null, and the method throws a ProtocolError WebException
            // instead of continuing.
            var result = WebRequest.Create(urlBuilder.Uri) as HttpWebRequest;
            if (result == null) {
                throw new WebException("Invalid URL", WebExceptionStatus.ProtocolError);
            }

            // http://stackoverflow.com/questions/14964918/why-httpwebrequest-sends-the-port-number-in-host-header)
            result.Host = urlBuilder.Uri.Host;

            result.UserAgent = UserAgent;
            result.Method = method;
            // The timeout comes from a TimeSpan. Convert.ToInt32 rounds the milliseconds to the
            // nearest integer, so 30 seconds becomes 30000 and 1.5 ms becomes 2. A span above
            // int.MaxValue milliseconds throws OverflowException.
            result.Timeout = Convert.ToInt32(httpParams.Timeout.TotalMilliseconds);
            result.KeepAlive = httpParams.KeepAlive;

            // HttpWebRequest treats Accept and Content-Type as restricted headers that must be set
            // through their properties, so those two are routed there and every other entry goes
            // into Headers.
            if (headers != null) {
                foreach (var header in headers) {
                    // string.Equals here is ordinal and case-sensitive, so a key spelled 'accept'
                    // is not routed to the property and goes to Headers.Add instead.
                    if (string.Equals(header.Key, HeaderAccept))
                        result.Accept = header.Value;
                    else if (string.Equals(header.Key, HeaderContentType))
                        result.ContentType = header.Value;
                    else
                        result.Headers.Add(header.Key, header.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Serializes request to indented JSON as the body of a POST with no query.
        /// CreatePostJsonRequest supplies the JSON Content-Type unless headers already holds one.
        /// </summary>
        public TResponse PostJsonForJson<TRequest, TResponse>(string url, TRequest request, HttpRequestParams httpParams, Dictionary<string, string> headers = null, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new() {
            AppendJsonAcceptContentTypeHeader(ref headers);
            return GetJsonWebResponse<TResponse>(CreatePostJsonRequest(url, null, httpParams, headers), JsonConvert.SerializeObject(request, Formatting.Indented), validResponseContentTypes);
        }

        /// <summary>
        /// DELETE that carries a JSON body, unlike DeleteForJson, which puts the request in the
        /// query string.
        /// </summary>
        public TResponse DeleteJsonForJson<TRequest, TResponse>(string url, TRequest request, HttpRequestParams httpParams, Dictionary<string, string> headers = null, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new() {
            AppendJsonAcceptContentTypeHeader(ref headers);
            return GetJsonWebResponse<TResponse>(CreateDeleteJsonRequest(url, null, httpParams, headers), JsonConvert.SerializeObject(request, Formatting.Indented), validResponseContentTypes);
        }

        /// <summary>
        /// Async JSON POST; the serialized body is written under the token that also aborts the
        /// response wait.
        /// </summary>
        public async Task<TResponse> PostJsonForJsonAsync<TRequest, TResponse>(string url, TRequest request, HttpRequestParams httpParams, Dictionary<string, string> headers = null, CancellationToken ct = default, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new() {
            AppendJsonAcceptContentTypeHeader(ref headers);
            return await GetJsonWebResponseAsync<TResponse>(CreatePostJsonRequest(url, null, httpParams, headers), JsonConvert.SerializeObject(request, Formatting.Indented), validResponseContentTypes, ct);
        }

        /// <summary>
        /// Async DELETE with a JSON body; same flow as the synchronous DeleteJsonForJson.
        /// </summary>
        public async Task<TResponse> DeleteJsonForJsonAsync<TRequest, TResponse>(string url, TRequest request, HttpRequestParams httpParams, Dictionary<string, string> headers = null, CancellationToken ct = default, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new() {
            AppendJsonAcceptContentTypeHeader(ref headers);
            return await GetJsonWebResponseAsync<TResponse>(CreateDeleteJsonRequest(url, null, httpParams, headers), JsonConvert.SerializeObject(request, Formatting.Indented), validResponseContentTypes, ct);
        }

        /// <summary>
        /// Splits the input in two: urlRequest goes through NetUtils.GetUrlEncodedString into the
        /// query string, and bodyRequest is serialized as the JSON body.
        /// </summary>
        public TResponse PostJsonForJson<TUrlRequest, TBodyRequest, TResponse>(string url, TUrlRequest urlRequest, TBodyRequest bodyRequest, HttpRequestParams httpParams, Dictionary<string, string> headers = null, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new() {
            AppendJsonAcceptContentTypeHeader(ref headers);
            return GetJsonWebResponse<TResponse>(CreatePostJsonRequest(url, NetUtils.GetUrlEncodedString(urlRequest), httpParams, headers), JsonConvert.SerializeObject(bodyRequest, Formatting.Indented), validResponseContentTypes);
        }

        /// <summary>
        /// Async form of the query-plus-body POST; argument handling is identical.
        /// </summary>
        public async Task<TResponse> PostJsonForJsonAsync<TUrlRequest, TBodyRequest, TResponse>(string url, TUrlRequest urlRequest, TBodyRequest bodyRequest, HttpRequestParams httpParams, Dictionary<string, string> headers = null, CancellationToken ct = default, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new() {
            AppendJsonAcceptContentTypeHeader(ref headers);
            return await GetJsonWebResponseAsync<TResponse>(CreatePostJsonRequest(url, NetUtils.GetUrlEncodedString(urlRequest), httpParams, headers), JsonConvert.SerializeObject(bodyRequest, Formatting.Indented), validResponseContentTypes, ct);
        }

        /// <summary>
        /// PUT with a JSON body and no query; any query text inside url is dropped by
        /// CreateRequest.
        /// </summary>
        public TResponse PutJsonForJson<TRequest, TResponse>(string url, TRequest request, HttpRequestParams httpParams, Dictionary<string, string> headers = null, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new() {
            AppendJsonAcceptContentTypeHeader(ref headers);
            return GetJsonWebResponse<TResponse>(CreatePutJsonRequest(url, null, httpParams, headers), JsonConvert.SerializeObject(request, Formatting.Indented), validResponseContentTypes);
        }

        /// <summary>
        /// Async PUT with a JSON body; same request shape as PutJsonForJson.
        /// </summary>
        public async Task<TResponse> PutJsonForJsonAsync<TRequest, TResponse>(string url, TRequest request, HttpRequestParams httpParams, Dictionary<string, string> headers = null, CancellationToken ct = default, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new() {
            AppendJsonAcceptContentTypeHeader(ref headers);
            return await GetJsonWebResponseAsync<TResponse>(CreatePutJsonRequest(url, null, httpParams, headers), JsonConvert.SerializeObject(request, Formatting.Indented), validResponseContentTypes, ct);
        }

        /// <summary>
        /// Sends the file base64-encoded as a single form part of type application/base64. The
        /// boundary comes from the current UTC time, and the same string goes to the request's
        /// Content-Type and to the body writer; the server can only find the part when the two
        /// match.
        /// </summary>
        public TResponse PostBase64MultipartFileForJson<TResponse>(string url, FileInfo fileInfo, HttpRequestParams httpParams, Dictionary<string, string> headers = null, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new() {
            AppendJsonAcceptContentTypeHeader(ref headers);
            var partBoundary = DateTimeProvider.UtcNow.ToString(MultipartBoundaryFormat);
            return GetJsonBase64MultiPartWebResponse<TResponse>(
                CreateMultiPartPostRequest(url, null, partBoundary, httpParams, headers), partBoundary, fileInfo, validResponseContentTypes);
        }

        /// <summary>
        /// Async base64 upload; the token reaches the part writer, the stream writes and the
        /// response wait.
        /// </summary>
        public async Task<TResponse> PostBase64MultipartFileForJsonAsync<TResponse>(string url, FileInfo fileInfo, HttpRequestParams httpParams, Dictionary<string, string> headers = null, CancellationToken ct = default, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new() {
            AppendJsonAcceptContentTypeHeader(ref headers);
            var partBoundary = DateTimeProvider.UtcNow.ToString(MultipartBoundaryFormat);
            return await GetJsonBase64MultiPartWebResponseAsync<TResponse>(
                CreateMultiPartPostRequest(url, null, partBoundary, httpParams, headers), partBoundary, fileInfo, validResponseContentTypes, ct);
        }

        /// <summary>
        /// Same flow as the base64 upload, but the file bytes are copied unchanged under
        /// application/octet-stream.
        /// </summary>
        public TResponse PostBinaryMultipartFileForJson<TResponse>(string url, FileInfo fileInfo, HttpRequestParams httpParams, Dictionary<string, string> headers = null, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new() {
            AppendJsonAcceptContentTypeHeader(ref headers);
            var partBoundary = DateTimeProvider.UtcNow.ToString(MultipartBoundaryFormat);
            return GetJsonBinaryMultiPartWebResponse<TResponse>(
                CreateMultiPartPostRequest(url, null, partBoundary, httpParams, headers), partBoundary, fileInfo, validResponseContentTypes);
        }

        /// <summary>
        /// Async binary upload with the same boundary handling as the synchronous one.
        /// </summary>
        public async Task<TResponse> PostBinaryMultipartFileForJsonAsync<TResponse>(string url, FileInfo fileInfo, HttpRequestParams httpParams, Dictionary<string, string> headers = null, CancellationToken ct = default, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new() {
            AppendJsonAcceptContentTypeHeader(ref headers);
            var partBoundary = DateTimeProvider.UtcNow.ToString(MultipartBoundaryFormat);
            return await GetJsonBinaryMultiPartWebResponseAsync<TResponse>(
                CreateMultiPartPostRequest(url, null, partBoundary, httpParams, headers), partBoundary, fileInfo, validResponseContentTypes, ct);
        }

        /// <summary>
        /// Static and ref-based: null becomes a new dictionary that the caller's variable then
        /// sees, and otherwise the given dictionary is changed in place. The indexer replaces any
        /// existing Accept value instead of throwing on a duplicate key.
        /// </summary>
        private static void AppendJsonAcceptContentTypeHeader(ref Dictionary<string, string> headers) {
            if (headers == null) headers = new Dictionary<string, string>();
            headers[HeaderAccept] = ContentTypeJsonUtf8;
        }

        /// <summary>
        /// The request body is still JSON with the JSON Content-Type, but the response is returned
        /// raw, with no type check and no parsing.
        /// </summary>
        public RawHttpResponse PostJsonForRaw<TRequest>(string url, TRequest request, HttpRequestParams httpParams, Dictionary<string, string> headers = null) {
            var response = GetWebResponse(CreatePostJsonRequest(url, null, httpParams, headers), JsonConvert.SerializeObject(request, Formatting.Indented));
            return RawToHttpResponse<RawHttpResponse>(response);
        }

        /// <summary>
        /// Query from urlRequest, JSON body from bodyRequest, raw result with any response type
        /// accepted.
        /// </summary>
        public RawHttpResponse PostJsonForRaw<TUrlRequest, TBodyRequest>(string url, TUrlRequest urlRequest, TBodyRequest bodyRequest, HttpRequestParams httpParams, Dictionary<string, string> headers = null) {
            var response = GetWebResponse(CreatePostJsonRequest(url, NetUtils.GetUrlEncodedString(urlRequest), httpParams, headers), JsonConvert.SerializeObject(bodyRequest, Formatting.Indented));
            return RawToHttpResponse<RawHttpResponse>(response);
        }

        /// <summary>
        /// Async JSON POST returning the raw outcome; no Accept header is forced.
        /// </summary>
        public async Task<RawHttpResponse> PostJsonForRawAsync<TRequest>(string url, TRequest request, HttpRequestParams httpParams, Dictionary<string, string> headers = null, CancellationToken ct = default) {
            var response = await GetWebResponseAsync(CreatePostJsonRequest(url, null, httpParams, headers), JsonConvert.SerializeObject(request, Formatting.Indented), cancToken: ct);
            return RawToHttpResponse<RawHttpResponse>(response);
        }

        /// <summary>
        /// Async form with both query and body; request goes through GetUrlEncodedString and
        /// bodyRequest is serialized.
        /// </summary>
        public async Task<RawHttpResponse> PostJsonForRawAsync<TRequest, TBodyRequest>(string url, TRequest request, TBodyRequest bodyRequest, HttpRequestParams httpParams, Dictionary<string, string> headers = null, CancellationToken ct = default) {
            var response = await GetWebResponseAsync(CreatePostJsonRequest(url, NetUtils.GetUrlEncodedString(request), httpParams, headers), JsonConvert.SerializeObject(bodyRequest, Formatting.Indented), cancToken: ct);
            return RawToHttpResponse<RawHttpResponse>(response);
        }

        /// <summary>
        /// Maps the tuple by position. Item1 is the transport status, Item2 the HTTP code (null
        /// when no response arrived), Item3 the body or error message, Item4 the headers (null when
        /// no response arrived) and Item5 the elapsed time. ParseJsonResponse assigns the same
        /// fields from the same items.
        /// </summary>
        private static TResponse RawToHttpResponse<TResponse>((WebExceptionStatus, HttpStatusCode?, string, Dictionary<string, string>, TimeSpan) raw) where TResponse : AbstractHttpResponse, new() {
            return new TResponse {
                HttpStatus = raw.Item1,
                StatusCode = raw.Item2,
                Raw = raw.Item3,
                Headers = raw.Item4,
                Elapsed = raw.Item5
            };
        }

        /// <summary>
        /// The three JSON request builders differ only in the verb they pass to CreateJsonRequest.
        /// </summary>
        private HttpWebRequest CreatePostJsonRequest(string url, string query, HttpRequestParams httpParams, Dictionary<string, string> headers = null)
            => CreateJsonRequest(MethodPost, url, query, httpParams, headers);

        private HttpWebRequest CreateDeleteJsonRequest(string url, string query, HttpRequestParams httpParams, Dictionary<string, string> headers = null)
            => CreateJsonRequest(MethodDelete, url, query, httpParams, headers);

        private HttpWebRequest CreatePutJsonRequest(string url, string query, HttpRequestParams httpParams, Dictionary<string, string> headers = null)
            => CreateJsonRequest(MethodPut, url, query, httpParams, headers);

        /// <summary>
        /// Content-Type defaults to JSON UTF-8 only when the caller did not set one, so a caller
        /// can send a JSON-method request with another type. The default is written into the
        /// caller's dictionary when one was passed.
        /// </summary>
        private HttpWebRequest CreateJsonRequest(string method, string url, string query, HttpRequestParams httpParams, Dictionary<string, string> headers = null) {
            if (headers == null) headers = new Dictionary<string, string>();
            if (!headers.ContainsKey(HeaderContentType))
                headers[HeaderContentType] = ContentTypeJsonUtf8;

            return CreateRequest(method, url, query, httpParams, headers);
        }

        /// <summary>
        /// Unlike the JSON path, this overwrites any Content-Type from the caller, because the
        /// boundary in the header must be the one the body uses.
        /// </summary>
        private HttpWebRequest CreateMultiPartPostRequest(string url, string query, string boundary, HttpRequestParams httpParams, Dictionary<string, string> headers = null) {
            if (headers == null) headers = new Dictionary<string, string>();
            headers[HeaderContentType] = string.Format(ContentTypeMultiPartFormat, boundary);
            return CreateRequest(MethodPost, url, query, httpParams, headers);
        }

        /// <summary>
        /// The request object goes through NetUtils.GetUrlEncodedString and is sent as the POST
        /// body, not the query, under the url-encoded Content-Type.
        /// </summary>
        public TResponse PostUrlEncodedForJson<TRequest, TResponse>(string url, TRequest request, HttpRequestParams httpParams, Dictionary<string, string> headers = null, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new() {
            AppendJsonAcceptContentTypeHeader(ref headers);
            return GetJsonWebResponse<TResponse>(CreatePostUrlEncodedRequest(url, httpParams, headers), NetUtils.GetUrlEncodedString(request), validResponseContentTypes);
        }

        /// <summary>
        /// Async url-encoded POST; body and headers are built exactly as in the synchronous
        /// version.
        /// </summary>
        public async Task<TResponse> PostUrlEncodedForJsonAsync<TRequest, TResponse>(string url, TRequest request, HttpRequestParams httpParams, Dictionary<string, string> headers = null, CancellationToken ct = default, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new() {
            AppendJsonAcceptContentTypeHeader(ref headers);
            return await GetJsonWebResponseAsync<TResponse>(CreatePostUrlEncodedRequest(url, httpParams, headers), NetUtils.GetUrlEncodedString(request), validResponseContentTypes, ct);
        }

        /// <summary>
        /// Always overwrites Content-Type and passes a null query, so any query text written inside
        /// url is removed by CreateRequest.
        /// </summary>
        private HttpWebRequest CreatePostUrlEncodedRequest(string url, HttpRequestParams httpParams, Dictionary<string, string> headers = null) {
            if (headers == null) headers = new Dictionary<string, string>();
            headers[HeaderContentType] = ContentTypeUrlEncoded;
            return CreateRequest(MethodPost, url, null, httpParams, headers);
        }

        /// <summary>
        /// The body string is sent exactly as given, and no Content-Type is added here: the request
        /// only has one when headers supplies it. The request object becomes the query string.
        /// </summary>
        public TResponse PostRawForJson<TRequest, TResponse>(string url, TRequest request, string body, HttpRequestParams httpParams, Dictionary<string, string> headers = null, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new() {
            AppendJsonAcceptContentTypeHeader(ref headers);
            return GetJsonWebResponse<TResponse>(CreateRequest(MethodPost, url, NetUtils.GetUrlEncodedString(request), httpParams, headers), body, validResponseContentTypes);
        }

        /// <summary>
        /// Async form of PostRawForJson with the same query, body and header rules.
        /// </summary>
        public async Task<TResponse> PostRawForJsonAsync<TRequest, TResponse>(string url, TRequest request, string body, HttpRequestParams httpParams, Dictionary<string, string> headers = null, CancellationToken ct = default, List<string> validResponseContentTypes = null) where TResponse : AbstractHttpResponse, new() {
            AppendJsonAcceptContentTypeHeader(ref headers);
            return await GetJsonWebResponseAsync<TResponse>(CreateRequest(MethodPost, url, NetUtils.GetUrlEncodedString(request), httpParams, headers), body, validResponseContentTypes, ct);
        }

        /// <summary>
        /// Extends the accepted response types with the two JSON types, then wraps the send in a
        /// lambda that GetJsonAbstractWebResponse invokes. Failures come back as a tuple, not as an
        /// exception.
        /// </summary>
        private TResponse GetJsonWebResponse<TResponse>(HttpWebRequest webRequest, string requestBody, List<string> validResponseContentTypes) where TResponse : AbstractHttpResponse, new() {
            AppendJsonResponseContentTypes(ref validResponseContentTypes);
            return GetJsonAbstractWebResponse<TResponse>(() => GetWebResponse(webRequest, requestBody, responseContentType: validResponseContentTypes));
        }

        /// <summary>
        /// Async counterpart; the lambda defers the send until GetJsonAbstractWebResponseAsync
        /// awaits it.
        /// </summary>
        private async Task<TResponse> GetJsonWebResponseAsync<TResponse>(HttpWebRequest webRequest, string requestBody, List<string> validResponseContentTypes, CancellationToken ct) where TResponse : AbstractHttpResponse, new() {
            AppendJsonResponseContentTypes(ref validResponseContentTypes);
            return await GetJsonAbstractWebResponseAsync<TResponse>(() => GetWebResponseAsync(webRequest, requestBody, responseContentType: validResponseContentTypes, cancToken: ct));
        }

        /// <summary>
        /// Adds the JSON types only when they are missing. The check in the send methods is a
        /// case-insensitive substring match, so 'application/json' also accepts a header such as
        /// 'application/json; charset=utf-8', which the UTF-8 constant, lacking the space, would
        /// not match.
        /// </summary>
        private void AppendJsonResponseContentTypes(ref List<string> validResponseContentTypes) {
            if (validResponseContentTypes == null) validResponseContentTypes = new List<string>();
            if (!validResponseContentTypes.Contains(ContentTypeJsonUtf8)) validResponseContentTypes.Add(ContentTypeJsonUtf8);
            if (!validResponseContentTypes.Contains(ContentTypeJson)) validResponseContentTypes.Add(ContentTypeJson);
        }

        /// <summary>
        /// The file writer is created inside the lambda, right before the send. The file-existence
        /// check and its ArgumentException therefore run outside GetAbstractWebResponse's try block
        /// and reach the caller as an exception.
        /// </summary>
        private TResponse GetJsonBase64MultiPartWebResponse<TResponse>(HttpWebRequest webRequest, string partBoundary, FileInfo fileInfo, List<string> validResponseContentTypes) where TResponse : AbstractHttpResponse, new() {
            AppendJsonResponseContentTypes(ref validResponseContentTypes);
            return GetJsonAbstractWebResponse<TResponse>(() => GetMultiPartWebResponse(webRequest, partBoundary, WriteFilePartBase64(fileInfo), responseContentType: validResponseContentTypes));
        }

        /// <summary>
        /// Async base64 upload path; the writer comes from WriteFilePartBase64Async so reads and
        /// writes observe ct.
        /// </summary>
        private async Task<TResponse> GetJsonBase64MultiPartWebResponseAsync<TResponse>(HttpWebRequest webRequest, string partBoundary, FileInfo fileInfo, List<string> validResponseContentTypes, CancellationToken ct) where TResponse : AbstractHttpResponse, new() {
            AppendJsonResponseContentTypes(ref validResponseContentTypes);
            return await GetJsonAbstractWebResponseAsync<TResponse>(() => GetMultiPartWebResponseAsync(webRequest, partBoundary, WriteFilePartBase64Async(fileInfo), responseContentType: validResponseContentTypes, cancToken: ct));
        }

        /// <summary>
        /// Binary variant of the multipart path; only the part writer differs.
        /// </summary>
        private TResponse GetJsonBinaryMultiPartWebResponse<TResponse>(HttpWebRequest webRequest, string partBoundary, FileInfo fileInfo, List<string> validResponseContentTypes) where TResponse : AbstractHttpResponse, new() {
            AppendJsonResponseContentTypes(ref validResponseContentTypes);
            return GetJsonAbstractWebResponse<TResponse>(() => GetMultiPartWebResponse(webRequest, partBoundary, WriteFilePartBinary(fileInfo), responseContentType: validResponseContentTypes));
        }

        /// <summary>
        /// Async binary variant; the token reaches both the part writer and the response wait.
        /// </summary>
        private async Task<TResponse> GetJsonBinaryMultiPartWebResponseAsync<TResponse>(HttpWebRequest webRequest, string partBoundary, FileInfo fileInfo, List<string> validResponseContentTypes, CancellationToken ct) where TResponse : AbstractHttpResponse, new() {
            AppendJsonResponseContentTypes(ref validResponseContentTypes);
            return await GetJsonAbstractWebResponseAsync<TResponse>(() => GetMultiPartWebResponseAsync(webRequest, partBoundary, WriteFilePartBinaryAsync(fileInfo), responseContentType: validResponseContentTypes, cancToken: ct));
        }

        /// <summary>
        /// Returns a writer that the multipart sender calls once. The writer emits the part
        /// headers, then the file as base64, and returns false to say no further part follows.
        /// </summary>
        private Func<Stream, bool> WriteFilePartBase64(FileInfo fileInfo) {
            var formTemplateBytes = WriteFilePartPrepareFormTemplate(fileInfo, ContentTypeBase64);
            return outStream => {
                outStream.Write(formTemplateBytes, 0, formTemplateBytes.Length);
                // base64 encodes every 3 source bytes into 4 chars - read the file in multiples of 3 bytes
                using (var sourceStream = fileInfo.OpenRead()) {
                    // 768 bytes are 256 groups of 3 and encode to exactly 1024 characters with no
                    // padding. Full chunks therefore join into one continuous base64 text, and
                    // padding can only appear in the last, partial chunk.
                    var buffer = new byte[768];
                    var base64Buffer = new byte[1024];
                    var bufferReadOffset = 0;
                    while (true) {
                        // Reads only enough to top the buffer up to 768. Short reads are collected
                        // through bufferReadOffset instead of being encoded, which keeps every
                        // chunk before the last a whole multiple of 3 bytes.
                        var expectedBytes = 768 - bufferReadOffset;
                        var bytesRead = sourceStream.Read(buffer, bufferReadOffset, expectedBytes);
                        // Example with a 1000-byte file. A read that returns 768 fills the buffer
                        // and is encoded to 1024 characters. The next read asks for 768 and gets
                        // 232, which only moves the offset. The read after that asks for 536 and
                        // gets 0, so the last 232 bytes become 312 characters (78 groups, the
                        // final one padded). An empty file writes nothing after the part headers.
                        if (bytesRead < expectedBytes) {
                            if (bytesRead <= 0) {
                                // all bytes read - finish
                                if (bufferReadOffset > 0) {
                                    // write remaining bytes
                                    var actualBase64Bytes = NetUtils.ConvertToBase64(buffer, 0, bufferReadOffset, base64Buffer, 0, 1024);
                                    outStream.Write(base64Buffer, 0, actualBase64Bytes);
                                }
                                break;
                            }
                            else
                                bufferReadOffset += bytesRead;
                        }
                        else {
                            // buffer is full - write it in chunks of 4 encoded bytes
                            var actualBase64Bytes = NetUtils.ConvertToBase64(buffer, 0, 768, base64Buffer, 0, 1024);
                            outStream.Write(base64Buffer, 0, actualBase64Bytes);
                            // The encoded chunk is already written, so the next read starts again
                            // at the front of the buffer.
                            bufferReadOffset = 0;
                        }
                    }

                    // false tells the multipart loop this was the last part, so the closing
                    // boundary is written next.
                    return false;
                }
            };
        }

        /// <summary>
        /// Async twin of WriteFilePartBase64 with the same 768-byte chunking. The token is passed
        /// to every read and write and is also checked before each read.
        /// </summary>
        private Func<Stream, CancellationToken, Task<bool>> WriteFilePartBase64Async(FileInfo fileInfo) {
            var formTemplateBytes = WriteFilePartPrepareFormTemplate(fileInfo, ContentTypeBase64);
            return async (Stream outStream, CancellationToken ct) => {
                await outStream.WriteAsync(formTemplateBytes, 0, formTemplateBytes.Length, ct);
                ct.ThrowIfCancellationRequested();
                // base64 encodes every 3 source bytes into 4 chars - read the file in multiples of 3 bytes
                using (var sourceStream = fileInfo.OpenRead()) {
                    var buffer = new byte[768];
                    var base64Buffer = new byte[1024];
                    var bufferReadOffset = 0;
                    while (true) {
                        // Checked once per loop, so a cancelled upload stops between chunks even
                        // when the stream itself ignores the token.
                        ct.ThrowIfCancellationRequested();
                        var expectedBytes = 768 - bufferReadOffset;
                        var bytesRead = await sourceStream.ReadAsync(buffer, bufferReadOffset, expectedBytes, ct);
                        if (bytesRead < expectedBytes) {
                            if (bytesRead <= 0) {
                                // all bytes read - finish
                                if (bufferReadOffset > 0) {
                                    // write remaining bytes
                                    var actualBase64Bytes = NetUtils.ConvertToBase64(buffer, 0, bufferReadOffset, base64Buffer, 0, 1024);
                                    await outStream.WriteAsync(base64Buffer, 0, actualBase64Bytes, ct);
                                }
                                break;
                            }
                            else
                                bufferReadOffset += bytesRead;
                        }
                        else {
                            // buffer is full - write it in chunks of 4 encoded bytes
                            var actualBase64Bytes = NetUtils.ConvertToBase64(buffer, 0, 768, base64Buffer, 0, 1024);
                            await outStream.WriteAsync(base64Buffer, 0, actualBase64Bytes, ct);
                            bufferReadOffset = 0;
                        }
                    }

                    return false;
                }
            };
        }

        /// <summary>
        /// Copies the file unchanged in 512-byte blocks after the part headers. A read of 0 ends
        /// the loop, and an empty file leaves the part with headers only.
        /// </summary>
        private Func<Stream, bool> WriteFilePartBinary(FileInfo fileInfo) {
            var formTemplateBytes = WriteFilePartPrepareFormTemplate(fileInfo, ContentTypeBinary);
            return outStream => {
                outStream.Write(formTemplateBytes, 0, formTemplateBytes.Length);
                using (var sourceStream = fileInfo.OpenRead()) {
                    var buffer = new byte[512];
                    var bytes = sourceStream.Read(buffer, 0, buffer.Length);
                    while (bytes > 0) {
                        outStream.Write(buffer, 0, bytes);
                        bytes = sourceStream.Read(buffer, 0, buffer.Length);
                    }

                    return false;
                }
            };
        }

        /// <summary>
        /// Checks the token before the header write and before each block. A cancellation surfaces
        /// as OperationCanceledException from the writer itself, outside the WebException handling
        /// of the send.
        /// </summary>
        private Func<Stream, CancellationToken, Task<bool>> WriteFilePartBinaryAsync(FileInfo fileInfo) {
            var formTemplateBytes = WriteFilePartPrepareFormTemplate(fileInfo, ContentTypeBinary);
            return async (outStream, ct) => {
                ct.ThrowIfCancellationRequested();
                await outStream.WriteAsync(formTemplateBytes, 0, formTemplateBytes.Length, ct);
                using (var sourceStream = fileInfo.OpenRead()) {
                    var buffer = new byte[512];
                    var nBytes = await sourceStream.ReadAsync(buffer, 0, buffer.Length, ct);
                    while (nBytes > 0) {
                        ct.ThrowIfCancellationRequested();
                        await outStream.WriteAsync(buffer, 0, nBytes, ct);
                        nBytes = await sourceStream.ReadAsync(buffer, 0, buffer.Length, ct);
                    }

                    return false;
                }
            };
        }

        /// <summary>
        /// Runs when the part writer is created, before the request stream is opened, so a missing
        /// file throws ArgumentException to the caller and nothing is sent. The file name is used
        /// both as the form field name and as the filename. The blank line at the end separates the
        /// part headers from the content written next.
        /// </summary>
        private byte[] WriteFilePartPrepareFormTemplate(FileInfo fileInfo, string fileContentType) {
            if (!fileInfo.Exists) throw new ArgumentException("File does not exist");
            Log.Info("Posting file content: {0}", fileInfo.Name);
            TraceDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.HttpOutgoing, fileInfo.Name);
            var formTemplate =
                "Content-Disposition: form-data; name=\"" + fileInfo.Name + "\"; filename=\"" + fileInfo.Name + "\"\r\n" +
                "Content-Type: " + fileContentType + "\r\n\r\n";
            // UTF-8 encoding, so a non-ASCII file name takes more bytes than characters. The array
            // is built once and reused by the writer closure.
            var formTemplateBytes = Encoding.UTF8.GetBytes(formTemplate);
            return formTemplateBytes;
        }

        /// <summary>
        /// Runs the deferred send and parses whatever tuple it returns. The send reports HTTP and
        /// transport failures as tuples, so only other exception types escape here.
        /// </summary>
        private TResponse GetJsonAbstractWebResponse<TResponse>(Func<(WebExceptionStatus, HttpStatusCode?, string, Dictionary<string, string>, TimeSpan)> getWebResponse) where TResponse : AbstractHttpResponse, new() {
            var response = getWebResponse();

            return ParseJsonResponse<TResponse>(response);
        }

        /// <summary>
        /// Async counterpart; awaits the deferred send, then parses synchronously.
        /// </summary>
        private async Task<TResponse> GetJsonAbstractWebResponseAsync<TResponse>(Func<Task<(WebExceptionStatus, HttpStatusCode?, string, Dictionary<string, string>, TimeSpan)>> getWebResponse) where TResponse : AbstractHttpResponse, new() {
            var response = await getWebResponse();

            return ParseJsonResponse<TResponse>(response);
        }


        /// <summary>
        /// Deserializes the body only when a status code exists, meaning a server response was
        /// read; otherwise Item3 holds an exception message, not JSON. Error statuses such as 404
        /// with a body are still deserialized. A null result, for example from the JSON literal
        /// null, gives a fresh TResponse, and so does any deserialization exception, which is also
        /// logged.
        /// </summary>
        private TResponse ParseJsonResponse<TResponse>((WebExceptionStatus status, HttpStatusCode? statusCode, string, Dictionary<string, string>, TimeSpan elapsed) response) where TResponse : AbstractHttpResponse, new() {
            TResponse deserialized = default(TResponse);
            try {
                if (response.statusCode.HasValue)
                    deserialized = JsonConvert.DeserializeObject<TResponse>(response.Item3);
                if (deserialized == null)
                    deserialized = new TResponse();
            }
            catch (Exception ex) {
                Log.Error("Cannot deserialize JSON: {0}", ex.Message);
                deserialized = new TResponse();
            }

            // The transport fields are set after deserialization, so body properties with the same
            // names are overwritten by the values measured here.
            deserialized.HttpStatus = response.status;
            deserialized.StatusCode = response.statusCode;
            deserialized.Raw = response.Item3;
            deserialized.Headers = response.Item4;
            deserialized.Elapsed = response.elapsed;

            return deserialized;
        }

        /// <summary>
        /// Body writer for the plain send. It opens the request stream only when there is a body,
        /// which lets GET and query-only DELETE run, since HttpWebRequest rejects a request stream
        /// for GET.
        /// </summary>
        private (WebExceptionStatus, HttpStatusCode?, string, Dictionary<string, string>, TimeSpan)
            GetWebResponse(HttpWebRequest webRequest, string requestBody = null, IEnumerable<string> responseContentType = null)
            => GetAbstractWebResponse(
                    webRequest,
                    webRequestIdx => {
                        if (!string.IsNullOrEmpty(requestBody)) {
                            var msg = NetUtils.Obfuscate(requestBody);
                            Log.Info("[{1}] Posting HTTP: {0}", msg, webRequestIdx);
                            TraceDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.HttpOutgoing, string.Format("[{0}] {1}", webRequestIdx, msg));
                            using (var outStream = webRequest.GetRequestStream()) {
                                // StreamWriter over a stream encodes UTF-8 without a byte-order
                                // mark. Disposing it flushes the text and closes the request
                                // stream before the response is requested.
                                using (var writer = new StreamWriter(outStream)) {
                                    writer.Write(requestBody);
                                }
                            }
                        }
                    },
                    responseContentType);

        /// <summary>
        /// Multipart body writer. It writes the opening boundary, then runs the part writer, and
        /// repeats boundary and writer while the writer returns true. The closing boundary ends
        /// with '--'. The part writers in this class return false, so the body holds one part.
        /// </summary>
        private (WebExceptionStatus, HttpStatusCode?, string, Dictionary<string, string>, TimeSpan)
            GetMultiPartWebResponse(HttpWebRequest webRequest, string partBoundary, Func<Stream, bool> partWriter, IEnumerable<string> responseContentType = null)
            => GetAbstractWebResponse(
                    webRequest,
                    _ => {
                        // The header carries the boundary bare, while the body lines prefix it
                        // with '--'. A boundary that already starts with '--' from its format
                        // therefore appears with four leading dashes in the body.
                        var boundaryBytes = Encoding.UTF8.GetBytes(string.Format("--{0}\r\n", partBoundary));
                        var trailingBytes = Encoding.UTF8.GetBytes(string.Format("\r\n--{0}--\r\n", partBoundary));

                        // One request stream takes every part. Disposing it completes the body
                        // before GetAbstractWebResponse asks for the response.
                        using (var outStream = webRequest.GetRequestStream()) {
                            outStream.Write(boundaryBytes, 0, boundaryBytes.Length);

                            // write parts
                            var waitMore = partWriter(outStream);
                            while (waitMore) {
                                outStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                                waitMore = partWriter(outStream);
                            }

                            // finish multipart post
                            outStream.Write(trailingBytes, 0, trailingBytes.Length);
                        }
                    },
                    responseContentType);




        /// <summary>
        /// Core synchronous send used by every non-async call. It numbers the call, logs it, starts
        /// timing and lets writeBodyRequest write the body. It then waits for the response, checks
        /// its type, reads its text and returns a Success tuple. Any WebException, from the
        /// network, an HTTP error status or the checks below, becomes a tuple instead of being
        /// rethrown, while other exception types propagate.
        /// </summary>
        private (WebExceptionStatus, HttpStatusCode?, string, Dictionary<string, string>, TimeSpan)
            GetAbstractWebResponse(HttpWebRequest webRequest, Action<int> writeBodyRequest, IEnumerable<string> responseContentType = null) {
            var webRequestIdx = Interlocked.Increment(ref webRequestIndex);
            Log.Info("Sending web request [{2}] to: {0} {1}", webRequest.RequestUri, webRequest.Method, webRequestIdx);
            TraceDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.HttpOutgoing, string.Format("[{0}] {1} {2}", webRequestIdx, webRequest.RequestUri, webRequest.Method));

            // Timing starts before the body is written, so upload time is part of Elapsed.
            var requestStopwatch = DateTimeProvider.StartStopwatch();
            try {
                writeBodyRequest(webRequestIdx);

                // response is wrapped up in using to guarantee to dispose connection
                // otherwise .NET is lingering on connection and eventually fails with timeout
                using (var webResponse = webRequest.GetResponse() as HttpWebResponse) {
                    // Elapsed is taken when the response headers arrive, before the body is read.
                    var elapsed = requestStopwatch.Elapsed;
                    Log.Info("Web request [{2}] has succeeded with status code {0}: {1}", webResponse.StatusCode, webResponse.StatusDescription, webRequestIdx);

                    // Skipped when no list is given. Otherwise the response type must contain one
                    // of the listed values, case-insensitively, anywhere in its text. The thrown
                    // WebException carries no Response, so the catch returns UnknownError with a
                    // null status code and the message as body, and JSON parsing is skipped.
                    if (responseContentType != null && !responseContentType.Any(rct =>
                            webResponse.ContentType.IndexOf(rct, StringComparison.InvariantCultureIgnoreCase) >= 0)) {
                        throw new WebException(string.Format("Web request [{0}]: Content type mismatched", webRequestIdx));
                    }

                    // StreamReader over a stream decodes as UTF-8 with byte-order-mark detection,
                    // whatever charset the response declares.
                    using (var inStream = webResponse.GetResponseStream()) {
                        using (var reader = new StreamReader(inStream)) {
                            var responseString = reader.ReadToEnd();
                            // An empty body fails by the same route, so a success response without
                            // content comes back as UnknownError with a null code.
                            if (string.IsNullOrEmpty(responseString)) throw new WebException(string.Format("Web request [{0}]: Invalid server response - no body", webRequestIdx));

                            var msg = NetUtils.Obfuscate(responseString);
                            Log.Info("Web request [{1}]: Received HTTP response: {0}", msg, webRequestIdx);
                            TraceDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.HttpIncoming, string.Format("[{4}] {0} {3} {2} ({1:0.00}ms)", Convert.ToInt32(webResponse.StatusCode), elapsed.TotalMilliseconds, msg, webResponse.StatusDescription, webRequestIdx));
                            // Header names are unique in the collection, so ToDictionary cannot
                            // meet a duplicate key. Each value is the string the collection's
                            // indexer returns for that name.
                            var headers = webResponse.Headers.AllKeys.ToDictionary(key => key, key => webResponse.Headers[key]);
                            return (WebExceptionStatus.Success, webResponse.StatusCode, responseString, headers, elapsed);
                        }
                    }
                }
            }
            catch (WebException we) {
                // Elapsed here covers the whole attempt up to the failure.
                var elapsed = requestStopwatch.Elapsed;

                // HttpWebRequest raises WebException for HTTP error statuses as well. Response is
                // set when the server answered and null for failures such as name resolution,
                // connection or timeout errors, and for the exceptions thrown by the checks above.
                var response = we.Response as HttpWebResponse;
                if (response == null) {
                    Log.Error("Web request [{2}] has failed ({1:0.00}ms): {0}", we.Message, elapsed.TotalMilliseconds, webRequestIdx);
                    // No response: the status code and headers are null and the body is the
                    // exception message, so ParseJsonResponse skips deserialization.
                    return (we.Status, null, we.Message ?? string.Empty, null, elapsed);
                }
                else {
                    Log.Warning("Web request [{2}] has failed with status code {0}: {1}", Convert.ToInt32(response.StatusCode), response.StatusDescription, webRequestIdx);
                    TraceDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.HttpIncoming, string.Format("[{3}] {0} {2} ({1:0.00}ms)", Convert.ToInt32(response.StatusCode), elapsed.TotalMilliseconds, response.StatusDescription, webRequestIdx));
                    var headers = response.Headers.AllKeys.ToDictionary(key => key, key => response.Headers[key]);

                    // The error body is kept only when its type is accepted. Otherwise the
                    // exception message is returned as the body and the response is disposed
                    // unread.
                    if (responseContentType != null && !responseContentType.Any(rct =>
                            response.ContentType.IndexOf(rct, StringComparison.InvariantCultureIgnoreCase) >= 0)) {
                        Log.Error(string.Format("Web request [{0}]: Error response content type mismatched", webRequestIdx));
                        // Disposing the unread error response releases its connection before the
                        // tuple is returned.
                        using (response)
                            return (we.Status, response.StatusCode, we.Message ?? string.Empty, headers, elapsed);
                    }

                    // Reads the error body. A failure while reading leaves the body empty but
                    // keeps the status code and headers, and unlike the success path an empty
                    // error body is accepted.
                    using (var stream = we.Response.GetResponseStream()) {
                        using (var reader = new StreamReader(stream)) {
                            string responseString;
                            try {
                                responseString = reader.ReadToEnd();
                                var msg = NetUtils.Obfuscate(responseString);
                                Log.Info("Web request [{1}]: Received HTTP error response: {0}", msg, webRequestIdx);
                                TraceDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.HttpIncoming, string.Format("[{0}] {1}", webRequestIdx, msg));
                            }
                            catch {
                                responseString = string.Empty;
                            }

                            // The status is the exception's own, ProtocolError for an HTTP error
                            // code, so callers can tell a server error response from a transport
                            // failure.
                            return (we.Status, response.StatusCode, responseString, headers, elapsed);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Async body writer matching GetWebResponse. The token is passed to the write, so
        /// cancelling during the upload raises OperationCanceledException before
        /// GetAbstractWebResponseAsync has registered its abort callback.
        /// </summary>
        private async Task<(WebExceptionStatus, HttpStatusCode?, string, Dictionary<string, string>, TimeSpan)>
            GetWebResponseAsync(HttpWebRequest webRequest, string requestBody = null, IEnumerable<string> responseContentType = null, CancellationToken cancToken = default)
            => await GetAbstractWebResponseAsync(webRequest,
                    async (webRequestIdx, ct) => {
                        if (!string.IsNullOrEmpty(requestBody)) {
                            var msg = NetUtils.Obfuscate(requestBody);
                            Log.Info("[{1}] Posting HTTP: {0}", msg, webRequestIdx);
                            TraceDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.HttpOutgoing, string.Format("[{0}] {1}", webRequestIdx, msg));
                            using (var outStream = await webRequest.GetRequestStreamAsync()) {
                                using (var writer = new StreamWriter(outStream)) {
                                    await writer.WriteAsync(requestBody.AsMemory(), ct);
                                }
                            }
                        }
                    },
                    responseContentType,
                    cancToken);

        /// <summary>
        /// Async multipart framing identical to GetMultiPartWebResponse. The finally block closes
        /// the request stream even when a part writer throws or the token is cancelled.
        /// </summary>
        private async Task<(WebExceptionStatus, HttpStatusCode?, string, Dictionary<string, string>, TimeSpan)>
            GetMultiPartWebResponseAsync(HttpWebRequest webRequest, string partBoundary, Func<Stream, CancellationToken, Task<bool>> partWriter, IEnumerable<string> responseContentType = null, CancellationToken cancToken = default)
            => await GetAbstractWebResponseAsync(webRequest,
                    async (_, ct) => {
                        var boundaryBytes = Encoding.UTF8.GetBytes(string.Format("--{0}\r\n", partBoundary));
                        var trailingBytes = Encoding.UTF8.GetBytes(string.Format("\r\n--{0}--\r\n", partBoundary));
                        var outStream = await webRequest.GetRequestStreamAsync();
                        try {
                            await outStream.WriteAsync(boundaryBytes, 0, boundaryBytes.Length, ct);

                            // write parts
                            var waitMore = await partWriter(outStream, ct);
                            while (waitMore) {
                                // Checked before each further part, so a cancellation stops the
                                // body between parts.
                                ct.ThrowIfCancellationRequested();
                                await outStream.WriteAsync(boundaryBytes, 0, boundaryBytes.Length, ct);
                                waitMore = await partWriter(outStream, ct);
                            }

                            // finish multipart post
                            await outStream.WriteAsync(trailingBytes, 0, trailingBytes.Length, ct);
                        }
                        finally {
                            outStream?.Dispose();
                        }
                    },
                    responseContentType,
                    cancToken);

        /// <summary>
        /// Async core with the same order and tuple shape as GetAbstractWebResponse, plus
        /// cancellation. The body is written before the abort callback is registered, so the token
        /// aborts the request only while waiting for and reading the response.
        /// </summary>
        private async Task<(WebExceptionStatus, HttpStatusCode?, string, Dictionary<string, string>, TimeSpan)>
            GetAbstractWebResponseAsync(HttpWebRequest webRequest, Func<int, CancellationToken, Task> writeBodyRequest, IEnumerable<string> responseContentType = null, CancellationToken ct = default) {
            var webRequestIdx = Interlocked.Increment(ref webRequestIndex);
            Log.Info("Sending web request [{2}] to: {0} {1}", webRequest.RequestUri, webRequest.Method, webRequestIdx);
            TraceDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.HttpOutgoing, string.Format("[{0}] {1} {2}", webRequestIdx, webRequest.RequestUri, webRequest.Method));

            var requestStopwatch = DateTimeProvider.StartStopwatch();
            try {
                await writeBodyRequest(webRequestIdx, ct);

                // Registering Abort lets cancellation end a pending GetResponseAsync or body read,
                // neither of which takes the token. The abort shows up as a WebException that the
                // catch turns into OperationCanceledException. The true argument runs the callback
                // on the captured synchronization context. Disposing the registration afterwards
                // keeps a later cancellation from aborting a finished request.
                using (ct.Register(() => webRequest.Abort(), true)) {
                    var webResponseTask = webRequest.GetResponseAsync();
                    // response is wrapped up in using to guarantee to dispose connection
                    // otherwise .NET is lingering on connection and eventually fails with timeout
                    using (var webResponse = await webResponseTask as HttpWebResponse) {
                        // Measured when the headers arrive, before the body is read, as in the
                        // synchronous path.
                        var elapsed = requestStopwatch.Elapsed;
                        Log.Info("Web request [{2}] has succeeded with status code {0}: {1}", Convert.ToInt32(webResponse.StatusCode), webResponse.StatusDescription, webRequestIdx);

                        // Same substring check as the synchronous send; a mismatch ends in the
                        // catch as UnknownError with a null code, unless the token was cancelled
                        // by then.
                        if (responseContentType != null && !responseContentType.Any(rct =>
                                webResponse.ContentType.IndexOf(rct, StringComparison.InvariantCultureIgnoreCase) >= 0)) {
                            throw new WebException(string.Format("Web request [{0}]: Content type mismatched", webRequestIdx));
                        }

                        using (var inStream = webResponse.GetResponseStream()) {
                            using (var reader = new StreamReader(inStream)) {
                                var responseString = await reader.ReadToEndAsync();
                                // An empty body is also routed to the catch as a failure without a
                                // status code.
                                if (string.IsNullOrEmpty(responseString)) throw new WebException(string.Format("Web request [{0}]: Invalid server response - no body", webRequestIdx));

                                var msg = NetUtils.Obfuscate(responseString);
                                Log.Info("Web request [{1}]: Received HTTP response: {0}", msg, webRequestIdx);
                                TraceDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.HttpIncoming, string.Format("[{4}] {0} {3} {2} ({1:0.00}ms)", Convert.ToInt32(webResponse.StatusCode), elapsed.TotalMilliseconds, msg, webResponse.StatusDescription, webRequestIdx));
                                var headers = webResponse.Headers.AllKeys.ToDictionary(key => key, key => webResponse.Headers[key]);
                                return (WebExceptionStatus.Success, webResponse.StatusCode, responseString, headers, elapsed);
                            }
                        }
                    }
                }
            }
            catch (WebException we) {
                var elapsed = requestStopwatch.Elapsed;

                // Checked first, so any WebException raised after the token was cancelled,
                // whatever its cause, is rethrown as cancellation instead of being returned as a
                // tuple. The original exception is kept as the inner one.
                if (ct.IsCancellationRequested) {
                    Log.Warning("Web request [{1}] has been cancelled ({0:0.00}ms)", elapsed.TotalMilliseconds, webRequestIdx);
                    TraceDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.HttpIncoming, string.Format("Web request [{1}] has been cancelled ({0:0.00}ms)", elapsed.TotalMilliseconds, webRequestIdx));
                    throw new OperationCanceledException(we.Message, we, ct);
                }

                // From here on the handling matches the synchronous version: null code and headers
                // when no response arrived, otherwise the status code, headers and the error body
                // when its type is accepted.
                var response = we.Response as HttpWebResponse;
                if (response == null) {
                    Log.Error("Web request [{2}] has failed ({1:0.00}ms): {0}", we.Message, elapsed.TotalMilliseconds, webRequestIdx);
                    return (we.Status, null, we.Message ?? string.Empty, null, elapsed);
                }
                else {
                    Log.Warning("Web request [{2}] has failed with status code {0}: {1}", Convert.ToInt32(response.StatusCode), response.StatusDescription, webRequestIdx);
                    TraceDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.HttpIncoming, string.Format("[{3}] {0} {2} ({1:0.00}ms)", Convert.ToInt32(response.StatusCode), elapsed.TotalMilliseconds, response.StatusDescription, webRequestIdx));
                    var headers = response.Headers.AllKeys.ToDictionary(key => key, key => response.Headers[key]);

                    if (responseContentType != null && !responseContentType.Any(rct =>
                            response.ContentType.IndexOf(rct, StringComparison.InvariantCultureIgnoreCase) >= 0)) {
                        Log.Error(string.Format("Web request [{0}]: Error response content type mismatched", webRequestIdx));
                        using (response)
                            return (we.Status, response.StatusCode, we.Message ?? string.Empty, headers, elapsed);
                    }

                    // Reads the error body asynchronously; a read failure leaves it empty while
                    // the status code and headers are kept.
                    using (var stream = we.Response.GetResponseStream()) {
                        using (var reader = new StreamReader(stream)) {
                            string responseString;
                            try {
                                responseString = await reader.ReadToEndAsync();
                                var msg = NetUtils.Obfuscate(responseString);
                                Log.Info("Web request [{1}] Received HTTP error response: {0}", msg, webRequestIdx);
                                TraceDB?.AddSystemTrace(CaltaviaAppTrace.SystemEvent.HttpIncoming, string.Format("[{0}] {1}", webRequestIdx, msg));
                            }
                            catch {
                                responseString = string.Empty;
                            }

                            return (we.Status, response.StatusCode, responseString, headers, elapsed);
                        }
                    }
                }
            }
        }
    }
}
