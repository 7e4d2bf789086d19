// Stand-in of the panel study's backend: the host, its settings, the reply envelope, the
// environment lookup and the Echo diagnostics sink. Start it with
//   dotnet run --project stubs/PanelServer --urls http://127.0.0.1:5080
// or, in process (tests), PanelServerApp.Build(args) then StartAsync().
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Org.BouncyCastle.Crypto.Digests;

namespace PanelServer
{
    /// <summary>Settings, read from environment variables or --NAME=value arguments.</summary>
    public sealed class Settings
    {
        public string Salt { get; init; }
        public string DataPath { get; init; }
        public string ClientId { get; init; }
        public string OAuthUrl { get; init; }
        public string AuthApiUrl { get; init; }
        public string AuthApiVersion { get; init; }
        public string FuncApiHost { get; init; }
        public string FuncApiVersion { get; init; }
        public string FeedbackDir { get; init; }
        public int TokenSeconds { get; init; }

        public static Settings From(IConfiguration c)
        {
            string Get(string name, string fallback) => string.IsNullOrWhiteSpace(c[name]) ? fallback : c[name].Trim();
            return new Settings
            {
                Salt = Get("PANEL_AUTH_SALT", "panel-stand-in-salt"),
                DataPath = Get("PANEL_DATA", Path.Combine(AppContext.BaseDirectory, "panel.json")),
                ClientId = Get("PANEL_CLIENT_ID", "panel-app-client"),
                OAuthUrl = Get("PANEL_OAUTH_URL", null)?.TrimEnd('/'),
                AuthApiUrl = Get("PANEL_AUTH_API_URL", null)?.TrimEnd('/'),
                AuthApiVersion = Get("PANEL_AUTH_API_VERSION", "v1"),
                FuncApiHost = Get("PANEL_FUNC_API_HOST", null)?.TrimEnd('/'),
                FuncApiVersion = Get("PANEL_FUNC_API_VERSION", "v1"),
                FeedbackDir = Get("PANEL_FEEDBACK_DIR", Path.Combine(Path.GetTempPath(), "panel-server-feedback")),
                TokenSeconds = int.Parse(Get("PANEL_TOKEN_SECONDS", "3600"), CultureInfo.InvariantCulture),
            };
        }

        /// <summary>
        /// This server's own base URL as the caller reached it: the scheme, the host name of the
        /// Host header and the connection's local port (the app's HTTP helper sets a Host header
        /// without the port).
        /// </summary>
        public static string Self(HttpContext ctx)
        {
            var host = ctx.Request.Host.HasValue ? ctx.Request.Host.Host : ctx.Connection.LocalIpAddress?.ToString();
            return $"{ctx.Request.Scheme}://{host}:{ctx.Connection.LocalPort}";
        }

        public string OAuth(HttpContext ctx) => OAuthUrl ?? Self(ctx);
        public string AuthApi(HttpContext ctx) => AuthApiUrl ?? Self(ctx) + "/auth";
        public string FuncHost(HttpContext ctx) => FuncApiHost ?? Self(ctx);
    }

    /// <summary>The panel reply envelope and small request helpers.</summary>
    public static class Api
    {
        public static readonly JsonSerializerOptions Json = new()
        {
            PropertyNamingPolicy = null,
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
        };

        public static IResult Ok(object body, string message = "OK") =>
            Results.Json(new { status = 200, success = true, message, errorCode = 0, body }, Json, statusCode: 200);

        public static IResult Fail(int httpStatus, int errorCode, string message, object body = null) =>
            Results.Json(new { status = httpStatus, success = false, message, errorCode, body }, Json, statusCode: httpStatus);

        public static IResult Unauthorized() => Fail(401, PanelCodes.Generic, "Missing or invalid ID token in the Authorization header");
        public static IResult Missing(string what) => Fail(400, PanelCodes.MissingParameters, "Missing or invalid parameter: " + what);

        public static async Task<string> ReadBody(HttpContext ctx)
        {
            using var reader = new StreamReader(ctx.Request.Body, Encoding.UTF8);
            return await reader.ReadToEndAsync();
        }

