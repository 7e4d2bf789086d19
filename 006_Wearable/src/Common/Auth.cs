using System;
using System.Linq;
using System.Text.RegularExpressions;
using Utils.Common;

namespace Wearable.Common {
    /// <summary>
    /// General-use classes, lists and constants for handling OAuth2 authentication and authorization.
    /// </summary>
    public static class Auth {

        /// <summary>
        /// Paths to Panel REST API endpoints
        /// </summary>
        public const string EndpointLogin = "/login",
                            EndpointLogout = "/logout",
                            EndpointTokens = "/oauth2/token",
                            EndpointChangePassword = "/changePassword",
                            EndpointForgotPassword = "/forgotPassword",
                            EndpointConfirmForgotPassword = "/confirmForgotPassword",
                            EndpointError = "/error",
                            EndpointMfa = "/mfa";

        /// <summary>
        /// Placeholder meant simply to allow us to locate the result URL from within the WebView.
        /// </summary>
        public const string CallbackUrl = "http://localhost";

        /// <summary>
        /// Catches code from OAuth2 result URLs received through redirection.
        /// </summary>
        public const string GroupAuthorizationCode = "authcode";
        public static readonly Regex AuthorizationCodeCallbackRegex = new Regex($@"^{CallbackUrl}/?\?(?:\w+=\w+&)*?code=(?<{GroupAuthorizationCode}>.+?)(?:&\w+=\w+)*$");

        /// <summary>
        /// Catches the email address (or lack thereof?) toward the end of an obfuscated email address,
        /// to display it as the last part of an email string in which the rest is replaced with asterisks.
        /// </summary>
        public static readonly Regex ProtectedEmailRegex = new Regex(@"[a-zA-Z0-9][.\-_a-zA-Z0-9*]+@(?:\.?[a-zA-Z0-9][\-a-zA-Z0-9*]+)+");

        /// <summary>
        /// Catches the number at the end of an obfuscated phone number, to display it as the last
        /// part of a number string in which the rest is replaced with asterisks.
        /// </summary>
        public static readonly Regex ProtectedPhoneRegex = new Regex(@"(?<=\+|\s/|^)\d*\**\d+(?=\W|$)");

        /// <summary>
        /// Validates a complete email string to make sure it's ready for polling/submitting.
        /// </summary>
        public static readonly Regex EmailRegex = new Regex(@"^[.\-_a-zA-Z0-9]+@(?:[a-zA-Z0-9][\-a-zA-Z0-9]+\.)+[a-zA-Z]{2,6}$");

        /// <summary>
        /// Special characters accepted in passwords, written in a RegEx-friendly form.
        /// </summary>
        public const string PasswordValidSpecialCharacters = @"-!$%^&*()_|~`{}\[\]:\/;<>?,.@#'";

        /// <summary>
        /// A RegEx-friendly string of all valid characters for a user's real Name.
        /// </summary>
        public const string NameValidLetters = "A-Za-zÀ-ÖØ-öø-ÿ";

        /// <summary>
        /// A RegEx-friendly string of all valid characters for a user's real Name, including digits and number, punctuation and space characters.
        /// </summary>
        public static readonly string NameAllValidCharacters = $"{NameValidLetters}0-9- ,.'’";

        /// <summary>
        /// Validates a user name: 1 to 16 valid name characters, containing at least one letter.
        /// </summary>
        public static readonly Regex ValidUserNameRegex = new Regex($"^(?=.*[{NameValidLetters}])[{Regex.Escape(NameAllValidCharacters)}]{{1,16}}$");

        /// <summary>
        /// Validates a phone number (The server says that "10 digits" is the right way to transmit phone numbers.)
        /// </summary>
        public static readonly Regex PhoneRegex = new Regex(@"^[0-9]\d{9}$");

        /// <summary>
        /// Path suffixes of the panel API queries.
        /// </summary>
        public const string ApiProfileSfx = "/profile";
        /// <summary>
        /// These suffixes are appended to a panel API base; each keeps its leading slash, so the
        /// base must not end with one.
        /// </summary>
        public const string ApiAppInstallInfoSfx = "/install";
        public const string ApiAppSettingsSfx = "/appsetting";
        public const string ApiHouseholdProfileSfx = "/householdprofile";
        public const string ApiProfilePermissionSfx = "/permissions";
        public const string ApiPasswordResetSfx = "/passwordreset";
        public const string ApiUpdateTokenSfx = "/updatetoken";
        public const string ApiFindMeterResultUrl = "/findameter";
        public const string ApiContactInfoSfx = "/contactinfo";
        public const string ApiAwayFromHomeSfx = "/afh";
        public const string ApiContactUsSfx = "/contactus";
        public const string ApiPasswordRecoveryEmailSfx = "/emailreset";
        public const string ApiCertificateSfx = "/certificate";
        public const string ApiFeedbackSfx = "/feedback";
        public const string ApiNotificationsSfx = "/notifications";
        public const string ApiPasswordRecoveryPhoneSfx = "/phonenumberreset";
        public const string ApiValidateUserSfx = "/validateuser";
        public const string ApiSetUserContactMethodSfx = "/newuser";
        public const string ApiUpdateUserContactMethodSfx = "/updatecontact";
        public const string ApiEnvironmentLookupSfx = "/envlookup";
        public const string ApiPrsContactLookupSfx = "/panelcontactdetails";
        public const string ApiEquipmentTypeSfx = "/equipmenttype";

