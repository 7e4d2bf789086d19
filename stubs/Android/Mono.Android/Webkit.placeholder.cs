// TEMPORARY placeholder until the WebView stand-in lands.
using System.Threading.Tasks;
namespace Android.Webkit
{
    public enum ClientError { Unknown = -1, Connect = -6 }
    public interface IWebResourceRequest { Android.Net.Uri Url { get; } }
    public class WebResourceError : Java.Lang.Object { public ClientError ErrorCode { get; } public string Description { get; } }
    public class SslErrorHandler : Java.Lang.Object { public void Cancel() { } }
    public class WebSettings : Java.Lang.Object { public bool JavaScriptEnabled { get; set; } public bool DomStorageEnabled { get; set; } }
    public class WebView : Android.Views.ViewGroup
    {
        public WebView(Android.Content.Context c) : base(c) { }
        public WebSettings Settings { get; } = new WebSettings();
        public void SetWebViewClient(WebViewClient c) { }
        public void LoadUrl(string url) { }
        public Task<string> EvaluateJavascriptAsync(string s) => Task.FromResult<string>(null);
        public void ClearHistory() { }
        public void ClearCache(bool b) { }
        public void DestroyDrawingCache() { }
        public void Destroy() { }
    }
    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => false;
        public virtual void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon) { }
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl) { }
        public virtual void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error) { }
        public virtual void OnReceivedSslError(WebView view, SslErrorHandler handler, Android.Net.Http.SslError error) { }
    }
}
