/*
 * Writes, prunes, marks and exports trace records and migrates the schema upward. Each public
 * method wraps the work in a request object and either runs it directly with ExecuteRequest,
 * queues it with SubmitRequest, or awaits ExecuteRequestAsync. Adding a trace inserts a TraceLog
 * row with a new Guid and timestamp, then a UITrace, SystemTrace or GWTrace row keyed by that
 * Guid, both inside one transaction, with the payload encrypted to a BLOB. Rows age out through
 * DeleteOutdated, using the ExportedAt stamp that MarkAsExported sets, and PrepareBugReport copies
 * them into another file.
 */
using System;
using System.Text;

using Org.BouncyCastle.Crypto;

using SQLite3.Common;

using Utils.Common;

using System.Threading.Tasks;

namespace Caltavia.Common
{
    public sealed partial class TraceLogDatabase : TraceLogReportDatabase, ITraceLogDatabase
    {
        /// <summary>
        /// Null when the two-argument constructor was used; each add request then encrypts with the
        /// built-in key instead.
        /// </summary>
        private AsymmetricKeyParameter EncryptionKey { get; }

        /// <summary>
        /// With sync, ExecuteRequest runs the request and the call returns once it finishes;
        /// otherwise SubmitRequest gets no callback and the request id is discarded, so the caller
        /// is not told when or whether the insert happened.
        /// </summary>
        public void AddUITrace(int screenId, CaltaviaAppTrace.ScreenEvent ev, string data = null, bool sync = false) =>
            new AddUITraceRequest(screenId, ev, data, EncryptionKey).With(req =>
            {
                if (sync)
                {
                    ExecuteRequest<object>(req);
                }
                else
                {
                    SubmitRequest(req, null, out Guid _);
                }
            });

        public async Task AddUITraceAsync(int screenId, CaltaviaAppTrace.ScreenEvent ev, string data = null) =>
            await ExecuteRequestAsync<object>(new AddUITraceRequest(screenId, ev, data, EncryptionKey));

        public void AddSystemTrace(CaltaviaAppTrace.SystemEvent ev, string data = null, bool sync = false) =>
            new AddSystemTraceRequest(ev, data, EncryptionKey).With(req =>
            {
                if (sync)
                {
                    ExecuteRequest<object>(req);
                }
                else
                {
                    SubmitRequest(req, null, out Guid _);
                }
            });

        public async Task AddSystemTraceAsync(CaltaviaAppTrace.SystemEvent ev, string data = null) =>
            await ExecuteRequestAsync<object>(new AddSystemTraceRequest(ev, data, EncryptionKey));

        /// <summary>
        /// Unlike the UI and system variants, the caller supplies the timestamp, and level may be
        /// null since GWTrace.Level allows NULL.
        /// </summary>
        public void AddGatewayTrace(DateTime timestamp, int ev, int? level, string data = null, bool sync = false) =>
            new AddGatewayTraceRequest(timestamp, ev, level, data, EncryptionKey).With(req =>
            {
                if (sync)
                {
                    ExecuteRequest<object>(req);
                }
                else
                {
                    SubmitRequest(req, null, out Guid _);
                }
            });

        public async Task AddGatewayTraceAsync(DateTime timestamp, int ev, int? level, string data = null) =>
            await ExecuteRequestAsync<object>(new AddGatewayTraceRequest(timestamp, ev, level, data, EncryptionKey));

        /// <summary>
        /// Both cutoffs are computed at call time from DateTimeProvider.Now; for example, if
        /// KeepTraceInterval were seven days, every trace older than seven days before this call is
        /// removed. The callback gets only the request id; the request's null result is dropped.
        /// </summary>
        public void DeleteOutdated(Action<Guid> callback, out Guid guid) =>
            SubmitRequest(new DeleteOutdatedRequest
            {
                MinTime = DateTimeProvider.Now.Subtract(CaltaviaAppTrace.KeepTraceInterval),
                MinExportedTime = DateTimeProvider.Now.Subtract(CaltaviaAppTrace.KeepExportedTraceInterval)

            }, (g, result) => callback.Invoke(g), out guid);

        /// <summary>
        /// Uses the same cutoffs as DeleteOutdated, but runs through ExecuteRequest and returns
        /// after the delete and the vacuum attempt.
        /// </summary>
        public void DeleteOutdatedSync() =>
            ExecuteRequest<object>(new DeleteOutdatedRequest
            {
                MinTime = DateTimeProvider.Now.Subtract(CaltaviaAppTrace.KeepTraceInterval),
                MinExportedTime = DateTimeProvider.Now.Subtract(CaltaviaAppTrace.KeepExportedTraceInterval)
            });

