using System.Runtime.Serialization;

namespace Wearable.Common {
    /// <summary>
    /// This class is a simple serialization of an HTTP POST query to obtain relaying credentials.
    /// </summary>
    [DataContract]
    public class AppInstallInfoRequest : UpdateTokenAbstractRequest {
        /// <summary>
        /// Added to the token fields inherited from UpdateTokenAbstractRequest.
        /// </summary>
        [DataMember(Name = "osVersion")] public string OSVersion { get; set; }
        [DataMember(Name = "fbRegToken")] public string FbRegToken { get; set; }
    }
}
