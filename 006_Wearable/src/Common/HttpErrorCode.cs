namespace Wearable.Common {
    /// <summary>
    /// Error codes of panel server responses (PanelHttpResponse.ErrorCode) that callers test by
    /// name.
    /// </summary>
    public static class HttpErrorCode {
        /// <summary>
        /// The panel backend is down: the error code is 301, as PanelHttpResponse.ErrorCodeBackendDown.
        /// </summary>
        public const int Http_BackendDown = PanelHttpResponse.ErrorCodeBackendDown;
    }
}
