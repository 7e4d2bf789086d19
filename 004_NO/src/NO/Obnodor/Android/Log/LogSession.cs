/*
 * Binds the Java class LogSession to a managed type with five getters that read a context and four
 * URIs from the Java object. Each getter calls into Java through the shared _members table by a
 * name-and-signature id and wraps the returned local reference. The reverse path runs through the
 * n_ methods. When Java calls one of these methods on a managed peer, the runtime gets a delegate
 * from the matching handler getter, and that callback finds the managed object and returns its
 * property value.
 */
#pragma warning disable 1591

namespace NO.Obnodor.Android.Log {
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogSession']"
	[global::Android.Runtime.Register ("no/obnodor/android/log/LogSession", DoNotGenerateAcw=true)]
	public class LogSession : global::Java.Lang.Object, global::NO.Obnodor.Android.Log.ILogSession {
		/// <summary>
		/// Each delegate is created on its first request and then reused; holding it in a static
		/// field keeps it reachable for as long as Java may call it.
		/// </summary>
		static global::System.Delegate? cb_getContext;
		static global::System.Delegate? cb_getSessionContentUri;
		static global::System.Delegate? cb_getSessionEntriesUri;
		static global::System.Delegate? cb_getSessionUri;
		static global::System.Delegate? cb_getSessionsUri;

		/// <summary>
		/// Resolves the Java class by its JNI name and caches method ids; every getter and the
		/// class and threshold properties below read from this one instance.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("no/obnodor/android/log/LogSession", typeof (LogSession));

		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared table so base Java.Lang.Object code resolves members against this
		/// Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CS0618:Type or member is obsolete", Justification = "'JniPeerMembers' is not obsolete.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "'JniPeerMembers' is not trimmed.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, reports this binding's Java class and managed type to base
		/// Java.Lang.Object code.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java object: transfer says whether this peer adopts the
		/// reference in javaReference or leaves it with the caller.
		/// </summary>
		protected LogSession (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Named in the Register attribute on Context, so the runtime calls it when registering
		/// native methods; the first call builds the wrapped delegate and later calls return the
		/// cached one.
		/// </summary>
		static global::System.Delegate GetGetContextHandler ()
		{
			if (cb_getContext is null)
				cb_getContext = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContext);
			return cb_getContext;
		}

		/// <summary>
		/// Entered from Java with the JNI environment and the handle of the Java object the method
		/// was called on.
		/// </summary>
		static nint n_GetContext (nint jnienv, nint native__this)
		{
			// DoNotTransfer because the handle belongs to the JNI caller, so the wrapper must not
			// release it.
			var __this = global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Log.LogSession> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Reads Context through the virtual property, so a subclass override decides what Java
			// receives; the value goes back as a fresh local reference, and a null result becomes
			// a zero handle.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Context);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogSession']/method[@name='getContext' and count(parameter)=0]"
		public virtual unsafe global::Android.Content.Context? Context {
			[global::Android.Runtime.Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
			get {
				// Method name plus JNI signature, the key _members uses to find and cache the Java
				// method id.
				const string __id = "getContext.()Landroid/content/Context;";

				// Calls getContext on the Java object with no arguments and gets back a JNI local
				// reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef passes that local reference to the wrapper, which releases it;
				// a null reference gives a null result.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy create-then-cache pattern, kept in its own field so each Java method has its
		/// own delegate.
		/// </summary>
		static global::System.Delegate GetGetSessionContentUriHandler ()
		{
			if (cb_getSessionContentUri is null)
				cb_getSessionContentUri = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSessionContentUri);
			return cb_getSessionContentUri;
		}

		static nint n_GetSessionContentUri (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Log.LogSession> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed Uri to a local reference for Java, zero when it is null.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SessionContentUri);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogSession']/method[@name='getSessionContentUri' and count(parameter)=0]"
		public virtual unsafe global::Android.Net.Uri? SessionContentUri {
			[global::Android.Runtime.Register ("getSessionContentUri", "()Landroid/net/Uri;", "GetGetSessionContentUriHandler")]
			get {
				const string __id = "getSessionContentUri.()Landroid/net/Uri;";

				// The returned reference is wrapped as Android.Net.Uri, and its ownership passes
				// to the wrapper as in Context.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		static global::System.Delegate GetGetSessionEntriesUriHandler ()
		{
			if (cb_getSessionEntriesUri is null)
				cb_getSessionEntriesUri = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSessionEntriesUri);
			return cb_getSessionEntriesUri;
		}

		static nint n_GetSessionEntriesUri (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Log.LogSession> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SessionEntriesUri);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogSession']/method[@name='getSessionEntriesUri' and count(parameter)=0]"
		public virtual unsafe global::Android.Net.Uri? SessionEntriesUri {
			[global::Android.Runtime.Register ("getSessionEntriesUri", "()Landroid/net/Uri;", "GetGetSessionEntriesUriHandler")]
			get {
				const string __id = "getSessionEntriesUri.()Landroid/net/Uri;";

				// Every read makes a fresh call into Java; the result is not stored between reads.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		static global::System.Delegate GetGetSessionUriHandler ()
		{
			if (cb_getSessionUri is null)
				cb_getSessionUri = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSessionUri);
			return cb_getSessionUri;
		}

		static nint n_GetSessionUri (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Log.LogSession> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SessionUri);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogSession']/method[@name='getSessionUri' and count(parameter)=0]"
		public virtual unsafe global::Android.Net.Uri? SessionUri {
			[global::Android.Runtime.Register ("getSessionUri", "()Landroid/net/Uri;", "GetGetSessionUriHandler")]
			get {
				const string __id = "getSessionUri.()Landroid/net/Uri;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		static global::System.Delegate GetGetSessionsUriHandler ()
		{
			if (cb_getSessionsUri is null)
				cb_getSessionsUri = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSessionsUri);
			return cb_getSessionsUri;
		}

		static nint n_GetSessionsUri (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Log.LogSession> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// getSessionsUri called from Java on a managed peer lands here and returns the managed
			// SessionsUri.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SessionsUri);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LogSession']/method[@name='getSessionsUri' and count(parameter)=0]"
		public virtual unsafe global::Android.Net.Uri? SessionsUri {
			[global::Android.Runtime.Register ("getSessionsUri", "()Landroid/net/Uri;", "GetGetSessionsUriHandler")]
			get {
				const string __id = "getSessionsUri.()Landroid/net/Uri;";

				// The id repeats the name and signature from the Register attribute on this
				// getter.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
