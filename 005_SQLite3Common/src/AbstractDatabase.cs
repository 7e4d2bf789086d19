/*
 * Runs every database request on one dedicated thread over a single lazily opened SQLite
 * connection. Callers queue DatabaseRequest objects, either fire-and-forget through SubmitRequest
 * or blocking through ExecuteRequest, which waits on an event that the request's completion,
 * failure or cancellation callback sets. The execution thread pops each request, opens or reuses
 * the connection through SetDatabaseConnection and calls the request's Execute. An idle timer
 * closes the connection one minute after the last use. Initialize migrates the schema by stored
 * downgrade statements or IncrementalUpgrade steps. CancelRequest withdraws a queued request or
 * interrupts the running one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using Utils.Common;

namespace SQLite3.Common
{
  /// <summary>
  /// TVersionModel must be an enum, which the static constructor checks; its values in
  /// Enum.GetValues order give the migration sequence, and the last value is the schema version
  /// written after Initialize.
  /// </summary>
  public abstract class AbstractDatabase<TVersionModel> : IDisposable
    where TVersionModel: struct, IConvertible
  {
    /// <summary>
    /// Set in the static constructor, which runs before any instance initializer reads it for the
    /// timer interval.
    /// </summary>
    private static readonly TimeSpan MaxConnectionIdleTime;
    
    /// <summary>
    /// Consumed only by executionThread; Stop makes its Pop return false.
    /// </summary>
    private readonly ConcurrentBlockingQueue<DatabaseRequest> requests = new ConcurrentBlockingQueue<DatabaseRequest>();
    private readonly IDatabaseConnectionImpl dbImpl;
    /// <summary>
    /// Serializes opening, using and closing the connection.
    /// </summary>
    private readonly object dbConnectionLock = new object();
    /// <summary>
    /// Held by CancelRequest while interrupting, and by SetDatabaseConnection when interruption is
    /// not allowed, so Initialize cannot be interrupted.
    /// </summary>
    private readonly object dbConnectionInterruptLock = new object();
    private DatabaseConnection dbConnection;
    /// <summary>
    /// AutoReset is false, so each Start fires Elapsed at most once.
    /// </summary>
    private readonly System.Timers.Timer connectionIdleTimer = new System.Timers.Timer
    {
      Enabled = false,
      AutoReset = false,
      Interval = AbstractDatabase<TVersionModel>.MaxConnectionIdleTime.TotalMilliseconds
    };
    /// <summary>
    /// Ids asked to be cancelled; cleared each time the execution thread checks a request.
    /// </summary>
    private readonly HashSet<Guid> requestsToCancel = new HashSet<Guid>();
    private readonly object curRequestLock = new object();
    private readonly object requestToCancelLock = new object();
    private readonly DatabaseInfo dbInfo;
    /// <summary>
    /// Guarded by curRequestLock, so CancelRequest sees either null or the request actually
    /// running.
    /// </summary>
    private DatabaseRequest requestInWork;
    private readonly Thread executionThread;

    /// <summary>
    /// While a handler is attached, ExecuteRequest does not throw on failure and returns
    /// default(T).
    /// </summary>
    public event Action<Exception> DatabaseCorrupted;

    /// <summary>
    /// Called with foreign keys off for each enum value after the stored version; user_version is
    /// written after each call returns.
    /// </summary>
    protected abstract void IncrementalUpgrade(DatabaseConnection dbConnection, TVersionModel toVersion);

    /// <summary>
    /// Runs on the caller's thread with interruption disallowed; any exception is logged and
    /// rethrown.
    /// </summary>
    public void Initialize()
    {
      try
      {
        if (!SetDatabaseConnection(dbConnection =>
        {
          // A user_version of 0 skips migration entirely; tables are still created below.
          int currentDbVersion = dbConnection.SelectScalar<int>("PRAGMA main.user_version;");
          Utils.Common.Log.Info("[{0}] Current schema version: {1}", GetType().Name, currentDbVersion);
          if (currentDbVersion > 0)
          {
            // downgrade
            while (Enum.GetValues(typeof(TVersionModel)).Cast<TVersionModel>().All(v => v.ToInt32(null) != currentDbVersion))
            {
              // Rows come from the SQLite3_DowngradeInfo table, which FillOutDowngradeInfo may
              // populate.
              var downgradeInfo = dbConnection.Select<SQLite3_DowngradeInfo>("SELECT * FROM SQLite3_DowngradeInfo WHERE FromVersion = ?1 LIMIT 1;", currentDbVersion).FirstOrDefault();
              if (downgradeInfo == null)
                throw new NotSupportedException("Downgrade is unsupported from version " + currentDbVersion);

              Utils.Common.Log.Info("[{0}] Downgrading from {2} to version {1}", GetType().Name,
                downgradeInfo.ToVersion,
                downgradeInfo.FromVersion);
              try
              {
                dbConnection.Execute("PRAGMA foreign_keys = OFF;");

                // Each non-empty piece between semicolons is trimmed and executed separately with
                // its semicolon re-appended.
                foreach (string stmt in downgradeInfo.Statement.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                  dbConnection.Execute($"{stmt.Trim()};");

                // The applied row is deleted before the version is lowered.
                dbConnection.Execute("DELETE FROM SQLite3_DowngradeInfo WHERE FromVersion = ?1;", currentDbVersion);
              }
              finally
              {
                // Restores foreign keys even when a statement throws; the exception still leaves
                // Initialize.
                dbConnection.Execute("PRAGMA foreign_keys = ON;");
              }

              currentDbVersion = downgradeInfo.ToVersion;
              Utils.Common.Log.Info("[{0}] Downgrade to the version {1} successful", GetType().Name, currentDbVersion);
              dbConnection.Execute($"PRAGMA main.user_version = {currentDbVersion};");
            }

            // upgrade
            foreach (var dbVer in Enum.GetValues(typeof(TVersionModel)).Cast<TVersionModel>().SkipWhile(v => v.ToInt32(null) != currentDbVersion).Skip(1))
            {
              Utils.Common.Log.Info("[{0}] Upgrading to version {1}", GetType().Name, dbVer.ToInt32(null));
              try
              {
                dbConnection.Execute("PRAGMA foreign_keys = OFF;");
                IncrementalUpgrade(dbConnection, dbVer);
              }
              finally
              {
                dbConnection.Execute("PRAGMA foreign_keys = ON;");
              }
              dbConnection.Execute($"PRAGMA main.user_version = {Convert.ToInt32(dbVer)};");
              Utils.Common.Log.Info("[{0}] Upgrade to the version {1} successful", GetType().Name, dbVer.ToInt32(null));
            }
          }

          CreateTablesAndIndices(dbConnection);
          CreateViews(dbConnection);

          // Written even for a fresh database, so the next start sees the latest version.
          dbConnection.Execute($"PRAGMA main.user_version = {Convert.ToInt32(Enum.GetValues(typeof(TVersionModel)).Cast<TVersionModel>().Last())};");
        }, false))
        {
          // Reached only when InitDatabaseConnection returned false.
          throw new Exception("Cannot connect to database");
        }
      }
      catch (Exception ex)
      {
        LogError("[{0}] Database initialization failed: {1}\n{2}", GetType().Name, ex.Message, ex.StackTrace);
        throw;
      }
    }

    /// <summary>
    /// The id is recorded first, so if the execution thread pops the request before the queue
    /// removal below, it finds the id and skips the request.
    /// </summary>
    public void CancelRequest(Guid requestId)
    {
      lock (requestToCancelLock)
      {
        requestsToCancel.Add(requestId);
      }

      // first try to remove from queue
      if (DatabaseRequest.RemoveFromQueue(requests, requestId))
      {
        Utils.Common.Log.Info("[Database Request {0}] Pending request has been cancelled", requestId);
      }
      else
      {
        lock (dbConnectionInterruptLock)
        {
          if (dbConnection != null)
          {
            lock (curRequestLock)
            {
              // now we are sure that the required request
              // is not in queue and the db connection
              // is not interrupted yet.
              // If the required request is in work, let's
              // interrupt it
              if (requestInWork != null && requestId == requestInWork.Id)
              {
                // If the running statement then throws InterruptException, the execution thread
                // reports the request as cancelled.
                dbConnection.Interrupt();
                requestInWork = null;
                Utils.Common.Log.Warning("[Database Request {0}] Aborting execution of request", requestId);
              }
            }
          }
        }
      }
    }

    public bool Disposed
    {
      get;
      private set;
    }

    /// <summary>
    /// Guid is Guid.Empty when the queue refuses the request.
    /// </summary>
    protected void SubmitRequest(DatabaseRequest request, Action<Guid, object> callback, out Guid guid)
    {
      request.RequestCompleted = callback;
      request.AddToQueue(requests, out guid);
    }

    protected async Task<T> ExecuteRequestAsync<T>(DatabaseRequest request)
    {
      T res = await ExecuteRequestAsync<T>(request, CancellationToken.None);
      return res;
    }

    protected async Task<T> ExecuteRequestAsync<T>(DatabaseRequest request, CancellationToken cancellationToken)
    {
      // Runs the blocking ExecuteRequest on a pool thread.
      T res = await Task.Factory.StartNew(() => ExecuteRequest<T>(request, cancellationToken));
      return res;
    }

    protected T ExecuteRequest<T>(DatabaseRequest request)
    {
      return ExecuteRequest<T>(request, CancellationToken.None);
    }

    /// <summary>
    /// The callbacks compare the guid with requestId because AddToQueue assigns it under
    /// identityLock, and every OnRequest* call takes that lock, so no callback can run before
    /// requestId is set.
    /// </summary>
    protected T ExecuteRequest<T>(DatabaseRequest request, CancellationToken ct)
    {
      Guid requestId;
      using (var waitHandle = new AutoResetEvent(false))
      {
        T ret = default(T);
        Exception exception = null;

        requestId = Guid.Empty;

        request.RequestCompleted = (guid, result) =>
        {
          if (requestId == guid)
          {
            ret = (T)result;
            waitHandle.Set();
          }
        };

        request.RequestFailed = (guid, dbException) =>
        {
          if (requestId == guid)
          {
            exception = dbException;
            waitHandle.Set();
          }
        };

        request.RequestCancelled = guid =>
        {
          if (requestId == guid)
          {
            waitHandle.Set();
          }
        };

        // A token already cancelled throws before anything is queued.
        ct.ThrowIfCancellationRequested();

        // If the request is still queued it is withdrawn and its cancellation callback releases
        // the wait; otherwise CancelRequest tries to interrupt it.
        using (ct.Register(() =>
        {
          if (DatabaseRequest.RemoveFromQueue(requests, requestId))
            request.OnRequestCancelled();
          else
            CancelRequest(requestId);
        }))
        {
          request.AddToQueue(requests, out requestId);
          // Guid.Empty means Push refused the request, for example after Dispose stopped the
          // queue.
          if (requestId == Guid.Empty)
            throw new InvalidOperationException(string.Format("Request \"{0}\" could not be queued", request.GetType().Name));
          // Waits without timeout until one of the three callbacks fires.
          waitHandle.WaitOne();
        }

        // A cancelled token throws OperationCanceledException even if a result arrived.
        ct.ThrowIfCancellationRequested();
        
        if (exception != null && DatabaseCorrupted == null)
          throw new DatabaseException(string.Format("[Database Request {0}] Request \"{1}\" has failed: {2}", requestId, request.GetType().Name, exception.Message), exception, null);

        return ret;
      }
    }

    /// <summary>
    /// Stopping the queue ends the execution thread's loop and Join waits for it, so no request
    /// runs while the connection closes; the finalizer path only closes the connection.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (!Disposed)
      {
        if (disposing)
        {
          this.requests.Stop();
          this.executionThread.Join();
          
          this.connectionIdleTimer.Stop();
          this.connectionIdleTimer.Elapsed -= OnDbConnectionIdleTimerElapsed;
        }

        CloseDatabaseConnection();

        Disposed = true;
      }
    }

    protected AbstractDatabase(DatabaseInfo dbInfo, INativeDatabaseConnectionImplFactory dbImplFactory)
    {
      this.dbInfo = dbInfo;
      dbImpl = new DatabaseConnectionImpl(dbImplFactory.NativeDatabaseConnectionImpl);
      
      // Started here and runs until the queue is stopped.
      executionThread = new Thread(ExecuteRequests);
      executionThread.Start();

      this.connectionIdleTimer.Elapsed += OnDbConnectionIdleTimerElapsed;
    }

    static AbstractDatabase()
    {
      // A non-enum type argument makes this throw, surfacing as TypeInitializationException on
      // first use.
      MaxConnectionIdleTime = TimeSpan.FromMinutes(1);

      if (!typeof(TVersionModel).IsEnum)
        throw new ArgumentException("TVersionModel must be an enum");
    }

    /// <summary>
    /// Returning false makes SetDatabaseConnection close the new connection and return false.
    /// </summary>
    protected virtual bool InitDatabaseConnection(DatabaseConnection dbConnection)
    {
      dbConnection.Execute("PRAGMA foreign_keys = ON;");
      return true;
    }

    protected virtual void OnDatabaseConnectionClosing(DatabaseConnection dbConnection)
    {
    }

    protected virtual void CreateTablesAndIndices(DatabaseConnection dbConnection)
    {
      foreach (Type type in dbInfo.Tables)
      {
        dbConnection.CreateTable(type, "main");
        dbConnection.CreateIndex(type, "main");
      }
      // The downgrade table is created after the data tables, then filled.
      dbConnection.CreateTable<SQLite3_DowngradeInfo>("main");

      FillOutDowngradeInfo(dbConnection);
    }

    protected virtual void FillOutDowngradeInfo(DatabaseConnection dbConnection)
    {
    }

    protected virtual void CreateViews(DatabaseConnection dbConnection)
    {
    }

    public void Vacuum()
    {
      ExecuteRequest<object>(new VacuumRequest());
    }

    public async Task VacuumAsync()
    {
      await ExecuteRequestAsync<object>(new VacuumRequest());
    }

    /// <summary>
    /// The execution thread's loop; request callbacks run on this thread.
    /// </summary>
    private void ExecuteRequests()
    {
      for (;;)
      {
        DatabaseRequest request = null;
        if (!requests.Pop(ref request)) // just wake up on database shutdown
          return;
        
        try
        {
          object result = null;
          bool requestWasCancelled = false;

          if (!SetDatabaseConnection(conn =>
          {
            // to avoid the aborting of the request which is already in work
            // take an additional lock that races with Interrupt()
            lock (curRequestLock)
            {
              // Lock order is curRequestLock then requestToCancelLock. Clearing drops ids of other
              // requests; CancelRequest withdraws queued ones itself.
              lock (requestToCancelLock)
              {
                try
                {
                  if (requestsToCancel.Contains(request.Id))
                  {
                    Utils.Common.Log.Warning("[Database Request {0}] Execution of request has been cancelled", request.Id);
                    requestWasCancelled = true;
                    return;
                  }
                }
                finally
                {
                  requestsToCancel.Clear();
                }
              }

              requestInWork = request;
            }

            Utils.Common.Log.Info("[Database Request {1}] {0} <begin>", request.GetType().Name, request.Id.ToString());

            var sw = DateTimeProvider.StartStopwatch();
            result = request.Execute(conn);
            var elapsed = sw.Elapsed;

            // Cleared before callbacks run, so a later CancelRequest cannot interrupt the next
            // request by this id.
            lock (curRequestLock)
            {
              requestInWork = null;
            }

            Utils.Common.Log.Info("[Database Request {2}] {1} <end>, took {0:0.000} sec", elapsed.TotalSeconds, request.GetType().Name, request.Id.ToString());
          }, true))
          {
            throw new DatabaseException("[Database] Failed to setup database connection!");
          }

          // Callbacks run after SetDatabaseConnection has released the connection locks.
          if (requestWasCancelled)
            request.OnRequestCancelled();
          else
            request.OnRequestCompleted(result);

          // drop the reference to the request as early as possible to
          // free memory that it may references (e.g. notification items)
          request = null;
        }
        catch (InterruptException)
        {
          // Reached when an interrupt aborts execution; the caller's wait is released as a
          // cancellation.
          request.OnRequestCancelled();
          Utils.Common.Log.Warning("[Database] Execution of request has been aborted");
        }
        catch (Exception ex)
        {
          request.OnRequestFailed(ex);

          lock (curRequestLock)
          {
            // requestInWork may already be null here, in which case Guid.Empty is logged.
            LogError("Execution of request {2} ({3}) has failed: {0}\n{1}", ex.Message, ex.StackTrace, requestInWork == null ? Guid.Empty : requestInWork.Id, request.GetType().Name);
            requestInWork = null;
          }

          // The caller is told of the failure through the request; a corruption handler, if set
          // up, is told as well, and the execution thread goes on with the next request.
          if (DatabaseCorrupted != null)
            DatabaseCorrupted(new Exception(string.Format("[DB Exception] Execution of {0} has failed", request.GetType().Name), ex));
        }
      }
    }

    /// <summary>
    /// Opens the connection on first use or clears a leftover interrupt on reuse. The idle timer is
    /// restarted before dbAction runs; if it fires during a long action, CloseDatabaseConnection
    /// blocks on dbConnectionLock until the action ends. Lock order is dbConnectionLock, then
    /// dbConnectionInterruptLock, then curRequestLock, matching CancelRequest and
    /// CloseDatabaseConnection.
    /// </summary>
    private bool SetDatabaseConnection(Action<DatabaseConnection> dbAction, bool allowInterruption)
    {
      this.connectionIdleTimer.Stop();

      lock (this.dbConnectionLock)
      {
        if (!allowInterruption)
          Monitor.Enter(dbConnectionInterruptLock);

        try
        {
          if (dbConnection == null)
          {
            dbConnection = new DatabaseConnection(dbImpl, dbInfo.Path);

            if (!InitDatabaseConnection(dbConnection))
            {
              CloseDatabaseConnection();
              return false;
            }
          }
          else
          {
            dbConnection.ResetInterrupt();
          }

          this.connectionIdleTimer.Start();
          dbAction(dbConnection);

          return true;
        }
        finally
        {
          if (!allowInterruption)
            Monitor.Exit(dbConnectionInterruptLock);
        }
      }
    }

    /// <summary>
    /// Raised on a thread-pool thread by System.Timers.Timer.
    /// </summary>
    private void OnDbConnectionIdleTimerElapsed(object sender, EventArgs args)
    {
      CloseDatabaseConnection();
    }

    /// <summary>
    /// Errors closing pending transactions are logged and closing continues; calling with no open
    /// connection does nothing.
    /// </summary>
    private void CloseDatabaseConnection()
    {
      lock (this.dbConnectionLock)
      {
        lock (dbConnectionInterruptLock)
        {
          if (dbConnection != null)
          {
            try
            {
              dbConnection.ClosePendingTransactions();
            }
            catch (DatabaseException ex)
            {
              LogError("Cannot close transactions: {0}\n{1}", ex.Message, ex.StackTrace);
            }
            OnDatabaseConnectionClosing(dbConnection);
            dbConnection.Dispose();
            dbConnection = null;
          }
        }
      }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    protected virtual void LogError(string log, params object[] args)
    {
      Utils.Common.Log.Error(log, args);
    }

    ~AbstractDatabase()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The public constructor fixes Name to "main"; Tables wraps the given list without copying it.
    /// </summary>
    protected class DatabaseInfo
    {
      public string Name { get; private set; }
      public string Path { get; private set; }
      public ReadOnlyCollection<Type> Tables { get; private set; }

      public DatabaseInfo(string dbPath, IList<Type> tables)
        : this("main", dbPath, tables)
      {
      }

      protected DatabaseInfo(string name, string dbPath, IList<Type> tables)
      {
        Name = name;
        Path = dbPath;
        Tables = new ReadOnlyCollection<Type>(tables);
      }
    }

    /// <summary>
    /// Shaped like a row of SQLite's sqlite_master table.
    /// </summary>
    protected class MasterRecordInfo
    {
      [ColumnName("type")]
      public string Type { get; set; }

      [ColumnName("name")]
      public string Name { get; set; }

      [ColumnName("tbl_name")]
      public string TableName { get; set; }

      [ColumnName("rootpage")]
      public int? RootPage { get; set; }

      [ColumnName("sql")]
      public string SqlStatement { get; set; }
    }

    protected class ColumnInfo
    {
      [ColumnName("cid")]
      public int Id { get; set; }

      [ColumnName("name")]
      public string Name { get; set; }

      [ColumnName("type")]
      public string Type { get; set; }

      [ColumnName("notnull")]
      public bool IsNotNull { get; set; }

      [ColumnName("dflt_value")]
      public string DefaultValue { get; set; }

      [ColumnName("pk")]
      public int PrimaryKeyIndex { get; set; }

      /// <summary>
      /// pk is 0 for non-key columns and the 1-based key position otherwise.
      /// </summary>
      [IgnoreColumn]
      public bool IsPrimaryKey { get { return (PrimaryKeyIndex != 0); } }
    }

    /// <summary>
    /// One row per version that can be downgraded; FromVersion is the key, so each version has at
    /// most one downgrade step.
    /// </summary>
    protected class SQLite3_DowngradeInfo
    {
      [PrimaryKey]
      public int FromVersion { get; set; }

      [NotNull]
      public int ToVersion { get; set; }

      [NotNull]
      public string Statement { get; set; }
    }

    /// <summary>
    /// Equality and hashing use only Id, so RemoveFromQueue can find a queued request with a fresh
    /// probe carrying the same id. identityLock also serializes callbacks, and each callback fires
    /// at most once because it is cleared after use.
    /// </summary>
    protected class DatabaseRequest : IEquatable<DatabaseRequest>
    {
      private Guid identity;
      private readonly object identityLock = new object();

      internal Guid Id
      {
        get
        {
          lock (identityLock)
          {
            return identity;
          }
        }

        private set
        {
          lock (identityLock)
          {
            identity = value;
          }
        }
      }

      internal Action<Guid, object> RequestCompleted { private get; set; }
      internal Action<Guid, Exception> RequestFailed { private get; set; }
      internal Action<Guid> RequestCancelled { private get; set; }

      /// <summary>
      /// Id is assigned only when Push succeeds, under identityLock, so a consumer reading Id waits
      /// until it is assigned.
      /// </summary>
      internal void AddToQueue(ConcurrentBlockingQueue<DatabaseRequest> queue, out Guid guid)
      {
        lock (identityLock)
        {
          guid = Guid.Empty;

          if (queue.Push(this))
          {
            guid = identity = Guid.NewGuid();
          }
        }
      }

      internal static bool RemoveFromQueue(ConcurrentBlockingQueue<DatabaseRequest> queue, Guid id)
      {
        return queue.Withdraw(new DatabaseRequest() { Id = id });
      }

      internal void OnRequestCompleted(object result)
      {
        lock (identityLock)
        {
          if (RequestCompleted != null)
          {
            RequestCompleted(Id, result);
            RequestCompleted = null;
          }
        }
      }

      internal void OnRequestFailed(Exception exception)
      {
        lock (identityLock)
        {
          if (RequestFailed != null)
          {
            RequestFailed(Id, exception);
            RequestFailed = null;
          }
        }
      }

      internal void OnRequestCancelled()
      {
        lock (identityLock)
        {
          if (RequestCancelled != null)
          {
            RequestCancelled(Id);
            RequestCancelled = null;
          }
        }
      }

      public bool Equals(DatabaseRequest that)
      {
        return that != null && that.Id == Id;
      }

      public virtual object Execute(DatabaseConnection dbConnection)
      {
        return null;
      }

      public sealed override bool Equals(object that)
      {
        return Equals(that as DatabaseRequest);
      }

      public override int GetHashCode()
      {
        return Id.GetHashCode();
      }
    }

    /// <summary>
    /// Errors are logged as warnings and swallowed, so Vacuum and VacuumAsync return normally when
    /// VACUUM fails.
    /// </summary>
    protected sealed class VacuumRequest : DatabaseRequest
    {
      public override object Execute(DatabaseConnection dbConnection)
      {
        // make "VACUUM" synchronously
        try
        {
          dbConnection.Execute("VACUUM;");
        }
        catch (Exception ex)
        {
          Utils.Common.Log.Warning("Cannot vacuum database: {0}", ex.Message);
        }

        return null;
      }
    }
  }
}
