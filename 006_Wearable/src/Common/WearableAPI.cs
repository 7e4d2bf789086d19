namespace Wearable.Common
{
    /// <summary>
    /// Status (error) codes of the panel API that screens tell apart, beside the generic ones of
    /// PanelHttpResponse. A wrong current password is the code ChangePasswordResponse names; the
    /// others are the API's own numbers for the cases the screens name.
    /// </summary>
    public static class WearableAPI
    {
        public static class Status
        {
            public const int IncorrectNicknameOrPassword = ChangePasswordResponse.WrongCurrentPasswordErrorCode;
            public const int IncorrectVerificationCode = 170;
            public const int IncorrectVerificationCodeExpired = 171;
            public const int IncorrectVerificationCodeLimitExceeds = 172;
            public const int VerificationCodeExpired = 173;
            public const int ChangePasswordCodeExpired = 174;
            public const int ChangePasswordInvalidPassword = 175;
            public const int ChangePasswordWithPersonalInformation = 176;
            public const int MessageInvalidChar = 177;
            public const int InconsistentDeviceData = 178;
            public const int ExistingCommunityHousehold = 179;
        }
    }
}
