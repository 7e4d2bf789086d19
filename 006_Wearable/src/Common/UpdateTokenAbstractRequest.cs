using System.Runtime.Serialization;

namespace Wearable.Common
{
    /// <summary>
    ///     Update token request
    /// </summary>
    [DataContract]
    public abstract class UpdateTokenAbstractRequest
    {
        /// <summary>
        ///     Apple's iOS name.
        /// </summary>
        public const string IOS = "iOS";

        /// <summary>
        ///     Android name.
        /// </summary>
        public const string Android = "Android";

        /// <summary>
        ///     OS used by user's device
        /// </summary>
        [DataMember(Name = "appOS")]
        public string OS { get; set; }

        /// <summary>
        ///     Unique application installation ID
        /// </summary>
        [DataMember(Name = "appID")]
        public string AppInstallationId { get; set; }

        /// <summary>
        ///     Client app version in the format M.m.pppp where M is major version, m is minor version, pppp is patch number
        /// </summary>
        [DataMember(Name = "appVersion")]
        public string AppVersion { get; set; }

        /// <summary>
        ///     App instance identifier
        /// </summary>
        [DataMember(Name = "deviceID")]
        public string DeviceId { get; set; }
    }
}