        /// <summary>
        /// The request returns a boxed bool, so the cast in the callback matches; callback must not
        /// be null, since it is invoked directly.
        /// </summary>
        public void PrepareBugReport(string destDbPath, Action<Guid, bool> callback, out Guid requestId) =>
            SubmitRequest(new PrepareBugReportRequest(destDbPath), (guid, result) => callback.Invoke(guid, (bool)result), out requestId);

        public bool PrepareBugReportSync(string destDbPath) =>
            ExecuteRequest<bool>(new PrepareBugReportRequest(destDbPath));

        public async Task<bool> PrepareBugReportAsync(string destDbPath) =>
            await ExecuteRequestAsync<bool>(new PrepareBugReportRequest(destDbPath));

        public async Task DeleteOutdatedAsync() =>
            await ExecuteRequestAsync<object>(new DeleteOutdatedRequest
            {
                MinTime = DateTimeProvider.Now.Subtract(CaltaviaAppTrace.KeepTraceInterval),
                MinExportedTime = DateTimeProvider.Now.Subtract(CaltaviaAppTrace.KeepExportedTraceInterval)
            });

        public void MarkAsExported(bool sync = false) =>
            new MarkAsExportedRequest().With(req =>
            {
                if (sync)
                {
                    ExecuteRequest<object>(req);
                }
                else
                {
                    SubmitRequest(req, null, out Guid _);
                }
            });

        public async Task MarkAsExportedAsync() =>
            await ExecuteRequestAsync<object>(new MarkAsExportedRequest());

