/*
 * Panel response with an untyped body that adds error codes for profiles already deleted or
 * already added.
 */
using System.Runtime.Serialization;

namespace Wearable.Common {
    [DataContract]
    public sealed class AuthorizeViewProfileResponse : PanelHttpResponse<object> {
        public const int ProfileAlreadyDeletedErrorCode = 120;
        public const int ProfileAlreadyAddedErrorCode = 118;
    }
}
