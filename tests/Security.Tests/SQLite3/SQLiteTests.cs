using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SQLite3.Common;
using Xunit;
using Index = SQLite3.Common.Index;

namespace Security.Tests.SQLite3
{
    public enum OneVersion { V1 = 1 }
    public enum ThreeVersions { V1 = 1, V2 = 2, V3 = 3 }
    public enum Color { Red = 1, Green = 2 }

    public class Member
    {
        [PrimaryKey, AutoIncrement] public int Id { get; set; }
        [MaxLength(20), NoCase, Unique, Index] public string Name { get; set; }
        [NotNull, Default(7)] public int? Level { get; set; }
        [ColumnName("joined")] public long Joined { get; set; }
        [IgnoreColumn] public string Transient { get; set; }
    }

    public class AllTypes
    {
        [PrimaryKey] public int Int { get; set; }
        public long Long { get; set; }
        public string Text { get; set; }
        public bool Flag { get; set; }
        public double Double { get; set; }
        public float Float { get; set; }
        public DateTime When { get; set; }
        public byte[] Bytes { get; set; }
        public Guid Guid { get; set; }
        public int? Missing { get; set; }
        public Color Color { get; set; }
    }

    public class Household
    {
        [PrimaryKey] public string HouseholdId { get; set; }
    }

    public class Meter
    {
        [PrimaryKey] public int MeterId { get; set; }
        [ForeignKey(typeof(Household), onDeleteAction: ForeignKey.ActionType.Cascade)] public string HouseholdId { get; set; }
    }

    public class WrongMeter
    {
        [PrimaryKey] public int MeterId { get; set; }
        [ForeignKey(typeof(Household), refColumn: "HouseholdId")] public int HouseholdId { get; set; }
    }

    public class SQLiteTests : IDisposable
    {
        private readonly TempFolder folder = new TempFolder();
        private readonly List<IDisposable> databases = new List<IDisposable>();

        private TestDatabase<TVersion> Open<TVersion>(string name, params Type[] tables) where TVersion : struct, IConvertible
        {
            var db = new TestDatabase<TVersion>(folder.File(name), tables);
            databases.Add(db);
            db.Initialize();
            return db;
        }

        public void Dispose()
        {
            databases.ForEach(db => db.Dispose());
            folder.Dispose();
        }

        [Fact]
        public void ATableIsCreatedFromItsAttributes()
        {
            var db = Open<OneVersion>("members.db", typeof(Member));

            db.Run(conn =>
            {
                Assert.Equal(1, conn.Insert(new Member { Name = "Anna", Joined = 5, Transient = "x" }));
                Assert.Null(conn.Insert(new Member { Name = "ANNA" }));
                Assert.NotNull(conn.Insert(new Member { Name = "Bela", Level = 3 }));
                Assert.True(conn.HasColumns("Member", new List<string> { "Id", "Name", "Level", "joined" }));
                Assert.False(conn.HasColumns("Member", new List<string> { "Transient" }));
                Assert.Equal(1, conn.SelectScalar<int>("SELECT COUNT(*) FROM sqlite_master WHERE type = 'index' AND name = 'Member_Name' AND sql LIKE 'CREATE UNIQUE INDEX%';"));
                Assert.Contains("\"Name\" VARCHAR(20) UNIQUE COLLATE NOCASE", conn.SelectScalar<string>("SELECT sql FROM sqlite_master WHERE name = 'Member';"));
                var rows = conn.Select<Member>("SELECT Id, Name, Level, joined FROM Member ORDER BY Id;");
                Assert.Equal(new[] { ("Anna", (int?)7, 5L), ("Bela", 3, 0L) }, rows.Select(m => (m.Name, m.Level, m.Joined)));
                return true;
            });
        }

