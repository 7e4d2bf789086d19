// Stand-in of the panel study's backend: the functional API under /{version}/ (every call needs
// the raw ID token in Authorization) and the authentication API under /auth/{version}/.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Org.BouncyCastle.Asn1.X509;

namespace PanelServer
{
    public static class PanelApi
    {
        private static readonly Regex EmailRegex = new(@"^[.\-_a-zA-Z0-9]+@(?:[a-zA-Z0-9][\-a-zA-Z0-9]+\.)+[a-zA-Z]{2,6}$");
        private static readonly Regex PhoneRegex = new(@"^[0-9]\d{9}$");
        private const int PageSize = 20, MaxWrongPasswords = 5, MaxContactMethodCalls = 5;
        private static readonly TimeSpan ValidateTokenLifetime = TimeSpan.FromMinutes(30), CertTokenLifetime = TimeSpan.FromMinutes(10);

        private sealed record Caller(Panelist Me, bool Admin);

        public static void Map(WebApplication app, Settings settings, Store store, TokenIssuer tokens, CertificateAuthority ca, ILogger log)
        {
            var v = "/" + settings.FuncApiVersion;

            // The app sends the raw ID token, without a "Bearer " prefix; anything else is refused.
            Caller Who(HttpContext ctx)
            {
                var raw = ctx.Request.Headers.Authorization.ToString();
                if (string.IsNullOrEmpty(raw) || raw.Contains(' ')) return null;
                var claims = tokens.Verify(raw, "id");
                var me = store.Panelists.FirstOrDefault(p => p.PanelistId == Api.Str(claims, "cognito:username"));
                var groups = Api.Node(claims, "cognito:groups") as JsonArray;
                return me == null ? null : new Caller(me, groups?.Any(g => g?.ToString() == "Admin") == true);
            }

            void On(string method, string path, Func<HttpContext, Caller, JsonObject, IResult> handler) =>
                app.MapMethods(v + path, new[] { method }, async (HttpContext ctx) =>
                {
                    var body = method is "POST" or "PUT" or "DELETE" && ctx.Request.ContentLength != 0 ? await Api.ReadJson(ctx) : null;
                    lock (store.Sync)
                    {
                        var caller = Who(ctx);
                        return caller == null ? Api.Unauthorized() : handler(ctx, caller, body);
                    }
                });

            // The panelist a call is about: the caller when no id is given, else a member of the
            // caller's household (any panelist for an admin).
            Panelist Subject(Caller c, string id, out IResult error)
            {
                error = null;
                if (string.IsNullOrWhiteSpace(id)) return c.Me;
                var p = store.Panelists.FirstOrDefault(x => string.Equals(x.PanelistId, id.Trim(), StringComparison.OrdinalIgnoreCase));
                if (p == null) error = Api.Fail(404, PanelCodes.InvalidPanelistId, "Unknown panelist " + id);
                else if (p.Household != c.Me.Household && !c.Admin) error = Api.Fail(403, PanelCodes.WrongPanelistId, "Panelist " + id + " is not in your household");
                return error == null ? p : null;
            }

            // ---- Profiles and permissions ----
            On("GET", "/profile", (ctx, c, _) =>
            {
                var p = Subject(c, Api.Query(ctx, "panelist_id"), out var error);
                if (error != null) return error;
                if (p != c.Me && !c.Admin && !c.Me.Permissions.Contains(p.PanelistId, StringComparer.OrdinalIgnoreCase))
                    return Api.Fail(403, PanelCodes.Generic, $"{c.Me.PanelistId} may not view the profile of {p.PanelistId}");
                return Api.Ok(Store.Profile(p, DateTime.UtcNow));
            });

            On("GET", "/householdprofile", (ctx, c, _) =>
            {
                var id = Api.Query(ctx, "household_id");
                var h = id == null ? c.Me.Household : store.FindHousehold(id);
                if (h == null) return Api.Fail(404, PanelCodes.Generic, "Unknown household " + id);
                if (h != c.Me.Household && !c.Admin) return Api.Fail(403, PanelCodes.Generic, "Not your household");
                return Api.Ok(Store.HouseholdProfile(h, DateTime.UtcNow));
            });

            On("GET", "/permissions", (_, c, _) => Api.Ok(c.Me.Permissions.ToList()));

            On("POST", "/permissions", (_, c, body) =>
            {
                var p = Subject(c, Api.Str(body, "panelistId") ?? "", out var error);
                if (error != null) return error;
                if (p == c.Me) return Api.Missing("panelistId (another panelist of the household)");
                if (c.Me.Permissions.Contains(p.PanelistId)) return Api.Fail(409, PanelCodes.ProfileAlreadyAdded, "Profile already added");
                c.Me.Permissions.Add(p.PanelistId);
                return Api.Ok(c.Me.Permissions.ToList());
            });

            On("DELETE", "/permissions", (_, c, body) =>
            {
                var p = Subject(c, Api.Str(body, "panelistId") ?? "", out var error);
                if (error != null) return error;
                if (!c.Me.Permissions.Remove(p.PanelistId)) return Api.Fail(409, PanelCodes.ProfileAlreadyDeleted, "Profile already deleted");
                return Api.Ok(c.Me.Permissions.ToList());
            });

            On("GET", "/equipmenttype", (ctx, c, _) =>
            {
                var p = Subject(c, Api.Query(ctx, "panelist_id"), out var error);
                return error ?? Api.Ok(new { equipmentType = p.EquipmentType });
            });

            // ---- Credentials ----
            IResult WrongPassword(Caller c, int code)
            {
                c.Me.FailedPasswordChecks++;
                return c.Me.FailedPasswordChecks >= MaxWrongPasswords
                    ? Api.Fail(400, PanelCodes.TooManyAttempts, "Too many attempts, try again later")
                    : Api.Fail(400, code, "Incorrect password");
            }

            On("POST", "/passwordreset", (_, c, body) =>
            {
                var access = tokens.Verify(Api.Str(body, "accesstoken"), "access");
                if (access == null || Api.Str(access, "username") != c.Me.PanelistId) return Api.Fail(401, PanelCodes.Generic, "Invalid access token");
                if (c.Me.FailedPasswordChecks >= MaxWrongPasswords) return Api.Fail(400, PanelCodes.TooManyAttempts, "Too many attempts, try again later");
                if (Api.Str(body, "password") != c.Me.Password) return WrongPassword(c, PanelCodes.WrongCurrentPassword);
                var newPassword = Api.Str(body, "newpassword") ?? "";
                var failed = OAuth.Policy.FirstOrDefault(r => !r.ok(newPassword));
                if (failed.cls != null) return Api.Fail(400, failed.panelCode, failed.text);
                var email = Api.Str(body, "email");
                if (!string.IsNullOrEmpty(email) && !EmailRegex.IsMatch(email)) return Api.Fail(400, PanelCodes.InvalidEmail, "Invalid e-mail address");
                c.Me.Password = newPassword;
                c.Me.FailedPasswordChecks = 0;
                if (!string.IsNullOrEmpty(email)) c.Me.RecoveryEmail = email;
                return Api.Ok(new { panelistId = c.Me.PanelistId }, "Password changed");
            });

            On("POST", "/emailreset", (_, c, body) =>
            {
                if (Api.Str(body, "password") != c.Me.Password) return WrongPassword(c, PanelCodes.IncorrectPasswordEmail);
                var email = Api.Str(body, "email")?.Trim();
                if (email == null || !EmailRegex.IsMatch(email)) return Api.Fail(400, PanelCodes.InvalidEmail, "Invalid e-mail address");
                c.Me.RecoveryEmail = email;
                c.Me.FailedPasswordChecks = 0;
                return Api.Ok(new { panelistId = c.Me.PanelistId, recoveryEmail = email });
            });

            On("POST", "/phonenumberreset", (_, c, body) =>
            {
                if (Api.Str(body, "password") != c.Me.Password) return WrongPassword(c, PanelCodes.WrongCurrentPassword);
                var phone = Api.Str(body, "phoneNumber")?.Trim();
                if (phone == null || !PhoneRegex.IsMatch(phone)) return Api.Fail(400, PanelCodes.InvalidPhone, "Invalid phone number");
                c.Me.RecoveryPhone = phone;
                c.Me.FailedPasswordChecks = 0;
                return Api.Ok(new { panelistId = c.Me.PanelistId, recoveryPhone = phone });
            });

            // ---- Contact info, contact us, feedback ----
            On("GET", "/contactinfo", (ctx, c, _) =>
            {
                var p = Subject(c, Api.Query(ctx, "panelist_id"), out var error);
                return error ?? Api.Ok(Store.ContactInfo(p));
            });

            On("POST", "/contactinfo", (_, c, body) =>
            {
                if (body == null) return Api.Missing("contact info");
                var p = Subject(c, Api.Str(body, "panelistId", "panelist_id"), out var error);
                if (error != null) return error;
                bool Has(string name) => body.Any(kv => string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase));
                string Val(string name) => Api.Str(body, name)?.Trim() is { Length: > 0 } s ? s : null;
                if (Val("primaryEmail") is string e && !EmailRegex.IsMatch(e)) return Api.Missing("primaryEmail");
                if (Val("primaryPhoneNum") is string ph && !PhoneRegex.IsMatch(ph)) return Api.Missing("primaryPhoneNum");
                if (Has("firstName")) p.FirstName = Val("firstName") ?? p.FirstName;
                if (Has("lastName")) p.LastName = Val("lastName") ?? p.LastName;
                if (Has("middleName")) p.MiddleName = Val("middleName");
                if (Has("preferredName")) p.PreferredName = Val("preferredName");
                if (Has("primaryEmail")) p.Email = Val("primaryEmail");
                if (Has("primaryPhoneNum")) p.Phone = Val("primaryPhoneNum");
                if (Has("primaryPhoneType")) p.PhoneType = Val("primaryPhoneType");
                return Api.Ok(Store.ContactInfo(p));
            });

