/*
 * Forwards trace-log writes, exports, cleanup and bug-report requests to a TraceLogDatabase,
 * choosing the route from a shared state flag. Until Initialize has purged the IoService queue,
 * each request is posted to that queue and replayed in posting order; blocking variants wait on a
 * TaskCompletionSource that the queued delegate completes, and a request whose Post returns false
 * runs directly against TraceDB instead. Once the state is Ready, calls pass straight through.
 * After the database raises DatabaseCorrupted, almost every call is dropped and returns false,
 * Guid.Empty or nothing. Initialize has to run for queued requests to execute at all.
 */
using System;
using Caltavia.Common;
using static Caltavia.Common.CaltaviaAppTrace;
using Org.BouncyCastle.Crypto;
using SQLite3.Common;
using System.Threading.Tasks;
using Utils.Common;

namespace Caltavia.Common {
    public sealed class TraceLogDatabaseProxy : ITraceLogDatabase {
        enum DatabaseState { NotInitialized, Ready, Corrupted };

        private readonly string databasePath;
        private readonly INativeDatabaseConnectionImplFactory dbConnectionImplFactory;
        private TraceLogDatabase TraceDB { get; set; }

        /// <summary>
        /// Volatile because callers on any thread read it, while the purge task and the corruption
        /// handler write it.
        /// </summary>
        private volatile DatabaseState databaseState = DatabaseState.NotInitialized;
        /// <summary>
        /// Holds requests made while the state is NotInitialized; Initialize purges it and
        /// OnDatabaseCorrupted stops it.
        /// </summary>
        private readonly IoService dbRequestQueue = new IoService();

        public TraceLogDatabaseProxy(string dbPath, INativeDatabaseConnectionImplFactory dbImplFactory) {
            databasePath = dbPath;
            dbConnectionImplFactory = dbImplFactory;
        }

        public async Task Initialize() {
            // TraceDB stays null until the key has been deserialized and the next line runs, so
            // calls made before then reach a null TraceDB through the ?. operators.
            var encryptionKey = await AsymmetricCrypto.DeserializePublicKeyAsync("-----BEGIN PUBLIC KEY-----\r\nMIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAmjL/P7VXwcwcM0el051m\r\nOBF+1rSGFZcFAl3312ZPlWggN2n5hm/1Z4QO0VBDvvv++ExW79PxiKlJUzJd/bE+\r\nzPlXqrjNjlElSWu314IQj+8pzxYvO83X0o4r/SuBk3mrko0Mh0XmIvcwqHcgVxaK\r\nDN9VM5UFcqUcsDGBc91QPletWVD5G7XUJFk+hEEDkpp2lGfuVXlz1c7Jgv7GKzEE\r\nZ6Mf61I02CAvBfbz8cnebOejF39Kv3nxPonu7qbIo0HLlrvVMtggJwo14LFWhvoL\r\nAlFo++UqW8mzVzcdBYHbHIWwkbagXk6fBhnc3UmyzTf9DC0dqX+bzR1E3nP6G3ia\r\nWQIDAQAB\r\n-----END PUBLIC KEY-----\r\n");
            TraceDB = new TraceLogDatabase(databasePath, dbConnectionImplFactory, encryptionKey);
            // Subscribing before TraceDB.Initialize means corruption detected during
            // initialization already switches the state.
            TraceDB.DatabaseCorrupted += OnDatabaseCorrupted;
            try {
                // The state becomes Ready only after the queued requests have been purged. A call
                // arriving in between is still queued rather than running ahead of earlier writes,
                // and runs in a second purge once the state is Ready.
                // Any initialization failure leaves the state NotInitialized.
                TraceDB.Initialize();
                await Task.Factory.StartNew(() => {
                    dbRequestQueue.Purge();
                    databaseState = DatabaseState.Ready;
                    dbRequestQueue.Purge();
                });
            } catch { }
        }

        /// <summary>
        /// Sets Corrupted before stopping the queue, so new calls are dropped rather than posted;
        /// unsubscribing means a later event cannot run the handler again.
        /// </summary>
        void OnDatabaseCorrupted(Exception ignore) {
            databaseState = DatabaseState.Corrupted;
            dbRequestQueue.Stop();
            TraceDB.DatabaseCorrupted -= OnDatabaseCorrupted;
        }

