using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using SQLite3.Common;

using Caltavia.Common;

namespace Caltavia.Common
{
    public class TraceLogReportDatabase : AbstractDatabase<TraceLogDBModel>
    {
        /// <summary>
        /// Passes an empty type list, so this instance maps no model classes of its own.
        /// </summary>
        public TraceLogReportDatabase(string dbPath, INativeDatabaseConnectionImplFactory dbImplFactory)
            : base(new DatabaseInfo(dbPath, new List<Type>()
                  // Specific versions might define their own lists of classes, so we don't know them in the base
        ), dbImplFactory)
        {
        }

        /// <summary>
        /// Lets a derived database supply its own DatabaseInfo, including a filled type list.
        /// </summary>
        protected TraceLogReportDatabase(DatabaseInfo dbInfo, INativeDatabaseConnectionImplFactory dbImplFactory)
            : base(dbInfo, dbImplFactory)
        {
        }

        protected override void IncrementalUpgrade(DatabaseConnection dbConnection, TraceLogDBModel toVersion)
        {
            // This class has only lastest version, it cannot be upgraded incrementally
            // This method would never be called
        }

        /// <summary>
        /// Wraps a name in double quotes and doubles any inner quote, so my"log becomes "my""log";
        /// a null name yields "".
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "\"" + (name ?? "").Replace("\"", "\"\"") + "\"";
        }

        // This request decrypts each encrypted stored row and saves it to Data column
        private class DecryptAllRequest : DatabaseRequest
        {
            /// <summary>
            /// Key given to AsymmetricCrypto.DecryptData in DataSecuring mode for every row.
            /// </summary>
            private string DecryptionKey { get; }

            public DecryptAllRequest(string decryptionKey)
            {
                DecryptionKey = decryptionKey;
            }

            /// <summary>
            /// Row shape for the paged SELECT, which aliases rowid as Id.
            /// </summary>
            private class EncryptedTableInfo
            {
                public int Id { get; set; }
                public byte[] EncryptedData { get; set; }
            }

