using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Caltavia.Common;
using Security.Tests.SQLite3;
using Security.Tests.Utils;
using Utils.Common;
using Xunit;
using static Caltavia.Common.CaltaviaAppTrace;

namespace Security.Tests.Caltavia
{
    public class TraceRow
    {
        public int EventId { get; set; }
        public string Data { get; set; }
    }

    public class TraceLogTests : IDisposable
    {
        private static readonly (string publicKey, string privateKey) Keys = AsymmetricCrypto.GenerateRsaKeyPair();
        private readonly TempFolder folder = new TempFolder();
        private readonly IDateTimeProviderImpl savedClock = DateTimeProvider.DateTimeProviderImpl;

        private TraceLogDatabase OpenTraceLog(string name = "tracelog.db")
        {
            var db = new TraceLogDatabase(folder.File(name), global::SQLite3.Android.NativeDatabaseConnectionImplFactory.Factory,
                AsymmetricCrypto.DeserializePublicKeyAsync(Keys.publicKey).Result);
            db.Initialize();
            return db;
        }

        /// <summary>Reads a table of the trace log file through a database of the same schema version.</summary>
        private T Read<T>(string name, Func<global::SQLite3.Common.DatabaseConnection, T> read)
        {
            using var db = new TestDatabase<TraceLogDBModel>(folder.File(name));
            db.Initialize();
            return db.Run(read);
        }

        public void Dispose()
        {
            DateTimeProvider.DateTimeProviderImpl = savedClock;
            folder.Dispose();
        }

        [Fact]
        public void TracesOfEachKindAreStoredEncryptedAndDecryptedWithThePrivateKey()
        {
            using (var db = OpenTraceLog())
            {
                db.AddUITrace(7, ScreenEvent.Click, "tap ok", sync: true);
                db.AddSystemTrace(SystemEvent.AppStart, "ver:1", sync: true);
                db.AddGatewayTrace(DateTime.Now, 42, 3, "gw up", sync: true);
                db.AddSystemTraceAsync(SystemEvent.LogError, null).Wait();

                Assert.False(db.DecryptAll(AsymmetricCrypto.GenerateRsaKeyPair().privateKey));
                Assert.True(db.DecryptAll(Keys.privateKey));
            }

            var (ui, system, gateway, encrypted) = Read("tracelog.db", conn => (
                conn.Select<TraceRow>("SELECT EventId, Data FROM UITrace;").Single(),
                conn.Select<TraceRow>("SELECT EventId, Data FROM SystemTrace ORDER BY rowid;"),
                conn.Select<TraceRow>("SELECT EventId, Data FROM GWTrace;").Single(),
                conn.SelectScalar<byte[]>("SELECT EncryptedData FROM UITrace;")));
            Assert.Equal(((int)ScreenEvent.Click, "tap ok"), (ui.EventId, ui.Data));
            Assert.Equal(new[] { ((int)SystemEvent.AppStart, "ver:1"), ((int)SystemEvent.LogError, (string)null) }, system.Select(r => (r.EventId, r.Data)));
            Assert.Equal((42, "gw up"), (gateway.EventId, gateway.Data));
            Assert.DoesNotContain("tap ok", System.Text.Encoding.UTF8.GetString(encrypted));
        }

        [Fact]
        public void RetentionDropsOldTracesAndExportedOnesSooner()
        {
            var clock = new FixedClock { Now = DateTime.Now.AddDays(-8) };
            DateTimeProvider.DateTimeProviderImpl = clock;
            using (var db = OpenTraceLog())
            {
                db.AddSystemTrace(SystemEvent.AppStart, "too old", sync: true);
                clock.Now = DateTime.Now.AddDays(-3);
                db.AddSystemTrace(SystemEvent.AppStart, "exported", sync: true);
                db.MarkAsExported(sync: true);
                db.AddSystemTrace(SystemEvent.AppStart, "kept", sync: true);
                clock.Now = DateTime.Now;

                db.DeleteOutdatedSync();
                db.DecryptAll(Keys.privateKey);
            }

            Assert.Equal(new[] { "kept" }, Read("tracelog.db", conn => conn.Select<TraceRow>("SELECT EventId, Data FROM SystemTrace;")).Select(r => r.Data));
        }

