/*
 * Request body carrying one panelist identifier, serialized under the key "panelist_id".
 */
using System.Runtime.Serialization;

namespace Wearable.Common
{
    [DataContract]
    public sealed class GetAwayFromHomeRequest
    {
        /// <summary>
        /// Panelist ID.
        /// </summary>
        [DataMember(Name = "panelist_id")]
        public string PanelistId { get; set; }
    }
}
