using System.Runtime.Serialization;

namespace Wearable.Common
{
    /// <summary>
    ///     Deserialized metadata service prs contact lookup response
    /// </summary>
    [DataContract]
    public sealed class PrsContactLookupResponseData
    {
        /// <summary>
        ///     Formatted phone number of panel Operations Specialist team; not escaped and not URL encoded
        /// </summary>
        [DataMember(Name = "Panel_Operations_Contact_Number")]
        public string PhoneNumber { get; set; }
    }
}
