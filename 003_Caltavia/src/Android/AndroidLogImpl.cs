/*
 * Sends log calls from the shared ILogImpl interface to Android logcat, under a tag that each
 * subclass supplies. Errors are also written to the trace-log database as LogError system traces,
 * with the message formatted first. Info and warnings go only to logcat, and Info uses the Debug
 * priority.
 */
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using SQLite3.Common;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Caltavia.Common;
using Utils.Common;
using AndroidLog = Android.Util.Log;

namespace Caltavia.Android
{
	public abstract class AndroidLogImpl: ILogImpl
	{
		/// <summary>
		/// Trace database that receives the error entries; it is set once in the constructor.
		/// </summary>
		readonly ITraceLogDatabase traceLogDB;

		protected abstract string Tag { get; }

		public AndroidLogImpl (ITraceLogDatabase db) => traceLogDB = db;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
#pragma warning disable CA1303 // We do not localize string.
		public virtual void Error (string log, params object[] args) {
			AndroidLog.Error (Tag, log, args);
			// Runs after the logcat write. A subclass that overrides Error can call TraceLogError
			// to keep the database record.
			TraceLogError (log, args);
		}

		/// <summary>
		/// Formats the message with string.Format before storing it, so the placeholders must match
		/// the arguments. For example, "lost {0}" with args [3] is stored as "lost 3".
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		protected void TraceLogError (string log, params object[] args) => traceLogDB.AddSystemTrace (CaltaviaAppTrace.SystemEvent.LogError, string.Format (log, args));

		/// <summary>
		/// Info messages are written at logcat Debug priority, not Info.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public virtual void Info (string log, params object[] args) => AndroidLog.Debug (Tag, log, args);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public virtual void Warning (string log, params object[] args) => AndroidLog.Warn (Tag, log, args);
#pragma warning restore CA1303
	}
}
