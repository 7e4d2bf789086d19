using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using PanelServer;
using Xunit;

namespace Security.Tests.Wearable
{
    /// <summary>
    /// The app as the device runs it (example/): its own process, started from the launcher, fed
    /// the user's input, against a panel server of its own whose tokens last 20 seconds, so the
    /// later calls of a run and the next start go through the token refresh.
    /// </summary>
    public sealed class DeviceTests : IDisposable
    {
        private readonly WebApplication server;
        private readonly string url;
        private readonly string data = Directory.CreateTempSubdirectory("security-device-").FullName;

        /// <summary>The phone's settings for the next runs of the device (ANDROID_BLUETOOTH, ...).</summary>
        private readonly System.Collections.Generic.Dictionary<string, string> phone = new();

        public DeviceTests()
        {
            server = PanelServerApp.Build(new[]
            {
                "--urls", "http://127.0.0.1:0", "--PANEL_TOKEN_SECONDS=20", "--Logging:LogLevel:Default=Warning",
                "--PANEL_FEEDBACK_DIR=" + Path.Combine(data, "feedback"),
            });
            server.StartAsync().GetAwaiter().GetResult();
            url = server.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First().TrimEnd('/');
        }

        public void Dispose()
        {
            server.StopAsync().GetAwaiter().GetResult();
            Directory.Delete(data, true);
        }

        /// <summary>Runs the device with these commands and returns what it printed.</summary>
        private string Run(params string[] commands) => Run(commands, null);

        /// <summary>As Run, then the commands that <paramref name="then"/> makes once the first ones are given.</summary>
        private string Run(string[] commands, Func<string[]> then)
        {
            // The device is built beside the tests, in the same configuration and framework.
            var here = AppContext.BaseDirectory.TrimEnd('/');
            var device = Path.GetFullPath(Path.Combine(here, "../../../../../example/bin",
                Path.GetFileName(Path.GetDirectoryName(here)), Path.GetFileName(here), "Security.Example.dll"));
            var start = new ProcessStartInfo("dotnet", $"\"{device}\"")
            {
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false,
            };
            start.Environment["DEVICE_DATA"] = Path.Combine(data, "phone");
            start.Environment["WEARABLE_ENVLOOKUP_URL"] = url + "/envlookup";
            start.Environment["WEARABLE_ECHO_URL"] = url + "/event/";
            start.Environment["WEARABLE_DCR_URL"] = url + "/dcr";
            start.Environment["WEARABLE_AUTH_PROVIDER_URL"] = url + "/";
            foreach (var setting in phone)
                start.Environment[setting.Key] = setting.Value;
            using var process = Process.Start(start)!;
            var error = process.StandardError.ReadToEndAsync();
            foreach (var command in commands)
                process.StandardInput.WriteLine(command);
            foreach (var command in (then?.Invoke() ?? Array.Empty<string>()).Append("quit"))
                process.StandardInput.WriteLine(command);
            process.StandardInput.Close();
            var output = process.StandardOutput.ReadToEndAsync();
            if (!process.WaitForExit(TimeSpan.FromMinutes(2)))
                process.Kill(true);
            return output.Result + error.Result;
        }

        private static string LastScreen(string output) => output.Substring(output.LastIndexOf("=== ", StringComparison.Ordinal));

        [Fact]
        public void LogsInThroughTheWebPageToTheDashboardAndAgainAtTheNextStart()
        {
            // After sign-in the app asks for location access (then for it in the background) and for
            // location services, which this device keeps off.
            var first = Run("tap login_button", "type loginEditText 40021871-1", "type passwordEditText Sunrise#2024",
                "tap loginButton", "wait 3", "tap button_location_permission", "dialog Allow", "tap button_location_permission",
                "dialog Allow", "tap button_location_permission", "dialog negative", "wait 4");
            Assert.Contains("=== LoginChooserActivity", first);
            var dashboard = LastScreen(first);
            Assert.StartsWith("=== DashboardActivity", dashboard);
            Assert.Contains("dashboardActivityStatusBarNameTextView: Mari", dashboard);
            Assert.Contains("2nd - Mari", dashboard);
            Assert.True(File.Exists(Path.Combine(data, "phone", "offlinecache.db")));

            // The tokens kept from the first run sign the panelist in again at once.
            var second = Run("wait 3", "dialog negative", "wait 4");
            Assert.DoesNotContain("=== LoginChooserActivity\n  login_button", LastScreen(second));
            Assert.Contains("dashboardActivityStatusBarNameTextView: Mari", LastScreen(second));
        }

