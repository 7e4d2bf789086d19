using System.Runtime.Serialization;

namespace Wearable.Common
{
    /// <summary>
    ///     PRS contact lookup request
    /// </summary>
    [DataContract]
    public sealed class PrsContactLookupRequest
    {
        /// <summary>
        ///     Panelist/meter identifier
        /// </summary>
        [DataMember(Name = "signup_data")]
        public string UserNameIdOrMeterSerial { get; set; }

        /// <summary>
        ///     Communications token
        /// </summary>
        [DataMember(Name = "auth_token")]
        public string Token { get; set; }
    }
}