            public override object Execute(DatabaseConnection dbConnection)
            {
                return DatabaseTransaction.BeginNew(dbConnection, () =>
                {
                    // Both permanent and temporary tables are visited.
                    var masterRecordInfos = dbConnection.Select<MasterRecordInfo>(@"SELECT *
                        FROM sqlite_master
                        WHERE type = ""table""
                        UNION ALL
                        SELECT *
                        FROM sqlite_temp_master
                        WHERE type = ""table"";");

                    // All stops at the first table that yields false, so later tables are not
                    // touched and the request returns false.
                    return masterRecordInfos.All(t =>
                    {
                        var tableName = QuoteIdentifier(t.Name);
                        var columnInfo = dbConnection.Select<ColumnInfo>("PRAGMA table_info(" + tableName + ");");
                        var encryptedColInfo = columnInfo.FirstOrDefault(col => string.Equals(col.Name, "EncryptedData", StringComparison.InvariantCultureIgnoreCase));
                        // Tables lacking EncryptedData, or whose declared type is not BLOB, are
                        // skipped and count as success.
                        if (!string.Equals(encryptedColInfo?.Type, "BLOB", StringComparison.InvariantCultureIgnoreCase)) return true;
                        var dataColInfo = columnInfo.FirstOrDefault(col => string.Equals(col.Name, "Data", StringComparison.InvariantCultureIgnoreCase));
                        // A missing Data column is added as TEXT; an existing Data column of any
                        // other type fails the whole run.
                        if (dataColInfo == null)
                        {
                            dbConnection.Execute("ALTER TABLE " + tableName + " ADD COLUMN Data TEXT;");
                        }
                        else if (!string.Equals(dataColInfo?.Type, "TEXT", StringComparison.InvariantCultureIgnoreCase))
                        {
                            return false;
                        }
                        // Rows are fetched one at a time with LIMIT 1 OFFSET i, i counting up from
                        // 0, until a query returns nothing.
                        int i = 0;
                        while (true)
                        {
                            var dataSource = dbConnection.Select<EncryptedTableInfo>(string.Format(@"SELECT
                                    rowid AS Id,
                                    EncryptedData
                                FROM {0}
                                LIMIT 1 OFFSET {1};", tableName, i++)).FirstOrDefault();
                            if (dataSource == null) break;
                            // A null payload clears Data for that row and moves to the next
                            // offset.
                            if (dataSource.EncryptedData == null)
                            {
                                dbConnection.Execute("UPDATE " + tableName + " SET Data = NULL WHERE rowid = ?1", dataSource.Id);
                                continue;
                            }
                            try
                            {
                                // The whole byte array is decrypted, read as UTF-8 and stored by
                                // rowid through bound parameters ?1 and ?2.
                                var rawData = Utils.Common.AsymmetricCrypto.DecryptData(Utils.Common.AsymmetricCrypto.CryptMode.DataSecuring, DecryptionKey, dataSource.EncryptedData, 0, dataSource.EncryptedData.Length);
                                var stringData = System.Text.Encoding.UTF8.GetString(rawData);
                                dbConnection.Execute("UPDATE " + tableName + " SET Data = ?2 WHERE rowid = ?1", dataSource.Id, stringData);
                            }
                            catch
                            {
                                // Any exception from decryption, decoding or the update ends the
                                // run with false.
                                return false;
                            }
                        }
                        return true;
                    });
                }, true);
            }
        }

        public bool DecryptAll(string decryptionKey)
        {
            // True only when every table was either skipped or had all its rows written.
            return ExecuteRequest<bool>(new DecryptAllRequest(decryptionKey));
        }

        public async Task<bool> DecryptAllAsync(string decryptionKey)
        {
            // Same request as DecryptAll, awaited through the base's asynchronous path.
            return await ExecuteRequestAsync<bool>(new DecryptAllRequest(decryptionKey));
        }

        private class DeleteOldRecordsRequest : DatabaseRequest
        {
            private int Percentage { get; }

            public DeleteOldRecordsRequest(int percentage)
            {
                Percentage = percentage;
            }

            public override object Execute(DatabaseConnection dbConnection)
            {
                // All tables are trimmed in one transaction and the request yields null.
                return DatabaseTransaction.BeginNew<object>(dbConnection, () => {
                    var tables = dbConnection.Select<MasterRecordInfo>(@"SELECT *
                            FROM sqlite_master
                            WHERE type = ""table""
                            UNION ALL
                            SELECT *
                            FROM sqlite_temp_master
                            WHERE type = ""table"";");
                    tables.ForEach(t => {
                        var tableName = QuoteIdentifier(t.Name);
                        var columnInfo = dbConnection.Select<ColumnInfo>("PRAGMA table_info(" + tableName + ");");
                        // Only tables whose Timestamp column is declared DATETIME are trimmed;
                        // others are left alone.
                        var timestampColInfo = columnInfo.FirstOrDefault(col => string.Equals(col.Name, "Timestamp", StringComparison.InvariantCultureIgnoreCase));
                        if (string.Equals(timestampColInfo?.Type, "DATETIME", StringComparison.InvariantCultureIgnoreCase))
                        {
                            var count = dbConnection.SelectScalar<long>("SELECT COUNT(*) FROM " + tableName + ";");
                            // Rounds up: 250 rows at 10 gives (2500+99)/100 = 25, 5 rows at 10
                            // gives 1, and a percentage of 0 gives 0.
                            var limit = (count * Percentage + 99) / 100;
                            // The subquery has no ORDER BY, so it deletes the first limit rows it
                            // happens to return.
                            dbConnection.Execute(string.Format(@"DELETE FROM {0}
                                    WHERE rowid IN (
                                        SELECT rowid
                                        FROM {1}
                                        LIMIT {2}
                                    );", tableName, tableName, limit));
                        }
                    });
                    return null;
                }, true);
            }

            void KeepMasterRecordInfoSymbolsLinkage(MasterRecordInfo masterInfo)
            {
                masterInfo.Type = masterInfo.Type ?? "";
                masterInfo.Name = masterInfo.Name ?? "";
                masterInfo.TableName = masterInfo.TableName ?? "";
                masterInfo.RootPage = masterInfo.RootPage == null ? null : masterInfo.RootPage + 1;
                masterInfo.SqlStatement = masterInfo.SqlStatement ?? "";

                throw new System.ApplicationException("Never call this function!");
            }

            void KeepColumnInfoSymbolsLinkage(ColumnInfo colInfo)
            {
                colInfo.Id = colInfo.Id + 1;
                colInfo.Name = colInfo.Name ?? "";
                colInfo.Type = colInfo.Type ?? "";
                colInfo.IsNotNull = !colInfo.IsNotNull;
                colInfo.DefaultValue = colInfo.DefaultValue ?? "";
                colInfo.PrimaryKeyIndex = colInfo.PrimaryKeyIndex + 1;

                throw new System.ApplicationException("Never call this function!");
            }
        }

        public void DeleteOldRecords(int percentage)
        {
            // Percentage goes to DeleteOldRecordsRequest, which turns it into each table's row
            // limit.
            ExecuteRequest<object>(new DeleteOldRecordsRequest(percentage));
        }

        public async Task DeleteOldRecordsAsync(int percentage)
        {
            await ExecuteRequestAsync<object>(new DeleteOldRecordsRequest(percentage));
        }
    }
}
