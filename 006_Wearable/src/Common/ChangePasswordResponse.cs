/*
 * Panel response with an untyped body that names the error codes a password change can return, so
 * callers can compare the inherited ErrorCode against them.
 */
using System.Runtime.Serialization;

namespace Wearable.Common {
    [DataContract]
    public sealed class ChangePasswordResponse : PanelHttpResponse<object> {
        public const int SpecialCharacterErrorCode = 125;
        public const int UpperCaseCharacterErrorCode = 148;
        public const int LowerCaseCharacterErrorCode = 149;
        public const int MinLengthErrorCode = 150;
        public const int DigitCharacterErrorCode = 151;
        public const int WrongCurrentPasswordErrorCode = 144;
        public const int TooManyAttemptsErrorCode = 153;
    }
}
