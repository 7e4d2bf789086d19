using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Utils.Common;
using Wearable.Common;
using Xunit;
using static Security.Tests.Wearable.PanelTestApp;

namespace Security.Tests.Wearable
{
    public class AuthTests
    {
        [Fact]
        public async Task EnvironmentLookupFindsTheBackendAndThePanelRelationsNumber()
        {
            var app = new PanelTestApp();

            var (lookup, oauthUrl) = await app.EnvLookup.LookupOAuthUrl(Maria);
            var (_, clientId) = await app.EnvLookup.LookupAuthClientId(Maria);
            var (_, validateUserUrl) = await app.EnvLookup.LookupAuthApiUrl(Maria, AuthUtils.GetValidateUserUrl);

            Assert.Equal(EnvironmentLookupResult.Prod, lookup.Body.Environment);
            Assert.Equal(new Uri(PanelHost.Url), oauthUrl);
            Assert.Equal("panel-app-client", clientId);
            Assert.Equal(PanelHost.Url + "/auth/v1/validateuser", validateUserUrl.ToString());
            // Production takes the number from the lookup, the test bed asks its contact endpoint.
            Assert.Equal("1-800-555-0142", await app.EnvLookup.LookupPrsPhoneNumber(Maria));
            Assert.Equal("1-800-555-0142", await app.EnvLookup.LookupPrsPhoneNumber("51187304-1"));
        }

        [Fact]
        public async Task ALookupTokenOfAWrongDayIsReplayedAfterTheClockFix()
        {
            var savedClock = DateTimeProvider.DateTimeProviderImpl;
            try
            {
                DateTimeProvider.DateTimeProviderImpl = new global::Utils.Android.RealShiftDateTimeProviderImpl(DateTime.UtcNow.AddDays(-3));
                var app = new PanelTestApp();
                var errors = new System.Collections.Generic.List<int>();
                app.DateFix = response =>
                {
                    errors.Add(response.ErrorCode);
                    if (!response.Headers.TryGetValue("Date", out var date))
                        return false;
                    DateTimeProvider.DateTimeProviderImpl = new global::Utils.Android.RealShiftDateTimeProviderImpl(DateTime.Parse(date));
                    return true;
                };

                var (lookup, oauthUrl) = await app.EnvLookup.LookupOAuthUrl(Dan);

                Assert.Equal(new[] { EnvironmentLookupResponse.ErrorCodeInvalidToken }, errors);
                Assert.Equal(HttpStatusCode.OK, lookup.StatusCode);
                Assert.NotNull(oauthUrl);
            }
            finally
            {
                DateTimeProvider.DateTimeProviderImpl = savedClock;
            }
        }

        [Fact]
        public async Task TokensComeFromTheSignInCodeAndRefreshUntilTheRefreshTokenDies()
        {
            var app = new PanelTestApp();
            var (tokens, info) = await app.SignIn(Maria);
            var tokenUrl = PanelHost.Url + Auth.EndpointTokens;

            var refreshed = await app.Http.RefreshTokens(tokenUrl, "panel-app-client", tokens.RefreshToken);
            var dead = await app.Http.RefreshTokens(tokenUrl, "panel-app-client", "not-a-refresh-token", retries: 0);

            Assert.Equal(Maria, info.UserName);
            Assert.Equal(PanelHost.Url, info.ApiHostName);
            Assert.Empty(info.Groups);
            Assert.Equal(3600, tokens.ExpiresInSecs);
            Assert.Equal(Maria, AuthUtils.DecodeToken(refreshed.IdToken).UserName);
            // A token's payload is URL-safe base64: '_' and '-' stand for '/' and '+'.
            Assert.Equal("???", AuthUtils.DecodeToken("e30.eyJjb2duaXRvOnVzZXJuYW1lIjoiPz8_In0.e30").UserName);
            Assert.Equal(GetTokensResponse.ErrorMessageInvalidGrant, dead.ErrorMessage);
            Assert.Null(dead.IdToken);
        }

        [Fact]
        public async Task PasswordRecoveryEmailAndPhoneAreSetWithThePassword()
        {
            var app = new PanelTestApp();
            var (tokens, info) = await app.SignIn(Dan);
            var emailUrl = await app.FuncUrl(info, AuthUtils.GetPasswordRecoveryEmailUrl);

            var email = await app.Http.SetPasswordRecoveryEmail(emailUrl, tokens.IdToken,
                new SetPasswordRecoveryEmailRequest { Password = Passwords[Dan], Email = "dan@example.org" });
            var phone = await app.Http.SetPasswordRecoveryPhone(await app.FuncUrl(info, AuthUtils.GetPasswordRecoveryPhoneUrl), tokens.IdToken,
                new SetPasswordRecoveryPhoneRequest { Password = Passwords[Dan], PhoneNumber = "5125550199" });
            var wrong = await app.Http.SetPasswordRecoveryEmail(emailUrl, tokens.IdToken,
                new SetPasswordRecoveryEmailRequest { Password = "Wrong#2024", Email = "dan@example.org" });

            Assert.Equal(HttpStatusCode.OK, email.StatusCode);
            Assert.Equal(HttpStatusCode.OK, phone.StatusCode);
            Assert.Equal(SetPasswordRecoveryEmailResponse.ErrorCodeIncorrectPassword, wrong.ErrorCode);
        }
    }
}
