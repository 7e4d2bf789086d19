// Stand-in of the panel study's backend: the OAuth hosted sign-in pages, the token endpoint, the
// ID and access tokens (JWTs signed with HMAC-SHA256 under a key made at start), and the identity
// provider's ConfirmForgotPassword call.
using System;
using System.Buffers.Text;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace PanelServer
{
    /// <summary>
    /// Issues and checks the tokens. ID token claims: sub, aud (client id), iss (OAuth base URL),
    /// token_use "id", auth_time, iat, exp (Unix seconds), cognito:username (the panelist id the
    /// user signs in with), cognito:groups (array), custom:api_host (functional API host with its
    /// scheme, no trailing slash), custom:panelist_id, custom:household_id, custom:environment.
    /// </summary>
    public sealed class TokenIssuer
    {
        private readonly byte[] key = RandomNumberGenerator.GetBytes(32);
        private readonly Settings settings;

        public TokenIssuer(Settings settings) => this.settings = settings;

        public (string idToken, string accessToken) Issue(Panelist p, HttpContext ctx)
        {
            var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var sub = new Guid(MD5.HashData(Encoding.UTF8.GetBytes(p.PanelistId))).ToString();
            var id = new Dictionary<string, object>
            {
                ["sub"] = sub,
                ["aud"] = settings.ClientId,
                ["iss"] = settings.OAuth(ctx),
                ["token_use"] = "id",
                ["auth_time"] = now,
                ["iat"] = now,
                ["exp"] = now + settings.TokenSeconds,
                ["cognito:username"] = p.PanelistId,
                ["cognito:groups"] = p.Groups ?? new List<string>(),
                ["custom:api_host"] = settings.FuncHost(ctx),
                ["custom:panelist_id"] = p.PanelistId,
                ["custom:household_id"] = p.Household.HouseholdId.ToString(),
                ["custom:environment"] = p.Household.Environment,
            };
            var access = new Dictionary<string, object>
            {
                ["sub"] = sub,
                ["client_id"] = settings.ClientId,
                ["iss"] = settings.OAuth(ctx),
                ["token_use"] = "access",
                ["scope"] = "openid",
                ["username"] = p.PanelistId,
                ["iat"] = now,
                ["exp"] = now + settings.TokenSeconds,
                ["jti"] = Guid.NewGuid().ToString(),
            };
            return (Sign(id), Sign(access));
        }

        private string Sign(Dictionary<string, object> claims)
        {
            var header = Segment("{\"alg\":\"HS256\",\"typ\":\"JWT\",\"kid\":\"panel-stand-in\"}");
            var payload = Segment(JsonSerializer.Serialize(claims));
            var signature = Base64Url.EncodeToString(HMACSHA256.HashData(key, Encoding.ASCII.GetBytes(header + "." + payload)));
            return header + "." + payload + "." + signature;
        }

        private static string Segment(string json) => Base64Url.EncodeToString(Encoding.UTF8.GetBytes(json));

        /// <summary>The claims of a token this server signed, of the given use and not expired; else null.</summary>
        public JsonObject Verify(string token, string use)
        {
            var parts = token?.Split('.');
            if (parts == null || parts.Length != 3) return null;
            try
            {
                var expected = HMACSHA256.HashData(key, Encoding.ASCII.GetBytes(parts[0] + "." + parts[1]));
                if (!CryptographicOperations.FixedTimeEquals(expected, Base64Url.DecodeFromChars(parts[2]))) return null;
                var claims = JsonNode.Parse(Base64Url.DecodeFromChars(parts[1])) as JsonObject;
                if (Api.Str(claims, "token_use") != use) return null;
                var exp = long.Parse(Api.Str(claims, "exp"));
                return exp > DateTimeOffset.UtcNow.ToUnixTimeSeconds() ? claims : null;
            }
            catch (Exception e) when (e is FormatException or JsonException or ArgumentException) { return null; }
        }
    }

    public static class OAuth
    {
        private static readonly TimeSpan CodeLifetime = TimeSpan.FromMinutes(5), SessionLifetime = TimeSpan.FromMinutes(3),
            RefreshLifetime = TimeSpan.FromDays(30), LockTime = TimeSpan.FromMinutes(5);

        internal static readonly TimeSpan ResetCodeLifetime = TimeSpan.FromHours(1);

        private const string Callback = "http://localhost";
        private const string BadLogin = "Incorrect username or password.";
        private const string Locked = "Password attempts exceeded: the application is busy, try again later.";
        private const string SessionExpired = "Invalid session for the user, session is expired. The sign-in requires authentication again.";
        // A wrong code and too many of them read apart as the app's check of the page's text
        // expects: only the second names the verification code.
        private const string BadCode = "Invalid code provided, please try again.";

        public static void Map(WebApplication app, Settings settings, Store store, TokenIssuer tokens, ILogger log)
        {
            // The parameters every hosted page takes: client_id, response_type=code, redirect_uri.
            string CheckQuery(HttpContext ctx, out string redirect)
            {
                redirect = (Api.Query(ctx, "redirect_uri") ?? "").TrimEnd('/');
                if (Api.Query(ctx, "client_id") != settings.ClientId) return "Invalid client id.";
                if (Api.Query(ctx, "response_type") != "code") return "Invalid response type.";
                return redirect != Callback ? "redirect_mismatch" : null;
            }
            string Params(string redirect) =>
                $"client_id={Uri.EscapeDataString(settings.ClientId)}&response_type=code&redirect_uri={Uri.EscapeDataString(redirect)}";
            IResult ToError(HttpContext ctx, string message) =>
                Results.Redirect(settings.OAuth(ctx) + "/error?error=invalid_request&error_description=" + Uri.EscapeDataString(message));

            IResult SignedIn(Panelist p, string redirect)
            {
                var code = Api.RandomHex(16);
                store.Codes[code] = (p.PanelistId, redirect, DateTime.UtcNow + CodeLifetime);
                return Results.Redirect(redirect + "/?code=" + code);
            }

            void Send(Panelist p, bool bySms, string text, string code)
            {
                store.SendCode(p, bySms, text, code);
                log?.LogInformation("To {To} ({PanelistId}): {Text} Code: {Code}", bySms ? p.RecoveryPhone : p.RecoveryEmail, p.PanelistId, text, code);
            }

            // ---- /login ----
            IResult LoginPage(HttpContext ctx, string query, string user, string error) => Page("Sign in",
                $"<form method=\"post\" action=\"{H(settings.OAuth(ctx))}/login?{H(query)}\" name=\"cognitoSignInForm\">" +
                $"<label for=\"signInFormUsername\">Panelist ID</label><input id=\"signInFormUsername\" name=\"username\" type=\"text\" value=\"{H(user)}\">" +
                "<label for=\"signInFormPassword\">Password</label><input id=\"signInFormPassword\" name=\"password\" type=\"password\">" +
                "<input name=\"signInSubmitButton\" type=\"submit\" value=\"Sign in\"></form>" +
                $"<a href=\"{H(settings.OAuth(ctx))}/forgotPassword?{H(query)}\">Forgot your password?</a>" + ErrorLine("loginErrorMessage", error));

            app.MapGet("/login", (HttpContext ctx) =>
            {
                var bad = CheckQuery(ctx, out var redirect);
                return bad != null ? ToError(ctx, bad) : LoginPage(ctx, Params(redirect), "", null);
            });

            app.MapPost("/login", async (HttpContext ctx) =>
            {
                var bad = CheckQuery(ctx, out var redirect);
                if (bad != null) return ToError(ctx, bad);
                var form = await ctx.Request.ReadFormAsync();
                string user = form["username"].ToString().Trim(), password = form["password"].ToString();
                lock (store.Sync)
                {
                    var p = store.Panelists.FirstOrDefault(x => string.Equals(x.PanelistId, user, StringComparison.OrdinalIgnoreCase));
                    if (p == null) return LoginPage(ctx, Params(redirect), user, BadLogin);
                    if (p.LockedUntil > DateTime.UtcNow) return LoginPage(ctx, Params(redirect), user, Locked);
                    if (p.Password != password)
                    {
                        if (++p.FailedSignIns >= 5) { p.LockedUntil = DateTime.UtcNow + LockTime; p.FailedSignIns = 0; }
                        return LoginPage(ctx, Params(redirect), user, BadLogin);
                    }
                    p.FailedSignIns = 0;
                    if (!p.MustChangePassword && !p.Mfa) return SignedIn(p, redirect);
                    var session = Api.RandomHex(16);
                    string mfaCode = null;
                    if (!p.MustChangePassword)
                    {
                        mfaCode = RandomNumberGenerator.GetInt32(1000000).ToString("D6");
                        Send(p, p.RecoveryPhone != null, "Your sign-in code is " + mfaCode + ".", mfaCode);
                    }
                    store.Sessions[session] = (p.PanelistId, Params(redirect), mfaCode, DateTime.UtcNow + SessionLifetime);
                    return Results.Redirect(settings.OAuth(ctx) + (p.MustChangePassword ? "/changePassword?" : "/mfa?") + Params(redirect) + "&session=" + session);
                }
            });

            // ---- /mfa and /changePassword: steps after a right password, tied by a session ----
            (Panelist p, string query, string code) Session(HttpContext ctx, bool mfa)
            {
                var id = Api.Query(ctx, "session") ?? "";
                if (!store.Sessions.TryGetValue(id, out var s) || s.expires < DateTime.UtcNow || (s.code != null) != mfa) return (null, null, null);
                return (store.Panelists.First(x => x.PanelistId == s.user), s.query, s.code);
            }

            IResult MfaPage(HttpContext ctx, Panelist p, string error)
            {
                var to = p.RecoveryPhone != null ? "by SMS to " + Store.MaskPhone(p.RecoveryPhone) : "by email to " + Store.MaskEmail(p.RecoveryEmail);
                return Page("Enter your code",
                    $"<p id=\"text-code\">We have sent a code {H(to)}. Enter the code to sign in.</p>" +
                    $"<form method=\"post\" action=\"{H(settings.OAuth(ctx))}/mfa{H(ctx.Request.QueryString.Value)}\">" +
                    "<input id=\"authentication_code\" name=\"authentication_code\" type=\"text\">" +
                    "<input class=\"btn submitButton-customizable\" name=\"signInSubmitButton\" type=\"submit\" value=\"Sign in\"></form>" +
                    ErrorLine("errorMessage", error));
            }

            app.MapGet("/mfa", (HttpContext ctx) =>
            {
                lock (store.Sync)
                {
                    var (p, _, _) = Session(ctx, true);
                    return p == null ? ToError(ctx, SessionExpired) : MfaPage(ctx, p, null);
                }
            });

            app.MapPost("/mfa", async (HttpContext ctx) =>
            {
                var form = await ctx.Request.ReadFormAsync();
                lock (store.Sync)
                {
                    var (p, query, code) = Session(ctx, true);
                    if (p == null) return ToError(ctx, SessionExpired);
                    if (form["authentication_code"].ToString().Trim() != code) return MfaPage(ctx, p, "Invalid code received for user");
                    store.Sessions.Remove(Api.Query(ctx, "session"));
                    return SignedIn(p, Callback);
                }
            });

            IResult NewPasswordPage(string title, string action, string textCode, string codeInput, string button, string error) => Page(title,
                (textCode == null ? "" : $"<p id=\"text-code\">{H(textCode)}</p>") +
                $"<form method=\"post\" action=\"{H(action)}\">{codeInput}" +
                "<label for=\"new_password\">New Password</label><input id=\"new_password\" name=\"new_password\" type=\"password\" onkeyup=\"checkResetPasswordMatch()\">" +
                "<label for=\"confirm_password\">Enter New Password Again</label><input id=\"confirm_password\" name=\"confirm_password\" type=\"password\">" +
                string.Concat(Policy.Select(r => $"<div id=\"{r.cls}\" class=\"passwordCheck-valid-customizable\"><span class=\"{r.cls}\">&#10003;</span><span class=\"checkPasswordText\">{H(r.text)}</span></div>")) +
                $"<input name=\"reset_password\" type=\"submit\" value=\"{H(button)}\"></form>" + ErrorLine("errorMessage", error) + PolicyScript);

            app.MapGet("/changePassword", (HttpContext ctx) =>
            {
                lock (store.Sync)
                {
                    var (p, _, _) = Session(ctx, false);
                    return p == null ? ToError(ctx, SessionExpired)
                        : NewPasswordPage("Change Password", settings.OAuth(ctx) + "/changePassword" + ctx.Request.QueryString.Value, "Please enter a new password.", "", "Send", null);
                }
            });

            app.MapPost("/changePassword", async (HttpContext ctx) =>
            {
                var form = await ctx.Request.ReadFormAsync();
                lock (store.Sync)
                {
                    var (p, _, _) = Session(ctx, false);
                    if (p == null) return ToError(ctx, SessionExpired);
                    var error = NewPasswordError(form["new_password"], form["confirm_password"]);
                    if (error != null)
                        return NewPasswordPage("Change Password", settings.OAuth(ctx) + "/changePassword" + ctx.Request.QueryString.Value, "Please enter a new password.", "", "Send", error);
                    p.Password = form["new_password"];
                    p.MustChangePassword = false;
                    store.Sessions.Remove(Api.Query(ctx, "session"));
                    return SignedIn(p, Callback);
                }
            });

            // ---- /forgotPassword and /confirmForgotPassword ----
            IResult ForgotPage(HttpContext ctx, string query, string error) => Page("Forgot your password?",
                "<p>Enter your Panelist ID below and we will send a message to reset your password.</p>" +
                $"<form method=\"post\" action=\"{H(settings.OAuth(ctx))}/forgotPassword?{H(query)}\">" +
                "<input id=\"username\" name=\"username\" type=\"text\">" +
                "<input name=\"reset_my_password\" type=\"submit\" value=\"Reset my password\"></form>" + ErrorLine("errorMessage", error));

            app.MapGet("/forgotPassword", (HttpContext ctx) =>
            {
                var bad = CheckQuery(ctx, out var redirect);
                return bad != null ? ToError(ctx, bad) : ForgotPage(ctx, Params(redirect), null);
            });

            app.MapPost("/forgotPassword", async (HttpContext ctx) =>
            {
                var bad = CheckQuery(ctx, out var redirect);
                if (bad != null) return ToError(ctx, bad);
                var user = (await ctx.Request.ReadFormAsync())["username"].ToString().Trim();
                lock (store.Sync)
                {
                    var p = store.Panelists.FirstOrDefault(x => string.Equals(x.PanelistId, user, StringComparison.OrdinalIgnoreCase));
                    if (p == null) return ForgotPage(ctx, Params(redirect), "Username/client id combination not found.");
                    if (p.RecoveryEmail == null && p.RecoveryPhone == null)
                        return ForgotPage(ctx, Params(redirect), "Cannot reset password for the user as there is no registered/verified email or phone_number");
                    var code = RandomNumberGenerator.GetInt32(1000000).ToString("D6");
                    store.ResetCodes[p.PanelistId] = (code, DateTime.UtcNow + ResetCodeLifetime, 0);
                    Send(p, p.RecoveryEmail == null, "Your password reset code is " + code + ".", code);
                    return Results.Redirect($"{settings.OAuth(ctx)}/confirmForgotPassword?{Params(redirect)}&username={Uri.EscapeDataString(p.PanelistId)}");
                }
            });

            IResult ConfirmPage(HttpContext ctx, Panelist p, string error)
            {
                var to = p.RecoveryEmail != null ? "by email to " + Store.MaskEmail(p.RecoveryEmail) : "by SMS to " + Store.MaskPhone(p.RecoveryPhone);
                return NewPasswordPage("Reset your password", settings.OAuth(ctx) + "/confirmForgotPassword" + ctx.Request.QueryString.Value,
                    $"We have sent a password reset code {to}. Enter it below to reset your password.",
                    "<label for=\"forgot_password_code\">Code</label><input id=\"forgot_password_code\" name=\"forgot_password_code\" type=\"text\">",
                    "Change Password", error);
            }

            Panelist ResetUser(HttpContext ctx) =>
                store.Panelists.FirstOrDefault(x => string.Equals(x.PanelistId, Api.Query(ctx, "username"), StringComparison.OrdinalIgnoreCase));

            app.MapGet("/confirmForgotPassword", (HttpContext ctx) =>
            {
                var bad = CheckQuery(ctx, out _);
                lock (store.Sync)
                {
                    var p = ResetUser(ctx);
                    return bad != null || p == null ? ToError(ctx, bad ?? "Username/client id combination not found.") : ConfirmPage(ctx, p, null);
                }
            });

            app.MapPost("/confirmForgotPassword", async (HttpContext ctx) =>
            {
                var bad = CheckQuery(ctx, out var redirect);
                var form = await ctx.Request.ReadFormAsync();
                lock (store.Sync)
                {
                    var p = ResetUser(ctx);
                    if (bad != null || p == null) return ToError(ctx, bad ?? "Username/client id combination not found.");
                    var (kind, message) = ConfirmReset(store, p, form["forgot_password_code"].ToString().Trim(), form["new_password"], form["confirm_password"]);
                    return kind == null ? Results.Redirect(settings.OAuth(ctx) + "/login?" + Params(redirect)) : ConfirmPage(ctx, p, message);
                }
            });

            // ---- /logout and /error ----
            app.MapGet("/logout", (HttpContext ctx) =>
            {
                if (Api.Query(ctx, "client_id") != settings.ClientId) return ToError(ctx, "Invalid client id.");
                if (Api.Query(ctx, "logout_uri") is string logoutUri) return Results.Redirect(logoutUri);
                var bad = CheckQuery(ctx, out var redirect);
                return bad != null ? ToError(ctx, bad) : Results.Redirect(settings.OAuth(ctx) + "/login?" + Params(redirect));
            });

            app.MapGet("/error", (HttpContext ctx) => Page("Error",
                ErrorLine("errorMessage", Api.Query(ctx, "error_description") ?? "An error was encountered with the requested page.")));

            // ---- /oauth2/token ----
            app.MapPost("/oauth2/token", async (HttpContext ctx) =>
            {
                if (!ctx.Request.HasFormContentType) return TokenError("invalid_request");
                var form = await ctx.Request.ReadFormAsync();
                if (form["client_id"] != settings.ClientId) return TokenError("invalid_client");
                lock (store.Sync)
                {
                    switch (form["grant_type"].ToString())
                    {
                        case "authorization_code":
                        {
                            var code = form["code"].ToString();
                            if (!store.Codes.Remove(code, out var c) || c.expires < DateTime.UtcNow
                                || c.redirect != form["redirect_uri"].ToString().TrimEnd('/'))
                                return TokenError("invalid_grant");
                            var p = store.Panelists.First(x => x.PanelistId == c.user);
                            var refresh = Api.RandomHex(32);
                            store.RefreshTokens[refresh] = (p.PanelistId, settings.ClientId, DateTime.UtcNow + RefreshLifetime);
                            return TokenReply(p, refresh);
                        }
                        case "refresh_token":
                        {
                            if (!store.RefreshTokens.TryGetValue(form["refresh_token"].ToString(), out var r) || r.expires < DateTime.UtcNow)
                                return TokenError("invalid_grant");
                            return TokenReply(store.Panelists.First(x => x.PanelistId == r.user), null);
                        }
                        default:
                            return TokenError("unsupported_grant_type");
                    }
                }

                IResult TokenReply(Panelist p, string refresh)
                {
                    var (id, access) = tokens.Issue(p, ctx);
                    var reply = new Dictionary<string, object>
                    {
                        ["id_token"] = id,
                        ["access_token"] = access,
                        ["expires_in"] = settings.TokenSeconds,
                        ["token_type"] = "Bearer",
                    };
                    // A refresh answers without a new refresh token; the app keeps its old one.
                    if (refresh != null) reply["refresh_token"] = refresh;
                    return Results.Json(reply, Api.Json);
                }
            });

            // ---- The identity provider's API (the app's SetNewUserPassword): POST / with X-Amz-Target ----
            app.MapPost("/", async (HttpContext ctx) =>
            {
                const string amzJson = "application/x-amz-json-1.1";
                IResult Amz(int status, object body) => Results.Content(JsonSerializer.Serialize(body, Api.Json), amzJson, Encoding.UTF8, status);
                if (ctx.Request.Headers["X-Amz-Target"] != "AWSCognitoIdentityProviderService.ConfirmForgotPassword")
                    return Amz(400, new { __type = "UnknownOperationException", message = "Unknown operation" });
                var req = await Api.ReadJson(ctx);
                lock (store.Sync)
                {
                    var p = store.Panelists.FirstOrDefault(x => string.Equals(x.PanelistId, Api.Str(req, "Username"), StringComparison.OrdinalIgnoreCase));
                    if (Api.Str(req, "ClientId") != settings.ClientId || p == null)
                        return Amz(400, new { __type = p == null ? "UserNotFoundException" : "ResourceNotFoundException", message = "Username/client id combination not found." });
                    var password = Api.Str(req, "Password");
                    var (kind, message) = ConfirmReset(store, p, Api.Str(req, "ConfirmationCode"), password, password);
                    return kind == null ? Amz(200, new { }) : Amz(400, new { __type = kind, message });
                }
            });
        }

        /// <summary>Checks a reset code and sets the new password; (null, null) when done, else the error type and text.</summary>
        private static (string kind, string message) ConfirmReset(Store store, Panelist p, string code, string password, string confirm)
        {
            if (!store.ResetCodes.TryGetValue(p.PanelistId, out var c) || c.expires < DateTime.UtcNow)
                return ("ExpiredCodeException", "Invalid code provided, please request a code again.");
            if (c.code != code)
            {
                if (c.attempts + 1 >= 5)
                {
                    store.ResetCodes.Remove(p.PanelistId);
                    return ("LimitExceededException", "Attempt limit exceeded for the verification code, please try after some time.");
                }
                store.ResetCodes[p.PanelistId] = (c.code, c.expires, c.attempts + 1);
                return ("CodeMismatchException", BadCode);
            }
            var error = NewPasswordError(password, confirm);
            if (error != null) return ("InvalidPasswordException", error);
            store.ResetCodes.Remove(p.PanelistId);
            p.Password = password;
            p.MustChangePassword = false;
            p.LockedUntil = DateTime.MinValue;
            return (null, null);
        }

        /// <summary>The password rules, in the order of the app's Auth.PasswordRequirementClass.</summary>
        public static readonly (string cls, string text, int panelCode, Func<string, bool> ok)[] Policy =
        {
            ("check-lowerletter", "Password must contain a lower case letter", PanelCodes.LowerCase, s => s.Any(char.IsLower)),
            ("check-upperletter", "Password must contain an upper case letter", PanelCodes.UpperCase, s => s.Any(char.IsUpper)),
            ("check-symbols", "Password must contain a special character", PanelCodes.SpecialCharacter, s => s.Any(ch => !char.IsLetterOrDigit(ch) && !char.IsWhiteSpace(ch))),
            ("check-numbers", "Password must contain a number", PanelCodes.Digit, s => s.Any(char.IsDigit)),
            ("check-length", "Password must contain at least 8 characters", PanelCodes.MinLength, s => s.Length >= 8),
        };

        private static string NewPasswordError(string password, string confirm)
        {
            password ??= "";
            var failed = Policy.FirstOrDefault(r => !r.ok(password));
            if (failed.cls != null) return "Password does not conform to policy: " + failed.text;
            return password != confirm ? "Passwords do not match" : null;
        }

        private const string PolicyScript = @"<script>
function checkResetPasswordMatch() {
  var p = document.getElementById('new_password').value;
  var rules = { 'check-lowerletter': /[a-z]/.test(p), 'check-upperletter': /[A-Z]/.test(p),
    'check-symbols': /[^A-Za-z0-9\s]/.test(p), 'check-numbers': /[0-9]/.test(p), 'check-length': p.length >= 8 };
  for (var id in rules) document.getElementById(id).className = rules[id] ? 'passwordCheck-valid-customizable' : 'passwordCheck-notValid-customizable';
  return document.getElementsByClassName('passwordCheck-notValid-customizable').length == 0;
}
</script>";

        private static string H(string s) => WebUtility.HtmlEncode(s ?? "");

        private static string ErrorLine(string id, string error) =>
            string.IsNullOrEmpty(error) ? "" : $"<p id=\"{id}\" class=\"errorMessage-customizable\">{H(error)}</p>";

        private static IResult Page(string title, string body) => Results.Content(
            $"<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>{H(title)}</title></head>\n<body><h1>{H(title)}</h1>\n{body}\n</body></html>\n",
            "text/html; charset=utf-8");

        private static IResult TokenError(string error) => Results.Json(new Dictionary<string, object> { ["error"] = error }, Api.Json, statusCode: 400);
    }
}