        [Fact]
        public void ALogInAskedForAnSmsCodeSignsInWithTheCodeSent()
        {
            var output = Run(new[] { "tap login_button", "type loginEditText 51187304-1", "type passwordEditText Granite#2024", "tap loginButton", "wait 5" },
                () => new[] { "type edit_text_verification_code " + SentCode(), "tap button_submit_verification_code", "wait 5" });

            Assert.Contains("/mfa?", output);
            Assert.StartsWith("=== LoginSuccessfulActivity", LastScreen(output));
        }

        [Fact]
        public void AFirstLogInChangesTheTemporaryPasswordAndSetsARecoveryEmail()
        {
            var output = Run("tap login_button", "type loginEditText 51187304-2", "type passwordEditText Welcome#2024", "tap loginButton",
                "wait 5", "type profile_setup_create_password_entry Harbor#2025x", "type profile_setup_create_password_confirm_entry Harbor#2025x",
                "tap profile_setup_create_password_submit_button", "wait 6", "check profile_setup_no_contact_info_email_button",
                "type profile_setup_no_contact_info_email_entry ava@example.com", "type profile_setup_no_contact_info_confirm_email_entry ava@example.com",
                "tap profile_setup_no_contact_info_continue_button", "wait 4", "tap profile_setup_completed_continue_button", "wait 4");

            Assert.Contains("/changePassword?", output);
            Assert.DoesNotContain("\n! ", output);
            Assert.StartsWith("=== LoginSuccessfulActivity", LastScreen(output));
        }

        /// <summary>The code the panel server would have sent (by text or email), once there is one.</summary>
        private string SentCode()
        {
            using var http = new System.Net.Http.HttpClient();
            for (var tries = 0; ; tries++)
            {
                var code = System.Text.RegularExpressions.Regex.Match(http.GetStringAsync(url + "/outbox").Result, "\"code\":\"(\\d+)\"");
                if (code.Success || tries == 60)
                    return code.Groups[1].Value;
                System.Threading.Thread.Sleep(1000);
            }
        }

        /// <summary>The device's input to sign Maria in and reach the dashboard.</summary>
        private static readonly string[] SignIn =
        {
            "tap login_button", "type loginEditText 40021871-1", "type passwordEditText Sunrise#2024", "tap loginButton", "wait 3",
            "tap button_location_permission", "dialog Allow", "tap button_location_permission", "dialog Allow",
            "tap button_location_permission", "dialog negative", "wait 3",
        };

        /// <summary>Signs Maria in, then the given commands.</summary>
        private string RunSignedIn(params string[] then) => Run(SignIn.Concat(then).ToArray());

        [Fact]
        public void ANewMemberAddedToTheHouseholdSetsUpTheProfileWithTheCodeSentAndIsAdded()
        {
            const string Password = "type profile_setup_create_password_entry River#2025x";
            var output = Run(SignIn.Concat(new[]
            {
                "select navigation nav_menu", "tap menu_hh_profiles", "wait 3", "tap add#1", "wait 3", "dialog Email l***@e***.com", "wait 2",
                "type edit_text_verification_code 000000", "tap button_submit_verification_code", Password,
                "type profile_setup_create_password_confirm_entry River#2025x", "tap profile_setup_create_password_submit_button", "wait 3",
            }).ToArray(), () => new[]
            {
                "type edit_text_verification_code " + SentCode(), "tap button_submit_verification_code",
                "tap profile_setup_create_password_submit_button", "wait 4", "tap profile_setup_completed_continue_button", "wait 4",
            });

            Assert.Contains("=== AuthGrantOnboardingActivity", output);
            Assert.Contains("text_view_code_error_message: The code is incorrect.", output);
            Assert.StartsWith("=== HouseholdProfilesActivity", LastScreen(output));
            Assert.Contains("panelist_name: Leo\n  panelist_id: 40021871-4\n  remove: Remove", LastScreen(output));
        }

        [Fact]
        public void AProfilePickedOnTheDashboardIsShownThereUntilTheOwnerIsPickedAgain()
        {
            const string Open = "tap dashboardActivityStatusBarExpandCollapseLinearLayout";
            var output = RunSignedIn(Open, "wait 2", "select listViewProfile 0", "wait 3", Open, "wait 2", "select listViewProfile 0", "wait 3");

            var sofi = output.Split("=== ").First(s => s.Contains("dashboardActivityStatusBarNameTextView: Sofi"));
            Assert.Contains("dashboardActivityStatusBarAvatarImageView: butterfly_bg", sofi);
            Assert.DoesNotContain("tvProfileName", sofi);
            Assert.Contains("tvProfileName: Mari", output);
            Assert.Contains("dashboardActivityStatusBarNameTextView: Mari", LastScreen(output));
        }

