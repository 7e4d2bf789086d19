using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Utils.Common;
using Wearable.Common;
using AppUtils = Wearable.Common.Utils;
using Xunit;
using static Security.Tests.Wearable.PanelTestApp;

namespace Security.Tests.Wearable
{
    public class PanelApiTests
    {
        [Fact]
        public async Task ProfileAndHouseholdParseWithPointsChargeAndBonusHistory()
        {
            var app = new PanelTestApp();
            var (tokens, info) = await app.SignIn(Maria);

            var profile = new ReadOnlyPanelistProfile((await app.Http.GetPanelistProfile(
                await app.FuncUrl(info, AuthUtils.GetProfileUrl), tokens.IdToken, (string)null)).Body);
            var household = new ReadOnlyHouseholdProfile((await app.Http.GetHouseholdProfile(
                await app.FuncUrl(info, AuthUtils.GetHouseholdProfileUrl), tokens.IdToken)).Body);
            var offset = profile.HouseholdUtcOffset;
            var today = (int)(MediaDayExtensions.CurrentMediaDay(offset) - AppUtils.GetHistoryStartDate(offset)).TotalDays;
            var points = AppUtils.GetPointsHistory(profile.MotionPoints, offset);
            var charge = AppUtils.ParseChargeData(profile.MeterChargeData, offset);
            var payment = profile.Bonuses.Single();

            Assert.Equal(("Mari", ProfileGender.Female, ProfileStatus.Valid, "40021871"),
                (profile.UsedName, profile.Gender, profile.Status, profile.HouseholdId));
            Assert.Equal(TimeSpan.FromHours(-5), offset);
            Assert.Equal(85, points[today]);
            Assert.All(points.Skip(today + 1), day => Assert.Null(day));
            Assert.Equal(new[] { ChargeStatus.Good, ChargeStatus.Moderate }, charge.Skip(today - 1).Take(2));
            Assert.Equal(ChargeStatus.Bad, charge[today - 9]);
            Assert.Equal((PaymentType.Check, "100483", 25f, 5), (payment.PaymentType, payment.CheckNo, payment.BonusTotal, payment.Details.Count));
            Assert.Equal(new[] { Maria, Dan, Sofia, "40021871-4" }, household.Panelists.Select(p => p.PanelistId));
            Assert.Contains(HouseholdProfile.TagWearableBetaAndProduction, household.Tags);
            // The server's leaderboard counts this week's points as the app does.
            Assert.All(household.Panelists, p =>
                Assert.Equal(household.LeaderboardFrac[p.PanelistId], p.MotionPoints.GetCurrentWeekPoints(offset).Sum() ?? 0));
            Assert.All(AppUtils.GetWeeklySeparatedPointsNullable(household.Panelists, offset), week => Assert.Equal(4, week.Count));
        }

        [Fact]
        public async Task TravelPlansAreAddedEditedAndDeletedByVersion()
        {
            var app = new PanelTestApp();
            var (tokens, info) = await app.SignIn(Maria);
            var url = await app.FuncUrl(info, AuthUtils.GetAwayFromHomeUrl);
            var start = DateTime.Today.AddDays(40);
            async Task<ReadOnlyTravelPlan> Trip(DateTime from)
            {
                var records = (await app.Http.GetAwayFromHomeInfo(url, tokens.IdToken, new GetAwayFromHomeRequest { PanelistId = Maria })).Body.Payloads;
                return AppUtils.ConvertTravelPlanList(records, new HouseholdPanelistComparer(Maria)).SingleOrDefault(tp => tp.StartDate == from);
            }
            async Task<SendAwayFromHomeResponse> Send(DateTime from, ReadOnlyTravelPlan edited, params string[] members) =>
                await app.Http.SendAwayFromHomeInfo(url, tokens.IdToken, AppUtils.CreateSendTravelPlanRequest(
                    new DraftTravelPlan { StartDate = from, EndDate = from.AddDays(4), Members = members.ToList() }, edited));

            Assert.Equal(HttpStatusCode.OK, (await Send(start, null, Sofia, Maria)).StatusCode);
            var added = await Trip(start);
            Assert.Equal(HttpStatusCode.OK, (await Send(start.AddDays(1), added, Maria, Sofia)).StatusCode);
            var edited = await Trip(start.AddDays(1));
            var conflict = await Send(start.AddDays(2), added, Maria, Sofia);
            Assert.Equal(HttpStatusCode.OK, (await Send(start.AddDays(1), edited)).StatusCode);

            Assert.Equal(new[] { Maria, Sofia }, added.Members.Select(m => m.PanelistId));
            Assert.All(added.Members, m => Assert.Equal(1, m.Version));
            Assert.All(edited.Members, m => Assert.Equal(2, m.Version));
            Assert.Equal(SendAwayFromHomeResponseDetails.ErrorVersionMismatch, conflict.ErrorCode);
            Assert.All(conflict.Body.Details, d => Assert.Equal(SendAwayFromHomeResponseDetails.ErrorVersionMismatch, d.StatusCode));
            Assert.Null(await Trip(start.AddDays(1)));
        }

