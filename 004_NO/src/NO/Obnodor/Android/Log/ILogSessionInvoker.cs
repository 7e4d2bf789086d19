/*
 * Wraps a Java object that implements the Java ILogSession interface so managed code can call it
 * through ILogSession, and provides static callbacks that let Java call into a managed ILogSession
 * implementation. The constructor checks the handle's Java class, then keeps a global reference to
 * the object's concrete class. Each property getter looks up its Java method ID against that class
 * on first use and reuses the ID afterwards. Dispose releases the global class reference before
 * the base object is released.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Log {
    [global::Android.Runtime.Register ("no/obnodor/android/log/ILogSession", DoNotGenerateAcw=true)]
    internal partial class ILogSessionInvoker : global::Java.Lang.Object, global::NO.Obnodor.Android.Log.ILogSession {
		/// <summary>
		/// Peer metadata keyed on the interface's JNI name. java_class_ref reads the interface
		/// class from it, and Validate checks instances against that class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/log/ILogSession", typeof (ILogSessionInvoker));
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the per-instance class reference set in the constructor. That is the wrapped
			// object's runtime class, not the interface class held by _members.
			get { return class_ref; }
		}
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;
		/// <summary>
		/// Resolves a JNI handle to a managed ILogSession. transfer tells whether the caller's
		/// reference is consumed.
		/// </summary>
		public static new global::NO.Obnodor.Android.Log.ILogSession? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Log.ILogSession> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor. A handle whose object is not an instance of the Java
		/// interface throws InvalidCastException naming its actual Java class, so no wrapper is
		/// built around it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (
						string.Format (
							"Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle),
							"no.obnodor.android.log.ILogSession"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after the delete makes a second Dispose skip it. The class reference
		/// is freed before base.Dispose releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate sits in the base-constructor argument, so the type check happens before the
		/// handle is adopted.
		/// </summary>
		public ILogSessionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference. It is promoted to a global one so it stays
			// valid across calls, and the local reference is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Shared by all instances and built lazily by the handler below. The Register attribute on
		/// ILogSession.Context names GetGetContextHandler, which is how the runtime reaches it.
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
		/// Java calls in with a borrowed reference (DoNotTransfer), and the managed
		/// implementation's Context is returned as a new local JNI reference.
		/// </summary>
		static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
		{
			global::NO.Obnodor.Android.Log.ILogSession __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Log.ILogSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Context);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache. Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_getContext;
		public unsafe global::Android.Content.Context? Context {
			get {
				if (id_getContext == IntPtr.Zero)
					id_getContext = JNIEnv.GetMethodID (class_ref, "getContext", "()Landroid/content/Context;");
				// CallObjectMethod returns a local reference, and TransferLocalRef hands it to the
				// returned wrapper. A null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod (Handle, id_getContext), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy, shared delegate caching as cb_getContext, for getSessionContentUri.
		/// </summary>
		static Delegate? cb_getSessionContentUri;
#pragma warning disable 0169
		static Delegate GetGetSessionContentUriHandler ()
		{
			if (cb_getSessionContentUri == null)
				cb_getSessionContentUri = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSessionContentUri);
			return cb_getSessionContentUri;
		}

		/// <summary>
		/// Borrowed this-reference in, new local reference to the managed SessionContentUri out.
		/// </summary>
		static IntPtr n_GetSessionContentUri (IntPtr jnienv, IntPtr native__this)
		{
			global::NO.Obnodor.Android.Log.ILogSession __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Log.ILogSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SessionContentUri);
		}
#pragma warning restore 0169

		IntPtr id_getSessionContentUri;
		public unsafe global::Android.Net.Uri? SessionContentUri {
			get {
				if (id_getSessionContentUri == IntPtr.Zero)
					id_getSessionContentUri = JNIEnv.GetMethodID (class_ref, "getSessionContentUri", "()Landroid/net/Uri;");
				// Same lookup-once pattern as Context, against the object's concrete class.
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallObjectMethod (Handle, id_getSessionContentUri), JniHandleOwnership.TransferLocalRef);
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

		/// <summary>
		/// Returns the managed implementation's SessionEntriesUri as a local JNI reference.
		/// </summary>
		static IntPtr n_GetSessionEntriesUri (IntPtr jnienv, IntPtr native__this)
		{
			global::NO.Obnodor.Android.Log.ILogSession __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Log.ILogSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SessionEntriesUri);
		}
#pragma warning restore 0169

		IntPtr id_getSessionEntriesUri;
		public unsafe global::Android.Net.Uri? SessionEntriesUri {
			get {
				if (id_getSessionEntriesUri == IntPtr.Zero)
					id_getSessionEntriesUri = JNIEnv.GetMethodID (class_ref, "getSessionEntriesUri", "()Landroid/net/Uri;");
				// The local reference from the call is owned by the returned Uri wrapper.
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallObjectMethod (Handle, id_getSessionEntriesUri), JniHandleOwnership.TransferLocalRef);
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
			global::NO.Obnodor.Android.Log.ILogSession __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Log.ILogSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Null SessionUri becomes a null JNI handle for Java.
			return JNIEnv.ToLocalJniHandle (__this.SessionUri);
		}
#pragma warning restore 0169

		IntPtr id_getSessionUri;
		public unsafe global::Android.Net.Uri? SessionUri {
			get {
				if (id_getSessionUri == IntPtr.Zero)
					id_getSessionUri = JNIEnv.GetMethodID (class_ref, "getSessionUri", "()Landroid/net/Uri;");
				// The method ID was cached above on first access and is reused on each later read.
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallObjectMethod (Handle, id_getSessionUri), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
