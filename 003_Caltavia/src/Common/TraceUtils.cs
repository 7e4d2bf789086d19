/*
 * Builds a gzip-compressed bug report from the trace database. It first removes outdated records,
 * then copies the data into a temporary SQLite file named after the app, UTC time, login and OS,
 * vacuums that file and compresses it. While the archive stays over 4 MiB, it deletes a rising
 * percentage of records from the copy and compresses again. The temporary database is deleted in
 * every case, and the archive is deleted on any failure. Cancellation is rethrown; other errors
 * are logged and yield null.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Threading.Tasks;
using Caltavia.Common;
using static Caltavia.Common.CaltaviaAppTrace;
using SQLite3.Common;
using Utils.Common;

namespace Caltavia.Common {
    public static class TraceUtils {
        const int TransitBufferSize = 1024;
        const long MaxArchiveSizeBytes = 4 * 1024 * 1024;

        public static string GenerateBugReport(ITraceLogDatabase traceDB, string dbPath,
            INativeDatabaseConnectionImplFactory dbImplFactory,
            string login, string destFolderPath, TraceOS os, string app, CancellationToken ct) {
            traceDB.DeleteOutdatedSync();
            ct.ThrowIfCancellationRequested();
            string tmpDbPath = null, archivePath = null;
            try {
                var dt = DateTimeProvider.UtcNow;
                // InvariantCulture keeps the date part of the name the same on every locale; a
                // null login becomes "Unknown".
                var tmpDbFileName = $"{app}_{dt.ToString("yyyy-MM-dd_HH-mm-ss", CultureInfo.InvariantCulture)}_{login ?? "Unknown"}_{os.GetStringAttributeValue()}.sqlite";
                tmpDbPath = Path.Combine(destFolderPath, tmpDbFileName);

                // File.Delete does not throw for a missing file; together with the next line this
                // gives PrepareBugReportSync a fresh empty file to write into.
                File.Delete(tmpDbPath);
                new FileInfo(tmpDbPath).Create().Dispose();
                var ok = traceDB.PrepareBugReportSync(tmpDbPath);
                if (!ok)
                    throw new IOException("Failed to copy data to the feedback report database");
                using (var tmpTraceDB = new TraceLogReportDatabase(tmpDbPath, dbImplFactory)) {
                    tmpTraceDB.Initialize();
                    tmpTraceDB.Vacuum();
                }

                var archiveFileName = tmpDbFileName + ".gz";
                archivePath = Path.Combine(destFolderPath, archiveFileName);
                CompressBugReport(tmpDbPath, archivePath, ct);
                ct.ThrowIfCancellationRequested();

                var archiveSize = new FileInfo(archivePath).Length;
                Log.Info("Report size = {0}", archiveSize);
                float deletePercentage = 0;
                while (archiveSize > MaxArchiveSizeBytes) {
                    // Percentage over the limit plus a margin that grows by 0.5 each pass.
                    // Example: a 5 MiB archive gives 100 - 80 + 0 = 20, so 20 is passed to
                    // DeleteOldRecords. A second pass at 4.2 MiB gives 100 - 95.24 + 0.5 = 5.26,
                    // which Convert.ToInt32 rounds to 5.
                    var p = (100 - MaxArchiveSizeBytes * 100 / (float)archiveSize + deletePercentage);
                    Log.Warning("Report archive size overhead {0}%", p);
                    using (var tmpTraceDB2 = new TraceLogReportDatabase(tmpDbPath, dbImplFactory)) {
                        tmpTraceDB2.Initialize();
                        tmpTraceDB2.DeleteOldRecords(Convert.ToInt32(p));
                        tmpTraceDB2.Vacuum();
                    }
                    CompressBugReport(tmpDbPath, archivePath, ct);
                    ct.ThrowIfCancellationRequested();
                    archiveSize = new FileInfo(archivePath).Length;
                    Log.Info("Tailored report size = {0}", archiveSize);
                    deletePercentage += 0.5f;
                }
                return archivePath;
            } catch (OperationCanceledException) {
                if (!String.IsNullOrEmpty(archivePath))
                    File.Delete(archivePath);
                throw;
            } catch (Exception e) {
                Log.Error("Cannot create archive of {0}: {1}", dbPath, e.Message);
                if (!String.IsNullOrEmpty(archivePath))
                    File.Delete(archivePath);
                archivePath = null;
            } finally {
                if (!String.IsNullOrEmpty(tmpDbPath))
                    File.Delete(tmpDbPath);
            }
            // Reached only after a non-cancellation exception has set archivePath to null.
            return archivePath;
        }

        public static async Task<string> GenerateBugReportAsync(ITraceLogDatabase traceDB, string dbPath,
            INativeDatabaseConnectionImplFactory dbImplFactory,
            string login, string destFolderPath, TraceOS os, string app, CancellationToken ct) {
            // Runs the blocking method on a task; the token is not given to StartNew and is only
            // checked inside GenerateBugReport.
            return await Task.Factory.StartNew(() => GenerateBugReport(traceDB, dbPath, dbImplFactory, login,destFolderPath, os, app, ct));
        }

        static void CompressBugReport(string src, string destPath, CancellationToken ct) {
            ct.ThrowIfCancellationRequested();
            // File.OpenWrite does not truncate, so deleting first keeps bytes from a longer
            // earlier archive out of the new one.
            File.Delete(destPath);
            var info = new FileInfo(src);
            using var fs = info.OpenRead();
            using var destFs = File.OpenWrite(destPath);
            using var gzOut = new GZipStream(destFs, CompressionMode.Compress);
            byte[] buffer = new byte[TransitBufferSize];
            int read;
            // Cancellation is checked before each 1024-byte chunk. The final read of 0 bytes
            // writes nothing and ends the loop, and the using declarations then dispose gzOut
            // before destFs, so the gzip footer is written before the file closes.
            do {
                ct.ThrowIfCancellationRequested();
                read = fs.Read(buffer, 0, TransitBufferSize);
                gzOut.Write(buffer, 0, read);
            } while (read > 0);
        }
    }
}
