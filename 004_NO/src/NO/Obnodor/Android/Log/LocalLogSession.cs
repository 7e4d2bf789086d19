/*
 * Binds the Java LocalLogSession class. Managed calls to its getters and to Delete go through JNI
 * to the Java implementation, while static callbacks let Java reach managed overrides of those
 * virtual members. Each getter and Delete invokes by a "name.signature" id string through the
 * shared _members peer metadata and wraps any returned object reference as a managed peer. New
 * sessions come from the static NewSession, which converts both strings to Java strings, passes
 * four arguments, and wraps the returned Java object. The only constructor is protected and adopts
 * an existing handle.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Log {
    /// <java-name>no/obnodor/android/log/LocalLogSession</java-name>
    [global::Android.Runtime.Register ("no/obnodor/android/log/LocalLogSession", DoNotGenerateAcw=true)]
    public partial class LocalLogSession : global::Java.Lang.Object, global::NO.Obnodor.Android.Log.ILogSession {
		/// <summary>
		/// Class handle taken from _members; ThresholdClass returns the same value.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Shared peer metadata for the Java class. Every instance and static call below resolves
		/// its Java method through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/log/LocalLogSession", typeof (LocalLogSession));

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts an existing Java reference rather than creating a Java object. transfer decides
		/// whether this peer takes ownership of that reference.
		/// </summary>
		protected LocalLogSession (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached for all instances and built on first request. The Register attribute on Context's
		/// getter names GetGetContextHandler, which the runtime calls when binding the Java method
		/// to managed code.
		/// </summary>
		static Delegate? cb_getContext;
#pragma warning disable 0169
		static Delegate GetGetContextHandler ()
		{
			if (cb_getContext == null)
				cb_getContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContext);
			return cb_getContext;
		}

		/// <summary>
		/// Java calls in with a borrowed this-reference. The managed peer is looked up and its
		/// virtual Context is read, so a managed override is what runs. The result goes back as a
		/// new local reference.
		/// </summary>
		static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
		{
			global::NO.Obnodor.Android.Log.LocalLogSession __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Log.LocalLogSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Context);
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual so subclasses can override. The getter below calls the Java method through a
		/// virtual JNI invocation.
		/// </summary>
		public virtual unsafe global::Android.Content.Context? Context {
			[Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
			get {
				// The id joins the Java method name and its JNI signature. _members resolves the
				// method from this string.
				const string __id = "getContext.()Landroid/content/Context;";
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The local reference from the call is handed to the returned wrapper, and a
					// null Java result gives null.
					return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily built delegate for Java-to-managed getSessionContentUri calls.
		/// </summary>
		static Delegate? cb_getSessionContentUri;
#pragma warning disable 0169
		static Delegate GetGetSessionContentUriHandler ()
		{
			if (cb_getSessionContentUri == null)
				cb_getSessionContentUri = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSessionContentUri);
			return cb_getSessionContentUri;
		}

		static IntPtr n_GetSessionContentUri (IntPtr jnienv, IntPtr native__this)
		{
			global::NO.Obnodor.Android.Log.LocalLogSession __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Log.LocalLogSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the peer's possibly overridden SessionContentUri and returns it as a local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.SessionContentUri);
		}
#pragma warning restore 0169

		public virtual unsafe global::Android.Net.Uri? SessionContentUri {
			[Register ("getSessionContentUri", "()Landroid/net/Uri;", "GetGetSessionContentUriHandler")]
			get {
				const string __id = "getSessionContentUri.()Landroid/net/Uri;";
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Same ownership transfer as Context: the wrapper takes the local reference.
					return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily built delegate for getSessionEntriesUri callbacks.
		/// </summary>
		static Delegate? cb_getSessionEntriesUri;
#pragma warning disable 0169
		static Delegate GetGetSessionEntriesUriHandler ()
		{
			if (cb_getSessionEntriesUri == null)
				cb_getSessionEntriesUri = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSessionEntriesUri);
			return cb_getSessionEntriesUri;
		}

		static IntPtr n_GetSessionEntriesUri (IntPtr jnienv, IntPtr native__this)
		{
			global::NO.Obnodor.Android.Log.LocalLogSession __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Log.LocalLogSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed SessionEntriesUri to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.SessionEntriesUri);
		}
#pragma warning restore 0169

		public virtual unsafe global::Android.Net.Uri? SessionEntriesUri {
			[Register ("getSessionEntriesUri", "()Landroid/net/Uri;", "GetGetSessionEntriesUriHandler")]
			get {
				const string __id = "getSessionEntriesUri.()Landroid/net/Uri;";
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned Uri wrapper owns the local reference; a null result gives null.
					return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily built delegate for getSessionUri callbacks.
		/// </summary>
		static Delegate? cb_getSessionUri;
#pragma warning disable 0169
		static Delegate GetGetSessionUriHandler ()
		{
			if (cb_getSessionUri == null)
				cb_getSessionUri = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSessionUri);
			return cb_getSessionUri;
		}

		static IntPtr n_GetSessionUri (IntPtr jnienv, IntPtr native__this)
		{
			global::NO.Obnodor.Android.Log.LocalLogSession __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Log.LocalLogSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed SessionUri to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.SessionUri);
		}
#pragma warning restore 0169

		public virtual unsafe global::Android.Net.Uri? SessionUri {
			[Register ("getSessionUri", "()Landroid/net/Uri;", "GetGetSessionUriHandler")]
			get {
				const string __id = "getSessionUri.()Landroid/net/Uri;";
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Same wrapping of the returned local reference as the other getters.
					return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delete returns nothing, so it uses the void marshaller type _JniMarshal_PP_V.
		/// </summary>
		static Delegate? cb_delete;
#pragma warning disable 0169
		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Delete);
			return cb_delete;
		}

		/// <summary>
		/// Runs the peer's virtual Delete, so a managed override handles the Java call.
		/// </summary>
		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::NO.Obnodor.Android.Log.LocalLogSession __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Log.LocalLogSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Delete ();
		}
#pragma warning restore 0169

		[Register ("delete", "()V", "GetDeleteHandler")]
		public virtual unsafe void Delete ()
		{
			const string __id = "delete.()V";
			try {
				// Calls the Java delete with no arguments. What it removes is determined by the
				// Java implementation.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.log']/class[@name='LocalLogSession']/method[@name='newSession' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.net.Uri'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("newSession", "(Landroid/content/Context;Landroid/net/Uri;Ljava/lang/String;Ljava/lang/String;)Lno/obnodor/android/log/LocalLogSession;", "")]
		public static unsafe global::NO.Obnodor.Android.Log.LocalLogSession NewSession (global::Android.Content.Context context, global::Android.Net.Uri authority, string key, string name)
		{
			// Java strings are created before the try so the finally block can free both.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_name = JNIEnv.NewString (name);
			const string __id = "newSession.(Landroid/content/Context;Landroid/net/Uri;Ljava/lang/String;Ljava/lang/String;)Lno/obnodor/android/log/LocalLogSession;";
			try {
				// Four stack-allocated JNI argument slots, in the order of the Java signature:
				// context, authority, key, name.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null context or authority is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (authority == null ? IntPtr.Zero : ((global::Java.Lang.Object) authority).Handle);
				__args [2] = new JniArgumentValue (native_key);
				__args [3] = new JniArgumentValue (native_name);
				// Static call through _members; it returns a local reference to the new Java
				// session object.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The new LocalLogSession peer takes ownership of that local reference.
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Log.LocalLogSession> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// The string references are freed whether the call returns or throws, so repeated
				// calls do not pile up local references.
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_name);
				// Keeps the managed wrappers reachable until the call is finished, so collection
				// cannot release their Java handles while Java is using them.
				GC.KeepAlive (context);
				GC.KeepAlive (authority);
			}
		}

	}
}
