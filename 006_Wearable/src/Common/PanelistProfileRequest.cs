using System.Runtime.Serialization;

namespace Wearable.Common {
    /// <summary>
    /// This class is a simple serialization of a panelist profile retrieval action.
    /// </summary>
    [DataContract]
    public sealed class PanelistProfileRequest {
        /// <summary>
        /// Snake_case key, unlike other requests; the server expects it as written.
        /// </summary>
        [DataMember(Name = "panelist_id")] public string PanelistId { get; set; }
        [DataMember(Name = "deviceId")] public string DeviceId { get; set; }
    }
}
