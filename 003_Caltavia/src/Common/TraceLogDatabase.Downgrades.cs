/*
 * Sets up the trace log database: the constructors pass the database path and the four mapped
 * table types to the base class, and a static table of SQL downgrade scripts describes how to step
 * a newer schema back to an older one. FillOutDowngradeInfo writes each script, with its from and
 * to versions, into the database in the order listed here. An optional public key given to the
 * constructor is kept for encrypting trace payloads.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;

using Org.BouncyCastle.Crypto;

using SQLite3.Common;

using Tables = System.Collections.Generic.IList<System.Type>;

namespace Caltavia.Common
{
    public sealed partial class TraceLogDatabase : TraceLogReportDatabase, ITraceLogDatabase
    {
        /// <summary>
        /// Each entry turns a database at the from version into one at the to version, wrapping its
        /// statements in a named savepoint. The GatewayLog step deletes every TraceLog row that has
        /// a GWTrace child before dropping GWTrace, and adds the plain Data columns back; the
        /// Baseline step then rebuilds UITrace and SystemTrace from Data, dropping EncryptedData.
        /// </summary>
        private static readonly ReadOnlyCollection<(TraceLogDBModel from, TraceLogDBModel to, string script)> DowngradeInfo =

            Array.AsReadOnly(new (TraceLogDBModel, TraceLogDBModel, string)[]
            {
                (TraceLogDBModel.DataEncryption, TraceLogDBModel.Baseline, @"SAVEPOINT ""Downgrade_to_Baseline"";
                ALTER TABLE UITrace RENAME TO UITrace_v2;
                CREATE TABLE ""UITrace"" (
                ""Id"" CHARACTER(36) NOT NULL,
                ""ScreenId"" INTEGER NOT NULL,
                ""EventId"" INTEGER NOT NULL,
                ""Data"" TEXT,
                PRIMARY KEY (""Id""),
                FOREIGN KEY (""Id"") REFERENCES ""TraceLog""(""Id"") ON DELETE CASCADE ON UPDATE CASCADE
                );
                INSERT INTO UITrace (
                    Id, ScreenId, EventId, Data
                )
                SELECT
                    Id, ScreenId, EventId, Data
                FROM UITrace_v2;
                DROP TABLE UITrace_v2;
                ALTER TABLE SystemTrace RENAME TO SystemTrace_v2;
                CREATE TABLE ""SystemTrace"" (
                ""Id"" CHARACTER(36) NOT NULL,
                ""EventId"" INTEGER NOT NULL,
                ""Data"" TEXT,
                PRIMARY KEY (""Id""),
                FOREIGN KEY (""Id"") REFERENCES ""TraceLog""(""Id"") ON DELETE CASCADE ON UPDATE CASCADE
                );
                INSERT INTO SystemTrace (
                    Id, EventId, Data
                )
                SELECT
                    Id, EventId, Data
                FROM SystemTrace_v2;
                DROP TABLE SystemTrace_v2;
                RELEASE SAVEPOINT ""Downgrade_to_Baseline"";"),

                (TraceLogDBModel.GatewayLog, TraceLogDBModel.DataEncryption, @"SAVEPOINT ""Downgrade_to_DataEncryption"";
                DELETE FROM TraceLog
                WHERE Id IN (
                    SELECT Id FROM GWTrace
                );
                DROP TABLE GWTrace;
                ALTER TABLE UITrace ADD COLUMN Data TEXT;
                ALTER TABLE SystemTrace ADD COLUMN Data TEXT;
                RELEASE SAVEPOINT ""Downgrade_to_DataEncryption"";")
            }
            .ToArray());

        /// <summary>
        /// Runs the two-argument constructor first, then stores the key; without this overload
        /// EncryptionKey stays null and payloads are encrypted with the built-in key.
        /// </summary>
        public TraceLogDatabase(string dbPath, INativeDatabaseConnectionImplFactory dbImplFactory, AsymmetricKeyParameter encryptionKey) : this(dbPath, dbImplFactory) =>
            EncryptionKey = encryptionKey;

        public TraceLogDatabase(string dbPath, INativeDatabaseConnectionImplFactory dbImplFactory) : base(new DatabaseInfo(dbPath, Tables), dbImplFactory)
        {
        }

        /// <summary>
        /// A new list is built on each read; TraceLog is first, and the other three tables key
        /// their rows to its Id.
        /// </summary>
        private static Tables Tables
        {
            get
            {
                var tables = new List<Type>();

                tables.Add(typeof(TraceLog));
                tables.Add(typeof(UITrace));
                tables.Add(typeof(SystemTrace));
                tables.Add(typeof(GWTrace));

                return tables;
            }
        }

        /// <summary>
        /// log is used as a composite format string, so literal braces in it must be doubled.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected override void LogError(string log, params object[] args) => Console.WriteLine(log, args);

        void ITraceLogDatabase.CancelRequest(Guid guid) => CancelRequest(guid);
    }
}