        /// <summary>
        /// The hardcoded email address set for our Contact Us dialog.
        /// </summary>
        public const string ContactUsEmailAddress = "panelrelations@panelstudy.example";

        /// <summary>
        /// They want the complete subject as, literally, "__ ie: APP PID#123456."
        /// That's what this string would look like in <see cref="String.Format(string, object[])"/> when {0} is "123456".
        /// </summary>
        public const string ContactUsEmailSubjectFormat = "__ ie: APP PID#{0}";

        /// <summary>
        /// All companion echo event calls are made against this API base, unless the setting
        /// WEARABLE_ECHO_URL names another (e.g. http://127.0.0.1:5080/event/).
        /// </summary>
        public static readonly string EchoHostName = Environment.GetEnvironmentVariable("WEARABLE_ECHO_URL") is string echoUrl ? new Uri(echoUrl).Host : "echo.panelstudy.example";
        /// <summary>
        /// The trailing slash lets event names be appended directly after the base.
        /// </summary>
        public static readonly string EchoBaseUrl = Environment.GetEnvironmentVariable("WEARABLE_ECHO_URL") ?? $"https://{EchoHostName}/event/";

        /// <summary>
        /// The API endpoint for prior site-wide credentials authorization and token retrieval,
        /// unless the setting WEARABLE_AUTH_PROVIDER_URL names another.
        /// </summary>
        public static readonly string AuthProviderApiUrl = Environment.GetEnvironmentVariable("WEARABLE_AUTH_PROVIDER_URL") ?? "https://cognito-idp.us-east-1.amazonaws.com/";

        /// <summary>
        /// HTTP page extensions and arguments for in-app explanation of our usage terms and conditions.
        /// </summary>
        public static readonly Uri TermsOfServiceEnUrl = new Uri("https://www.panelstudy.example/meterapp/pat/terms.htm");
        public static readonly Uri TermsOfServiceEsUrl = new Uri("https://www.panelstudy.example/meterapp/pat/terms_es.htm");
        public static readonly Uri PrivacyPolicyEnUrl = new Uri("https://www.panelstudy.example/meterapp/pat/privacy.htm");
        public static readonly Uri PrivacyPolicyEsUrl = new Uri("https://www.panelstudy.example/meterapp/pat/privacy_es.htm");
        public static readonly Uri SweepstakesRulesEnUrl = new Uri("http://www.panelstudy.example/Rules/Sweepstakes/Weekly-Sweepstakes-Rules-en.html");
        public static readonly Uri SweepstakesRulesEsUrl = new Uri("http://www.panelstudy.example/Rules/Sweepstakes/Weekly-Sweepstakes-Rules-es.html");

        /// <summary>
        /// The maximum amount of time to tolerate waiting to redirect through the login process.
        /// </summary>
        public static readonly TimeSpan MaxSignInProcessTime = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Certain authorization issues require special handling at the PanelActivity level based
        /// on the reason for the failure if at all possible. Those will be set as EnumValues here.
        /// </summary>
        public enum AuthErrorCode {
            /// <summary>
            /// The numeric values are explicit so stored or compared codes keep their meaning if
            /// members are reordered.
            /// </summary>
            AuthDefaultError = 0,
            AuthSessionExpiredError = 1,
            AuthAccountLockedError = 2
        }

        /// <summary>
        /// Certain special response messages will indicate a special reason for rejecting a password update.
        /// Those will be set as EnumValues here, each tagged with its server-side check name.
        /// </summary>
        public enum PasswordRequirementClass {
            /// <summary>
            /// The String tag must equal the server's check name exactly; member order carries no
            /// meaning.
            /// </summary>
            [String("check-lowerletter")] LowerCaseCharacter,
            [String("check-upperletter")] UpperCaseCharacter,
            [String("check-symbols")] SpecialCharacter,
            [String("check-numbers")] DigitCharacter,
            [String("check-length")] MinLength
        }

        /// <summary>
        /// Regexes recognizing server error messages that require special handling.
        /// </summary>
        public static readonly Regex VerificationCodeErrorRegex = new Regex($@"^({String.Join(")(", new[] { "verification", "code" }.Select(str => $@"?=.*\b{str}\b"))}).*$");
        /// <summary>
        /// Both words must appear somewhere in the message, in any order and any case, each as a
        /// whole word.
        /// </summary>
        public static readonly Regex AccountLockedRegex = new Regex(@"^(?=.*\bApplication\b)(?=.*\bbusy\b).*$", RegexOptions.IgnoreCase);
        /// <summary>
        /// Both lookaheads must match, so a message with only one of the two words is not treated
        /// as an expired session.
        /// </summary>
        public static readonly Regex SessionExpiredRegex = new Regex(@"^(?=.*\brequires\b)(?=.*\bauthentication\b).*$", RegexOptions.IgnoreCase);
    }
}
