using System.Runtime.Serialization;

namespace Caltavia.Common
{
    /// <summary>Http raw string reponse</summary>
    [DataContract]
    public sealed class RawHttpResponse : AbstractHttpResponse
    {
    }
}