            On("POST", "/contactus", (_, c, body) =>
            {
                var comment = Api.Str(body, "comment");
                if (string.IsNullOrWhiteSpace(comment)) return Api.Missing("comment");
                var id = store.NextId++;
                store.ContactMessages.Add(new { id, panelistId = c.Me.PanelistId, comment, reason = Api.Str(body, "contactreason"),
                    tags = Api.Node(body, "householdTag")?.ToJsonString(), at = DateTime.UtcNow });
                log?.LogInformation("Contact us from {PanelistId}: {Comment}", c.Me.PanelistId, comment);
                return Api.Ok(new { id });
            });

            app.MapPost(v + "/feedback/{fileName}", async (HttpContext ctx, string fileName) =>
            {
                Caller c;
                lock (store.Sync) c = Who(ctx);
                if (c == null) return Api.Unauthorized();
                if (!ctx.Request.HasFormContentType) return Api.Missing("multipart file");
                var form = await ctx.Request.ReadFormAsync();
                if (form.Files.Count == 0) return Api.Missing("multipart file");
                Directory.CreateDirectory(settings.FeedbackDir);
                var saved = new List<object>();
                foreach (var file in form.Files)
                {
                    var path = Path.Combine(settings.FeedbackDir,
                        $"{c.Me.PanelistId}-{DateTime.UtcNow:yyyyMMddHHmmssfff}-{Path.GetFileName(file.FileName ?? fileName)}");
                    await using (var output = File.Create(path)) await file.CopyToAsync(output);
                    saved.Add(new { fileName = Path.GetFileName(path), bytes = file.Length });
                }
                lock (store.Sync) store.Feedback.AddRange(saved);
                log?.LogInformation("Feedback from {PanelistId} kept in {Dir}", c.Me.PanelistId, settings.FeedbackDir);
                return Api.Ok(saved);
            });

