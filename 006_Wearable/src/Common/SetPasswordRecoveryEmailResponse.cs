/*
 * Response with no typed data payload; it defines error codes for an incorrect password or an
 * invalid email.
 */
using System.Runtime.Serialization;

namespace Wearable.Common
{
    [DataContract]
    public sealed class SetPasswordRecoveryEmailResponse : PanelHttpResponse<object>
    {
        public const int ErrorCodeIncorrectPassword = 124;

        public const int ErrorCodeInvalidEmailAddress = 152;
    }
}
