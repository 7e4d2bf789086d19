using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Security.Tests.SQLite3;
using Utils.Common;
using Wearable.Common;
using Xunit;
using static Security.Tests.Wearable.PanelTestApp;
using AppUtils = Wearable.Common.Utils;

namespace Security.Tests.Wearable
{
    public class OfflineCacheTests
    {
        [Fact]
        public async Task ABaselineCacheIsUpgradedToTheLatestModel()
        {
            using var folder = new TempFolder();
            var path = folder.File("cache.db");
            var key = SymmetricCrypto.GenerateRijndaelKey();
            var welcome = SymmetricCrypto.EncryptWithRijndael(key, Encoding.UTF8.GetBytes("Welcome"), 0, 7);
            var signedIn = new DateTime(2024, 3, 1, 8, 0, 0, DateTimeKind.Utc);
            using (var baseline = new TestDatabase<OfflineCacheModel>(path))
                baseline.Run(conn =>
                {
                    conn.Execute(@"CREATE TABLE AppUser (""PanelistId"" TEXT NOT NULL, ""LastSignedInAt"" DATETIME NOT NULL, PRIMARY KEY (""PanelistId""));");
                    conn.Execute(@"CREATE TABLE Notification (""Id"" INTEGER PRIMARY KEY AUTOINCREMENT, ""AppUserId"" TEXT NOT NULL,
                        ""EncryptedMessage"" BLOB NOT NULL, ""IsRead"" BOOLEAN NOT NULL DEFAULT 0, ""ReceivedAt"" DATETIME NOT NULL,
                        FOREIGN KEY (""AppUserId"") REFERENCES ""AppUser""(""PanelistId"") ON DELETE CASCADE ON UPDATE CASCADE);");
                    conn.Execute("INSERT INTO AppUser VALUES (?1, ?2), ('ADMIN-7', ?3);", Maria, signedIn, signedIn.AddDays(1));
                    conn.Execute("INSERT INTO Notification (AppUserId, EncryptedMessage, IsRead, ReceivedAt) VALUES (?1, ?2, 1, ?3), (?1, ?2, 0, ?4);",
                        Maria, welcome, signedIn, signedIn.AddHours(1));
                    return conn.Execute($"PRAGMA main.user_version = {(int)OfflineCacheModel.Baseline};");
                });

            using (var cache = new OfflineCacheDatabase(path, global::SQLite3.Android.NativeDatabaseConnectionImplFactory.Factory))
            {
                cache.Initialize();
                var notifications = await cache.GetAllNotifications(Maria);
                var pack = await cache.GetNotificationsPack(new[] { -1L }, CancellationToken.None);

                // Admins are flagged by the upgrade and left out of the sign-in history.
                Assert.Equal(Maria, await cache.GetLastSignedInPanelistUserId());
                Assert.Equal(new[] { (-2L, false), (-1L, true) }, notifications.Select(n => (n.Id, n.ReadAt != null)));
                Assert.Equal("Welcome", AppUtils.GetDecryptedLocalizedNotification(pack.Single(), Settings.Language.English, key).Text);
                await cache.SetLastConnectionAttemptTime(signedIn);
                Assert.Equal(signedIn, (await cache.GetLastConnectionAttemptTime()).ToUniversalTime());
            }

            using var upgraded = new TestDatabase<OfflineCacheModel>(path);
            Assert.Equal((int)Enum.GetValues<OfflineCacheModel>().Last(), upgraded.Run(conn => conn.SelectScalar<int>("PRAGMA main.user_version;")));
        }
    }
}
