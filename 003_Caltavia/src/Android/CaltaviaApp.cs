using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.OS;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Caltavia.Common;
using Caltavia.Android.Utils;
using Utils.Common;
using SQLite3.Android;
using SQLite3.Common;
using AndroidLog = Android.Util.Log;

namespace Caltavia.Android
{
	/// <summary>
	/// Application base class: it owns the trace and settings databases, the BLE device and hourly
	/// diagnostics, and it kills the process on unhandled errors.
	/// </summary>
	public abstract class CaltaviaApp: Application
	{
		sealed class AppStateHandler: Java.Lang.Object, IActivityLifecycleCallbacks
		{
			// Weak reference to avoid preventing GC of `this` (CaltaviaApp) if it is not ref0ed elsewhere for some reason.
			readonly WeakReference<CaltaviaApp> wApp;
			/// <summary>
			/// Lifecycle callbacks arrive on the UI thread, so this counter is not locked. A change
			/// from 0 to 1 means foreground, and from 1 to 0 means background.
			/// </summary>
			int startedActivitiesCount = 0;

			public AppStateHandler (CaltaviaApp app) => wApp = new (app);

			public void OnActivityStarted (Activity? activity) {
				if (startedActivitiesCount++ == 0 && wApp.TryGetTarget (out CaltaviaApp app))
					app.OnWentToForeground ();
			}

			public void OnActivityStopped (Activity? activity) {
				if (--startedActivitiesCount == 0 && wApp.TryGetTarget (out CaltaviaApp app))
					app.OnWentToBackground ();
			}

			#pragma warning disable CA1822 // These methods do not use `this` obviously, but they could. Maybe even should.
			public void OnActivityCreated (Activity? activity, Bundle? savedInstanceState) {}
			public void OnActivityDestroyed (Activity? activity) {}
			public void OnActivityPaused (Activity? activity) {}
			public void OnActivityResumed (Activity? activity) {}
			public void OnActivitySaveInstanceState (Activity? activity, Bundle? outState) {}
			#pragma warning restore CA1822
		}

		protected const string EchoOperatingSystemName = "android";

		// MSE-384: App diagnostic should be collected one time per hour
		static readonly TimeSpan AppDiagnosticInterval = TimeSpan.FromHours (1);

		// Needed to track lifecycle of the whole application.
		readonly IActivityLifecycleCallbacks appStateHandler;
		// Needed to keep track of the process resource usage. This object closely monitors
		// process and logs everything to TraceDB. It is being utilized by OnTrimMemory as well.
		AppDiagnostics? appDiagnostics;

		protected abstract string AppCenterApplicationSecret { get; }

		protected abstract AndroidLogImpl CreateLogImpl (ITraceLogDatabase traceDB);

		protected virtual ReadOnlyCollection<Type> AppCenterServices { get => new (new Type[] {
			typeof(Analytics),
			typeof(Crashes)
		}); }

		public Caltavia.Common.SettingsDatabase SettingsDB { get; private set; }

		public ITraceLogDatabase TraceLogDB { get; private set; }

		public string TraceLogDBPath { get; private set; }

		public ILocalBLEDevice BLEDevice { get; private set; }

		public ITraceLogDatabase TraceDB { get => TraceLogDB; }

		public CaltaviaApp (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
			appStateHandler = new AppStateHandler (this);
			// Registered in the constructor, before OnCreate, so no started screen is missed by
			// the counter.
			RegisterActivityLifecycleCallbacks (appStateHandler);
		}


		public override void OnCreate ()
		{
			base.OnCreate ();

			// Start Mobile Center aka App Center neutral name.
			AppCenter.Start (AppCenterApplicationSecret, AppCenterServices.ToArray ());

			// Preferences and notifications settings database.
			string dbFolderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
			TraceLogDBPath = Path.Combine (dbFolderPath, "tracelog.db");
			var tlDB = new TraceLogDatabaseProxy (TraceLogDBPath, NativeDatabaseConnectionImplFactory.Factory);
			TraceLogDB = tlDB;
			// The log implementation must be set before Initialize, so database setup can already
			// log through it.
			Log.logImpl = CreateLogImpl (TraceLogDB);    // Log facility is initialized also.
			tlDB.Initialize ();
			TraceLogDB.AddSystemTrace (CaltaviaAppTrace.SystemEvent.AppStart,
				$"ver:{PackageManager!.GetPackageInfo (PackageName!, 0)?.VersionName}," +
				$"hw:{Build.Model},os:{Build.VERSION.Release}");

			// Start resource usage monitoring.
			appDiagnostics = new AppDiagnostics (this, TraceLogDB);
			// We just start the loop and it will run until app shutdown.
			_ = AppDiagnosticsLoop ();

			// Persistent settings.
			SettingsDB = new (Path.Combine (dbFolderPath, "settings.db"), NativeDatabaseConnectionImplFactory.Factory);
			// Faults during later use and during Initialize both go through OnDatabaseFaulted.
			SettingsDB.DatabaseCorrupted += (e) => OnDatabaseFaulted<SettingsDBModel> (SettingsDB, e);
			try {
				SettingsDB.Initialize();
			} catch (Exception e) {
				// Exception is logged and corrupted database is removed.
				OnDatabaseFaulted<SettingsDBModel> (SettingsDB, e);
			}

			// 21 is the API level of the Lollipop BLE interfaces.
			BLEDevice = (int)Build.VERSION.SdkInt >= 21 ? (ILocalBLEDevice)new LocalLollipopBLEDevice (this) : new LocalPreLollipopBLEDevice (this);

			AppDomain.CurrentDomain.UnhandledException += (s, a) => HandleException (a.ExceptionObject as Exception);
			AndroidEnvironment.UnhandledExceptionRaiser += (s, e) => {
				HandleException (e.Exception);
				// Marked handled only to stop the default crash path. The process is killed at the
				// end of HandleException anyway.
				e.Handled = true;
			};
		}

