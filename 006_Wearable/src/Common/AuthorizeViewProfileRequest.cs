/*
 * Serializes a single panelist ID under the JSON key panelistId.
 */
using System.Runtime.Serialization;

namespace Wearable.Common {
    [DataContract]
    public sealed class AuthorizeViewProfileRequest {
        [DataMember(Name = "panelistId")] public string PanelistId { get; set; }
    }
}
