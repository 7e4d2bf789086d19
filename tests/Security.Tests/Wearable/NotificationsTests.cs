using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Security.Tests.SQLite3;
using Utils.Common;
using Wearable.Common;
using Xunit;
using static Security.Tests.Wearable.PanelTestApp;
using static Wearable.Common.NotificationsLoader;
using AppUtils = Wearable.Common.Utils;
using Language = Wearable.Common.Settings.Language;

namespace Security.Tests.Wearable
{
    public class NotificationsTests
    {
        /// <summary>The app reads the ID token from its account store, never at once.</summary>
        private static async Task<string> Token(string idToken)
        {
            await Task.Yield();
            return idToken;
        }

        [Fact]
        public void NotificationsArePagedInCachedEncryptedMarkedReadAndDeleted() => UiThread.Run(async () =>
        {
            using var folder = new TempFolder();
            using var cache = new OfflineCacheDatabase(folder.File("cache.db"), global::SQLite3.Android.NativeDatabaseConnectionImplFactory.Factory);
            cache.Initialize();
            var app = new PanelTestApp();
            var (tokens, info) = await app.SignIn(Maria);
            var key = SymmetricCrypto.GenerateRijndaelKey();
            NotificationsLoader Loader() => new(Maria, app.Http, cache, () => Token(tokens.IdToken), key, app.EnvLookup);
            using var loader = Loader();

            Assert.True((await loader.ReloadData(CancellationToken.None)).success);
            Assert.Equal((3, 2), (loader.Count, loader.UnreadCount));
            await loader.LoadNotificationAt(0);
            Assert.Equal(NotificationLoadingStatus.NotExistsInDatabase, loader.GetNotificationStatus(2));
            await loader.LoadNotificationAt(0);
            Assert.Equal(NotificationLoadingStatus.Loaded, loader.GetNotificationStatus(2));
            Assert.Equal(("Su medidor no se cargó lo suficiente ayer. Por favor cárguelo esta noche.", "Cargue su medidor"),
                AppUtils.GetDecryptedLocalizedNotification(loader.GetNotification(0), Language.Spanish, key));

            // A second loader finds them in the cache, where only their encrypted texts are kept.
            using var cached = Loader();
            await cached.ReloadData(CancellationToken.None);
            await cached.LoadNotificationAt(1);
            Assert.Null(cached.GetNotification(1).DecryptedLocalizations);
            Assert.Equal("Your reward is on its way", AppUtils.GetDecryptedLocalizedNotification(cached.GetNotification(1), Language.English, key).Sender);

            Assert.True(await loader.MarkNotificationAsReadById(loader.GetNotificationId(0), DateTime.Now));
            Assert.True(await loader.DeleteNotificationById(loader.GetNotificationId(1)));
            // The read mark goes on to the server after the cache has it.
            var url = await app.FuncUrl(info, AuthUtils.GetNotificationsUrl);
            var unread = new GetNotificationsUrlRequest { IsRead = false, Action = GetNotificationsUrlRequest.ActionCount, PanelistId = Maria };
            for (var i = 0; i < 50 && (await app.Http.GetUnreadNotificationsCount(url, tokens.IdToken, unread)).Body.UnreadCount > 0; i++)
                await Task.Delay(100);
            await cached.ReloadData(CancellationToken.None, startOver: true);
            Assert.Equal((2, 0), (cached.Count, cached.UnreadCount));
            Assert.Equal(0, await cache.GetUnreadNotificationsCount(Maria));
        });

        [Fact]
        public void WithoutAnIdTokenNothingIsLoaded() => UiThread.Run(async () =>
        {
            using var folder = new TempFolder();
            using var cache = new OfflineCacheDatabase(folder.File("cache.db"), global::SQLite3.Android.NativeDatabaseConnectionImplFactory.Factory);
            cache.Initialize();
            var app = new PanelTestApp();
            using var loader = new NotificationsLoader(Maria, app.Http, cache, () => Token(null),
                SymmetricCrypto.GenerateRijndaelKey(), app.EnvLookup);

            Assert.Equal((false, null), await loader.ReloadData(CancellationToken.None));
            Assert.False(loader.IsInitialized);
            // So too when the token comes back at once, before the caller starts waiting.
            using var atOnce = new NotificationsLoader(Maria, app.Http, cache, () => Task.FromResult<string>(null),
                SymmetricCrypto.GenerateRijndaelKey(), app.EnvLookup);
            Assert.Equal((false, null), await atOnce.ReloadData(CancellationToken.None).WaitAsync(TimeSpan.FromSeconds(10)));
        });
    }
}
