using System.Runtime.Serialization;

namespace Wearable.Common {
    /// <summary>
    /// This is a straightforward set of authorizations piped to ChangePasswordAsync for Panel Registration.
    /// </summary>
    [DataContract]
    public sealed class ChangePasswordRequest {
        /// <summary>
        /// The wire names are all lowercase and must match the server exactly.
        /// </summary>
        [DataMember(Name = "accesstoken")] public string AccessToken { get; set; }
        [DataMember(Name = "password")]    public string Password    { get; set; }
        [DataMember(Name = "newpassword")] public string NewPassword { get; set; }
        [DataMember(Name = "email")]       public string Email       { get; set; }

        /// <summary>
        /// Follows the ShouldSerializeX naming convention so serializers that honor it drop Email
        /// when it is null or empty.
        /// </summary>
        public bool ShouldSerializeEmail() => !string.IsNullOrEmpty(Email);
    }
}
