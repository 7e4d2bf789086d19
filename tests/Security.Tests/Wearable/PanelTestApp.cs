using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Caltavia.Common;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using PanelServer;
using Utils.Common;
using Wearable.Common;
using Wearable.Native.Android;
using Xunit;
using WearableHttpClient = Wearable.Common.HttpClient;

namespace Security.Tests.Wearable
{
    /// <summary>
    /// The panel server stand-in, started once per test run on a free loopback port, with the
    /// app's settings (environment lookup and Echo URLs) pointing at it. Echo's base URL is read
    /// once per process, hence one server for all tests; each test keeps to its own data.
    /// </summary>
    public static class PanelHost
    {
        private static readonly Lazy<(WebApplication app, string url)> server = new(() =>
        {
            var feedback = Directory.CreateTempSubdirectory("security-feedback-").FullName;
            var app = PanelServerApp.Build(new[]
            {
                "--urls", "http://127.0.0.1:0", "--PANEL_FEEDBACK_DIR=" + feedback, "--Logging:LogLevel:Default=Warning"
            });
            app.StartAsync().GetAwaiter().GetResult();
            var url = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First().TrimEnd('/');
            Environment.SetEnvironmentVariable("WEARABLE_ENVLOOKUP_URL", url + "/envlookup");
            Environment.SetEnvironmentVariable("WEARABLE_ECHO_URL", url + "/event/");
            FeedbackFolder = feedback;
            return (app, url);
        });

        public static string Url => server.Value.url;

        public static string FeedbackFolder { get; private set; }

        /// <summary>The Echo reports the server received, oldest first.</summary>
        public static async Task<JsonArray> EchoEvents()
        {
            using var web = new System.Net.Http.HttpClient();
            return JsonNode.Parse(await web.GetStringAsync(Url + "/event")) as JsonArray;
        }
    }

    /// <summary>
    /// Common's classes joined as the app joins them (WearableApp): one HTTP client, the
    /// environment lookup over the native helper, and the hosted sign-in page played by a
    /// browser that stops at the redirect to the app's callback.
    /// </summary>
    public sealed class PanelTestApp : EncryptionUtils.IEnvLookupApiHelper
    {
        public const string Maria = "40021871-1", Dan = "40021871-2", Sofia = "40021871-3";

        public static readonly Dictionary<string, string> Passwords = new()
        {
            [Maria] = "Sunrise#2024", [Dan] = "Harbor#2024", [Sofia] = "Meadow#2024",
        };

        public PanelTestApp()
        {
            _ = PanelHost.Url;
            Http = new WearableHttpClient(null, new WearableHttpClient.ClientHostInfo
            {
                OperatingSystem = "android", OperatingSystemVer = "11", DeviceModel = "test", AppVersion = "1.0.0"
            });
            EnvLookup = new AuthUtils.EnvironmentLookupHelper(Http, this);
        }

        public WearableHttpClient Http { get; }

        public AuthUtils.EnvironmentLookupHelper EnvLookup { get; }

        /// <summary>The app's clock fix from a lookup reply (WearableApp's SetDateTimeFromLookupResponse).</summary>
        public Func<PanelHttpResponse, bool> DateFix { get; set; }

        /// <summary>Signs in on the hosted page and trades the code for tokens.</summary>
        public async Task<(GetTokensResponse tokens, AWSTokenInfo info)> SignIn(string user)
        {
            var (_, oauthUrl) = await EnvLookup.LookupOAuthUrl(user);
            var (_, clientId) = await EnvLookup.LookupAuthClientId(user);
            var login = AuthUtils.GetLoginAuthUrl(oauthUrl) + "?" +
                        NetUtils.GetUrlEncodedString(new LoginLogoutRequest { ClientId = clientId, RedirectUri = Auth.CallbackUrl });
            using var browser = new System.Net.Http.HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            Assert.Equal(HttpStatusCode.OK, (await browser.GetAsync(login)).StatusCode);
            var reply = await browser.PostAsync(login, new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["username"] = user, ["password"] = Passwords[user]
            }));
            var callback = Auth.AuthorizationCodeCallbackRegex.Match(reply.Headers.Location?.ToString() ?? "");
            Assert.True(callback.Success);
            var tokens = await Http.RequestTokens(AuthUtils.GetTokensAuthUrl(oauthUrl).ToString(), clientId,
                callback.Groups[Auth.GroupAuthorizationCode].Value, Auth.CallbackUrl);
            Assert.Equal(HttpStatusCode.OK, tokens.StatusCode);
            return (tokens, AuthUtils.DecodeToken(tokens.IdToken));
        }

        /// <summary>A functional API URL for the signed-in user.</summary>
        public async Task<string> FuncUrl(AWSTokenInfo info, Func<string, string, Uri> build) =>
            (await EnvLookup.LookupFuncApiUrl(info.UserName, info.ApiHostName, build)).authApiUrl.ToString();

        void EncryptionUtils.IEnvLookupApiHelper.GetSalt(out IntPtr salt) => NcaObstruction.GetEnvLookupApiHashingSalt(out salt);
        void EncryptionUtils.IEnvLookupApiHelper.FreeSalt(IntPtr salt) => NcaObstruction.FreeEnvLookupApiHashingSalt(salt);
        void EncryptionUtils.IEnvLookupApiHelper.GetDefaultPrsPhoneNumber(out IntPtr phoneNo) => NcaObstruction.GetDefaultPrsPhoneNumber(out phoneNo);
        void EncryptionUtils.IEnvLookupApiHelper.FreePrsPhoneNumber(IntPtr phoneNo) => NcaObstruction.FreePrsPhoneNumber(phoneNo);
        void EncryptionUtils.IEnvLookupApiHelper.GetEnvLookupApiUrl(out IntPtr url) => NcaObstruction.GetEnvLookupApiUrl(out url);
        void EncryptionUtils.IEnvLookupApiHelper.FreeEnvLookupApiUrl(IntPtr url) => NcaObstruction.FreeEnvLookupApiUrl(url);
        bool EncryptionUtils.IEnvLookupApiHelper.SetDateTimeFromLookupResponse(PanelHttpResponse response) => DateFix?.Invoke(response) ?? false;
    }
}