            // ---- Notifications ----
            IEnumerable<NotificationData> Visible(Caller c) =>
                store.File.Notifications.Where(n => !n.Deleted && (c.Admin || store.Find(n.PanelistId)?.Household == c.Me.Household));

            On("GET", "/notifications", (ctx, c, _) =>
            {
                var p = Subject(c, Api.Query(ctx, "panelist_id"), out var error);
                if (error != null) return error;
                var list = Visible(c).Where(n => n.PanelistId == p.PanelistId);
                if (bool.TryParse(Api.Query(ctx, "read"), out var read)) list = list.Where(n => (n.ReadAt != null) == read);
                if (Api.Query(ctx, "action") == "count") return Api.Ok(new { count = list.Count() });
                return Api.Ok(new
                {
                    panelistId = p.PanelistId,
                    notifications = list.ToDictionary(n => n.Id.ToString(CultureInfo.InvariantCulture),
                        n => new[] { n.SentAt.ToString(Store.DateTimeFormat, CultureInfo.InvariantCulture), n.ReadAt != null ? "y" : "n" })
                });
            });

            On("POST", "/notifications", (_, c, body) =>
            {
                if (Api.Node(body, "notifications") is not JsonArray ids) return Api.Missing("notifications");
                var wanted = ids.Select(i => i?.ToString()).ToHashSet();
                return Api.Ok(Visible(c).Where(n => wanted.Contains(n.Id.ToString(CultureInfo.InvariantCulture))).Select(Store.Notification).ToList());
            });

