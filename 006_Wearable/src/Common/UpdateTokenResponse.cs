using System.Runtime.Serialization;

namespace Wearable.Common
{
    /// <summary>
    ///     Update Token response
    /// </summary>
    [DataContract]
    public sealed class UpdateTokenResponse : PanelHttpResponse<object>
    {
    }
}
