using System.Runtime.Serialization;

namespace Wearable.Common {
    /// <summary>
    /// This class is a simple parse of the token response JSON document.
    ///
    /// ID token - Contains claims about the authentication of an end user.
    /// Access token - Used to call the API methods on behalf of the user.
    /// Refresh token - Used to obtain new ID and access tokens.
    /// </summary>
    [DataContract]
    public sealed class GetTokensResponse : NestingHttpResponse {
        /// <summary>
        /// Error message returned when the grant is no longer valid.
        /// </summary>
        public const string ErrorMessageInvalidGrant = "invalid_grant";

        /// <summary>
        /// Only the token fields are filled on success; on failure they stay null and ErrorMessage
        /// is set.
        /// </summary>
        [DataMember(Name = "id_token")]      public string IdToken        { get; set; }
        [DataMember(Name = "access_token")]  public string AccessToken    { get; set; }
        [DataMember(Name = "refresh_token")] public string RefreshToken   { get; set; }
        /// <summary>
        /// A lifetime in seconds counted from receipt, for example 3600 is one hour. It is 0 if
        /// absent.
        /// </summary>
        [DataMember(Name = "expires_in")]    public long   ExpiresInSecs  { get; set; }
        /// <summary>
        /// Compare against ErrorMessageInvalidGrant to tell that the refresh token can no longer be
        /// used.
        /// </summary>
        [DataMember(Name = "error")]         public string ErrorMessage   { get; set; }
    }
}