            On("PUT", "/notifications", (_, c, body) =>
            {
                var n = Visible(c).FirstOrDefault(x => x.Id.ToString(CultureInfo.InvariantCulture) == Api.Str(body, "groupId"));
                if (n == null) return Api.Fail(404, PanelCodes.Generic, "Unknown notification " + Api.Str(body, "groupId"));
                n.ReadAt = DateTime.TryParseExact(Api.Str(body, "readDate"), Store.DateTimeFormat, CultureInfo.InvariantCulture,
                    DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var at) ? at : DateTime.UtcNow;
                return Api.Ok(Store.Notification(n));
            });

            On("DELETE", "/notifications", (ctx, c, _) =>
            {
                var n = Visible(c).FirstOrDefault(x => x.Id.ToString(CultureInfo.InvariantCulture) == Api.Query(ctx, "id"));
                if (n == null) return Api.Fail(404, PanelCodes.Generic, "Unknown notification " + Api.Query(ctx, "id"));
                n.Deleted = true;
                return Api.Ok(new { id = n.Id });
            });

            // ---- Travel plans (away from home) ----
            On("GET", "/afh", (ctx, c, _) =>
            {
                var p = Subject(c, Api.Query(ctx, "panelist_id"), out var error);
                if (error != null) return error;
                var records = store.Travel.Where(r => store.Find(r.PanelistId)?.Household == p.Household).OrderBy(r => r.Start).ThenBy(r => r.PanelistId);
                if (int.TryParse(Api.Query(ctx, "page"), out var page))
                    records = records.Skip(page * PageSize).Take(PageSize).OrderBy(r => r.Start).ThenBy(r => r.PanelistId);
                return Api.Ok(new { payloads = records.Select(Store.TravelRecordJson).ToList() });
            });

