using System.Runtime.Serialization;

namespace Wearable.Common {
    /// <summary>
    /// OAuth2 tokens exchange request for refreshing tokens. Serializes
    /// server-bound requests containing user's refresh token to exchange it for a new set of tokens.
    /// </summary>
    [DataContract]
    public sealed class RefreshTokensRequest : GetTokensRequest {
        /// <summary>
        /// The refresh token replaces the authorization code, and no redirect_uri is sent.
        /// </summary>
        [DataMember(Name = "grant_type")]    public override string GrantType   => "refresh_token";
        [DataMember(Name = "refresh_token")] public string RefreshToken { get; set; }
    }
}