        /// <summary>The JSON object in the request body, or null when there is none.</summary>
        public static async Task<JsonObject> ReadJson(HttpContext ctx)
        {
            try { return JsonNode.Parse(await ReadBody(ctx)) as JsonObject; }
            catch (JsonException) { return null; }
        }

        /// <summary>A member's value as text, by any of the given names, ignoring case.</summary>
        public static string Str(JsonObject o, params string[] names)
        {
            if (o == null) return null;
            foreach (var name in names)
                foreach (var kv in o)
                    if (string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase) && kv.Value is JsonValue v)
                        return v.TryGetValue(out string s) ? s : v.ToJsonString();
            return null;
        }

        public static JsonNode Node(JsonObject o, string name) =>
            o?.FirstOrDefault(kv => string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase)).Value;

        public static string Query(HttpContext ctx, string name) =>
            ctx.Request.Query.TryGetValue(name, out var v) && !string.IsNullOrWhiteSpace(v.ToString()) ? v.ToString() : null;

        /// <summary>
        /// The environment lookup token exactly as the app's EncryptionUtils computes it: lowercase
        /// hex of SHA3-256 over ASCII(id), then the salt, then the UTC date as MMddyy.
        /// </summary>
        public static string EnvLookupToken(string id, string salt, DateTime utcDate)
        {
            var bytes = Encoding.ASCII.GetBytes(id + salt + utcDate.ToString("MMddyy", CultureInfo.InvariantCulture));
            var digest = new Sha3Digest(256);
            digest.BlockUpdate(bytes, 0, bytes.Length);
            var hash = new byte[32];
            digest.DoFinal(hash, 0);
            return Convert.ToHexString(hash).ToLowerInvariant();
        }

        public static string RandomHex(int bytes) => Convert.ToHexString(RandomNumberGenerator.GetBytes(bytes)).ToLowerInvariant();
    }

    /// <summary>The error codes the app's code checks.</summary>
    public static class PanelCodes
    {
        public const int MissingParameters = 115, ProfileAlreadyAdded = 118, ProfileAlreadyDeleted = 120,
            IncorrectPasswordEmail = 124, SpecialCharacter = 125, InvalidPanelistId = 136, WrongCurrentPassword = 144,
            UpperCase = 148, LowerCase = 149, MinLength = 150, Digit = 151, InvalidEmail = 152, TooManyAttempts = 153,
            InvalidPhone = 161, UserNotFound = 188, SerialMismatch = 189, RegistrationOver = 190, NoContacts = 192,
            InvalidValidationToken = 195, ValidationTokenExpired = 196, LimitExceeded = 197,
            TravelVersionMismatch = 202, WrongPanelistId = 209, InvalidDateTime = 210, InvalidAuthToken = 211,
            Generic = 300;
    }

    public static class PanelServerApp
    {
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            var settings = Settings.From(builder.Configuration);
            var app = builder.Build();
            var log = app.Services.GetService(typeof(ILoggerFactory)) is ILoggerFactory f ? f.CreateLogger("PanelServer") : null;
            var store = new Store(settings.DataPath);
            var ca = new CertificateAuthority();
            var tokens = new TokenIssuer(settings);
            log?.LogInformation("Data from {Path}: {Households} households, {Panelists} panelists", settings.DataPath,
                store.File.Households.Count, store.Panelists.Count());

            // Any failure inside a handler still answers with the JSON envelope.
            app.Use(async (ctx, next) =>
            {
                try { await next(ctx); }
                catch (Exception ex) when (!ctx.Response.HasStarted)
                {
                    log?.LogError(ex, "{Method} {Path} failed", ctx.Request.Method, ctx.Request.Path);
                    await Api.Fail(500, PanelCodes.Generic, ex.Message).ExecuteAsync(ctx);
                }
            });

            MapEnvironmentLookup(app, settings, store);
            MapEcho(app, store, log);
            OAuth.Map(app, settings, store, tokens, log);
            PanelApi.Map(app, settings, store, tokens, ca, log);
            return app;
        }

        public static void Main(string[] args) => Build(args).Run();

        /// <summary>POST /envlookup and POST {authApi}/{v}/panelcontactdetails: same request, same token check.</summary>
        private static void MapEnvironmentLookup(WebApplication app, Settings settings, Store store)
        {
            async Task<(IResult error, Panelist panelist, Household household)> Check(HttpContext ctx)
            {
                var req = await Api.ReadJson(ctx);
                var id = Api.Str(req, "signup_data");
                var token = Api.Str(req, "auth_token");
                if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(token))
                    return (Api.Missing("signup_data, auth_token"), null, null);
                if (!string.Equals(token, Api.EnvLookupToken(id, settings.Salt, DateTime.UtcNow.Date), StringComparison.Ordinal))
                    return (Api.Fail(401, PanelCodes.InvalidAuthToken, "Invalid auth token"), null, null);
                lock (store.Sync)
                {
                    var p = store.Find(id);
                    // An id the panel does not know still gets the first household's environment,
                    // so the sign-in page (not a lookup error) tells the user the id is wrong.
                    return (null, p, p?.Household ?? store.File.Households.First());
                }
            }

            app.MapPost("/envlookup", async (HttpContext ctx) =>
            {
                var (error, _, h) = await Check(ctx);
                if (error != null) return error;
                return Api.Ok(new Dictionary<string, object>
                {
                    ["Cognito_auth_url"] = settings.OAuth(ctx),
                    ["Cognito_client_id"] = settings.ClientId,
                    ["functional_api_base_url_version"] = settings.FuncApiVersion,
                    ["authentication_api_base_url"] = settings.AuthApi(ctx),
                    ["authentication_api_base_url_version"] = settings.AuthApiVersion,
                    ["environment"] = h.Environment,
                    ["Panel_Operations_Contact_Number"] = store.File.SupportPhone,
                });
            });

            app.MapPost($"/auth/{settings.AuthApiVersion}/panelcontactdetails", async (HttpContext ctx) =>
            {
                var (error, _, _) = await Check(ctx);
                return error ?? Api.Ok(new Dictionary<string, object> { ["Panel_Operations_Contact_Number"] = store.File.SupportPhone });
            });
        }

        /// <summary>POST /event/{name}: Echo diagnostics, kept in memory and logged; GET /event lists them; GET /dcr takes DCR pings.</summary>
        private static void MapEcho(WebApplication app, Store store, ILogger log)
        {
            app.MapPost("/event/{name}", async (HttpContext ctx, string name) =>
            {
                var body = await Api.ReadBody(ctx);
                JsonNode json;
                try { json = JsonNode.Parse(body); } catch (JsonException) { json = JsonValue.Create(body); }
                int count;
                lock (store.Sync)
                {
                    store.EchoEvents.Add(new { name, receivedAt = DateTime.UtcNow.ToString("O"), report = json });
                    count = store.EchoEvents.Count;
                }
                log?.LogInformation("Echo {Name}: {Message} ({Calls} API calls)", name,
                    Api.Str(json as JsonObject, "app-message"), (Api.Node(json as JsonObject, "api-calls") as JsonArray)?.Count ?? 0);
                return Results.Json(new { @event = name, recorded = count }, Api.Json);
            });
            app.MapGet("/event", () => { lock (store.Sync) return Results.Json(store.EchoEvents.ToList(), Api.Json); });
            // The audience-measurement collector: the wear-reminder pings (GET with the ping's fields as query).
            app.MapGet("/dcr", (HttpContext ctx) =>
            {
                int count;
                lock (store.Sync)
                {
                    store.DcrPings.Add(ctx.Request.Query.ToDictionary(q => q.Key, q => q.Value.ToString()));
                    count = store.DcrPings.Count;
                }
                log?.LogInformation("DCR ping {Query}", ctx.Request.QueryString.Value);
                return Results.Text($"ping {count} recorded");
            });
            app.MapGet("/dcr/pings", () => { lock (store.Sync) return Results.Json(store.DcrPings.ToList(), Api.Json); });
            // What would have been e-mailed or texted (password reset and MFA codes).
            app.MapGet("/outbox", () => { lock (store.Sync) return Results.Json(store.Outbox.ToList(), Api.Json); });
        }
    }
}
