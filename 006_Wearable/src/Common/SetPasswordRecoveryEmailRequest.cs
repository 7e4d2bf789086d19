/*
 * Request body that sends a password together with the email address to set for recovery.
 */
using System.Runtime.Serialization;

namespace Wearable.Common
{
    [DataContract]
    public sealed class SetPasswordRecoveryEmailRequest
    {
        [DataMember(Name = "password")]
        public string Password { get; set; }

        [DataMember(Name = "email")]
        public string Email { get; set; }
    }
}