        [Fact]
        public async Task ContactInfoIsReadAndUpdated()
        {
            var app = new PanelTestApp();
            var (tokens, info) = await app.SignIn(Dan);
            var url = await app.FuncUrl(info, AuthUtils.GetContactInfoUrl);
            var current = new ReadOnlyContactInfo((await app.Http.GetContactInfo(url, tokens.IdToken, new GetContactInfoRequest { PanelistId = Dan })).Body);
            var changed = new ContactInfo(current.ToContactInfo()) { PreferredName = "Danny", PrimaryPhoneNum = "5125550111" };

            var update = await app.Http.UpdateContactInfo(url, new UpdateContactInfoRequest(changed) { PanelistId = Dan }, tokens.IdToken);
            var stored = (await app.Http.GetContactInfo(url, tokens.IdToken)).Body;

            Assert.Equal(("Daniel", "dan.lopez@example.com", "LAND LINE"), (current.FirstName, current.PrimaryEmail, current.PrimaryPhoneType));
            Assert.True(current.HasValidEmailAddress && current.HasValidPhoneNumber);
            Assert.Equal(HttpStatusCode.OK, update.StatusCode);
            Assert.Equal(changed, stored);
        }

        [Fact]
        public async Task ContactUsAndAFeedbackFileReachTheServer()
        {
            var app = new PanelTestApp();
            var (tokens, info) = await app.SignIn(Sofia);
            var report = Path.Combine(Path.GetTempPath(), $"feedback-{Guid.NewGuid():N}.zip");
            await File.WriteAllBytesAsync(report, new byte[] { 80, 75, 5, 6, 0, 0, 0, 0 });
            try
            {
                var contactUs = await app.Http.ContactUs(await app.FuncUrl(info, AuthUtils.GetContactUsUrl),
                    new ContactUsRequest { Comment = "The meter beeps at night", Reason = ContactUsRequest.ReasonFeedback }, tokens.IdToken);
                var feedback = await app.Http.SendFeedback($"{await app.FuncUrl(info, AuthUtils.GetFeedbackUrl)}/{Path.GetFileName(report)}",
                    tokens.IdToken, new FileInfo(report));

                Assert.Equal(HttpStatusCode.OK, contactUs.StatusCode);
                Assert.Equal(HttpStatusCode.OK, feedback.StatusCode);
                var stored = Directory.GetFiles(PanelHost.FeedbackFolder, $"{Sofia}-*-{Path.GetFileName(report)}").Single();
                Assert.Equal(await File.ReadAllBytesAsync(report), await File.ReadAllBytesAsync(stored));
            }
            finally
            {
                File.Delete(report);
            }
        }

        [Fact]
        public async Task TheEquipmentTypeComesFromTheFunctionalApi()
        {
            var app = new PanelTestApp();
            var (tokens, _) = await app.SignIn(Maria);

            Assert.Equal(PanelistEquipmentType.Wearable, await AppUtils.GetPanelistEquipmentType(tokens.IdToken, app.EnvLookup.LookupFuncApiUrl, app.Http));
            Assert.Equal(PanelistEquipmentType.None, await AppUtils.GetPanelistEquipmentType(null, app.EnvLookup.LookupFuncApiUrl, app.Http));
        }

        [Fact]
        public async Task TheGatewayGetsAClientCertificateForItsCsrWithAValidChain()
        {
            var app = new PanelTestApp();
            var (tokens, info) = await app.SignIn(Maria);
            var install = await app.Http.PostAppInstallInfo(await app.FuncUrl(info, AuthUtils.GetAppInstallInfoUrl), tokens.IdToken,
                new AppInstallInfoRequest { OS = UpdateTokenAbstractRequest.Android, AppInstallationId = Guid.NewGuid().ToString(), DeviceId = "device-3" });
            var config = new GatewayConfiguration { Data = install.Body, HouseholdId = "40021871", PanelistId = Maria, Devices = new List<GatewayDeviceConfig>() };
            var certificateUri = new Uri(await app.FuncUrl(info, AuthUtils.GetCertificateUrl));

            var (status, extended) = await EncryptionUtils.ExtendGatewayConfiguration(config, tokens.IdToken, certificateUri, app.Http);
            config.Data.GatewayId = "GW-UNKNOWN";
            var (unknownStatus, none) = await EncryptionUtils.ExtendGatewayConfiguration(config, tokens.IdToken, certificateUri, app.Http);

            Assert.Equal(EncryptionUtils.ExtendGatewayConfigStatus.Success, status);
            Assert.Equal(30, extended.RenewDaysWindow);
            Assert.InRange(extended.ExpirationDateTime, DateTime.UtcNow.AddDays(364), DateTime.UtcNow.AddDays(366));
            Assert.Equal(2, EncryptionUtils.CertificateRegex.Matches(extended.RootCertificate + extended.IntermediateCertificate).Count);
            Assert.Equal(EncryptionUtils.ExtendGatewayConfigStatus.ClientError, unknownStatus);
            Assert.Null(none);
        }
    }
}
