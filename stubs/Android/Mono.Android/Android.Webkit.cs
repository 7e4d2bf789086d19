// Stand-in of Mono.Android's Android.Webkit: a headless WebView. Pages are fetched with HttpClient
// (cookies kept per WebView, redirects not followed by the handler: each redirect is handed to the
// client's ShouldOverrideUrlLoading, and followed only when it returns false), parsed with
// AngleSharp, and run with AngleSharp.Js (Jint); javascript: URLs and EvaluateJavascriptAsync run
// against the current document. Form submissions made by the page (a script's click() on a submit
// button) come back through AngleSharp's navigation handler and take the same path. Every
// WebViewClient callback is posted to the main looper, in order. The device gets Live, Url,
// PageText and SubmitForm to look at and use the page as a user would.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using AngleSharp;
using AngleSharp.Browser;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Io;
using AngleSharp.Scripting;
using Jint;
using Android.Content;
using Android.Net.Http;
using Android.OS;
using Android.Runtime;
using NetHttpMethod = System.Net.Http.HttpMethod;

namespace Android.Webkit
{
    public enum ClientError
    {
        Unknown = -1,
        HostLookup = -2,
        UnsupportedAuthScheme = -3,
        Authentication = -4,
        ProxyAuthentication = -5,
        Connect = -6,
        Io = -7,
        Timeout = -8,
        RedirectLoop = -9,
        UnsupportedScheme = -10,
        FailedSslHandshake = -11,
        BadUrl = -12,
        File = -13,
        FileNotFound = -14,
        TooManyRequests = -15,
        UnsafeResource = -16,
    }

    public interface IWebResourceRequest : IJavaObject
    {
        Android.Net.Uri? Url { get; }
    }

    public class WebResourceError : Java.Lang.Object
    {
        internal WebResourceError(ClientError errorCode, string? description)
        {
            ErrorCode = errorCode;
            Description = description;
        }

        public ClientError ErrorCode { get; }
        public string? Description { get; }
    }

    /// <summary>The answer to an SSL error: Proceed loads the page anyway, Cancel stops the load.</summary>
    public class SslErrorHandler : Java.Lang.Object
    {
        private readonly TaskCompletionSource<bool> decision = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

        internal SslErrorHandler()
        {
        }

        internal Task<bool> Decision => decision.Task;

        public virtual void Cancel() => decision.TrySetResult(false);

        public virtual void Proceed() => decision.TrySetResult(true);
    }

    public class WebSettings : Java.Lang.Object
    {
        internal WebSettings()
        {
        }

        /// <summary>Whether page scripts, javascript: URLs and EvaluateJavascriptAsync run (off by default, as on Android).</summary>
        public bool JavaScriptEnabled { get; set; }

        /// <summary>Kept only; pages get no storage here.</summary>
        public bool DomStorageEnabled { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView? view, string? url) => false;

        /// <summary>As on Android from API 24: the default asks the string overload.</summary>
        public virtual bool ShouldOverrideUrlLoading(WebView? view, IWebResourceRequest? request) =>
            ShouldOverrideUrlLoading(view, request?.Url?.ToString());

        public virtual void OnPageStarted(WebView? view, string? url, Android.Graphics.Bitmap? favicon)
        {
        }

        public virtual void OnPageFinished(WebView? view, string? url)
        {
        }

        public virtual void OnReceivedError(WebView? view, [GeneratedEnum] ClientError errorCode, string? description, string? failingUrl)
        {
        }

        /// <summary>As on Android from API 23: the default reports a main-frame error to the older overload.</summary>
        public virtual void OnReceivedError(WebView? view, IWebResourceRequest? request, WebResourceError? error)
        {
            if (request != null && error != null)
                OnReceivedError(view, error.ErrorCode, error.Description, request.Url?.ToString());
        }

        public virtual void OnReceivedSslError(WebView? view, SslErrorHandler? handler, SslError? error) => handler?.Cancel();
    }

    /// <summary>
    /// A browser with no screen. Its methods are meant for the main thread (they run there when
    /// called from elsewhere); loads run off it, and the client hears of them on it.
    /// </summary>
    public class WebView : Android.Views.ViewGroup
    {
        private const int MaxRedirects = 20;
        private static readonly List<WebView> live = new List<WebView>();