        public void AddSystemTrace(SystemEvent ev, string data, bool sync) {
            switch (databaseState) {
                case DatabaseState.Ready:
                    TraceDB?.AddSystemTrace(ev, data, sync);
                    break;
                case DatabaseState.NotInitialized:
                    // Only a sync call gets a completion source, so a non-sync call returns right
                    // after posting, while a sync call blocks until the queue has run its write.
                    var tcs1 = sync ? new TaskCompletionSource<object>() : null;
                    if (dbRequestQueue.Post(() => {
                        TraceDB?.AddSystemTrace(ev, data, sync);
                        tcs1?.SetResult(null);
                    })) tcs1?.Task?.Wait();
                    else TraceDB?.AddSystemTrace(ev, data, sync);
                    break;
                case DatabaseState.Corrupted:
                    break;
            }
        }

        public async Task AddSystemTraceAsync(SystemEvent ev, string data) {
            switch (databaseState) {
                case DatabaseState.Ready:
                    await TraceDB?.AddSystemTraceAsync(ev, data);
                    break;
                case DatabaseState.NotInitialized:
                    var tcs = new TaskCompletionSource<object>();
                    if (dbRequestQueue.Post(() => {
                        // Inside the queued delegate the synchronous method is called with sync
                        // set to true; the task this method returns finishes only when that
                        // delegate sets tcs.
                        TraceDB?.AddSystemTrace(ev, data, true);
                        tcs.SetResult(null);
                    }))
                        await tcs.Task;
                    else {
                        await TraceDB?.AddSystemTraceAsync(ev, data);
                        tcs.SetResult(null);
                    }
                    break;
                case DatabaseState.Corrupted:
                    break;
            }
        }

        public void AddUITrace(int screenId, ScreenEvent ev, string data, bool sync) {
            switch (databaseState) {
                case DatabaseState.Ready:
                    TraceDB?.AddUITrace(screenId, ev, data, sync);
                    break;
                case DatabaseState.NotInitialized:
                    var tcs1 = sync ? new TaskCompletionSource<object>() : null;
                    if (dbRequestQueue.Post(() => {
                        // Passes the caller's sync flag through unchanged, just as the direct path
                        // on the Ready branch does.
                        TraceDB?.AddUITrace(screenId, ev, data, sync);
                        tcs1?.SetResult(null);
                    })) tcs1?.Task?.Wait();
                    else TraceDB?.AddUITrace(screenId, ev, data, sync);
                    break;
                case DatabaseState.Corrupted:
                    break;
            }
        }

        public async Task AddUITraceAsync(int screenId, ScreenEvent ev, string data) {
            switch (databaseState) {
                case DatabaseState.Ready:
                    await TraceDB?.AddUITraceAsync(screenId, ev, data);
                    break;
                case DatabaseState.NotInitialized:
                    var tcs = new TaskCompletionSource<object>();
                    if (dbRequestQueue.Post(() => {
                        // Same queued pattern as AddSystemTraceAsync: the synchronous call with
                        // sync true, followed by completing tcs.
                        TraceDB?.AddUITrace(screenId, ev, data, true);
                        tcs.SetResult(null);
                    }))
                        await tcs.Task;
                    else {
                        await TraceDB?.AddUITraceAsync(screenId, ev, data);
                        tcs.SetResult(null);
                    }
                    break;
                case DatabaseState.Corrupted:
                    break;
            }
        }

        public void AddGatewayTrace(DateTime timestamp, int ev, int? level, string data = null, bool sync = false) {
            switch (databaseState) {
                case DatabaseState.Ready:
                    TraceDB?.AddGatewayTrace(timestamp, ev, level, data, sync);
                    break;
                case DatabaseState.NotInitialized:
                    // Gateway traces carry their own timestamp, so replaying them later from the
                    // queue keeps the time at which the event was reported.
                    var tcs1 = sync ? new TaskCompletionSource<object>() : null;
                    if (dbRequestQueue.Post(() => {
                        TraceDB?.AddGatewayTrace(timestamp, ev, level, data, sync);
                        tcs1?.SetResult(null);
                    })) tcs1?.Task?.Wait();
                    else TraceDB?.AddGatewayTrace(timestamp, ev, level, data, sync);
                    break;
                case DatabaseState.Corrupted:
                    break;
            }
        }

