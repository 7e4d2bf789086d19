using System.Runtime.Serialization;

namespace Wearable.Common
{
    [DataContract]
    public sealed class GetContactInfoRequest
    {
        /// <summary>
        ///     Panelist whose contact information is read; the caller when null
        /// </summary>
        [DataMember(Name = "panelist_id")]
        public string PanelistId { get; set; }
    }

    [DataContract]
    public sealed class GetContactInfoResponse : PanelHttpResponse<ContactInfo>
    {
    }

    /// <summary>
    ///     The contact information to store, sent whole, and the panelist it belongs to
    /// </summary>
    [DataContract]
    public sealed class UpdateContactInfoRequest : ContactInfo
    {
        [DataMember(Name = "panelistId")]
        public string PanelistId { get; set; }

        public UpdateContactInfoRequest(ContactInfo info) : base(info)
        {
        }
    }

    [DataContract]
    public sealed class UpdateContactInfoResponse : PanelHttpResponse<object>
    {
    }
}
