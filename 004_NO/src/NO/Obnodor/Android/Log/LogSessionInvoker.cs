/*
 * Declares the managed interface for a Java log session, made of four read-only properties: a
 * context and three URIs. Each getter's Register attribute ties it to a Java method name and JNI
 * signature. The interface's own Register attribute names the invoker type the runtime uses to
 * wrap Java objects seen through this interface. LogSession implements these getters with the same
 * Java names and signatures.
 */
#pragma warning disable 1591

namespace NO.Obnodor.Android.Log {
	// Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.log']/interface[@name='LogSession']"
	[global::Android.Runtime.Register ("no/obnodor/android/log/ILogSession", "", "NO.Obnodor.Android.Log.ILogSessionInvoker")]
	public interface ILogSession : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.log']/interface[@name='LogSession']/method[@name='getContext' and count(parameter)=0]"
		global::Android.Content.Context? Context {
			// The text after the colon names the handler method, then the type and assembly that
			// hold it, so registration for implementers of the interface looks for the handler
			// there.
			[global::Android.Runtime.Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler:NO.Obnodor.Android.Log.ILogSessionInvoker, NordicLogger.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.log']/interface[@name='LogSession']/method[@name='getSessionContentUri' and count(parameter)=0]"
		global::Android.Net.Uri? SessionContentUri {
			// The three Uri getters share the signature ()Landroid/net/Uri; and differ only by
			// Java method name.
			[global::Android.Runtime.Register ("getSessionContentUri", "()Landroid/net/Uri;", "GetGetSessionContentUriHandler:NO.Obnodor.Android.Log.ILogSessionInvoker, NordicLogger.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.log']/interface[@name='LogSession']/method[@name='getSessionEntriesUri' and count(parameter)=0]"
		global::Android.Net.Uri? SessionEntriesUri {
			[global::Android.Runtime.Register ("getSessionEntriesUri", "()Landroid/net/Uri;", "GetGetSessionEntriesUriHandler:NO.Obnodor.Android.Log.ILogSessionInvoker, NordicLogger.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.log']/interface[@name='LogSession']/method[@name='getSessionUri' and count(parameter)=0]"
		global::Android.Net.Uri? SessionUri {
			[global::Android.Runtime.Register ("getSessionUri", "()Landroid/net/Uri;", "GetGetSessionUriHandler:NO.Obnodor.Android.Log.ILogSessionInvoker, NordicLogger.Android")]
			get;
		}
	}
}