        public async Task AddGatewayTraceAsync(DateTime timestamp, int ev, int? level, string data = null) {
            switch (databaseState) {
                case DatabaseState.Ready:
                    await TraceDB?.AddGatewayTraceAsync(timestamp, ev, level, data);
                    break;
                case DatabaseState.NotInitialized:
                    var tcs = new TaskCompletionSource<object>();
                    if (dbRequestQueue.Post(() => {
                        TraceDB?.AddGatewayTrace(timestamp, ev, level, data, true);
                        tcs.SetResult(null);
                    }))
                        await tcs.Task;
                    else {
                        await TraceDB?.AddGatewayTraceAsync(timestamp, ev, level, data);
                        tcs.SetResult(null);
                    }
                    break;
                case DatabaseState.Corrupted:
                    break;
            }
        }

        public bool DecryptAll(string privateKey) {
            switch (databaseState) {
                case DatabaseState.Ready:
                    return TraceDB?.DecryptAll(privateKey) ?? false;
                case DatabaseState.NotInitialized:
                    var tcs = new TaskCompletionSource<bool>();
                    // The caller's thread blocks on Result until the queue runs the delegate; a
                    // null TraceDB yields false.
                    if (dbRequestQueue.Post(() => tcs.SetResult(TraceDB?.DecryptAll(privateKey) ?? false)))
                        return tcs.Task.Result;
                    bool ok = TraceDB?.DecryptAll(privateKey) ?? false;
                    tcs.SetResult(ok);
                    return ok;
                case DatabaseState.Corrupted:
                    break;
            }
            // Reached only in the Corrupted state.
            return false;
        }

        public async Task<bool> DecryptAllAsync(string privateKey) {
            switch (databaseState) {
                case DatabaseState.Ready:
                    return await TraceDB?.DecryptAllAsync(privateKey);
                case DatabaseState.NotInitialized:
                    var tcs = new TaskCompletionSource<bool>();
                    if (dbRequestQueue.Post(() => tcs.SetResult(TraceDB?.DecryptAll(privateKey) ?? false)))
                        return await tcs.Task;
                    bool ret = await TraceDB?.DecryptAllAsync(privateKey);
                    tcs.SetResult(ret);
                    return ret;
                case DatabaseState.Corrupted:
                default:
                    return false;
            }
        }

        public void DeleteOutdated(Action<Guid> callback, out Guid guid) {
            // Stays Guid.Empty in the Corrupted state, and in that state the callback is never
            // invoked.
            guid = Guid.Empty;
            switch (databaseState) {
                case DatabaseState.Ready:
                    TraceDB?.DeleteOutdated(callback, out guid);
                    break;
                case DatabaseState.NotInitialized:
                    // The id is generated here and passed to the callback once the queued
                    // synchronous delete finishes. If Post returns false, TraceDB.DeleteOutdated
                    // overwrites guid with its own id.
                    var requestId = guid = Guid.NewGuid();
                    if (!dbRequestQueue.Post(() => {
                        TraceDB?.DeleteOutdatedSync();
                        callback(requestId);
                    }))
                        TraceDB?.DeleteOutdated(callback, out guid);
                    break;
                case DatabaseState.Corrupted:
                    break;
            }
        }

        public async Task DeleteOutdatedAsync() {
            switch (databaseState) {
                case DatabaseState.Ready:
                    await TraceDB?.DeleteOutdatedAsync();
                    break;
                case DatabaseState.NotInitialized:
                    var tcs = new TaskCompletionSource<object>();
                    if (dbRequestQueue.Post(() => {
                        // The queued path uses DeleteOutdatedSync because the delegate runs on the
                        // queue and must finish before tcs is completed.
                        TraceDB?.DeleteOutdatedSync();
                        tcs.SetResult(null);
                    }))
                        await tcs.Task;
                    else {
                        await TraceDB?.DeleteOutdatedAsync();
                        tcs.SetResult(null);
                    }
                    break;
                case DatabaseState.Corrupted:
                    break;
            }
        }

        public void DeleteOutdatedSync() {
            switch (databaseState) {
                case DatabaseState.Ready:
                    TraceDB?.DeleteOutdatedSync();
                    break;
                case DatabaseState.NotInitialized:
                    var tcs = new TaskCompletionSource<object>();
                    if (dbRequestQueue.Post(() => {
                        TraceDB?.DeleteOutdatedSync();
                        tcs.SetResult(null);
                    }))
                        tcs.Task.Wait();
                    else
                        TraceDB?.DeleteOutdatedSync();
                    break;
                case DatabaseState.Corrupted:
                    break;
            }
        }

