using System.Runtime.Serialization;

namespace Wearable.Common {
    /// <summary>
    /// OAuth2 tokens exchange request for authorizing tokens. Serializes
    /// server-bound requests containing user's authorization code to exchange it for tokens.
    /// </summary>
    [DataContract]
    public sealed class AuthorizeTokensRequest : GetTokensRequest {
        /// <summary>
        /// This redirect_uri must match the one used at login, or the code exchange is rejected.
        /// </summary>
        [DataMember(Name = "grant_type")]   public override string GrantType => "authorization_code";
        /// <summary>
        /// Taken from the callback URL's "authcode" group.
        /// </summary>
        [DataMember(Name = "code")]         public string AuthorizationCode { get; set; }  // Part of result URL
        [DataMember(Name = "redirect_uri")] public string RedirectUri       { get; set; }
    }
}