            On("POST", "/afh", (_, c, body) =>
            {
                if (Api.Node(body, "afhReq") is not JsonArray changes) return Api.Missing("afhReq");
                var plan = new List<(string action, JsonObject item, TravelRecord record, DateTime start, DateTime end)>();
                var results = new List<object>();
                var conflict = false;
                foreach (var change in changes.OfType<JsonObject>())
                {
                    var action = Api.Str(change, "action");
                    foreach (var item in (Api.Node(change, "afh") as JsonArray ?? new JsonArray()).OfType<JsonObject>())
                    {
                        var p = Subject(c, Api.Str(item, "panelistId") ?? "", out var error);
                        if (error != null) return error;
                        if (action == "add")
                        {
                            if (!TravelDate(Api.Str(item, "startDate"), out var s) || !TravelDate(Api.Str(item, "endDate"), out var e) || e < s)
                                return Api.Missing("startDate, endDate (MM/dd/yy)");
                            plan.Add((action, item, null, s, e));
                            continue;
                        }
                        if (action != "edit" && action != "delete") return Api.Missing("action (add, edit, delete)");
                        var id = long.TryParse(Api.Str(item, "id"), out var i) ? i : -1;
                        var record = store.Travel.FirstOrDefault(r => r.Id == id && r.PanelistId == p.PanelistId);
                        DateTime start = default, end = default;
                        if (action == "edit" && (!TravelDate(Api.Str(item, "newStartDate"), out start) || !TravelDate(Api.Str(item, "newEndDate"), out end) || end < start))
                            return Api.Missing("newStartDate, newEndDate (MM/dd/yy)");
                        // The version (and, when given, the current start date) must be what the
                        // server holds, or someone else changed the plan first.
                        var stale = record == null || Api.Str(item, "version") != record.Version.ToString(CultureInfo.InvariantCulture)
                            || (Api.Str(item, "currentStartDate") is string cur && (!TravelDate(cur, out var cs) || cs != record.Start));
                        conflict |= stale;
                        results.Add(new { id, responseCode = stale ? PanelCodes.TravelVersionMismatch : 200 });
                        plan.Add((action, item, record, start, end));
                    }
                }
                if (conflict) return Api.Fail(409, PanelCodes.TravelVersionMismatch, "The travel plan was changed meanwhile", new { response = results });
                results.Clear();
                foreach (var (action, item, record, start, end) in plan)
                {
                    if (action == "add")
                    {
                        var r = new TravelRecord { Id = store.NextId++, PanelistId = store.Find(Api.Str(item, "panelistId")).PanelistId, Version = 1, Start = start, End = end };
                        store.Travel.Add(r);
                        results.Add(new { id = r.Id, responseCode = 200 });
                    }
                    else if (action == "edit")
                    {
                        record.Start = start;
                        record.End = end;
                        record.Version++;
                        results.Add(new { id = record.Id, responseCode = 200 });
                    }
                    else
                    {
                        store.Travel.Remove(record);
                        results.Add(new { id = record.Id, responseCode = 200 });
                    }
                }
                return Api.Ok(new { response = results });
            });

            // ---- App install, token, settings ----
            On("POST", "/install", (ctx, c, body) =>
            {
                var appId = Api.Str(body, "appID");
                if (string.IsNullOrWhiteSpace(appId)) return Api.Missing("appID");
                var householdId = c.Me.Household.HouseholdId.ToString(CultureInfo.InvariantCulture);
                if (!store.Installs.TryGetValue(appId, out var install))
                {
                    store.Installs[appId] = install = new Install
                    {
                        AppId = appId,
                        GatewayId = "GW" + Hash(appId)[..10].ToUpperInvariant(),
                        GatewayAddress = 0x7000 + store.Installs.Values.Count(i => store.Find(i.PanelistId)?.Household == c.Me.Household),
                        Password = Api.RandomHex(12),
                    };
                }
                install.PanelistId = c.Me.PanelistId;
                install.Os = Api.Str(body, "appOS");
                install.AppVersion = Api.Str(body, "appVersion");
                install.DeviceId = Api.Str(body, "deviceID");
                install.OsVersion = Api.Str(body, "osVersion");
                install.FbRegToken = Api.Str(body, "fbRegToken");
                log?.LogInformation("Install {AppId} of {PanelistId}, registration token {Token}", appId, install.PanelistId, install.FbRegToken);
                var self = new Uri(Settings.Self(ctx));
                return Api.Ok(new
                {
                    id = install.GatewayId,
                    name = $"{install.Os} {install.DeviceId}".Trim(),
                    // Empty certificate fields: the app then asks for a client certificate by CSR.
                    rootCAfile = "",
                    rootCApath = "",
                    certsFile = "",
                    privateKey = "",
                    loginID = install.GatewayId,
                    password = install.Password,
                    brokerHost = self.Host,
                    brokerPortNo = 8883,
                    keepAlive = 60,
                    gatewayId = install.GatewayId,
                    gatewayAddress = install.GatewayAddress,
                    networkKey = Hash("network:" + householdId)[..32],
                    appKeys = new[] { Hash("app:" + householdId)[..32] },
                    organizationalUnitName = c.Me.PanelistId,
                    HTTPHost = self.Host,
                    HTTPHostPort = self.Port,
                    installAPIVersion = settings.FuncApiVersion,
                });
            });

