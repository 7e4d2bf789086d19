/*
 * Response contract whose data payload is a full PanelistProfile.
 */
using System.Runtime.Serialization;

namespace Wearable.Common
{
    [DataContract]
    public sealed class PanelistProfileResponse : PanelHttpResponse<PanelistProfile>
    { }
}
