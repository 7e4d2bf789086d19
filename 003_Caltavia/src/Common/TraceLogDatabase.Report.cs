/*
 * Copies the trace log into a separate database file for a bug report. The request attaches the
 * destination file, fills a ReportTemp table with one row per TraceLog entry joined to whichever
 * UI, system or gateway child row it has, then checks each column for any non-NULL value. If every
 * column holds data, the table is just renamed to Report; otherwise a Report table is built from
 * only the used columns and filled from ReportTemp, which is then dropped. The destination is
 * detached in every case, and the result is true on success or false after a database error.
 */
using System;
using System.Linq;
using System.Text;

using SQLite3.Common;

using Utils.Common;

namespace Caltavia.Common
{
    public sealed partial class TraceLogDatabase
    {
        private sealed class PrepareBugReportRequest : DatabaseRequest
        {
            private string DestinationDatabasePath { get; }

            public PrepareBugReportRequest(string destDbPath) =>
                DestinationDatabasePath = destDbPath;

            public override object Execute(DatabaseConnection dbConnection)
            {
                try
                {
                    // The attached database is reached as destination by every statement below,
                    // and the finally block detaches it.
                    dbConnection.Execute(interruptable: false, "ATTACH DATABASE ? AS destination;", DestinationDatabasePath);

                    // There is no IF NOT EXISTS, so a destination that already holds a ReportTemp
                    // table makes this statement fail.
                    dbConnection.Execute(@"CREATE TABLE destination.""ReportTemp"" (
                            ""Timestamp"" DATETIME NOT NULL,
                            ""ScreenId"" INTEGER,
                            ""UIEventId"" INTEGER,
                            ""SysEventId"" INTEGER,
                            ""GWEventId"" INTEGER,
                            ""GWLevel"" INTEGER,
                            ""EncryptedData"" BLOB
                        );");

                    // Left joins keep every TraceLog row; since Id is each child table's primary
                    // key, a row matches at most one row per table, so no duplicates appear. The
                    // CASE takes the payload of the first matching child in UI, system, gateway
                    // order, and rowid order keeps insertion order.
                    dbConnection.Execute(@"INSERT INTO destination.ReportTemp (
                            Timestamp,
                            ScreenId,
                            UIEventId,
                            SysEventId,
                            GWEventId,
                            GWLevel,
                            EncryptedData
                        )
                        SELECT 
                            TraceLog.Timestamp,
                            UITrace.ScreenId,
                            UITrace.EventId,
                            SystemTrace.EventId,
                            GWTrace.EventId,
                            GWTrace.Level,
                            CASE
                                WHEN UITrace.Id NOTNULL THEN UITrace.EncryptedData
                                WHEN SystemTrace.Id NOTNULL THEN SystemTrace.EncryptedData
                                WHEN GWTrace.Id NOTNULL THEN GWTrace.EncryptedData
                                ELSE NULL
                            END
                        FROM TraceLog
                        LEFT OUTER JOIN UITrace
                            ON TraceLog.Id = UITrace.Id
                        LEFT OUTER JOIN SystemTrace
                            ON TraceLog.Id = SystemTrace.Id
                        LEFT OUTER JOIN GWTrace
                            ON TraceLog.Id = GWTrace.Id
                        ORDER BY TraceLog.rowid ASC;");

                    // table_info lists columns in declaration order, so the Report table keeps the
                    // same column order.
                    var colInfos = dbConnection.Select<ColumnInfo>("PRAGMA destination.table_info(ReportTemp);");
                    // EncryptedData is always kept without a query; each other column stays only
                    // if some row has a value. For example, with no gateway traces GWEventId and
                    // GWLevel are all NULL, leaving 5 of 7 columns and taking the rebuild branch.
                    var nonEmptyColInfos = colInfos.Where(col =>
                        (col.Name == nameof(UITrace.EncryptedData)) ||
                        dbConnection.SelectScalar<bool>(
                            $@"SELECT EXISTS (
                                    SELECT 1
                                    FROM destination.ReportTemp
                                    WHERE {col.Name} IS NOT NULL
                                    LIMIT 1
                                );"))
                        .ToList();
                    if (nonEmptyColInfos.Count == colInfos.Count)
                    {
                        dbConnection.Execute(@"ALTER TABLE destination.ReportTemp RENAME TO Report;");
                    }
                    else
                    {
                        // Create table for Report with empty columns removed:
                        dbConnection.Execute($@"CREATE TABLE destination.""Report"" (
                                {
                                    string.Join(",\n                                ",
                                        nonEmptyColInfos.Select(col =>
                                        {
                                            var colDesc = new StringBuilder($"\"{col.Name}\"").Append($" {col.Type}");        // We don't need PK, nor the default value
                                            if (col.IsNotNull)
                                                colDesc.Append(" NOT NULL");
                                            return colDesc;
                                        }))
                                }
                            );");

                        // Copy valuable data from ReportTemp to Report:
                        dbConnection.Execute(
                            $@"INSERT INTO destination.Report ({string.Join(", ", nonEmptyColInfos.Select(col => col.Name))})
                                SELECT {string.Join(", ", nonEmptyColInfos.Select(col => col.Name))}
                                FROM destination.ReportTemp;");

                        dbConnection.Execute(@"DROP TABLE destination.ReportTemp;");
                    }

                    return true;
                }
                catch (DatabaseException ex)
                {
                    // Only DatabaseException is caught; other exceptions propagate after the
                    // finally block has detached the destination.
                    Log.Error("Cannot create an intermediate database for the bug report: {0}", ex.Message);
                    return false;
                }
                finally
                {
                    // Detach failures are swallowed so they cannot replace the true or false
                    // result, or an exception already leaving the try.
                    try
                    {
                        dbConnection.Execute(interruptable: false, "DETACH DATABASE destination;");
                    }
                    catch { }
                }
            }

            private void KeepColumnInfoSymbolsLinkage(ColumnInfo colInfo)
            {
                colInfo.Id++;
                colInfo.Name = colInfo.Name ?? "";
                colInfo.Type = colInfo.Type ?? "";
                colInfo.IsNotNull = !colInfo.IsNotNull;
                colInfo.DefaultValue = colInfo.DefaultValue ?? "";
                colInfo.PrimaryKeyIndex++;
                throw new ApplicationException("Never call this function!");
            }
        }
    }
}
