using System.Runtime.Serialization;

namespace Wearable.Common {
    /// <summary>
    /// Base of the OAuth2 token requests, which are sent as forms to HTTP POST over SSL/TLS.
    /// </summary>
    [DataContract]
    public abstract class GetTokensRequest {
        /// <summary>
        /// Each subclass fixes the grant type; only ClientId is common to both requests.
        /// </summary>
        [DataMember(Name = "grant_type")] public abstract string GrantType { get; }
        [DataMember(Name = "client_id")]  public string ClientId { get; set; }
    }
}
