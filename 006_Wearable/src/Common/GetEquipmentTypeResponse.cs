using System.Runtime.Serialization;

namespace Wearable.Common
{
    /// <summary>
    ///     Getting equipment type response
    /// </summary>
    [DataContract]
    public sealed class GetEquipmentTypeResponse : PanelHttpResponse<GetEquipmentTypeResponseData>
    {
    }
}
