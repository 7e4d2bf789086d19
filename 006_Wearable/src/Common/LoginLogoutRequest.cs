using System.Runtime.Serialization;

namespace Wearable.Common {
    /// <summary>
    /// This is a straightforward set of authorizations piped to login.
    /// </summary>
    [DataContract]
    public sealed class LoginLogoutRequest {
        /// <summary>
        /// The OAuth2 parameter names are snake_case and must match exactly.
        /// </summary>
        [DataMember(Name = "client_id")]     public string ClientId    { get; set; }
        /// <summary>
        /// Fixed to "code" so login returns an authorization code that
        /// AuthorizationCodeCallbackRegex then extracts.
        /// </summary>
        [DataMember(Name = "response_type")] public string ResponseType => "code";
        [DataMember(Name = "redirect_uri")]  public string RedirectUri { get; set; }
    }
}
