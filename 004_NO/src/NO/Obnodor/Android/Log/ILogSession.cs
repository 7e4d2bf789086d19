using System;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Android.Runtime;

namespace NO.Obnodor.Android.Log {
    /// <java-name>no/obnodor/android/log/ILogSession</java-name>
    [global::Android.Runtime.Register ("no/obnodor/android/log/ILogSession", DoNotGenerateAcw=true)]
    public partial interface ILogSession : global::Java.Lang.IObject {

		/// <java-name>getContext</java-name>
		[global::Android.Runtime.Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler:NO.Obnodor.Android.Log.ILogSessionInvoker, NordicLogger.Android")]
		global::Android.Content.Context? Context { get; }

		/// <java-name>getSessionContentUri</java-name>
		[global::Android.Runtime.Register ("getSessionContentUri", "()Landroid/net/Uri;", "GetGetSessionContentUriHandler:NO.Obnodor.Android.Log.ILogSessionInvoker, NordicLogger.Android")]
		global::Android.Net.Uri? SessionContentUri { get; }

		/// <java-name>getSessionEntriesUri</java-name>
		[global::Android.Runtime.Register ("getSessionEntriesUri", "()Landroid/net/Uri;", "GetGetSessionEntriesUriHandler:NO.Obnodor.Android.Log.ILogSessionInvoker, NordicLogger.Android")]
		global::Android.Net.Uri? SessionEntriesUri { get; }

		/// <java-name>getSessionUri</java-name>
		[global::Android.Runtime.Register ("getSessionUri", "()Landroid/net/Uri;", "GetGetSessionUriHandler:NO.Obnodor.Android.Log.ILogSessionInvoker, NordicLogger.Android")]
		global::Android.Net.Uri? SessionUri { get; }
	}
}
