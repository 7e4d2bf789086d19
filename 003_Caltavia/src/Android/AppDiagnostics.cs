using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using Android.Content;
using Caltavia.Common;

namespace Caltavia.Android.Utils
{
	/// <summary>
	/// Measures the process's resource use and writes each measure to the trace log as a
	/// Diagnostic system event: CPU share and network data since the previous call, free storage
	/// beside the app's data, and memory in use.
	/// </summary>
	public sealed class AppDiagnostics
	{
		public enum LogMemoryReason
		{
			PeriodicalCheck,
			SystemMemoryLow,
			AppKillThreat,
		}

		readonly ITraceLogDatabase traceDB;
		readonly System.Diagnostics.Process process = System.Diagnostics.Process.GetCurrentProcess ();
		DateTime lastCpuCheck = DateTime.UtcNow;
		TimeSpan lastCpuTime;
		long lastRxBytes, lastTxBytes;

		public AppDiagnostics (Context ctx, ITraceLogDatabase traceDB)
		{
			this.traceDB = traceDB;
			lastCpuTime = process.TotalProcessorTime;
			(lastRxBytes, lastTxBytes) = ReadNetworkBytes ();
		}

		public void LogCPUUsage ()
		{
			process.Refresh ();
			var now = DateTime.UtcNow;
			var cpuTime = process.TotalProcessorTime;
			var wall = (now - lastCpuCheck).TotalMilliseconds * Environment.ProcessorCount;
			var percent = wall > 0 ? (cpuTime - lastCpuTime).TotalMilliseconds * 100 / wall : 0;
			(lastCpuCheck, lastCpuTime) = (now, cpuTime);
			Trace ($"cpu: {percent:0.0}%");
		}

		public void LogDataUsage ()
		{
			var (rx, tx) = ReadNetworkBytes ();
			Trace ($"data: rx={rx - lastRxBytes}, tx={tx - lastTxBytes}");
			(lastRxBytes, lastTxBytes) = (rx, tx);
		}

		public void LogStorageUsage ()
		{
			var folder = Environment.GetFolderPath (Environment.SpecialFolder.ApplicationData);
			var drive = new DriveInfo (string.IsNullOrEmpty (folder) ? Path.GetTempPath () : folder);
			var appBytes = string.IsNullOrEmpty (folder) ? 0 : new DirectoryInfo (folder).EnumerateFiles ().Sum (f => f.Length);
			Trace ($"storage: free={drive.AvailableFreeSpace / 1048576}MB, total={drive.TotalSize / 1048576}MB, app={appBytes / 1024}KB");
		}

		public void LogMemoryUsage (LogMemoryReason reason)
		{
			process.Refresh ();
			Trace ($"memory ({reason}): rss={process.WorkingSet64 / 1024}KB, managed={GC.GetTotalMemory (false) / 1024}KB, " +
				$"available={GC.GetGCMemoryInfo ().TotalAvailableMemoryBytes / 1048576}MB");
		}

		void Trace (string data) => traceDB.AddSystemTrace (CaltaviaAppTrace.SystemEvent.Diagnostic, data);

		static (long rx, long tx) ReadNetworkBytes ()
		{
			var stats = NetworkInterface.GetAllNetworkInterfaces ().Select (nic => nic.GetIPStatistics ()).ToList ();
			return (stats.Sum (s => s.BytesReceived), stats.Sum (s => s.BytesSent));
		}
	}
}