        [Fact]
        public void TheGatewaysReportOfAMeterInRangeTakesTheFinderToConnected()
        {
            // Signed in once, the app sets the gateway up at its next start; Maria's meter is in range.
            RunSignedIn();
            phone["ANDROID_BLUETOOTH"] = phone["ANDROID_LOCATION"] = "on";
            phone["ANDROID_METER"] = "WM004117";
            var output = Run("wait 10", "select navigation nav_menu", "tap menu_find_meter", "wait 3", "select hcmfMembersView 0", "wait 8");

            Assert.Contains("=== HotColdFindMeterConnectingActivity", output);
            var connected = LastScreen(output);
            Assert.StartsWith("=== HotColdFindMeterConnectedActivity", connected);
            Assert.Contains("hcmf_subtitle: You are near the meter of Mari.", connected);
            Assert.Contains("hot_cold_pulse_circle_1: hot_cold_pulse_circle_dark", connected);
        }

        [Fact]
        public void APushedMessageIsPostedAndItsTapOpensTheMessages()
        {
            var output = RunSignedIn("push notificationType=0 data={\"message\":\"Please charge your meter tonight\"}", "wait 3",
                "notification 4096", "wait 4");

            Assert.Contains("--- notification 4096: : Please charge your meter tonight", output);
            Assert.StartsWith("=== MessagesActivity", LastScreen(output));
        }

        [Fact]
        public void AnOutOfDateStartWhosePromptIsAnsweredLeavesTheStorePageOnTopNotTheChooser()
        {
            phone["FIREBASE_REMOTE_CONFIG"] = "latest_app_version_code=999999;latest_app_version_name=9.9.0";
            var output = Run("wait 3", "dialog Go to Play Store", "wait 3");

            Assert.Contains("update to version 9.9.0", output);
            Assert.DoesNotContain("=== LoginChooserActivity", output);
            Assert.Contains("details?id=com.caltavia.companionapp", LastScreen(output));
        }

        [Fact]
        public void ATravelPlanStartsTomorrowAtTheEarliestAndReturnsNoEarlierThanItStartsAndIsSavedForTheChosenMembers()
        {
            string Day(int days) => DateTime.Today.AddDays(days).ToString("yyyy-MM-dd");
            var output = RunSignedIn("select navigation nav_menu", "tap menu_travels_plans", "wait 2", "tap addTravelPlanButton",
                "tap start_date_edittext", "select calendar_view " + Day(0), "select calendar_view " + Day(3), "dialog OK",
                "tap return_date_edittext", "select calendar_view " + Day(2), "select calendar_view " + Day(5), "dialog OK",
                "check TripMemberButton#1", "tap continue_button", "wait 2", "tap btn_confirm", "wait 3", "tap travel_plans_result_ok", "wait 2", "back", "wait 1");

            Assert.Contains("! the calendar does not offer " + Day(0), output);
            Assert.Contains("! the calendar does not offer " + Day(2), output);
            var dates = $"{DateTime.Today.AddDays(3):MM/dd/yyyy} - {DateTime.Today.AddDays(5):MM/dd/yyyy}";
            Assert.Contains("TripMemberNameTextView: Dan", output);
            Assert.Contains("travel_plans_result_text: Travel Plan Saved", output);
            // The saved plan's list replaces the screens of its making: back leaves the list.
            Assert.Contains($"travel_plan_dates: {dates}\n", output.Split("=== ").Last(s => s.StartsWith("TravelPlanActivity")));
            Assert.StartsWith("=== MenuActivity", LastScreen(output));
        }

        [Fact]
        public void AWearReminderIsSavedOnlyWithANameATimeAndADay()
        {
            var output = RunSignedIn("select navigation nav_menu", "tap menu_wear_reminders", "wait 2", "tap menuNew",
                "type reminder_name Morning", "tap reminder_time", "dialog 07:30", "dialog OK", "tap save", "check reminder_switch",
                "tap save", "wait 3");

            var screens = output.Split("=== ");
            var beforeDay = screens.Last(s => s.StartsWith("WearReminderCreationActivity") && !s.Contains("reminder_switch: [x]"));
            Assert.Contains("reminder_time: <07:30", beforeDay);
            Assert.Contains("save: Save (disabled)", beforeDay);
            var reminders = LastScreen(output);
            Assert.StartsWith("=== WearRemindersActivity", reminders);
            Assert.Contains("wear_reminder_title: Morning", reminders);
            // The new reminder is reported to the audience-measurement collector.
            using var http = new System.Net.Http.HttpClient();
            Assert.Contains("\"cg\":\"reminder-created\"", http.GetStringAsync(url + "/dcr/pings").Result);
        }

