// Stand-in of the panel study's backend: the data of panel.json, held in memory for the server's
// life, and the replies computed from it (profiles, household, points, charge, payments).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace PanelServer
{
    public sealed class PanelFile
    {
        public string SupportPhone { get; set; }
        public List<Household> Households { get; set; } = new();
        public List<NotificationData> Notifications { get; set; } = new();
        public List<TravelPlanData> TravelPlans { get; set; } = new();
    }

    public sealed class Household
    {
        public long HouseholdId { get; set; }
        public string Environment { get; set; } = "PROD";
        public List<string> Tags { get; set; } = new();
        public string StdOffset { get; set; } = "0";
        public string DstOffset { get; set; } = "0";
        public string Dst { get; set; } = "0";
        public List<Panelist> Panelists { get; set; } = new();

        public TimeSpan UtcOffset => TimeSpan.FromHours(double.Parse(Dst == "1" ? DstOffset : StdOffset, CultureInfo.InvariantCulture));

        /// <summary>The household's current media day, as the app computes it (local time less 4 hours).</summary>
        public DateTime Today(DateTime utcNow) => (utcNow + UtcOffset - TimeSpan.FromHours(4)).Date;
    }

    public sealed class Panelist
    {
        public string PanelistId { get; set; }
        public string SequenceNumber { get; set; }
        public string Password { get; set; }
        public bool MustChangePassword { get; set; }
        public bool Mfa { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string PreferredName { get; set; }
        public int Age { get; set; }
        public string Gender { get; set; }
        public string Avatar { get; set; }
        public string Status { get; set; } = "1";
        public string EquipmentType { get; set; } = "WEARABLE";
        public string MeterSerial { get; set; }
        public string DeviceId { get; set; }
        public int MeshAddress { get; set; }
        public string NodeId { get; set; }
        public string DeviceKey { get; set; }
        public long DeviceKeyTime { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string PhoneType { get; set; }
        public string RecoveryEmail { get; set; }
        public string RecoveryPhone { get; set; }
        public List<string> Groups { get; set; } = new();
        public List<string> Permissions { get; set; } = new();
        public int MotionThreshold { get; set; } = 100;
        public List<int?> Motion { get; set; } = new();
        public int MotionDataMinutesAgo { get; set; }
        public int ChargeThreshold { get; set; } = 60;
        public List<int?> Charge { get; set; } = new();
        public List<PaymentData> Payments { get; set; } = new();

        [JsonIgnore] public Household Household { get; set; }
        [JsonIgnore] public int FailedSignIns { get; set; }
        [JsonIgnore] public DateTime LockedUntil { get; set; }
        [JsonIgnore] public int FailedPasswordChecks { get; set; }
    }

    public sealed class PaymentData
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string CheckNumber { get; set; }
        public int PeriodEndWeeksAgo { get; set; } = 1;
        public int Weeks { get; set; } = 4;
        public List<BonusData> Bonuses { get; set; } = new();
    }

    public sealed class BonusData
    {
        public string Name { get; set; }
        public int? Week { get; set; }
        public decimal Amount { get; set; }
    }

    public sealed class LocalizedText
    {
        public string Title { get; set; }
        public string Message { get; set; }
    }

    public sealed class NotificationData
    {
        public long Id { get; set; }
        public string PanelistId { get; set; }
        public double SentDaysAgo { get; set; }
        public bool Read { get; set; }
        public LocalizedText En { get; set; }
        public LocalizedText Es { get; set; }

        [JsonIgnore] public DateTime SentAt { get; set; }
        [JsonIgnore] public DateTime? ReadAt { get; set; }
        [JsonIgnore] public bool Deleted { get; set; }
    }

    public sealed class TravelPlanData
    {
        public List<string> Members { get; set; } = new();
        public int StartInDays { get; set; }
        public int EndInDays { get; set; }
    }

    /// <summary>One panelist's part of a travel plan, as the afh endpoint keeps it.</summary>
    public sealed class TravelRecord
    {
        public long Id { get; set; }
        public string PanelistId { get; set; }
        public int Version { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }

    /// <summary>
    /// Everything the server knows, loaded once from panel.json and changed in memory only. Every
    /// handler holds <see cref="Sync"/> while it reads or changes it.
    /// </summary>
    public sealed class Store
    {
        public const string DateTimeFormat = "yyyyMMdd HH:mm:ss", MediaDayFormat = "yyyyMMdd", TravelDateFormat = "MM/dd/yy";

        public object Sync { get; } = new();
        public PanelFile File { get; }
        public List<TravelRecord> Travel { get; } = new();
        public long NextId { get; set; } = 9001;

        // Runtime state: sign-in artefacts, installs, settings and what the app sent.
        public Dictionary<string, (string user, string redirect, DateTime expires)> Codes { get; } = new();
        public Dictionary<string, (string user, string clientId, DateTime expires)> RefreshTokens { get; } = new();
        public Dictionary<string, (string user, string query, string code, DateTime expires)> Sessions { get; } = new();
        public Dictionary<string, (string code, DateTime expires, int attempts)> ResetCodes { get; } = new(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, (string token, DateTime expires, int uses)> ValidateTokens { get; } = new(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, Install> Installs { get; } = new();
        public Dictionary<string, (string gatewayId, string user, DateTime expires)> CertTokens { get; } = new();
        public Dictionary<string, string> AppSettings { get; } = new(StringComparer.OrdinalIgnoreCase);
        public List<object> FindMeterResults { get; } = new();
        public List<object> ContactMessages { get; } = new();
        public List<object> Feedback { get; } = new();
        public List<object> EchoEvents { get; } = new();
        public List<object> Outbox { get; } = new();
        public List<Dictionary<string, string>> DcrPings { get; } = new();

        public IEnumerable<Panelist> Panelists => File.Households.SelectMany(h => h.Panelists);

        /// <summary>A code the panelist's recovery email or phone (by text) would receive: it lands in the outbox.</summary>
        public void SendCode(Panelist p, bool bySms, string text, string code) =>
            Outbox.Add(new { at = DateTime.UtcNow.ToString("O"), panelistId = p.PanelistId, channel = bySms ? "sms" : "email", to = bySms ? p.RecoveryPhone : p.RecoveryEmail, text, code });

        public Store(string path)
        {
            var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true, ReadCommentHandling = JsonCommentHandling.Skip };
            File = JsonSerializer.Deserialize<PanelFile>(System.IO.File.ReadAllText(path), options)
                   ?? throw new InvalidDataException("Empty data file " + path);
            var now = DateTime.UtcNow;
            foreach (var h in File.Households)
                foreach (var p in h.Panelists)
                    p.Household = h;
            foreach (var n in File.Notifications)
            {
                n.SentAt = TruncateSeconds(now.AddDays(-n.SentDaysAgo));
                n.ReadAt = n.Read ? n.SentAt.AddHours(1) : null;
            }
            foreach (var plan in File.TravelPlans)
                foreach (var member in plan.Members)
                {
                    var today = Find(member)?.Household.Today(now) ?? now.Date;
                    Travel.Add(new TravelRecord { Id = NextId++, PanelistId = member, Version = 1, Start = today.AddDays(plan.StartInDays), End = today.AddDays(plan.EndInDays) });
                }
        }

        private static DateTime TruncateSeconds(DateTime t) => new(t.Ticks - t.Ticks % TimeSpan.TicksPerSecond, DateTimeKind.Utc);

        /// <summary>A panelist by id, user name or meter serial, ignoring case.</summary>
        public Panelist Find(string idOrSerial) => string.IsNullOrWhiteSpace(idOrSerial) ? null :
            Panelists.FirstOrDefault(p => string.Equals(p.PanelistId, idOrSerial.Trim(), StringComparison.OrdinalIgnoreCase)
                                          || string.Equals(p.MeterSerial, idOrSerial.Trim(), StringComparison.OrdinalIgnoreCase));

        public Household FindHousehold(string id) =>
            File.Households.FirstOrDefault(h => h.HouseholdId.ToString(CultureInfo.InvariantCulture) == id?.Trim());

        // ---- Points, charge and payments, relative to the household's current media day ----

        /// <summary>Days of an array that ends today, as (day, value) with nulls left out.</summary>
        public static IEnumerable<(DateTime day, int value)> Days(List<int?> values, DateTime today)
        {
            values ??= new List<int?>();
            return values.Select((v, i) => (day: today.AddDays(i - values.Count + 1), v))
                .Where(x => x.v.HasValue).Select(x => (x.day, x.v.Value));
        }

        public static DateTime WeekStart(DateTime day) => day.AddDays(-(((int)day.DayOfWeek + 6) % 7));

        public static int Points(Panelist p, DateTime from, DateTime to, DateTime today) =>
            Days(p.Motion, today).Where(d => d.day >= from && d.day <= to).Sum(d => d.value);

        public static List<object> MotionPoints(Panelist p, DateTime today) =>
            Days(p.Motion, today).Select(d => (object)new
            {
                mediaDay = d.day.ToString(MediaDayFormat, CultureInfo.InvariantCulture),
                threshold = p.MotionThreshold,
                motionTotal = d.value,
                weekNumber = ISOWeek.GetWeekOfYear(d.day)
            }).ToList();

        /// <summary>Weeks among the last three whole weeks in which this panelist led the household.</summary>
        public static int WeeklyWins(Panelist p, DateTime today)
        {
            var wins = 0;
            for (var k = 1; k <= 3; k++)
            {
                var from = WeekStart(today).AddDays(-7 * k);
                var scores = p.Household.Panelists.ToDictionary(m => m.PanelistId, m => Points(m, from, from.AddDays(6), today));
                var best = scores.Values.Max();
                if (best > 0 && scores[p.PanelistId] == best) wins++;
            }
            return wins;
        }

        public static object Payment(PaymentData pay, DateTime today)
        {
            var end = WeekStart(today).AddDays(-1 - 7 * (pay.PeriodEndWeeksAgo - 1));
            var start = end.AddDays(1 - 7 * pay.Weeks);
            return new
            {
                bonusTotal = pay.Bonuses.Sum(b => b.Amount).ToString("0.00", CultureInfo.InvariantCulture),
                checkNumber = pay.CheckNumber ?? "null",
                paymentName = pay.Name,
                bonusList = pay.Bonuses.Select(b => new { bonusName = b.Name, WeekNumber = b.Week, bonusAmount = b.Amount }).ToList(),
                periodStart = start.ToString(MediaDayFormat, CultureInfo.InvariantCulture),
                periodEnd = end.ToString(MediaDayFormat, CultureInfo.InvariantCulture),
                paymentType = pay.Type
            };
        }

        /// <summary>The body of GET /{v}/profile (the app's PanelistProfile).</summary>
        public static object Profile(Panelist p, DateTime utcNow)
        {
            var h = p.Household;
            var today = h.Today(utcNow);
            return new
            {
                panelistId = p.PanelistId,
                panelistSequenceNumber = p.SequenceNumber,
                firstName = p.FirstName,
                lastName = p.LastName,
                preferredName = p.PreferredName,
                age = p.Age.ToString(CultureInfo.InvariantCulture),
                motionDataTS = utcNow.AddMinutes(-p.MotionDataMinutesAgo).ToString(DateTimeFormat, CultureInfo.InvariantCulture),
                gender = p.Gender,
                profileIcon = p.Avatar,
                panelistStatus = p.Status,
                meterSerialNumber = p.MeterSerial,
                householdId = h.HouseholdId,
                wklyWinCnt = WeeklyWins(p, today),
                motionPoints = MotionPoints(p, today),
                ChargingData = new
                {
                    meterChargeHistory = Days(p.Charge, today).Select(d => new
                    {
                        MinutesCharged = d.value.ToString(CultureInfo.InvariantCulture),
                        mediaDay = d.day.ToString(MediaDayFormat, CultureInfo.InvariantCulture),
                        threshold = p.ChargeThreshold.ToString(CultureInfo.InvariantCulture)
                    }).ToList()
                },
                payments = p.Payments.Select(pay => Payment(pay, today)).ToList(),
                dst = h.Dst,
                dstOffset = h.DstOffset,
                stdOffset = h.StdOffset,
                deviceId = p.DeviceId
            };
        }

        /// <summary>The body of GET /{v}/householdprofile (the app's HouseholdProfile).</summary>
        public static object HouseholdProfile(Household h, DateTime utcNow)
        {
            var today = h.Today(utcNow);
            var weekStart = WeekStart(today);
            return new
            {
                householdId = h.HouseholdId,
                panelists = h.Panelists.Select(p => new
                {
                    profileIcon = p.Avatar,
                    meterSerialNumber = p.MeterSerial,
                    preferredName = p.PreferredName,
                    panelistId = p.PanelistId,
                    motionPoints = MotionPoints(p, today),
                    age = p.Age.ToString(CultureInfo.InvariantCulture),
                    motionDataTS = utcNow.AddMinutes(-p.MotionDataMinutesAgo).ToString(DateTimeFormat, CultureInfo.InvariantCulture),
                    gender = p.Gender,
                    panelistStatus = p.Status,
                    deviceId = p.DeviceId,
                    meshAddress = p.MeshAddress,
                    nodeId = p.NodeId,
                    deviceKey = p.DeviceKey,
                    deviceTime = p.DeviceKeyTime
                }).ToList(),
                leaderboard = h.Panelists.ToDictionary(p => p.PanelistId, p => (float)Points(p, weekStart, today, today)),
                householdTag = h.Tags
            };
        }

        public static object ContactInfo(Panelist p) => new
        {
            panelistId = p.PanelistId,
            firstName = p.FirstName,
            middleName = p.MiddleName,
            lastName = p.LastName,
            preferredName = p.PreferredName,
            primaryEmail = p.Email,
            primaryPhoneNum = p.Phone,
            primaryPhoneType = p.PhoneType
        };

        public static object Notification(NotificationData n) => new
        {
            panelistId = n.PanelistId,
            sentTimestamp = n.SentAt.ToString(DateTimeFormat, CultureInfo.InvariantCulture),
            localizedMessages = new[] { ("en", n.En), ("es", n.Es) }.Where(l => l.Item2 != null)
                .Select(l => new { message = l.Item2.Message, title = l.Item2.Title, localizationCode = l.Item1 }).ToList(),
            groupId = n.Id,
            readTimestamp = n.ReadAt?.ToString(DateTimeFormat, CultureInfo.InvariantCulture)
        };

        public static object TravelRecordJson(TravelRecord r) => new
        {
            panelistId = r.PanelistId,
            id = r.Id,
            version = r.Version,
            startDate = r.Start.ToString(TravelDateFormat, CultureInfo.InvariantCulture),
            endDate = r.End.ToString(TravelDateFormat, CultureInfo.InvariantCulture)
        };

        // ---- Masks used where the reply goes to a caller that has not signed in ----

        public static string MaskEmail(string email)
        {
            if (string.IsNullOrEmpty(email) || !email.Contains('@')) return email;
            var at = email.IndexOf('@');
            var domain = email[(at + 1)..];
            var dot = domain.LastIndexOf('.');
            return $"{email[0]}***@{domain[0]}***{(dot > 0 ? domain[dot..] : "")}";
        }

        public static string MaskPhone(string phone) =>
            string.IsNullOrEmpty(phone) || phone.Length < 4 ? phone : "+*******" + phone[^4..];
    }

    public sealed class Install
    {
        public string AppId { get; set; }
        public string PanelistId { get; set; }
        public string Os { get; set; }
        public string AppVersion { get; set; }
        public string DeviceId { get; set; }
        public string OsVersion { get; set; }
        public string FbRegToken { get; set; }
        public string GatewayId { get; set; }
        public int GatewayAddress { get; set; }
        public string Password { get; set; }
    }
}