        /// <summary>
        /// Called with the target version of one upgrade step; each case builds that version's
        /// schema from the one before it inside a new transaction, and any other target, Baseline
        /// included, throws NotSupportedException.
        /// </summary>
        protected override void IncrementalUpgrade(DatabaseConnection dbConnection, TraceLogDBModel toVersion)
        {
            switch (toVersion)
            {
                case TraceLogDBModel.DataEncryption:
                    DatabaseTransaction.BeginNew(dbConnection, () =>
                    {
                        // The old Data columns are left in place; the downgrade script to Baseline
                        // still reads them.
                        dbConnection.Execute(@"ALTER TABLE UITrace ADD COLUMN EncryptedData BLOB;");
                        dbConnection.Execute(@"ALTER TABLE SystemTrace ADD COLUMN EncryptedData BLOB;");

                        // Delete all the old, unencrypted data:
                        dbConnection.Execute("DELETE FROM UITrace;");
                        // Child rows are deleted before TraceLog, so the wipe does not rely on ON
                        // DELETE CASCADE being enforced.
                        dbConnection.Execute("DELETE FROM SystemTrace;");
                        dbConnection.Execute("DELETE FROM TraceLog;");
                    }, false);

                    break;

                case TraceLogDBModel.GatewayLog:
                    // With IF EXISTS, this step also works when the view was never created.
                    DatabaseTransaction.BeginNew(dbConnection, () =>
                    {
                        // First, re-create the UITrace table with the additional columns:
                        dbConnection.Execute(@"DROP VIEW IF EXISTS Chrono;");            // Remove a view referencing old tables

                        // Rebuilding through a renamed copy drops the Data column while keeping
                        // the existing Id, ScreenId, EventId and EncryptedData values.
                        dbConnection.Execute(@"ALTER TABLE UITrace RENAME TO UITrace_v2;");     // Backup the old UITrace table

                        dbConnection.Execute(@"CREATE TABLE ""UITrace"" (
                              ""Id"" CHARACTER(36) NOT NULL,
                              ""ScreenId"" INTEGER NOT NULL,
                              ""EventId"" INTEGER NOT NULL,
                              ""EncryptedData"" BLOB,
                              PRIMARY KEY(""Id""),
                              FOREIGN KEY(""Id"") REFERENCES ""TraceLog""(""Id"") ON DELETE CASCADE ON UPDATE CASCADE
                            );");

                        dbConnection.Execute(@"INSERT INTO UITrace (
                                Id, ScreenId, EventId, EncryptedData
                            )
                            SELECT
                                Id, ScreenId, EventId, EncryptedData
                            FROM UITrace_v2;");

                        dbConnection.Execute(@"DROP TABLE UITrace_v2;");

                        // Second, re-create the SystemTrace similarly:
                        dbConnection.Execute(@"ALTER TABLE SystemTrace RENAME TO SystemTrace_v2;");     // Backup the old SystemTrace table

                        dbConnection.Execute(@"CREATE TABLE ""SystemTrace"" (
                              ""Id"" CHARACTER(36) NOT NULL,
                              ""EventId"" INTEGER NOT NULL,
                              ""EncryptedData"" BLOB,
                              PRIMARY KEY(""Id""),
                              FOREIGN KEY(""Id"") REFERENCES ""TraceLog""(""Id"") ON DELETE CASCADE ON UPDATE CASCADE
                            );");

                        dbConnection.Execute(@"INSERT INTO SystemTrace (
                                Id, EventId, EncryptedData
                            )
                            SELECT
                                Id, EventId, EncryptedData
                            FROM SystemTrace_v2;");

                        // GWTrace is created after both rebuilds and has the same foreign key to
                        // TraceLog, with a nullable Level.
                        dbConnection.Execute(@"DROP TABLE SystemTrace_v2;");

                        // Finally, create the GWTrace table:
                        dbConnection.Execute(@"CREATE TABLE ""GWTrace"" (
                              ""Id"" CHARACTER(36) NOT NULL,
                              ""EventId"" INTEGER NOT NULL,
                              ""Level"" INTEGER,
                              ""EncryptedData"" BLOB,
                              PRIMARY KEY (""Id""),
                              FOREIGN KEY (""Id"") REFERENCES ""TraceLog""(""Id"") ON DELETE CASCADE ON UPDATE CASCADE
                            );");
                    }, false);
                    break;

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Calls the base version first, then inserts each DowngradeInfo entry into the main
        /// schema, with its versions as integers plus its script, in list order.
        /// </summary>
        protected override void FillOutDowngradeInfo(DatabaseConnection dbConnection)
        {
            base.FillOutDowngradeInfo(dbConnection);

            // Insert downgrade migrations in the right order:
            foreach ((TraceLogDBModel from, TraceLogDBModel to, string script) in DowngradeInfo)
            {
                dbConnection.Insert(new SQLite3_DowngradeInfo
                {
                    FromVersion = (int)from,
                    ToVersion = (int)to,
                    Statement = script
                }, "main", true);
            }
        }

        /// <summary>
        /// Base for the three add requests: Execute inserts only the parent TraceLog row and
        /// returns its Guid, which a subclass passes on as the child row's Id inside its own
        /// transaction.
        /// </summary>
        private abstract class AddTraceRequest : DatabaseRequest
        {
            /// <summary>
            /// PEM-encoded public key that EncryptData uses whenever no EncryptionKey was supplied.
            /// </summary>
            private const string InternalPublicKey =
                "-----BEGIN PUBLIC KEY-----\r\nMIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAmjL/P7VXwcwcM0el051m\r\nOBF+1rSGFZcFAl3312ZPlWggN2n5hm/1Z4QO0VBDvvv++ExW79PxiKlJUzJd/bE+\r\nzPlXqrjNjlElSWu314IQj+8pzxYvO83X0o4r/SuBk3mrko0Mh0XmIvcwqHcgVxaK\r\nDN9VM5UFcqUcsDGBc91QPletWVD5G7XUJFk+hEEDkpp2lGfuVXlz1c7Jgv7GKzEE\r\nZ6Mf61I02CAvBfbz8cnebOejF39Kv3nxPonu7qbIo0HLlrvVMtggJwo14LFWhvoL\r\nAlFo++UqW8mzVzcdBYHbHIWwkbagXk6fBhnc3UmyzTf9DC0dqX+bzR1E3nP6G3ia\r\nWQIDAQAB\r\n-----END PUBLIC KEY-----\r\n";

            private DateTime Timestamp { get; }
            private string Data { get; }
            private AsymmetricKeyParameter EncryptionKey { get; }

            /// <summary>
            /// The timestamp is fixed when the request is built, so a request that waits in the
            /// queue still records the time of the call.
            /// </summary>
            protected AddTraceRequest(string data, AsymmetricKeyParameter encryptionKey) : this(DateTimeProvider.Now, data, encryptionKey)
            {
            }

            protected AddTraceRequest(DateTime timestamp, string data, AsymmetricKeyParameter encryptionKey)
            {
                Timestamp = timestamp;
                Data = data;
                EncryptionKey = encryptionKey;
            }

            public override object Execute(DatabaseConnection dbConnection)
            {
                // A fresh Guid for each trace; the child insert relies on this row existing first
                // because of its foreign key.
                var traceId = Guid.NewGuid();
                dbConnection.Execute("INSERT INTO TraceLog (Id, Timestamp) VALUES (?, ?);", traceId, Timestamp);

                return traceId;
            }

            /// <summary>
            /// A null payload stays NULL in the column without encrypting. Otherwise the text is
            /// UTF-8 encoded and the whole buffer is encrypted; for example, "abc" gives 3 bytes,
            /// passed with offset 0 and length 3.
            /// </summary>
            protected byte[] EncryptData()
            {
                if (Data == null)
                    return null;

                var bytes = Encoding.UTF8.GetBytes(Data);
                // A supplied key takes precedence; the built-in PEM key is used only when it is
                // null.
                return EncryptionKey == null
                    ? AsymmetricCrypto.EncryptData(
                        AsymmetricCrypto.CryptMode.DataSecuring,
                        InternalPublicKey,
                        bytes, 0, bytes.Length)
                    : AsymmetricCrypto.EncryptData(
                        EncryptionKey,
                        bytes, 0, bytes.Length);
            }
        }

        private sealed class AddUITraceRequest : AddTraceRequest
        {
            private int ScreenId { get; }
            private CaltaviaAppTrace.ScreenEvent Event { get; }

            public AddUITraceRequest(int screenId, CaltaviaAppTrace.ScreenEvent ev, string data, AsymmetricKeyParameter encryptionKey) : base(data, encryptionKey)
            {
                ScreenId = screenId;
                Event = ev;
            }

            public sealed override object Execute(DatabaseConnection dbConnection)
            {
                // Both inserts run within one DatabaseTransaction started here; ?1 to ?4 bind by
                // position to the four arguments that follow.
                DatabaseTransaction.BeginNew(dbConnection, () =>
                {
                    var traceId = (Guid)base.Execute(dbConnection);

                    dbConnection.Execute(@"INSERT INTO UITrace (Id, ScreenId, EventId, EncryptedData) VALUES (?1, ?2, ?3, ?4);",
                        traceId, ScreenId, Event, EncryptData());
                }, true);

                return null;
            }
        }

        private sealed class AddSystemTraceRequest : AddTraceRequest
        {
            private CaltaviaAppTrace.SystemEvent Event { get; }

            public AddSystemTraceRequest(CaltaviaAppTrace.SystemEvent ev, string data, AsymmetricKeyParameter encryptionKey) : base(data, encryptionKey)
            {
                Event = ev;
            }

            public override object Execute(DatabaseConnection dbConnection)
            {
                DatabaseTransaction.BeginNew(dbConnection, () =>
                {
                    var traceId = (Guid)base.Execute(dbConnection);

                    dbConnection.Execute(@"INSERT INTO SystemTrace (Id, EventId, EncryptedData) VALUES (?1, ?2, ?3);",
                        traceId, Event, EncryptData());
                }, true);

                return null;
            }
        }

        private sealed class AddGatewayTraceRequest : AddTraceRequest
        {
            /// <summary>
            /// Gateway event ids are plain ints, not an enum like the UI and system events.
            /// </summary>
            private int Event { get; }

            private int? Level { get; }

            public AddGatewayTraceRequest(DateTime timestamp, int ev, int? level, string data, AsymmetricKeyParameter encryptionKey) : base(timestamp, data, encryptionKey)
            {
                Event = ev;
                Level = level;
            }

            public override object Execute(DatabaseConnection dbConnection)
            {
                DatabaseTransaction.BeginNew(dbConnection, () =>
                {
                    var traceId = (Guid)base.Execute(dbConnection);

                    dbConnection.Execute(@"INSERT INTO GWTrace (
                            Id, EventId, Level, EncryptedData
                        ) VALUES (
                            ?1, ?2, ?3, ?4
                        );",
                        traceId, Event, Level, EncryptData());
                }, true);

                return null;
            }
        }

        private sealed class DeleteOutdatedRequest : DatabaseRequest
        {
            public DateTime MinTime { get; set; }
            public DateTime MinExportedTime { get; set; }

            public override object Execute(DatabaseConnection dbConnection)
            {
                // A row goes if it is older than MinTime, or if it was exported and its export
                // time is before MinExportedTime; unexported rows are removed only by age. UI,
                // system and gateway rows go with it through ON DELETE CASCADE when foreign keys
                // are enforced.
                dbConnection.Execute(@"DELETE FROM TraceLog
                    WHERE (Timestamp < ?1) OR (ExportedAt IS NOT NULL AND ExportedAt < ?2);",
                    MinTime, MinExportedTime);

                try
                {
                    // VACUUM cannot run inside an open transaction; any failure here is only
                    // logged, and the deletion above is kept.
                    dbConnection.Execute("VACUUM;");
                }
                catch (Exception ex)
                {
                    Log.Warning("Cannot vacuum database: {0}", ex.Message);
                }

                return null;
            }
        }

        private sealed class MarkAsExportedRequest : DatabaseRequest
        {
            public override object Execute(DatabaseConnection dbConnection)
            {
                // Only rows with no export time are stamped, so earlier export times are kept and
                // later DeleteOutdated calls age each row from its first export.
                dbConnection.Execute(@"UPDATE TraceLog SET ExportedAt = ? WHERE ExportedAt IS NULL;",
                    DateTimeProvider.Now);

                return null;
            }
        }
    }
}