        [Fact]
        public void ThePointsHistorySplitsIntoWeeksFromMondayToSundayEachCountingItsDays()
        {
            var screen = LastScreen(RunSignedIn("tap thisWeekPointsView", "wait 3"));

            Assert.StartsWith("=== PointsDetailsActivity", screen);
            var weeks = screen.Split("PointsThisWeekCount: ").Skip(1).ToArray();
            Assert.True(weeks.Length >= 2);
            foreach (var week in weeks)
            {
                // The days of this week still to come show no count.
                var days = System.Text.RegularExpressions.Regex.Matches(week.Substring(week.IndexOf("TimelineItems:")), @"TimelineItemPointCount:(?: (\d+))?\n").Select(m => m.Groups[1].Value).ToArray();
                Assert.Equal(7, days.Length);
                Assert.Equal(int.Parse(week.Substring(0, week.IndexOf('\n'))), days.Where(d => d != "").Sum(int.Parse));
                Assert.Matches(@"TimelineDates: \w+ \d+ - ", week);
            }
        }

        [Fact]
        public void AMessageReadOnceLosesItsUnreadMark()
        {
            const string Unread = @"charge it tonight\.\n  textReceivedAt: [^\n]*\n  viewUnreadIndicator:";
            var output = RunSignedIn("select navigation nav_messages", "wait 4", "select NotificationsList 0", "wait 3", "back", "wait 3");

            var screens = output.Split("=== ");
            var list = screens.Where(s => s.StartsWith("MessagesActivity")).ToArray();
            Assert.Matches(Unread, list.First());
            Assert.Contains(screens, s => s.StartsWith("MessageViewActivity") && s.Contains("charge it tonight."));
            Assert.DoesNotMatch(Unread, list.Last());
        }

        [Fact]
        public void TheRewardsListShowAPaymentWithItsWeeklyBonusesAndTheOthersApart()
        {
            // A month's payments open under its header.
            var screen = LastScreen(RunSignedIn("select navigation nav_rewards", "wait 3", "tap month_name", "wait 1"));

            Assert.StartsWith("=== RewardsActivity", screen);
            Assert.Contains("month_name: 4-week reward", screen);
            Assert.Contains("total_payment: $ 25.00", screen);
            Assert.Contains("rewardLabel: Week 3\n  rewardMoney: $ 0.00", screen);
            Assert.Contains("bonus_rewards:\n  rewardLabel: Weekly sweepstakes prize\n  rewardMoney: $ 10.00", screen);
        }

        [Fact]
        public void ThePasswordIsChangedOnceAllThreeFieldsAreFilled()
        {
            var output = RunSignedIn("select navigation nav_menu", "tap menu_change_password", "type theCurrentPasswordEditText Sunrise#2024",
                "type theNewPasswordEditText Harbor#2026x", "type confirmNewPasswordEditText Harbor#2026x", "tap theChangePasswordButton", "wait 4");

            Assert.DoesNotContain("\n! ", output);
            var screens = output.Split("=== ");
            Assert.Contains("theChangePasswordButton: Change Password (disabled)", screens.Last(s => s.Contains("theNewPasswordEditText: <Harbor#2026x>") && s.Contains("confirmNewPasswordEditText: <>")));
            Assert.Contains("--- dialog:  Your password has been changed.", LastScreen(output));
        }

        [Fact]
        public void SpanishChosenFromTheMenuIsTheLanguageOfTheScreensFromThenOn()
        {
            var output = RunSignedIn("select navigation nav_menu", "tap menu_language", "dialog Español", "wait 3", "tap menu_language");

            Assert.Contains("--- dialog: Language", output);
            Assert.Contains("--- dialog: Idioma\n  CompoundButton: [ ] English\n  CompoundButton: [x] Español\n  Button: Cancelar", LastScreen(output));
        }

        [Fact]
        public void AWrongPasswordShowsTheErrorAndStaysOnTheLogInScreen()
        {
            var output = Run("tap login_button", "type loginEditText 40021871-2", "type passwordEditText Wrong#2024",
                "tap loginButton", "wait 3");
            var screen = LastScreen(output);
            Assert.StartsWith("=== LoginActivity", screen);
            Assert.Contains("invalidCredentialsText: Invalid panelist ID or password.", screen);
        }
    }
}
