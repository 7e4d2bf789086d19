using System;
using System.Linq;
using Caltavia.Common;
using Security.Tests.SQLite3;
using Xunit;

namespace Security.Tests.Caltavia
{
    public class SettingsTests : IDisposable
    {
        private readonly TempFolder folder = new TempFolder();
        private readonly SettingsDatabase settings;

        public SettingsTests()
        {
            settings = new SettingsDatabase(folder.File("settings.db"), global::SQLite3.Android.NativeDatabaseConnectionImplFactory.Factory);
            settings.Initialize();
        }

        public void Dispose()
        {
            settings.Dispose();
            folder.Dispose();
        }

        [Fact]
        public void EveryTypedSettingIsSetReadExchangedAndRemoved()
        {
            var when = new DateTime(2024, 3, 31, 1, 30, 0, DateTimeKind.Local);
            var id = Guid.NewGuid();
            settings.SetString("s", "text");
            settings.SetInt("i", -5);
            settings.SetBool("b", true);
            settings.SetLong("l", 1L << 40);
            settings.SetFloat("f", 1.5f);
            settings.SetDouble("d", 2.25);
            settings.SetDateTime("t", when);
            settings.SetGuid("g", id);
            settings.SetByteArray("ba", new byte[] { 1, 2, 255 });
            settings.SetIntArray("ia", new[] { 7, -1 });
            settings.SetStringArray("sa", new[] { "a", "b,c" });

            Assert.Equal(("text", -5, true, 1L << 40, 1.5f, 2.25, when, id),
                (settings.GetString("s"), settings.GetInt("i"), settings.GetBool("b"), settings.GetLong("l"), settings.GetFloat("f"),
                 settings.GetDouble("d"), settings.GetDateTime("t"), settings.GetGuid("g")));
            Assert.Equal(new byte[] { 1, 2, 255 }, settings.GetByteArray("ba"));
            Assert.Equal(new[] { 7, -1 }, settings.GetIntArray("ia"));
            Assert.Equal(new[] { "a", "b,c" }, settings.GetStringArray("sa"));
            Assert.Equal(new[] { "b", "ba", "d", "f", "g", "i", "ia", "l", "s", "sa", "t" }, settings.Keys.OrderBy(k => k, StringComparer.Ordinal));

            Assert.True(settings.ExchangeBool("b", false));
            Assert.False(settings.GetBool("b"));
            Assert.Null(settings.ExchangeBool("new", true));
            settings.Remove("s");
            settings.SetDateTime("t", null);
            Assert.Null(settings.GetString("s"));
            Assert.Null(settings.GetDateTime("t"));
        }

        [Fact]
        public void ADateTimeIsStoredAsUtc()
        {
            var when = new DateTime(2024, 7, 1, 12, 0, 0, DateTimeKind.Local);
            settings.SetDateTime("t", when);

            using var raw = new TestDatabase<SettingsDBModel>(folder.File("settings.db"));
            raw.Initialize();
            Assert.Equal(when.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss.fffffff"),
                raw.Run(conn => conn.SelectScalar<string>("SELECT Value FROM Preference WHERE Key = 't';")));
        }

        [Fact]
        public void ASettingReadAsAnotherTypeOrMissingIsNull()
        {
            settings.SetInt("n", 3);

            Assert.Null(settings.GetString("n"));
            Assert.Null(settings.GetInt("missing"));
            Assert.Equal(Guid.Empty, settings.GetGuid("missing"));
            settings.SetString("n", "three");
            Assert.Null(settings.GetInt("n"));
        }
    }
}
