/*
 * Data contracts for a setting lookup reply, whose data payload carries a single Status string.
 */
using System.Runtime.Serialization;

namespace Wearable.Common
{
    [DataContract]
    public sealed class GetSettingResponse : PanelHttpResponse<GetSettingResponseData>
    { }

    [DataContract]
    public sealed class GetSettingResponseData
    {
        [DataMember(Name = "Status")]
        public string Status { get; set; }
    }
}