        [Fact]
        public void EveryColumnTypeRoundTripsAndDateTimeIsStoredAsUtc()
        {
            var db = Open<OneVersion>("types.db", typeof(AllTypes));
            var when = new DateTime(2024, 7, 1, 12, 30, 15, DateTimeKind.Local);
            var record = new AllTypes
            {
                Int = 1, Long = 1L << 40, Text = "árvíztűrő", Flag = true, Double = 2.5, Float = 1.25f, When = when,
                Bytes = new byte[] { 0, 1, 255 }, Guid = Guid.NewGuid(), Missing = null, Color = Color.Green,
            };

            var (stored, back) = db.Run(conn =>
            {
                conn.Insert(record);
                return (conn.SelectScalar<string>("SELECT \"When\" FROM AllTypes;"), conn.Select<AllTypes>("SELECT * FROM AllTypes;").Single());
            });

            Assert.Equal(when.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss"), stored);
            Assert.Equal(when, back.When);
            Assert.Equal((record.Int, record.Long, record.Text, record.Flag, record.Double, record.Float, record.Guid, record.Missing, record.Color),
                (back.Int, back.Long, back.Text, back.Flag, back.Double, back.Float, back.Guid, back.Missing, back.Color));
            Assert.Equal(record.Bytes, back.Bytes);
        }

        [Fact]
        public void ANestedTransactionIsRolledBackAlone()
        {
            var db = Open<OneVersion>("tx.db", typeof(Household));

            var ids = db.Run(conn =>
            {
                var outer = DatabaseTransaction.BeginNew(conn);
                conn.Insert(new Household { HouseholdId = "kept" });
                DatabaseTransaction.BeginNew(conn, () =>
                {
                    conn.Insert(new Household { HouseholdId = "dropped" });
                    throw new InvalidOperationException("inner fails");
                }, noThrow: true);
                Assert.Throws<InvalidOperationException>(() => DatabaseTransaction.BeginNew(conn, () => throw new InvalidOperationException()));
                outer.Commit();
                Assert.Throws<DatabaseException>(() => outer.Commit());
                Assert.Throws<DatabaseException>(() => outer.Rollback());
                return conn.Select<Household>("SELECT * FROM Household;").Select(h => h.HouseholdId).ToList();
            });

            Assert.Equal(new[] { "kept" }, ids);
        }

        [Fact]
        public void ASchemaIsUpgradedStepByStepAndDowngradedByItsStoredScripts()
        {
            Open<OneVersion>("versions.db", typeof(Household)).Dispose();

            var upgraded = new TestDatabase<ThreeVersions>(folder.File("versions.db"), typeof(Household));
            databases.Add(upgraded);
            upgraded.Downgrades.Add((3, 2, "DROP TABLE Step3;"));
            upgraded.Downgrades.Add((2, 1, "DROP TABLE Step2;"));
            upgraded.Initialize();
            Assert.Equal(new[] { ThreeVersions.V2, ThreeVersions.V3 }, upgraded.Upgrades);
            var (version, workerThread) = upgraded.Run(conn => (conn.SelectScalar<int>("PRAGMA user_version;"), Environment.CurrentManagedThreadId));
            Assert.Equal(3, version);
            Assert.NotEqual(Environment.CurrentManagedThreadId, workerThread);
            upgraded.Dispose();

            var downgraded = Open<OneVersion>("versions.db", typeof(Household));
            Assert.Equal((1, 0), downgraded.Run(conn => (conn.SelectScalar<int>("PRAGMA user_version;"),
                conn.SelectScalar<int>("SELECT COUNT(*) FROM sqlite_master WHERE name LIKE 'Step%';"))));
        }

        [Fact]
        public void ADowngradeWithoutAScriptIsRefused()
        {
            Open<ThreeVersions>("noscript.db", typeof(Household)).Dispose();

            var db = new TestDatabase<OneVersion>(folder.File("noscript.db"), typeof(Household));
            databases.Add(db);
            Assert.Throws<NotSupportedException>(() => db.Initialize());
        }

        [Fact]
        public void CancelledRequestsAreWithdrawnOrInterrupted()
        {
            var db = Open<OneVersion>("cancel.db", typeof(Household));
            var completed = new ConcurrentQueue<object>();
            using var release = new ManualResetEventSlim();
            using var started = new ManualResetEventSlim();

            db.Submit(conn => release.Wait(10000), completed.Enqueue);
            db.CancelRequest(db.Submit(conn => "withdrawn", completed.Enqueue));
            // A caller whose token fires while its request waits in the queue stops waiting at once.
            using var cts = new CancellationTokenSource(300);
            var queued = Task.Run(() => db.Run(conn => 2, cts.Token));
            Assert.IsAssignableFrom<OperationCanceledException>(Assert.Throws<AggregateException>(() => queued.Wait(5000)).InnerException);
            release.Set();
            var running = db.Submit(conn =>
            {
                started.Set();
                return conn.SelectScalar<long>("WITH RECURSIVE c(x) AS (SELECT 1 UNION ALL SELECT x + 1 FROM c) SELECT MAX(x) FROM c;");
            }, completed.Enqueue);
            Assert.True(started.Wait(5000));
            db.CancelRequest(running);

            Assert.Equal(1, db.Run(conn => conn.SelectScalar<int>("SELECT 1;")));
            Assert.Equal(new object[] { true }, completed);
            // Once disposed, the queue refuses a request, which then fails rather than waits.
            db.Dispose();
            Assert.IsType<InvalidOperationException>(Assert.Throws<AggregateException>(() => Task.Run(() => db.Run(conn => 1)).Wait(5000)).InnerException);
        }

        [Fact]
        public void ForeignKeysCascadeAndMustMatchTheReferencedType()
        {
            var db = Open<OneVersion>("fk.db", typeof(Household), typeof(Meter));

            var left = db.Run(conn =>
            {
                conn.Insert(new Household { HouseholdId = "h1" });
                conn.Insert(new Meter { MeterId = 1, HouseholdId = "h1" });
                conn.Execute("DELETE FROM Household;");
                var error = Assert.Throws<DatabaseException>(() => conn.CreateTable<WrongMeter>());
                Assert.Contains("refers to wrong property", error.Message);
                return conn.SelectScalar<int>("SELECT COUNT(*) FROM Meter;");
            });

            Assert.Equal(0, left);
        }

        [Fact]
        public void QueriesThatDoNotFitTheirTypesOrArgumentsFail()
        {
            var db = Open<OneVersion>("errors.db", typeof(AllTypes), typeof(Household));

            db.Run(conn =>
            {
                Assert.Throws<DatabaseException>(() => conn.Select<Household>("SELECT 1, 2;"));
                Assert.Throws<DatabaseException>(() => conn.SelectScalar<int>("SELECT Int FROM AllTypes;"));
                Assert.Throws<DatabaseException>(() => conn.SelectScalar<int>("SELECT NULL;"));
                Assert.Throws<DatabaseException>(() => conn.SelectScalar<string>("SELECT ?1 || ?2;", "only one"));
                Assert.Throws<DatabaseException>(() => conn.Execute("INSERT INTO Nowhere VALUES (1);"));
                Assert.Throws<DatabaseException>(() => conn.Execute("SELECT ?;", new object()));
                return true;
            });
        }

        [Fact]
        public void AFailingRequestIsReportedAsCorruptionWhenSomeoneListens()
        {
            var db = Open<OneVersion>("corrupt.db", typeof(Household));
            // With no one listening, the caller gets the failure and the next request still runs.
            db.Run(conn => conn.Insert(new Household { HouseholdId = "h1" }));
            var error = Assert.Throws<DatabaseException>(() => db.RunRaw<int>(conn => conn.Execute("INSERT INTO Household VALUES ('h1');")));
            Assert.Contains("UNIQUE", error.Message);
            Assert.Equal(1, db.Run(conn => 1));
            var reported = new TaskCompletionSource<Exception>();
            db.DatabaseCorrupted += e => reported.SetResult(e);

            Assert.Equal(0, db.RunRaw<int>(conn => throw new DatabaseException("disk full", SQLite3Defines.SQLite3Result.Full)));

            Assert.True(reported.Task.Wait(5000));
            Assert.Equal(SQLite3Defines.SQLite3Result.Full, ((DatabaseException)reported.Task.Result.InnerException).Sqlite3Res);
        }
    }
}
