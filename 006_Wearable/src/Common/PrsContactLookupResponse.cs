using System.Runtime.Serialization;

namespace Wearable.Common
{
    /// <summary>
    ///     PRS contact lookup response
    /// </summary>
    [DataContract]
    public sealed class PrsContactLookupResponse : PanelHttpResponse<PrsContactLookupResponseData>
    {
        /// <summary>
        ///     Invalid auth token
        /// </summary>
        public const int ErrorCodeInvalidToken = 211;
    }
}