		void HandleException (Exception? e) {
			if (e != null)
				Log.Error ("Unhandled Exception: {0}\n{1}", e.Message, e.StackTrace);
			var aes = new System.Collections.Generic.List<string> ();
			for (Exception? exc = e; exc != null; exc = exc.InnerException) {
				// One line per exception in the InnerException chain, outermost first, which are
				// then joined with "because of".
				aes.Add ($"{exc.GetType().FullName}: {(string.IsNullOrEmpty (exc.Message) ? "No message" : exc.Message)}{(string.IsNullOrEmpty (exc.StackTrace) ? string.Empty : ", " + exc.StackTrace)}");
			}
			string? exceptionStr = aes.Count > 0 ? string.Join ("\n\nbecause of:\n", aes) : null;
			// Written before the process is killed, so the crash cause stays in the trace
			// database.
			TraceLogDB.AddSystemTrace (CaltaviaAppTrace.SystemEvent.UnhandledException, exceptionStr, true);
			appDiagnostics?.LogCPUUsage ();
			appDiagnostics?.LogDataUsage ();
			appDiagnostics?.LogStorageUsage ();
			appDiagnostics?.LogMemoryUsage (AppDiagnostics.LogMemoryReason.AppKillThreat);
			// Ends the process right away, so no code runs after an unhandled exception.
			Process.KillProcess (Process.MyPid ());
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void CheckUIThread () {
		}

		protected virtual void OnWentToForeground ()
		{
			CheckUIThread ();
			Log.Info ("App went to foreground");
			TraceLogDB.AddSystemTrace (CaltaviaAppTrace.SystemEvent.AppActive, null);
		}

		protected virtual void OnWentToBackground ()
		{
			CheckUIThread ();
			Log.Info ("App went to background");
			TraceLogDB.AddSystemTrace (CaltaviaAppTrace.SystemEvent.AppInactive, null);
		}

		public override void OnTrimMemory ([GeneratedEnum] TrimMemory level)
		{
			base.OnTrimMemory (level);
			switch (level) {
			case TrimMemory.RunningLow:
				// Device 'memory' state changed from `running low`.
				appDiagnostics?.LogMemoryUsage (AppDiagnostics.LogMemoryReason.PeriodicalCheck);
				break;
			case TrimMemory.RunningCritical:
				// Device 'memory' state changed to `running low`.
				appDiagnostics?.LogMemoryUsage (AppDiagnostics.LogMemoryReason.SystemMemoryLow);
				break;
			case TrimMemory.Complete:
				// The process has gone on the LRU list. We have high chance of being killed soon.
				appDiagnostics?.LogMemoryUsage (AppDiagnostics.LogMemoryReason.AppKillThreat);
				break;
			}
		}

		async Task AppDiagnosticsLoop ()
		{
			CheckUIThread ();
			while (true) {
				appDiagnostics?.LogCPUUsage ();
				appDiagnostics?.LogDataUsage ();
				appDiagnostics?.LogStorageUsage ();
				appDiagnostics?.LogMemoryUsage (AppDiagnostics.LogMemoryReason.PeriodicalCheck);
				await Task.Delay (AppDiagnosticInterval);
			}
		}

		protected virtual void OnDatabaseFaulted<TVersionModel> (AbstractDatabase<TVersionModel> db, Exception? e) where TVersionModel: struct, IConvertible
		{
			// Uses reference comparison. Only the exact TraceLogDB instance avoids logging to
			// itself.
			if (db == TraceLogDB) {
				// If TraceLogDB is corrupted we cannot log to it, use OS logging facility instead.
                AndroidLog.Error (GetType ().Name, "Database {0} has faulted: {1}", db.GetType ().Name, e?.Message);
			}
			else
				Log.Error ("Database {0} has faulted: {1}", db.GetType ().Name, e?.Message);
		}
	}
}