        [Fact]
        public void ABugReportIsAGzippedSQLiteCopyOfTheTraces()
        {
            string report;
            using (var db = OpenTraceLog())
            {
                db.AddUITrace(3, ScreenEvent.Appeared, "home", sync: true);
                db.AddSystemTrace(SystemEvent.AppActive, "fg", sync: true);

                report = TraceUtils.GenerateBugReport(db, folder.File("tracelog.db"), global::SQLite3.Android.NativeDatabaseConnectionImplFactory.Factory,
                    "panelist", folder.Path, TraceOS.Android, "wearable", CancellationToken.None);
            }

            Assert.Matches(@"wearable_\d{4}-\d\d-\d\d_\d\d-\d\d-\d\d_panelist_droid\.sqlite\.gz$", report);
            Assert.Equal(new[] { "tracelog.db", Path.GetFileName(report) }, Directory.GetFiles(folder.Path).Select(Path.GetFileName).OrderBy(n => n.Length));
            using (var gz = new GZipStream(File.OpenRead(report), CompressionMode.Decompress))
            using (var copy = File.Create(folder.File("report.db")))
                gz.CopyTo(copy);
            using (var reportDb = new TraceLogReportDatabase(folder.File("report.db"), global::SQLite3.Android.NativeDatabaseConnectionImplFactory.Factory))
            {
                reportDb.Initialize();
                Assert.True(reportDb.DecryptAll(Keys.privateKey));
            }
            Assert.Equal(new[] { "home", "fg" }, Read("report.db", conn => conn.Select<TraceRow>("SELECT COALESCE(UIEventId, SysEventId) AS EventId, Data FROM Report;")).Select(r => r.Data));
        }

        [Fact]
        public void TheProxyHoldsTracesBackUntilTheLogIsReady()
        {
            var proxy = new TraceLogDatabaseProxy(folder.File("proxy.db"), global::SQLite3.Android.NativeDatabaseConnectionImplFactory.Factory);
            ((ITraceLogDatabase)proxy).AddSystemTrace(SystemEvent.AppStart, "early");
            Assert.False(File.Exists(folder.File("proxy.db")));

            proxy.Initialize().Wait();

            Assert.True(proxy.PrepareBugReportSync(folder.File("copy.db")));
            Assert.Equal((int)SystemEvent.AppStart, Read("copy.db", conn => conn.SelectScalar<int>("SELECT SysEventId FROM Report;")));
        }

        /// <summary>The app's UI thread: what is posted to it waits until the test runs it.</summary>
        private sealed class QueuedContext : SynchronizationContext
        {
            public readonly BlockingCollection<Action> Posts = new BlockingCollection<Action>();

            public override void Post(SendOrPostCallback d, object state) => Posts.Add(() => d(state));
        }

        [Fact]
        public void ARequestMadeWhileTheProxyIsBecomingReadyIsNotLost()
        {
            // The app starts the proxy on its UI thread, so each step of Initialize waits behind
            // that thread's other work; other threads ask for work at every such step.
            var ui = new QueuedContext();
            var proxy = new TraceLogDatabaseProxy(folder.File("proxy.db"), global::SQLite3.Android.NativeDatabaseConnectionImplFactory.Factory);
            var requests = new List<Task>();
            SynchronizationContext.SetSynchronizationContext(ui);
            try
            {
                var init = proxy.Initialize();
                while (!init.IsCompleted && ui.Posts.TryTake(out var next, 5000))
                {
                    SynchronizationContext.SetSynchronizationContext(null);
                    requests.Add(proxy.DeleteOutdatedAsync());
                    SynchronizationContext.SetSynchronizationContext(ui);
                    next();
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(null);
            }

            Assert.True(Task.WaitAll(requests.ToArray(), 5000));
        }
    }
}