        public void PrepareBugReport(string destDbPath, Action<Guid, bool> callback, out Guid requestId) {
            requestId = Guid.Empty;
            switch (databaseState) {
                case DatabaseState.Ready:
                    TraceDB?.PrepareBugReport(destDbPath, callback, out requestId);
                    break;
                case DatabaseState.NotInitialized:
                    // Works like DeleteOutdated: the caller gets this id at once, and the callback
                    // later receives it with false if TraceDB is null or the copy fails.
                    var guid = requestId = Guid.NewGuid();
                    if (!dbRequestQueue.Post(() => {
                        bool ok = TraceDB?.PrepareBugReportSync(destDbPath) ?? false;
                        callback(guid, ok);
                    }))
                        TraceDB?.PrepareBugReport(destDbPath, callback, out requestId);
                    break;
                case DatabaseState.Corrupted:
                    break;
            }
        }

        public bool PrepareBugReportSync(string destDbPath) {
            switch (databaseState) {
                case DatabaseState.Ready:
                    return TraceDB?.PrepareBugReportSync(destDbPath) ?? false;
                case DatabaseState.NotInitialized:
                    var tcs = new TaskCompletionSource<bool>();
                    // Blocks like DecryptAll until the queue has run the copy.
                    if (dbRequestQueue.Post(() => tcs.SetResult(TraceDB?.PrepareBugReportSync(destDbPath) ?? false)))
                        return tcs.Task.Result;
                    bool ok = TraceDB?.PrepareBugReportSync(destDbPath) ?? false;
                    tcs.SetResult(ok);
                    return ok;
                case DatabaseState.Corrupted:
                    break;
            }
            return false;
        }

        public async Task<bool> PrepareBugReportAsync(string destDbPath) {
            switch (databaseState) {
                case DatabaseState.Ready:
                    return await TraceDB?.PrepareBugReportAsync(destDbPath);
                case DatabaseState.NotInitialized:
                    var tcs = new TaskCompletionSource<bool>();
                    // The queued delegate uses the synchronous copy and passes its result to the
                    // awaiting caller through tcs.
                    if (dbRequestQueue.Post(() => tcs.SetResult(TraceDB?.PrepareBugReportSync(destDbPath) ?? false)))
                        return await tcs.Task;
                    bool ret = await TraceDB?.PrepareBugReportAsync(destDbPath);
                    tcs.SetResult(ret);
                    return ret;
                case DatabaseState.Corrupted:
                default:
                    return false;
            }
        }

        public void MarkAsExported(bool sync) {
            switch (databaseState) {
                case DatabaseState.Ready:
                    TraceDB?.MarkAsExported(sync);
                    break;
                case DatabaseState.NotInitialized:
                    // Same pattern as AddSystemTrace: only a sync call waits for the queued work
                    // to finish.
                    var tcs1 = sync ? new TaskCompletionSource<object>() : null;
                    if (dbRequestQueue.Post(() => {
                        TraceDB?.MarkAsExported(sync);
                        tcs1?.SetResult(null);
                    })) tcs1?.Task?.Wait();
                    else TraceDB?.MarkAsExported(sync);
                    break;
                case DatabaseState.Corrupted:
                    break;
            }
        }

        public async Task MarkAsExportedAsync() {
            switch (databaseState) {
                case DatabaseState.Ready:
                    await TraceDB?.MarkAsExportedAsync();
                    break;
                case DatabaseState.NotInitialized:
                    var tcs = new TaskCompletionSource<object>();
                    if (dbRequestQueue.Post(() => {
                        // The queued delegate passes sync true, so tcs is set only after that call
                        // returns.
                        TraceDB?.MarkAsExported(true);
                        tcs.SetResult(null);
                    }))
                        await tcs.Task;
                    else {
                        await TraceDB?.MarkAsExportedAsync();
                        tcs.SetResult(null);
                    }
                    break;
                case DatabaseState.Corrupted:
                    break;
            }
        }

        /// <summary>
        /// Unlike the other members, a cancel is not dropped in the Corrupted state. Whenever the
        /// state is not Ready it is posted, so it follows requests already queued, and if Post
        /// returns false it goes straight to TraceDB.
        /// </summary>
        public void CancelRequest(Guid guid) {
            if (databaseState != DatabaseState.Ready)
                if (dbRequestQueue.Post(() => {
                    TraceDB?.CancelRequest(guid);
                })) return;
            TraceDB?.CancelRequest(guid);
        }
    }
}