            On("POST", "/updatetoken", (_, c, body) =>
            {
                if (!store.Installs.TryGetValue(Api.Str(body, "appID") ?? "", out var install)) return Api.Fail(404, PanelCodes.Generic, "Unknown appID");
                install.PanelistId = c.Me.PanelistId;
                install.Os = Api.Str(body, "appOS") ?? install.Os;
                install.AppVersion = Api.Str(body, "appVersion") ?? install.AppVersion;
                install.DeviceId = Api.Str(body, "deviceID") ?? install.DeviceId;
                return Api.Ok(new { appID = install.AppId, gatewayId = install.GatewayId });
            });

            string SettingKey(HttpContext ctx, Caller c) => $"{c.Me.PanelistId}|{Api.Query(ctx, "deviceId")}|{Api.Query(ctx, "key")}";

            // The value comes as the raw body (e.g. "APP_TO_WHOLE, SERVICE_TO_ACTIVITY" or "True"), not JSON.
            app.MapPost(v + "/appsetting", async (HttpContext ctx) =>
            {
                var value = (await Api.ReadBody(ctx)).Trim();
                lock (store.Sync)
                {
                    var c = Who(ctx);
                    if (c == null) return Api.Unauthorized();
                    if (Api.Query(ctx, "key") == null || value.Length == 0) return Api.Missing("key, value");
                    store.AppSettings[SettingKey(ctx, c)] = value;
                    return Api.Ok(new { key = Api.Query(ctx, "key"), Status = value });
                }
            });

            On("GET", "/appsetting", (ctx, c, _) =>
            {
                if (Api.Query(ctx, "key") == null) return Api.Missing("key");
                return store.AppSettings.TryGetValue(SettingKey(ctx, c), out var value)
                    ? Api.Ok(new { Status = value })
                    : Api.Fail(404, PanelCodes.Generic, "Setting not set");
            });

            // ---- Meter finder result ----
            On("POST", "/findameter", (_, c, body) =>
            {
                var p = store.Panelists.FirstOrDefault(x => string.Equals(x.PanelistId, Api.Str(body, "panelistId")?.Trim(), StringComparison.OrdinalIgnoreCase));
                if (p == null) return Api.Fail(400, PanelCodes.InvalidPanelistId, "Invalid panelistId");
                if (p.Household != c.Me.Household && !c.Admin) return Api.Fail(403, PanelCodes.WrongPanelistId, "Panelist is not in your household");
                if (!FinderTime(Api.Str(body, "initatedTime"), out var start) || !FinderTime(Api.Str(body, "endTime"), out var end) || end < start)
                    return Api.Fail(400, PanelCodes.InvalidDateTime, "Invalid initatedTime or endTime (yyyy-MM-dd HH:mm:ss)");
                var status = Api.Str(body, "status");
                if (string.IsNullOrWhiteSpace(status)) return Api.Missing("status");
                var resultId = store.NextId++;
                store.FindMeterResults.Add(new { id = resultId, panelistId = p.PanelistId, start, end, status, insertUser = Api.Str(body, "insertUser"), by = c.Me.PanelistId });
                log?.LogInformation("Find-meter result of {PanelistId}: {Status}", p.PanelistId, status);
                return Api.Ok(new { id = resultId });
            });

            // ---- Gateway certificates ----
            app.MapGet(v + "/certificate", async (HttpContext ctx) =>
            {
                string token;
                lock (store.Sync)
                {
                    var c = Who(ctx);
                    if (c == null) return Api.Unauthorized();
                    var gatewayId = Api.Query(ctx, "gatewayId");
                    if (gatewayId == null) return Api.Missing("gatewayId");
                    var install = store.Installs.Values.FirstOrDefault(i => i.GatewayId == gatewayId);
                    if (install == null || store.Find(install.PanelistId)?.Household != c.Me.Household)
                        return Api.Fail(404, PanelCodes.Generic, "Unknown gateway " + gatewayId);
                    token = Api.RandomHex(16);
                    store.CertTokens[token] = (gatewayId, c.Me.PanelistId, DateTime.UtcNow + CertTokenLifetime);
                }
                var (root, intermediate) = await ca.ChainAsync();
                return Api.Ok(new { token, rootCertificate = root, intermediateCertificate = intermediate });
            });

