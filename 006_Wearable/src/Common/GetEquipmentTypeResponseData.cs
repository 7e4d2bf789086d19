using System;
using System.Linq;
using System.Runtime.Serialization;
using Utils.Common;

namespace Wearable.Common
{
    /// <summary>
    ///     Deserialized metadata service getting equipment type response
    /// </summary>
    [DataContract]
    public sealed class GetEquipmentTypeResponseData
    {
        /// <summary>
        ///     Raw equipment type value
        /// </summary>
        [DataMember(Name = "equipmentType")]
        public string EquipmentTypeRaw { get; set; }

        /// <summary>
        ///     Equipment type
        /// </summary>
        [IgnoreDataMember]
        public PanelistEquipmentType EquipmentType
        {
            get
            {
                // FirstOrDefault returns the enum's default member when the raw text matches
                // nothing or is null, so an unknown type cannot be told apart from that member.
                return Enum.GetValues(typeof(PanelistEquipmentType))
                    .Cast<PanelistEquipmentType>()
                    .FirstOrDefault(eq => string.Equals(EquipmentTypeRaw, eq.GetStringAttributeValue()));
            }
        }
    }
}