        private readonly CookieContainer cookies = new CookieContainer();
        private readonly ConcurrentDictionary<string, SslPolicyErrors> certificateErrors = new ConcurrentDictionary<string, SslPolicyErrors>();
        private readonly ConcurrentDictionary<string, bool> certificateAccepted = new ConcurrentDictionary<string, bool>();
        private readonly HttpClient http;
        private WebViewClient client = new WebViewClient();
        private IBrowsingContext? browsingContext;
        private IDocument? document;
        private CancellationTokenSource? loading;
        // Each navigation gets the next number; a callback of an older one is dropped.
        private int generation;
        private volatile bool destroyed;
        private volatile string? url;

        public WebView(Context context) : base(context)
        {
            var handler = new HttpClientHandler
            {
                AllowAutoRedirect = false,
                UseCookies = true,
                CookieContainer = cookies,
                ServerCertificateCustomValidationCallback = (request, certificate, chain, errors) =>
                {
                    var authority = request.RequestUri?.Authority ?? "";
                    if (errors == SslPolicyErrors.None || certificateAccepted.ContainsKey(authority))
                        return true;
                    certificateErrors[authority] = errors;
                    return false;
                },
            };
            http = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(60) };
            http.DefaultRequestHeaders.TryAddWithoutValidation("User-Agent",
                "Mozilla/5.0 (Linux; Android 11; wv) AppleWebKit/537.36 (KHTML, like Gecko) Version/4.0 Chrome/120.0 Mobile Safari/537.36");
            lock (live)
                live.Add(this);
        }

        /// <summary>The WebViews created and not yet destroyed (for the device).</summary>
        public static IReadOnlyList<WebView> Live
        {
            get
            {
                lock (live)
                    return live.ToArray();
            }
        }

        public WebSettings Settings { get; } = new WebSettings();

        /// <summary>The URL of the current page (after its redirects); null before the first page.</summary>
        public string? Url => url;

        /// <summary>The current page as a user reads it: its visible text, then each form's fields by name.</summary>
        public string? PageText
        {
            get
            {
                string? text = null;
                Looper.MainLooper.Invoke(() => text = document == null ? null : Render(document));
                return text;
            }
        }

        public void SetWebViewClient(WebViewClient client) => this.client = client ?? new WebViewClient();

