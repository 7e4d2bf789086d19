/*
 * Contracts for setting a new password with a verification code, and for setting a
 * password-recovery phone number. The password reply is read from a __type field and a message,
 * and the known type strings are kept as constants. The recovery-phone reply uses numeric error
 * codes instead.
 */
using System.Runtime.Serialization;


namespace Wearable.Common
{
    #region SetNewUserPassword


    [DataContract]
    public sealed class SetNewUserPasswordRequest
    {
        #region Data contract / service parameter
        [DataMember(Name = "ClientId")]
        public string ClientId { get; set; }
        /// <summary>
        /// Wire names differ from property names: PanelistId is sent as Username, and
        /// VerificationCode as ConfirmationCode.
        /// </summary>
        [DataMember(Name = "Username")]
        public string PanelistId { get; set; }
        [DataMember(Name = "Password")]
        public string Password { get; set; }
        [DataMember(Name = "ConfirmationCode")]
        public string VerificationCode { get; set; }
        #endregion
    }

    [DataContract]
    public class SetNewUserPasswordResponse : NestingHttpResponse
    {
        #region Constants
        public const string ResponseTypeInvalidVerificationCode = "CodeMismatchException";
        public const string ResponseTypeExpiredVerificationCode = "ExpiredCodeException";
        public const string ResponseTypeInvalidParameter = "InvalidParameterException";
        public const string ResponseTypeInvalidPassword = "InvalidPasswordException";
        public const string ResponseTypeTooManyAttempts = "LimitExceededException";
        #endregion
        #region Service properties
        [DataMember(Name = "__type")]
        public string ResponseType { get; set; }
        [DataMember(Name = "message")]
        public string Message { get; set; }
        #endregion
    }

    [DataContract]
    public sealed class SetPasswordRecoveryPhoneRequest
    {
        #region Data contract / service parameters
        /// <summary>
        /// Sends the password together with the phone number; ErrorCodeIncorrectPassword in the
        /// response names the case of a wrong password.
        /// </summary>
        [DataMember(Name = "password")]
        public string Password { get; set; }
        [DataMember(Name = "phoneNumber")]
        public string PhoneNumber { get; set; }
        #endregion
    }
    [DataContract]
    public sealed class SetPasswordRecoveryPhoneResponse : PanelHttpResponse<object>
    {
        #region Constants
        public const int ErrorCodeIncorrectPassword = 144;
        public const int ErrorCodeInvalidPhoneNumber = 161;
        #endregion
    }





    #endregion

}
