using System.Runtime.Serialization;

namespace Wearable.Common
{
    /// <summary>
    ///     Getting equipment type
    /// </summary>
    [DataContract]
    public sealed class GetEquipmentTypeRequest
    {
        /// <summary>
        ///     Current panelist
        /// </summary>
        [DataMember(Name = "panelist_id")]
        public string PanelistId { get; set; }
    }
}
