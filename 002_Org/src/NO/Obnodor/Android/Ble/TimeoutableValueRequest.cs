/*
 * Wraps a Java request class so managed code can wait on it for a single value and attach a
 * response callback. Each Java method is mirrored by a public virtual method that marshals its
 * arguments to JNI and calls the Java method through the shared _members table. Each also has a
 * static delegate, a handler getter and an n_ method that carry calls from Java back into a
 * managed override. Java's generic T and E are erased here, so every Await returns
 * Java.Lang.Object and the caller must cast it to the expected response type. The two overloads
 * that take a timeout are marked obsolete.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Ble {

	/// <summary>
	/// <para>Base for all operation requests applying to a single value (eg. read characteristic value). Supports with callback functions. </para>
	/// </summary>
	/// <java-name>
	/// no/obnodor/android/ble/TimeoutableValueRequest
	/// </java-name>
	[global::Android.Runtime.Register ("no/obnodor/android/ble/TimeoutableValueRequest", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public abstract class TimeoutableValueRequest : global::NO.Obnodor.Android.Ble.TimeoutableRequest {
		// Cached marshalling delegate for the Java-to-managed path of await(Object). It stays null
		// until the handler below first runs, and is then reused.
		static Delegate cb_await_Ljava_lang_Object_;
#pragma warning disable 0169
		// The Register attribute on Await(Object) names this method as a string, and the runtime
		// looks it up by that name. Renaming it without changing the attribute breaks that lookup.
		static Delegate GetAwait_Ljava_lang_Object_Handler ()
		{
			// The cast to _JniMarshal_PPL_L fixes the native shape (env, this, one reference
			// argument, reference result), and it must match the n_ method's parameters.
			if (cb_await_Ljava_lang_Object_ == null)
				cb_await_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Await_Ljava_lang_Object_);
			return cb_await_Ljava_lang_Object_;
		}

		// Entry point when Java calls await(Object) on an object whose managed type overrides
		// Await. It resolves the managed wrappers and forwards the call to the virtual method.
		static IntPtr n_Await_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			// DoNotTransfer is used because the incoming handles stay owned by the Java caller, so
			// the wrappers must not take over or release them.
			global::NO.Obnodor.Android.Ble.TimeoutableValueRequest __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.TimeoutableValueRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object response = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_response, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local reference, which Java receives as the return
			// value.
			return JNIEnv.ToLocalJniHandle (__this.Await (response));
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Waits for the request to complete and returns the response. </para>
		/// </summary>
		/// <java-name>
		/// await
		/// </java-name>
		[global::Android.Runtime.Register ("await", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetAwait_Ljava_lang_Object_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"E extends T"})]
		public virtual unsafe global::Java.Lang.Object Await (global::Java.Lang.Object response)
		{
			// ToLocalJniHandle creates a new local reference for the argument, so this method owns
			// it and must release it in the finally block.
			IntPtr native_response = JNIEnv.ToLocalJniHandle (response);
			try {
				// A single stack-allocated JNI argument slot, matching the one Object parameter in
				// the signature string below.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_response);
				// The name-plus-signature string must match the Java method exactly, because
				// InvokeVirtualObjectMethod resolves the method through _members by that string.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("await.(Ljava/lang/Object;)Ljava/lang/Object;", this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// owns it. A Java null result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// This runs even when the Java call throws, so the local reference created above
				// is always released. Local reference tables are limited, so leaking one per call
				// could overflow them under repeated waits.
				JNIEnv.DeleteLocalRef (native_response);
				// Keeps the managed response wrapper reachable until the JNI call has returned,
				// because only its raw handle sits in the argument slot.
				GC.KeepAlive (response);
			}
		}

		// Delegate cache for the timeout overload. It is filled the same way as the one above, but
		// with the _JniMarshal_PPLJ_L shape, which carries a trailing Java long.
		static Delegate cb_await_Ljava_lang_Object_J;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetAwait_Ljava_lang_Object_JHandler ()
		{
			if (cb_await_Ljava_lang_Object_J == null)
				cb_await_Ljava_lang_Object_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_L) n_Await_Ljava_lang_Object_J);
			return cb_await_Ljava_lang_Object_J;
		}

		[Obsolete]
		static IntPtr n_Await_Ljava_lang_Object_J (IntPtr jnienv, IntPtr native__this, IntPtr native_response, long timeout)
		{
			global::NO.Obnodor.Android.Ble.TimeoutableValueRequest __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.TimeoutableValueRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object response = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_response, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Await (response, timeout));
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Waits, at most for the given timeout, for the request to complete and returns the response. </para>
		/// </summary>
		/// <java-name>
		/// await
		/// </java-name>
		[global::Android.Runtime.Register ("await", "(Ljava/lang/Object;J)Ljava/lang/Object;", "GetAwait_Ljava_lang_Object_JHandler")]
		[Obsolete("deprecated")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"E extends T"})]
		public virtual unsafe global::Java.Lang.Object Await (global::Java.Lang.Object response, long timeout)
		{
			IntPtr native_response = JNIEnv.ToLocalJniHandle (response);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_response);
				// The timeout goes to Java unchanged as a jlong in the second slot, in the order
				// the signature (Object, long) lists it.
				__args [1] = new JniArgumentValue (timeout);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("await.(Ljava/lang/Object;J)Ljava/lang/Object;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_response);
				GC.KeepAlive (response);
			}
		}

		// Delegate cache for await(Class), the overload that asks for the response as a given Java
		// class.
		static Delegate cb_await_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetAwait_Ljava_lang_Class_Handler ()
		{
			if (cb_await_Ljava_lang_Class_ == null)
				cb_await_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Await_Ljava_lang_Class_);
			return cb_await_Ljava_lang_Class_;
		}

		static IntPtr n_Await_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_responseClass)
		{
			global::NO.Obnodor.Android.Ble.TimeoutableValueRequest __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.TimeoutableValueRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class responseClass = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_responseClass, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Await (responseClass));
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Waits for the request to complete and returns a response of the given type. </para>
		/// </summary>
		/// <java-name>
		/// await
		/// </java-name>
		[global::Android.Runtime.Register ("await", "(Ljava/lang/Class;)Ljava/lang/Object;", "GetAwait_Ljava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"E extends T"})]
		public virtual unsafe global::Java.Lang.Object Await (global::Java.Lang.Class responseClass)
		{
			// No new local reference is created here, because the Class wrapper's existing Handle
			// is passed. The finally block therefore has nothing to delete and only keeps the
			// wrapper alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null responseClass is sent to Java as a null reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue (responseClass == null ? IntPtr.Zero : ((global::Java.Lang.Object) responseClass).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("await.(Ljava/lang/Class;)Ljava/lang/Object;", this, __args);
				// The result is still typed as Java.Lang.Object even though responseClass names
				// the expected type, so callers need JavaCast or a cast to use it.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (responseClass);
			}
		}

		static Delegate cb_await_Ljava_lang_Class_J;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetAwait_Ljava_lang_Class_JHandler ()
		{
			if (cb_await_Ljava_lang_Class_J == null)
				cb_await_Ljava_lang_Class_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_L) n_Await_Ljava_lang_Class_J);
			return cb_await_Ljava_lang_Class_J;
		}

		[Obsolete]
		static IntPtr n_Await_Ljava_lang_Class_J (IntPtr jnienv, IntPtr native__this, IntPtr native_responseClass, long timeout)
		{
			global::NO.Obnodor.Android.Ble.TimeoutableValueRequest __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.TimeoutableValueRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class responseClass = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_responseClass, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Await (responseClass, timeout));
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Waits, at most for the given timeout, for the request to complete and returns a response of the given type. </para>
		/// </summary>
		/// <java-name>
		/// await
		/// </java-name>
		[global::Android.Runtime.Register ("await", "(Ljava/lang/Class;J)Ljava/lang/Object;", "GetAwait_Ljava_lang_Class_JHandler")]
		[Obsolete("deprecated")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"E extends T"})]
		public virtual unsafe global::Java.Lang.Object Await (global::Java.Lang.Class responseClass, long timeout)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Same null mapping as the one-argument overload, with the timeout appended as the
				// second JNI argument.
				__args [0] = new JniArgumentValue (responseClass == null ? IntPtr.Zero : ((global::Java.Lang.Object) responseClass).Handle);
				__args [1] = new JniArgumentValue (timeout);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("await.(Ljava/lang/Class;J)Ljava/lang/Object;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (responseClass);
			}
		}

		// Delegate cache for with(Object), which registers the response callback.
		static Delegate cb_with_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetWith_Ljava_lang_Object_Handler ()
		{
			if (cb_with_Ljava_lang_Object_ == null)
				cb_with_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_With_Ljava_lang_Object_);
			return cb_with_Ljava_lang_Object_;
		}

		static IntPtr n_With_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::NO.Obnodor.Android.Ble.TimeoutableValueRequest __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.TimeoutableValueRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object @callback = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native__callback, JniHandleOwnership.DoNotTransfer);
			// Whatever the managed override returns is handed back to Java as a new local handle.
			return JNIEnv.ToLocalJniHandle (__this.With (@callback));
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Sets the response callback function. </para>
		/// </summary>
		/// <java-name>
		/// with
		/// </java-name>
		[global::Android.Runtime.Register ("with", "(Ljava/lang/Object;)Lno/obnodor/android/ble/TimeoutableValueRequest;", "GetWith_Ljava_lang_Object_Handler")]
		public virtual unsafe global::NO.Obnodor.Android.Ble.TimeoutableValueRequest With (global::Java.Lang.Object callback)
		{
			// The callback is erased to Java.Lang.Object here. Nothing in this wrapper checks
			// which interface its Java object implements.
			IntPtr native_callback = JNIEnv.ToLocalJniHandle (callback);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_callback);
				// The Java return type in the signature is TimeoutableValueRequest itself, so
				// calls can be chained on the result.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("with.(Ljava/lang/Object;)Lno/obnodor/android/ble/TimeoutableValueRequest;", this, __args);
				// Wrapping the returned reference as an abstract type works because the runtime
				// can use TimeoutableValueRequestInvoker as the concrete wrapper.
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.TimeoutableValueRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_callback);
				GC.KeepAlive (callback);
			}
		}

		// JNI class handle for the bound Java class, taken from _members. The new modifier hides
		// the base class's member of the same name, so this type reports its own class.
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
		// managed type this wrapper binds. The runtime uses them when dispatching calls.
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Used by the runtime to wrap an existing Java object. The transfer argument says whether
		// the wrapper takes over javaReference or leaves it with the caller.
		protected TimeoutableValueRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Shared member table that binds the Java class name to this managed type. Every method
		// above resolves its JNI method through it, so the class string must match the Java class
		// exactly.
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/ble/TimeoutableValueRequest", typeof (TimeoutableValueRequest));
	}

	/// <summary>
	/// Concrete subclass of the abstract wrapper, so a Java instance can be wrapped when no more
	/// specific managed type is known. It adds no methods and relies on the inherited Await and
	/// With calls.
	/// </summary>
	[global::Android.Runtime.Register ("no/obnodor/android/ble/TimeoutableValueRequest", DoNotGenerateAcw=true)]
	internal class TimeoutableValueRequestInvoker : global::NO.Obnodor.Android.Ble.TimeoutableValueRequest {
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A separate member table that registers the same Java class under the invoker type, so
		/// ThresholdType reports TimeoutableValueRequestInvoker for these wrappers.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/ble/TimeoutableValueRequest", typeof (TimeoutableValueRequestInvoker));

		/// <summary>
		/// Called by the runtime with an existing handle. The transfer argument decides ownership
		/// exactly as in the base constructor.
		/// </summary>
		public TimeoutableValueRequestInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

	}
}
