using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Threading;
using SQLite3.Common;

namespace Security.Tests.SQLite3
{
    /// <summary>
    /// A versioned database on the real SQLite binding whose requests run test code on its worker
    /// thread; it records each upgrade step and stores downgrade scripts given to it.
    /// </summary>
    public sealed class TestDatabase<TVersion> : AbstractDatabase<TVersion> where TVersion : struct, IConvertible
    {
        public List<TVersion> Upgrades { get; } = new List<TVersion>();
        public List<(int from, int to, string sql)> Downgrades { get; } = new List<(int, int, string)>();

        public TestDatabase(string path, params Type[] tables)
            : base(new DatabaseInfo(path, tables), global::SQLite3.Android.NativeDatabaseConnectionImplFactory.Factory)
        {
        }

        protected override void IncrementalUpgrade(DatabaseConnection dbConnection, TVersion toVersion)
        {
            Upgrades.Add(toVersion);
            dbConnection.Execute($"CREATE TABLE Step{Convert.ToInt32(toVersion)} (Id INTEGER);");
        }

        protected override void FillOutDowngradeInfo(DatabaseConnection dbConnection)
        {
            foreach (var (from, to, sql) in Downgrades)
                dbConnection.Execute("INSERT OR REPLACE INTO SQLite3_DowngradeInfo VALUES (?, ?, ?);", from, to, sql);
        }

        /// <summary>
        /// Runs the action as a request. A failed assertion in it is handed back to the caller as
        /// it was thrown rather than wrapped in a DatabaseException; an interrupt still reaches the
        /// database.
        /// </summary>
        public T Run<T>(Func<DatabaseConnection, T> action, CancellationToken ct = default)
        {
            var (result, error) = ExecuteRequest<(T, ExceptionDispatchInfo)>(new ActionRequest(conn =>
            {
                try
                {
                    return (action(conn), (ExceptionDispatchInfo)null);
                }
                catch (Exception e) when (!(e is InterruptException))
                {
                    return (default(T), ExceptionDispatchInfo.Capture(e));
                }
            }), ct);
            error?.Throw();
            return result;
        }

        /// <summary>Queues the action as a request whose result goes to the callback.</summary>
        public Guid Submit(Func<DatabaseConnection, object> action, Action<object> onCompleted)
        {
            SubmitRequest(new ActionRequest(action), (guid, result) => onCompleted(result), out Guid id);
            return id;
        }

        /// <summary>Runs the action as a request, failures included.</summary>
        public T RunRaw<T>(Func<DatabaseConnection, object> action) => ExecuteRequest<T>(new ActionRequest(action));

        private sealed class ActionRequest : DatabaseRequest
        {
            private readonly Func<DatabaseConnection, object> action;

            public ActionRequest(Func<DatabaseConnection, object> action) => this.action = action;

            public override object Execute(DatabaseConnection dbConnection) => action(dbConnection);
        }
    }

    public sealed class TempFolder : IDisposable
    {
        public string Path { get; } = Directory.CreateTempSubdirectory("security-tests-").FullName;

        public string File(string name) => System.IO.Path.Combine(Path, name);

        public void Dispose() => Directory.Delete(Path, true);
    }
}