        public void LoadUrl(string url)
        {
            Looper.MainLooper.Invoke(() =>
            {
                if (destroyed)
                    return;
                if (url.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase))
                {
                    // As in Chromium, a javascript: URL is percent-decoded before it runs.
                    RunScript(System.Uri.UnescapeDataString(url.Substring("javascript:".Length)));
                    return;
                }
                Navigate(url, NetHttpMethod.Get, null, null);
            });
        }

        /// <summary>Runs the script on the current page; its value as text (null for null or undefined, or on an error).</summary>
        public Task<string?> EvaluateJavascriptAsync(string script)
        {
            var result = new TaskCompletionSource<string?>(TaskCreationOptions.RunContinuationsAsynchronously);
            Looper.MainLooper.Invoke(() =>
            {
                var value = RunScript(script);
                Looper.MainLooper.Post(() => result.SetResult(value));
            });
            return result.Task;
        }

        /// <summary>No history is kept here.</summary>
        public void ClearHistory()
        {
        }

        /// <summary>Nothing is cached here; cookies stay, as on Android.</summary>
        public void ClearCache(bool includeDiskFiles)
        {
        }

        public void DestroyDrawingCache()
        {
        }

        /// <summary>Stops any load; the client hears nothing more.</summary>
        public void Destroy()
        {
            Looper.MainLooper.Invoke(() =>
            {
                if (destroyed)
                    return;
                destroyed = true;
                generation++;
                loading?.Cancel();
                browsingContext?.Dispose();
                browsingContext = null;
                document = null;
                http.Dispose();
                lock (live)
                    live.Remove(this);
            });
        }

        /// <summary>
        /// Sets the named fields of the current page's first form and submits it through its
        /// first submit button (or the form itself when it has none), as a user would.
        /// </summary>
        public void SubmitForm(IReadOnlyDictionary<string, string> fields)
        {
            Looper.MainLooper.Invoke(() =>
            {
                var form = (document as IHtmlDocument)?.Forms.FirstOrDefault()
                    ?? throw new InvalidOperationException($"No form on the page ({url})");
                foreach (var field in fields)
                {
                    var element = form.Elements.FirstOrDefault(e => e.GetAttribute("name") == field.Key)
                        ?? throw new ArgumentException($"No field '{field.Key}' in the form; it has {string.Join(", ", FieldNames(form))}");
                    switch (element)
                    {
                        case IHtmlInputElement input when input.Type is "checkbox" or "radio":
                            input.IsChecked = field.Value is "on" or "true" or "1" || field.Value == input.Value;
                            break;
                        case IHtmlInputElement input:
                            input.Value = field.Value;
                            break;
                        case IHtmlTextAreaElement area:
                            area.Value = field.Value;
                            break;
                        case IHtmlSelectElement select:
                            select.Value = field.Value;
                            break;
                    }
                }
                var submitter = form.Elements.OfType<IHtmlElement>().FirstOrDefault(e =>
                    e is IHtmlInputElement { Type: "submit" or "image" } || e is IHtmlButtonElement { Type: "submit" });
                if (submitter != null)
                    submitter.DoClick();
                else
                    form.SubmitAsync();
            });
        }

        private static IEnumerable<string> FieldNames(IHtmlFormElement form) =>
            form.Elements.Select(e => e.GetAttribute("name")).Where(n => !string.IsNullOrEmpty(n))!;

        /// <summary>Starts a load on the main thread: the page-started callback, then the fetch off it.</summary>
        private void Navigate(string target, NetHttpMethod method, byte[]? body, IReadOnlyDictionary<string, string>? headers)
        {
            int gen = ++generation;
            loading?.Cancel();
            var cts = loading = new CancellationTokenSource();
            bool javaScript = Settings.JavaScriptEnabled;
            Deliver(gen, c => c.OnPageStarted(this, target, null));
            Task.Run(() => LoadAsync(gen, target, method, body, headers, javaScript, cts.Token));
        }

        private async Task LoadAsync(int gen, string target, NetHttpMethod method, byte[]? body,
            IReadOnlyDictionary<string, string>? headers, bool javaScript, CancellationToken cancel)
        {
            try
            {
                if (target.StartsWith("about:", StringComparison.OrdinalIgnoreCase))
                {
                    await CommitAsync(gen, target, Array.Empty<byte>(), "text/html", 200, javaScript, cancel);
                    return;
                }
                for (int hop = 0; ; hop++)
                {
                    if (!System.Uri.TryCreate(target, UriKind.Absolute, out var uri))
                    {
                        Fail(gen, target, ClientError.BadUrl, "net::ERR_INVALID_URL");
                        return;
                    }
                    if (uri.Scheme != "http" && uri.Scheme != "https")
                    {
                        Fail(gen, target, ClientError.UnsupportedScheme, "net::ERR_UNKNOWN_URL_SCHEME");
                        return;
                    }
                    if (hop > MaxRedirects)
                    {
                        Fail(gen, target, ClientError.RedirectLoop, "net::ERR_TOO_MANY_REDIRECTS");
                        return;
                    }
                    using var response = await SendAsync(gen, uri, method, body, headers, cancel);
                    if (response == null)
                        return;
                    int status = (int)response.StatusCode;
                    var location = response.Headers.Location;
                    if (status >= 300 && status < 400 && location != null)
                    {
                        var next = new System.Uri(uri, location).AbsoluteUri;
                        if (!await AskAsync(gen, c => !c.ShouldOverrideUrlLoading(this, new WebResourceRequest(next))))
                            return;
                        // 307 and 308 repeat the request as it was; the others turn it into a GET.
                        if (status != 307 && status != 308)
                        {
                            method = NetHttpMethod.Get;
                            body = null;
                            headers = null;
                        }
                        target = next;
                        continue;
                    }
                    var content = await response.Content.ReadAsByteArrayAsync(cancel);
                    var contentType = response.Content.Headers.ContentType?.ToString() ?? "text/html";
                    await CommitAsync(gen, uri.AbsoluteUri, content, contentType, status, javaScript, cancel);
                    return;
                }
            }
            catch (OperationCanceledException) when (cancel.IsCancellationRequested)
            {
            }
            catch (ObjectDisposedException) when (destroyed)
            {
            }
            catch (Exception e)
            {
                Android.Util.Log.Warn("WebView", "{0}", $"Loading {target} failed: {e}");
                Fail(gen, target, ClientError.Unknown, "net::ERR_FAILED");
            }
        }

        /// <summary>Sends one request; null when it failed (the client has been told) or was given up.</summary>
        private async Task<HttpResponseMessage?> SendAsync(int gen, System.Uri uri, NetHttpMethod method, byte[]? body,
            IReadOnlyDictionary<string, string>? headers, CancellationToken cancel)
        {
            while (true)
            {
                var request = new HttpRequestMessage(method, uri);
                request.Headers.TryAddWithoutValidation("Accept", "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8");
                if (body != null)
                    request.Content = new ByteArrayContent(body);
                foreach (var header in headers ?? new Dictionary<string, string>())
                {
                    if (header.Key.Equals("Accept", StringComparison.OrdinalIgnoreCase))
                        continue;
                    if (!request.Headers.TryAddWithoutValidation(header.Key, header.Value))
                        request.Content?.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
                try
                {
                    return await http.SendAsync(request, HttpCompletionOption.ResponseContentRead, cancel);
                }
                catch (HttpRequestException e) when (certificateErrors.TryRemove(uri.Authority, out var errors))
                {
                    var handler = new SslErrorHandler();
                    var error = new SslError(ToSslErrorType(errors, e), uri.AbsoluteUri);
                    if (!await AskAsync(gen, c =>
                    {
                        c.OnReceivedSslError(this, handler, error);
                        return true;
                    }))
                        return null;
                    using (cancel.Register(() => handler.Cancel()))
                    {
                        if (!await handler.Decision)
                            return null;
                    }
                    certificateAccepted[uri.Authority] = true;
                }
                catch (HttpRequestException e)
                {
                    var socket = FindInner<SocketException>(e);
                    var (code, text) = e.HttpRequestError switch
                    {
                        HttpRequestError.NameResolutionError => (ClientError.HostLookup, "net::ERR_NAME_NOT_RESOLVED"),
                        HttpRequestError.SecureConnectionError => (ClientError.FailedSslHandshake, "net::ERR_SSL_PROTOCOL_ERROR"),
                        HttpRequestError.ConnectionError when socket?.SocketErrorCode == SocketError.ConnectionRefused =>
                            (ClientError.Connect, "net::ERR_CONNECTION_REFUSED"),
                        HttpRequestError.ConnectionError when socket?.SocketErrorCode == SocketError.HostNotFound =>
                            (ClientError.HostLookup, "net::ERR_NAME_NOT_RESOLVED"),
                        HttpRequestError.ConnectionError => (ClientError.Connect, "net::ERR_CONNECTION_FAILED"),
                        _ => (ClientError.Io, "net::ERR_FAILED"),
                    };
                    Fail(gen, uri.AbsoluteUri, code, text);
                    return null;
                }
                catch (TaskCanceledException) when (!cancel.IsCancellationRequested)
                {
                    Fail(gen, uri.AbsoluteUri, ClientError.Timeout, "net::ERR_TIMED_OUT");
                    return null;
                }
            }
        }

        private static SslErrorType ToSslErrorType(SslPolicyErrors errors, Exception e)
        {
            if ((errors & SslPolicyErrors.RemoteCertificateNameMismatch) != 0)
                return SslErrorType.Idmismatch;
            if ((errors & SslPolicyErrors.RemoteCertificateChainErrors) != 0)
                return e.ToString().Contains("NotTimeValid") ? SslErrorType.Expired : SslErrorType.Untrusted;
            return SslErrorType.Invalid;
        }

        private static T? FindInner<T>(Exception? e) where T : Exception
        {
            for (; e != null; e = e.InnerException)
            {
                if (e is T found)
                    return found;
            }
            return null;
        }

        /// <summary>Parses the page (running its scripts), then makes it current and tells the client, on the main thread.</summary>
        private async Task CommitAsync(int gen, string address, byte[] content, string contentType, int status, bool javaScript, CancellationToken cancel)
        {
            var config = Configuration.Default.With<INavigationHandler>(context => new Navigator(this, context));
            if (javaScript)
                config = config.WithJs();
            var context = BrowsingContext.New(config);
            var page = await context.OpenAsync(response => response
                .Address(address)
                .Status(status)
                .Header(HeaderNames.ContentType, contentType)
                .Content(new MemoryStream(content), true), cancel);
            Looper.MainLooper.Post(() =>
            {
                if (!IsCurrent(gen))
                {
                    context.Dispose();
                    return;
                }
                browsingContext?.Dispose();
                browsingContext = context;
                document = page;
                url = address;
                client.OnPageFinished(this, address);
            });
        }

        private void Fail(int gen, string failingUrl, ClientError code, string description) =>
            Deliver(gen, c => c.OnReceivedError(this, new WebResourceRequest(failingUrl), new WebResourceError(code, description)));

        private bool IsCurrent(int gen) => !destroyed && gen == generation;

        /// <summary>Posts a callback of navigation gen to the main looper; it is dropped if that navigation is no longer current.</summary>
        private void Deliver(int gen, Action<WebViewClient> callback) =>
            Looper.MainLooper.Post(() =>
            {
                if (IsCurrent(gen))
                    callback(client);
            });

        /// <summary>Asks the client on the main looper; false when it said stop or the navigation is no longer current.</summary>
        private Task<bool> AskAsync(int gen, Func<WebViewClient, bool> question)
        {
            var answer = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            Looper.MainLooper.Post(() =>
            {
                bool goOn = false;
                try
                {
                    goOn = IsCurrent(gen) && question(client) && IsCurrent(gen);
                }
                finally
                {
                    answer.SetResult(goOn);
                }
            });
            return answer.Task;
        }

        /// <summary>Runs a script on the current page (main thread); its completion value as text.</summary>
        private string? RunScript(string code)
        {
            if (destroyed || document == null || !Settings.JavaScriptEnabled)
                return null;
            var scripting = browsingContext?.GetService<JsScriptingService>();
            if (scripting == null)
                return null;
            try
            {
                var value = scripting.GetOrCreateJint(document).Evaluate(code);
                if (value.IsNull() || value.IsUndefined())
                    return null;
                return value.IsString() ? value.AsString() : value.ToString();
            }
            catch (Exception e)
            {
                Android.Util.Log.Warn("chromium", "{0}", $"Uncaught {e.GetType().Name}: {e.Message}");
                return null;
            }
        }

        /// <summary>A navigation the page asked for (a form submission, a link, location): it starts on the main thread.</summary>
        private void NavigateFromPage(int askedIn, string target, NetHttpMethod method, byte[]? body, IReadOnlyDictionary<string, string> headers)
        {
            Looper.MainLooper.Post(() =>
            {
                // A load the app started since then wins.
                if (destroyed || askedIn != generation)
                    return;
                if (method == NetHttpMethod.Get && client.ShouldOverrideUrlLoading(this, new WebResourceRequest(target)))
                    return;
                if (!destroyed && askedIn == generation)
                    Navigate(target, method, body, headers);
            });
        }

        private static readonly HashSet<string> Hidden = new HashSet<string> { "script", "style", "template", "noscript" };
        private static readonly HashSet<string> Blocks = new HashSet<string>
        {
            "p", "div", "h1", "h2", "h3", "h4", "h5", "h6", "form", "li", "tr", "br", "title", "section", "header", "footer", "label",
        };

        private static string Render(IDocument page)
        {
            var text = new StringBuilder();
            void Walk(INode node)
            {
                foreach (var child in node.ChildNodes)
                {
                    if (child is IText t)
                        text.Append(t.Data);
                    else if (child is IElement e && !Hidden.Contains(e.LocalName))
                    {
                        bool block = Blocks.Contains(e.LocalName);
                        if (block)
                            text.Append('\n');
                        Walk(e);
                        if (block)
                            text.Append('\n');
                    }
                }
            }
            if (page.Body != null)
                Walk(page.Body);
            var lines = text.ToString().Split('\n')
                .Select(l => Regex.Replace(l, @"\s+", " ").Trim())
                .Where(l => l.Length > 0)
                .ToList();
            foreach (var form in (page as IHtmlDocument)?.Forms ?? Enumerable.Empty<IHtmlFormElement>())
                lines.Add("[form fields: " + string.Join(", ", FieldNames(form)) + "]");
            return string.Join("\n", lines);
        }

        private sealed class WebResourceRequest : Java.Lang.Object, IWebResourceRequest
        {
            public WebResourceRequest(string url) => Url = Android.Net.Uri.Parse(url);

            public Android.Net.Uri? Url { get; }
        }

        /// <summary>AngleSharp's way out for navigations the page makes; it hands them to the WebView.</summary>
        private sealed class Navigator : INavigationHandler
        {
            private readonly WebView view;
            private readonly IBrowsingContext context;

            public Navigator(WebView view, IBrowsingContext context)
            {
                this.view = view;
                this.context = context;
            }

            public bool SupportsProtocol(string protocol) => protocol is "http" or "https" or "about";

            public Task<IDocument> NavigateAsync(DocumentRequest request, CancellationToken cancel)
            {
                byte[]? body = null;
                if (request.Body != null)
                {
                    using var copy = new MemoryStream();
                    request.Body.CopyTo(copy);
                    body = copy.ToArray();
                }
                var method = request.Method switch
                {
                    AngleSharp.Io.HttpMethod.Post => NetHttpMethod.Post,
                    AngleSharp.Io.HttpMethod.Put => NetHttpMethod.Put,
                    AngleSharp.Io.HttpMethod.Delete => NetHttpMethod.Delete,
                    _ => NetHttpMethod.Get,
                };
                view.NavigateFromPage(Volatile.Read(ref view.generation), request.Target.Href, method, body,
                    new Dictionary<string, string>(request.Headers));
                // The page stays as it is until the new one comes; AngleSharp gets the current one.
                return Task.FromResult(context.Active ?? request.Source?.Owner!);
            }
        }
    }
}