            app.MapPost(v + "/certificate", async (HttpContext ctx) =>
            {
                var body = await Api.ReadJson(ctx);
                string gatewayId = Api.Str(body, "gatewayId"), token = Api.Str(body, "token");
                Org.BouncyCastle.Pkcs.Pkcs10CertificationRequest csr;
                lock (store.Sync)
                {
                    var c = Who(ctx);
                    if (c == null) return Api.Unauthorized();
                    if (gatewayId == null || token == null || Api.Str(body, "csr") == null) return Api.Missing("token, gatewayId, csr");
                    if (!store.CertTokens.Remove(token, out var t) || t.expires < DateTime.UtcNow || t.gatewayId != gatewayId || t.user != c.Me.PanelistId)
                        return Api.Fail(403, PanelCodes.Generic, "Invalid or expired certificate token");
                    csr = CertificateAuthority.ParseCsr(Api.Str(body, "csr"));
                    if (csr == null || !csr.Verify()) return Api.Missing("csr (a signed PKCS#10 request in PEM)");
                    if (CertificateAuthority.Field(csr, X509Name.CN) != gatewayId) return Api.Missing("csr common name (the gateway id)");
                    if (CertificateAuthority.Field(csr, X509Name.O) != c.Me.Household.HouseholdId.ToString(CultureInfo.InvariantCulture)
                        || c.Me.Household.Panelists.All(p => p.PanelistId != CertificateAuthority.Field(csr, X509Name.OU)))
                        return Api.Fail(403, PanelCodes.Generic, "The CSR names another household or panelist");
                }
                return Api.Ok(new { clientCertificate = await ca.SignAsync(csr), renewDaysWindow = CertificateAuthority.RenewDaysWindow });
            });

            MapAuthApi(app, settings, store);
        }

