/*
 * Response contract for a setting update, with an untyped object payload.
 */
using System.Runtime.Serialization;

namespace Wearable.Common
{
    [DataContract]
    public sealed class UpdateSettingResponse : PanelHttpResponse<object>
    { }
}