        /// <summary>POST /auth/{v}/validateuser and /auth/{v}/newuser: no token, the panelist proves who they are by id and meter.</summary>
        private static void MapAuthApi(WebApplication app, Settings settings, Store store)
        {
            var a = $"/auth/{settings.AuthApiVersion}";
            List<string> Emails(Panelist p) => new[] { p.RecoveryEmail, p.Email }.Where(e => e != null).Distinct().ToList();
            List<string> Phones(Panelist p) => new[] { p.RecoveryPhone, p.Phone }.Where(e => e != null).Distinct().ToList();
            List<string> One(string s, Func<string, string> mask) => s == null ? new List<string>() : new List<string> { mask(s) };

            app.MapPost(a + "/validateuser", async (HttpContext ctx) =>
            {
                var body = await Api.ReadJson(ctx);
                lock (store.Sync)
                {
                    var p = store.Panelists.FirstOrDefault(x => string.Equals(x.PanelistId, Api.Str(body, "panelistId")?.Trim(), StringComparison.OrdinalIgnoreCase));
                    if (p == null) return Api.Fail(403, PanelCodes.UserNotFound, "User not found");
                    var serial = Api.Str(body, "serialNo");
                    if (!string.IsNullOrEmpty(serial) && !string.Equals(serial.Trim(), p.MeterSerial, StringComparison.OrdinalIgnoreCase))
                        return Api.Fail(403, PanelCodes.SerialMismatch, "Serial number does not match the panelist");
                    if (Emails(p).Count == 0 && Phones(p).Count == 0) return Api.Fail(403, PanelCodes.NoContacts, "User has no contact details");
                    var token = Api.RandomHex(16);
                    store.ValidateTokens[p.PanelistId] = (token, DateTime.UtcNow + ValidateTokenLifetime, 0);
                    return Api.Ok(new
                    {
                        panelist_id = p.PanelistId,
                        user_exist_ind = p.RecoveryEmail != null || p.RecoveryPhone != null,
                        phone_numbers = Phones(p).Select(Store.MaskPhone).ToList(),
                        email_addresses = Emails(p).Select(Store.MaskEmail).ToList(),
                        allow_other_contact_ind = true,
                        allow_change_contact_ind = true,
                        selected_contact_method = p.RecoveryEmail != null ? "email" : p.RecoveryPhone != null ? "phone" : "",
                        selected_email = One(p.RecoveryEmail, Store.MaskEmail),
                        selected_phone = One(p.RecoveryPhone, Store.MaskPhone),
                        token,
                    });
                }
            });

            app.MapPost(a + "/newuser", async (HttpContext ctx) =>
            {
                var body = await Api.ReadJson(ctx);
                lock (store.Sync)
                {
                    var p = store.Panelists.FirstOrDefault(x => string.Equals(x.PanelistId, Api.Str(body, "panelist_id")?.Trim(), StringComparison.OrdinalIgnoreCase));
                    if (p == null) return Api.Fail(403, PanelCodes.UserNotFound, "User not found");
                    if (!store.ValidateTokens.TryGetValue(p.PanelistId, out var t) || t.token != Api.Str(body, "token"))
                        return Api.Fail(403, PanelCodes.InvalidValidationToken, "Invalid token");
                    if (t.expires < DateTime.UtcNow) return Api.Fail(403, PanelCodes.ValidationTokenExpired, "Token has expired");
                    if (t.uses >= MaxContactMethodCalls) return Api.Fail(403, PanelCodes.LimitExceeded, "Limit exceeded");
                    store.ValidateTokens[p.PanelistId] = (t.token, t.expires, t.uses + 1);
                    var method = Api.Str(body, "selected_contact_method")?.ToLowerInvariant();
                    var index = int.TryParse(Api.Str(body, "selected_contact_index"), out var i) ? i : -1;
                    if (method == "email")
                    {
                        var email = Api.Str(body, "selected_email") ?? (index >= 0 && index < Emails(p).Count ? Emails(p)[index] : null);
                        if (email == null || !EmailRegex.IsMatch(email)) return Api.Missing("selected_email or selected_contact_index");
                        p.RecoveryEmail = email;
                    }
                    else if (method == "phone")
                    {
                        var phone = Api.Str(body, "selected_phone") ?? (index >= 0 && index < Phones(p).Count ? Phones(p)[index] : null);
                        if (phone == null || !PhoneRegex.IsMatch(phone)) return Api.Missing("selected_phone or selected_contact_index");
                        p.RecoveryPhone = phone;
                    }
                    else return Api.Missing("selected_contact_method (email or phone)");
                    // The chosen contact gets the code that sets the new user's password (ConfirmForgotPassword).
                    var code = RandomNumberGenerator.GetInt32(1000000).ToString("D6");
                    store.ResetCodes[p.PanelistId] = (code, DateTime.UtcNow + OAuth.ResetCodeLifetime, 0);
                    store.SendCode(p, method == "phone", "Your verification code is " + code + ".", code);
                    return Api.Ok(new
                    {
                        panelist_id = p.PanelistId,
                        selected_contact_method = method,
                        selected_phone = One(method == "phone" ? p.RecoveryPhone : null, Store.MaskPhone),
                        selected_email = One(method == "email" ? p.RecoveryEmail : null, Store.MaskEmail),
                    });
                }
            });
        }

        private static string Hash(string s) => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(s))).ToLowerInvariant();

        private static bool TravelDate(string s, out DateTime date) =>
            DateTime.TryParseExact(s?.Trim(), new[] { Store.TravelDateFormat, "M/d/yy", "MM/dd/yyyy", Store.MediaDayFormat },
                CultureInfo.InvariantCulture, DateTimeStyles.None, out date);

        private static bool FinderTime(string s, out DateTime time) =>
            DateTime.TryParseExact(s?.Trim(), new[] { "yyyy-MM-dd HH:mm:ss", Store.DateTimeFormat }, CultureInfo.InvariantCulture,
                DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out time);
    }
}
