/*
 * Wraps a Java request class for .NET over JNI, so managed code can chain callbacks, enqueue a
 * request and build request subtypes. Each instance method and static factory finds its Java
 * method through the shared _members table, using a name-plus-signature string, calls it, and
 * wraps the returned Java reference as a managed peer. Before, Done, Fail, Invalid and Enqueue are
 * virtual, and each is paired with a static n_ handler so that Java can call back into a managed
 * override; every handler's delegate is built on first request and cached in a static field.
 * Object arguments travel as raw handles and are held alive until the Java call returns; byte
 * arrays are copied into a temporary Java array, copied back afterwards and then released.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Ble
{
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='Request']"
	[global::Android.Runtime.Register("no/obnodor/android/ble/Request", DoNotGenerateAcw=true)]
	public abstract class Request : global::Java.Lang.Object
	{
		/// <summary>
		/// Returns the JNI class handle held by _members for this Java class, and hides the base
		/// member of the same name. Because _members is a static readonly field, it is initialized
		/// before this getter can run, even though it is declared last in the class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this type's member table, so base-class invocation helpers resolve
		/// method ids against this Java class rather than a superclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Reports the Java class this binding is declared for; the runtime compares it with an
		/// instance's actual class when deciding how to dispatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type that _members was built for, which is Request itself, matching
		/// the typeof passed in the _members initializer.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The class is abstract and has no other constructor, so managed instances come only from
		/// subclasses or from wrapping an existing Java object; transfer decides whether this
		/// wrapper takes over the handle or leaves it with the caller.
		/// </summary>
		protected Request (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached marshalling delegate for the Java-to-managed path of before; it stays null until
		/// the connector below is first asked for it.
		/// </summary>
		static Delegate cb_before_Lno_obnodor_android_ble_callback_BeforeCallback_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Before names this method as its connector. It builds the
		/// delegate around n_Before once and returns the same instance on later calls, so the
		/// delegate stays reachable for as long as native code may call it.
		/// </summary>
		static Delegate GetBefore_Lno_obnodor_android_ble_callback_BeforeCallback_Handler ()
		{
			// Only the first call pays for CreateDelegate; later calls return the stored delegate.
			if (cb_before_Lno_obnodor_android_ble_callback_BeforeCallback_ == null)
				cb_before_Lno_obnodor_android_ble_callback_BeforeCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Before_Lno_obnodor_android_ble_callback_BeforeCallback_);
			return cb_before_Lno_obnodor_android_ble_callback_BeforeCallback_;
		}

		/// <summary>
		/// Runs when Java invokes before on an object whose managed peer overrides Before. It maps
		/// the receiver and callback handles back to managed objects, calls the virtual Before, and
		/// turns the returned Request into a fresh local reference, which Java then owns.
		/// </summary>
		static IntPtr n_Before_Lno_obnodor_android_ble_callback_BeforeCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			// DoNotTransfer leaves the incoming handles with the JNI caller, because argument
			// references of a native call belong to that call; the null-forgiving operator asserts
			// that the receiver always resolves to a peer.
			global::NO.Obnodor.Android.Ble.Request __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The callback may legitimately resolve to null; it is handed to Before unchanged.
			global::NO.Obnodor.Android.Ble.Callback.IBeforeCallback? callback = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Callback.IBeforeCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Before (callback));
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds this method to Java before, which takes a BeforeCallback and returns a Request.
		/// The returned Request lets calls chain, as in
		/// request.Before(a).Done(b).Fail(c).Enqueue().
		/// </summary>
		[global::Android.Runtime.Register ("before", "(Lno/obnodor/android/ble/callback/BeforeCallback;)Lno/obnodor/android/ble/Request;", "GetBefore_Lno_obnodor_android_ble_callback_BeforeCallback_Handler")]
		public virtual unsafe global::NO.Obnodor.Android.Ble.Request? Before (global::NO.Obnodor.Android.Ble.Callback.IBeforeCallback? callback)
		{
			// The key _members uses to look up and cache the Java method id: the Java name, a dot,
			// then the JNI signature. It must match the Register attribute exactly, or the lookup
			// fails at call time.
			const string __id = "before.(Lno/obnodor/android/ble/callback/BeforeCallback;)Lno/obnodor/android/ble/Request;";
			try {
				// A single argument slot on the stack; it is valid only while this method runs,
				// which covers the synchronous JNI call.
				var __args = stackalloc JniArgumentValue [1];
				// A null callback becomes a zero handle, which Java receives as null. A non-null
				// callback must be a Java.Lang.Object, or the cast throws InvalidCastException
				// before Java is reached.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Virtual dispatch, so an override in a Java subclass runs; the result is a local
				// reference to the returned Java object.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets GetObject take over and release the local reference. If
				// Java returns the same object as this, the result may be this same managed
				// instance.
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Request> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the callback's managed wrapper from being collected, and its handle from
				// being invalidated, while Java still uses the raw handle passed above.
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Static factory with no arguments, bound to createBond; it returns the SimpleRequest
		/// subtype rather than Request.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("createBond", "()Lno/obnodor/android/ble/SimpleRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.SimpleRequest? CreateBond ()
		{
			// A null argument pointer is passed because the signature takes no parameters; the
			// local reference from the static call is handed to GetObject, which releases it.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.SimpleRequest> (_members.StaticMethods.InvokeObjectMethod ("createBond.()Lno/obnodor/android/ble/SimpleRequest;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of done, filled in on first use.
		/// </summary>
		static Delegate cb_done_Lno_obnodor_android_ble_callback_SuccessCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in Done's Register attribute; it wraps n_Done once and returns the
		/// cached delegate afterwards.
		/// </summary>
		static Delegate GetDone_Lno_obnodor_android_ble_callback_SuccessCallback_Handler ()
		{
			if (cb_done_Lno_obnodor_android_ble_callback_SuccessCallback_ == null)
				cb_done_Lno_obnodor_android_ble_callback_SuccessCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Done_Lno_obnodor_android_ble_callback_SuccessCallback_);
			return cb_done_Lno_obnodor_android_ble_callback_SuccessCallback_;
		}

		/// <summary>
		/// Entry point for Java calls to done on a managed override. It resolves both handles
		/// without taking ownership and returns the override's result as a new local reference.
		/// </summary>
		static IntPtr n_Done_Lno_obnodor_android_ble_callback_SuccessCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			// The receiver must resolve to a Request peer; the null-forgiving operator assumes it
			// always does.
			global::NO.Obnodor.Android.Ble.Request __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null or unresolvable callback handle becomes a null ISuccessCallback.
			global::NO.Obnodor.Android.Ble.Callback.ISuccessCallback? callback = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Callback.ISuccessCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Done (callback));
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds Done to Java done, which takes a SuccessCallback and returns a Request for
		/// chaining, like Before.
		/// </summary>
		[global::Android.Runtime.Register ("done", "(Lno/obnodor/android/ble/callback/SuccessCallback;)Lno/obnodor/android/ble/Request;", "GetDone_Lno_obnodor_android_ble_callback_SuccessCallback_Handler")]
		public virtual unsafe global::NO.Obnodor.Android.Ble.Request? Done (global::NO.Obnodor.Android.Ble.Callback.ISuccessCallback? callback)
		{
			// Lookup key; a mismatch with the Java signature would make the method lookup fail
			// when this runs.
			const string __id = "done.(Lno/obnodor/android/ble/callback/SuccessCallback;)Lno/obnodor/android/ble/Request;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null callback is sent as a zero handle; a non-null one must derive from
				// Java.Lang.Object for the cast to succeed.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Virtually dispatched object call; its local-reference result is wrapped on the
				// next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes over the returned local reference, releases it, and yields the managed
				// peer, or null when Java returned null.
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Request> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the callback's wrapper reachable until the Java call has finished with its
				// handle.
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Cached delegate for enqueue; its marshalling shape takes only the environment and
		/// receiver and returns nothing.
		/// </summary>
		static Delegate cb_enqueue;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in Enqueue's Register attribute; the first call builds the delegate,
		/// later calls reuse it.
		/// </summary>
		static Delegate GetEnqueueHandler ()
		{
			if (cb_enqueue == null)
				cb_enqueue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Enqueue);
			return cb_enqueue;
		}

		/// <summary>
		/// Runs when Java calls enqueue on an object whose managed peer overrides Enqueue; it
		/// resolves the receiver and forwards the call, with nothing to return.
		/// </summary>
		static void n_Enqueue (IntPtr jnienv, IntPtr native__this)
		{
			// The receiver handle belongs to the JNI call, so the peer is looked up without taking
			// ownership.
			global::NO.Obnodor.Android.Ble.Request __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Enqueue ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds Enqueue to Java enqueue, which has signature ()V: no parameters and no return
		/// value, so it ends a chain of callback setters.
		/// </summary>
		[global::Android.Runtime.Register ("enqueue", "()V", "GetEnqueueHandler")]
		public virtual unsafe void Enqueue ()
		{
			// Key for the void, no-argument method in _members.
			const string __id = "enqueue.()V";
			try {
				// No arguments are needed, so a null argument pointer is passed; the finally block
				// is empty because no managed object has to be held alive.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of fail, null until the connector runs.
		/// </summary>
		static Delegate cb_fail_Lno_obnodor_android_ble_callback_FailCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in Fail's Register attribute; it wraps n_Fail once and hands back the
		/// same delegate each time.
		/// </summary>
		static Delegate GetFail_Lno_obnodor_android_ble_callback_FailCallback_Handler ()
		{
			if (cb_fail_Lno_obnodor_android_ble_callback_FailCallback_ == null)
				cb_fail_Lno_obnodor_android_ble_callback_FailCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Fail_Lno_obnodor_android_ble_callback_FailCallback_);
			return cb_fail_Lno_obnodor_android_ble_callback_FailCallback_;
		}

		/// <summary>
		/// Entry point for Java calls to fail on a managed override. It resolves the receiver and
		/// the IFailCallback handle, calls Fail, and returns the result as a new local reference.
		/// </summary>
		static IntPtr n_Fail_Lno_obnodor_android_ble_callback_FailCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::NO.Obnodor.Android.Ble.Request __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The callback handle is borrowed from the caller; a zero handle yields null.
			global::NO.Obnodor.Android.Ble.Callback.IFailCallback? callback = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Callback.IFailCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Fail (callback));
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds Fail to Java fail, which takes a FailCallback and returns a Request so further
		/// setters or Enqueue can follow.
		/// </summary>
		[global::Android.Runtime.Register ("fail", "(Lno/obnodor/android/ble/callback/FailCallback;)Lno/obnodor/android/ble/Request;", "GetFail_Lno_obnodor_android_ble_callback_FailCallback_Handler")]
		public virtual unsafe global::NO.Obnodor.Android.Ble.Request? Fail (global::NO.Obnodor.Android.Ble.Callback.IFailCallback? callback)
		{
			// Lookup key; it must match the Register signature character for character.
			const string __id = "fail.(Lno/obnodor/android/ble/callback/FailCallback;)Lno/obnodor/android/ble/Request;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Null maps to a zero handle; any other callback is cast to Java.Lang.Object to
				// obtain its handle.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Virtual dispatch lets a Java subclass's fail run; the result is a local
				// reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned object and releases the local reference in the same step.
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Request> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the callback alive across the native call that uses its handle.
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of invalid, filled on first request.
		/// </summary>
		static Delegate cb_invalid_Lno_obnodor_android_ble_callback_InvalidRequestCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in Invalid's Register attribute; it wraps n_Invalid once and returns the
		/// cached delegate afterwards.
		/// </summary>
		static Delegate GetInvalid_Lno_obnodor_android_ble_callback_InvalidRequestCallback_Handler ()
		{
			if (cb_invalid_Lno_obnodor_android_ble_callback_InvalidRequestCallback_ == null)
				cb_invalid_Lno_obnodor_android_ble_callback_InvalidRequestCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Invalid_Lno_obnodor_android_ble_callback_InvalidRequestCallback_);
			return cb_invalid_Lno_obnodor_android_ble_callback_InvalidRequestCallback_;
		}

		/// <summary>
		/// Entry point for Java calls to invalid on a managed override. It resolves both handles
		/// without taking ownership, calls Invalid, and converts its result into a local reference
		/// for Java.
		/// </summary>
		static IntPtr n_Invalid_Lno_obnodor_android_ble_callback_InvalidRequestCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::NO.Obnodor.Android.Ble.Request __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero callback handle resolves to a null IInvalidRequestCallback.
			global::NO.Obnodor.Android.Ble.Callback.IInvalidRequestCallback? callback = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Callback.IInvalidRequestCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Invalid (callback));
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds Invalid to Java invalid, which takes an InvalidRequestCallback and returns a
		/// Request for chaining.
		/// </summary>
		[global::Android.Runtime.Register ("invalid", "(Lno/obnodor/android/ble/callback/InvalidRequestCallback;)Lno/obnodor/android/ble/Request;", "GetInvalid_Lno_obnodor_android_ble_callback_InvalidRequestCallback_Handler")]
		public virtual unsafe global::NO.Obnodor.Android.Ble.Request? Invalid (global::NO.Obnodor.Android.Ble.Callback.IInvalidRequestCallback? callback)
		{
			// Lookup key for invalid in _members.
			const string __id = "invalid.(Lno/obnodor/android/ble/callback/InvalidRequestCallback;)Lno/obnodor/android/ble/Request;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null callback is passed to Java as null; any other callback must derive from
				// Java.Lang.Object.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Virtually dispatched call; it returns a local reference to the resulting
				// request.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes over and releases the local reference, yielding the managed peer or null.
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Request> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds the callback's wrapper until Java has finished with its handle.
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Static factory for the ConnectionPriorityRequest subtype. The int is passed through
		/// unchanged as a JNI int, so any range check happens on the Java side.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newConnectionPriorityRequest", "(I)Lno/obnodor/android/ble/ConnectionPriorityRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.ConnectionPriorityRequest? NewConnectionPriorityRequest (int priority)
		{
			// Primitive arguments need no handle and nothing to hold alive, so this factory has no
			// try/finally.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (priority);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ConnectionPriorityRequest> (_members.StaticMethods.InvokeObjectMethod ("newConnectionPriorityRequest.(I)Lno/obnodor/android/ble/ConnectionPriorityRequest;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Parameterless factory returning a WriteRequest; a null argument pointer is passed.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newDisableBatteryLevelNotificationsRequest", "()Lno/obnodor/android/ble/WriteRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.WriteRequest? NewDisableBatteryLevelNotificationsRequest ()
		{
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WriteRequest> (_members.StaticMethods.InvokeObjectMethod ("newDisableBatteryLevelNotificationsRequest.()Lno/obnodor/android/ble/WriteRequest;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Factory that takes a characteristic and returns a WriteRequest.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newDisableIndicationsRequest", "(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WriteRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.WriteRequest? NewDisableIndicationsRequest (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object?) characteristic == null ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
				// A static call needs no receiver; the key selects the overload whose parameter is
				// a BluetoothGattCharacteristic.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newDisableIndicationsRequest.(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WriteRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WriteRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the characteristic's wrapper reachable while Java reads its handle.
				global::System.GC.KeepAlive (characteristic);
			}
		}

		/// <summary>
		/// Same shape as the indications variant, bound to a different Java factory name.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newDisableNotificationsRequest", "(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WriteRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.WriteRequest? NewDisableNotificationsRequest (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null characteristic is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((object?) characteristic == null ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newDisableNotificationsRequest.(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WriteRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WriteRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Held alive until the static call returns.
				global::System.GC.KeepAlive (characteristic);
			}
		}

		/// <summary>
		/// Parameterless factory for a WriteRequest.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newEnableBatteryLevelNotificationsRequest", "()Lno/obnodor/android/ble/WriteRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.WriteRequest? NewEnableBatteryLevelNotificationsRequest ()
		{
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WriteRequest> (_members.StaticMethods.InvokeObjectMethod ("newEnableBatteryLevelNotificationsRequest.()Lno/obnodor/android/ble/WriteRequest;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Takes a characteristic and returns a WriteRequest from the enable-indications factory.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newEnableIndicationsRequest", "(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WriteRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.WriteRequest? NewEnableIndicationsRequest (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The handle is taken from the characteristic's Java.Lang.Object base, or zero for
				// null.
				__args [0] = new JniArgumentValue ((object?) characteristic == null ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newEnableIndicationsRequest.(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WriteRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WriteRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Prevents collection of the characteristic during the JNI call.
				global::System.GC.KeepAlive (characteristic);
			}
		}

		/// <summary>
		/// Takes a characteristic and returns a WriteRequest from the enable-notifications factory.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newEnableNotificationsRequest", "(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WriteRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.WriteRequest? NewEnableNotificationsRequest (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Null-to-zero mapping, as in the other characteristic factories.
				__args [0] = new JniArgumentValue ((object?) characteristic == null ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newEnableNotificationsRequest.(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WriteRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WriteRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument alive through the call.
				global::System.GC.KeepAlive (characteristic);
			}
		}

		/// <summary>
		/// The mtu value is passed through as a JNI int without any range check here, so
		/// validation, if any, is done by the Java factory.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newMtuRequest", "(I)Lno/obnodor/android/ble/MtuRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.MtuRequest? NewMtuRequest (int mtu)
		{
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (mtu);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.MtuRequest> (_members.StaticMethods.InvokeObjectMethod ("newMtuRequest.(I)Lno/obnodor/android/ble/MtuRequest;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Parameterless factory returning a ReadRequest.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newReadBatteryLevelRequest", "()Lno/obnodor/android/ble/ReadRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.ReadRequest? NewReadBatteryLevelRequest ()
		{
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ReadRequest> (_members.StaticMethods.InvokeObjectMethod ("newReadBatteryLevelRequest.()Lno/obnodor/android/ble/ReadRequest;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Parameterless factory returning a PhyRequest; NewSetPreferredPhyRequest returns the same
		/// subtype.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newReadPhyRequest", "()Lno/obnodor/android/ble/PhyRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.PhyRequest? NewReadPhyRequest ()
		{
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.PhyRequest> (_members.StaticMethods.InvokeObjectMethod ("newReadPhyRequest.()Lno/obnodor/android/ble/PhyRequest;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The characteristic overload of NewReadRequest. It shares the Java name with the
		/// descriptor overload, and the two are told apart only by the signature in the lookup key.
		/// In C#, NewReadRequest(null) is ambiguous and will not compile without a cast to one of
		/// the two parameter types.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newReadRequest", "(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/ReadRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.ReadRequest? NewReadRequest (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object?) characteristic == null ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
				// This key carries the BluetoothGattCharacteristic signature; swapping it with the
				// descriptor key would call the wrong Java overload.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newReadRequest.(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/ReadRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ReadRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the characteristic alive until Java is done with it.
				global::System.GC.KeepAlive (characteristic);
			}
		}

		/// <summary>
		/// The descriptor overload of NewReadRequest; it matches the characteristic overload apart
		/// from the parameter type and lookup key.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newReadRequest", "(Landroid/bluetooth/BluetoothGattDescriptor;)Lno/obnodor/android/ble/ReadRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.ReadRequest? NewReadRequest (global::Android.Bluetooth.BluetoothGattDescriptor? descriptor)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The descriptor's handle is passed, or zero for null.
				__args [0] = new JniArgumentValue ((object?) descriptor == null ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newReadRequest.(Landroid/bluetooth/BluetoothGattDescriptor;)Lno/obnodor/android/ble/ReadRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ReadRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the descriptor alive through the call.
				global::System.GC.KeepAlive (descriptor);
			}
		}

		/// <summary>
		/// Parameterless factory returning a ReadRssiRequest.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newReadRssiRequest", "()Lno/obnodor/android/ble/ReadRssiRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.ReadRssiRequest? NewReadRssiRequest ()
		{
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ReadRssiRequest> (_members.StaticMethods.InvokeObjectMethod ("newReadRssiRequest.()Lno/obnodor/android/ble/ReadRssiRequest;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Parameterless factory returning a SimpleRequest, like CreateBond and RemoveBond.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newRefreshCacheRequest", "()Lno/obnodor/android/ble/SimpleRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.SimpleRequest? NewRefreshCacheRequest ()
		{
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.SimpleRequest> (_members.StaticMethods.InvokeObjectMethod ("newRefreshCacheRequest.()Lno/obnodor/android/ble/SimpleRequest;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Takes three ints, which are stored in the order txPhy, rxPhy, phyOptions to match the
		/// (III) signature. Swapping two of them would compile but send the values to the wrong
		/// Java parameters.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newSetPreferredPhyRequest", "(III)Lno/obnodor/android/ble/PhyRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.PhyRequest? NewSetPreferredPhyRequest (int txPhy, int rxPhy, int phyOptions)
		{
			// Three stack slots, one for each int parameter.
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (txPhy);
			__args [1] = new JniArgumentValue (rxPhy);
			__args [2] = new JniArgumentValue (phyOptions);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.PhyRequest> (_members.StaticMethods.InvokeObjectMethod ("newSetPreferredPhyRequest.(III)Lno/obnodor/android/ble/PhyRequest;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// delay is a 64-bit long, matching the J in the signature; it is passed through
		/// unconverted, so its units are whatever the Java factory expects.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newSleepRequest", "(J)Lno/obnodor/android/ble/SleepRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.SleepRequest? NewSleepRequest (long delay)
		{
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (delay);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.SleepRequest> (_members.StaticMethods.InvokeObjectMethod ("newSleepRequest.(J)Lno/obnodor/android/ble/SleepRequest;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Takes a characteristic and returns a WaitForValueChangedRequest; it shares that return
		/// type with NewWaitForNotificationRequest.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newWaitForIndicationRequest", "(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WaitForValueChangedRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.WaitForValueChangedRequest? NewWaitForIndicationRequest (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Null characteristic becomes a zero handle.
				__args [0] = new JniArgumentValue ((object?) characteristic == null ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newWaitForIndicationRequest.(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WaitForValueChangedRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WaitForValueChangedRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Held alive across the native call.
				global::System.GC.KeepAlive (characteristic);
			}
		}

		/// <summary>
		/// Notification counterpart of the method above; only the Java factory name differs.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newWaitForNotificationRequest", "(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WaitForValueChangedRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.WaitForValueChangedRequest? NewWaitForNotificationRequest (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Handle or zero, as elsewhere.
				__args [0] = new JniArgumentValue ((object?) characteristic == null ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newWaitForNotificationRequest.(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WaitForValueChangedRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WaitForValueChangedRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the characteristic reachable until the call returns.
				global::System.GC.KeepAlive (characteristic);
			}
		}

		/// <summary>
		/// Characteristic write factory taking the value alone. The byte array is copied into a new
		/// Java array before the call, because Java cannot read a managed array directly.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newWriteRequest", "(Landroid/bluetooth/BluetoothGattCharacteristic;[B)Lno/obnodor/android/ble/WriteRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.WriteRequest? NewWriteRequest (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic, byte[]? value)
		{
			// The Java array is created before the try block, so if creation throws there is no
			// handle to release.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewArray (value);
			try {
				var __args = stackalloc JniArgumentValue [2];
				// The characteristic goes first and the byte array second, matching the signature.
				__args [0] = new JniArgumentValue ((object?) characteristic == null ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
				__args [1] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newWriteRequest.(Landroid/bluetooth/BluetoothGattCharacteristic;[B)Lno/obnodor/android/ble/WriteRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WriteRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Cleanup runs only when a managed array was given and a Java array handle was
				// obtained.
				if (value != null) {
					if (native_value != IntPtr.Zero) {
						// Copies the Java array's contents back into value, so any change Java
						// made to the array during the call shows up in the managed array. This
						// must happen before DeleteLocalRef, because the handle is invalid after
						// deletion.
						global::Android.Runtime.JNIEnv.CopyArray (native_value, value);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
				global::System.GC.KeepAlive (characteristic);
				// Both the characteristic and the managed array are held alive until cleanup is
				// done.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Same as the two-argument overload, with writeType appended as a third JNI int; the [BI
		/// signature in the key selects this Java overload.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newWriteRequest", "(Landroid/bluetooth/BluetoothGattCharacteristic;[BI)Lno/obnodor/android/ble/WriteRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.WriteRequest? NewWriteRequest (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic, byte[]? value, int writeType)
		{
			// A full copy of value is made in Java before the call.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewArray (value);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((object?) characteristic == null ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
				__args [1] = new JniArgumentValue (native_value);
				// writeType is passed through unchecked.
				__args [2] = new JniArgumentValue (writeType);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newWriteRequest.(Landroid/bluetooth/BluetoothGattCharacteristic;[BI)Lno/obnodor/android/ble/WriteRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WriteRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (value != null) {
					if (native_value != IntPtr.Zero) {
						// Copy-back and release follow the same order as the other write
						// overloads.
						global::Android.Runtime.JNIEnv.CopyArray (native_value, value);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
				global::System.GC.KeepAlive (characteristic);
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// offset and length are passed through, and the whole array is still copied. For a 10-byte
		/// value with offset 2 and length 4, all 10 bytes reach Java, which receives 2 and 4 and
		/// applies the range itself; no bounds check happens here.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newWriteRequest", "(Landroid/bluetooth/BluetoothGattCharacteristic;[BII)Lno/obnodor/android/ble/WriteRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.WriteRequest? NewWriteRequest (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic, byte[]? value, int offset, int length)
		{
			// The copy covers the entire array regardless of offset and length.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewArray (value);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((object?) characteristic == null ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
				__args [1] = new JniArgumentValue (native_value);
				// offset fills the third slot and length the fourth, matching the order in [BII.
				__args [2] = new JniArgumentValue (offset);
				__args [3] = new JniArgumentValue (length);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newWriteRequest.(Landroid/bluetooth/BluetoothGattCharacteristic;[BII)Lno/obnodor/android/ble/WriteRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WriteRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (value != null) {
					if (native_value != IntPtr.Zero) {
						// Copies the whole Java array back, not just the offset range.
						global::Android.Runtime.JNIEnv.CopyArray (native_value, value);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
				global::System.GC.KeepAlive (characteristic);
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Five-argument form: the characteristic, the array, offset, length and writeType, in that
		/// order, matching [BIII.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newWriteRequest", "(Landroid/bluetooth/BluetoothGattCharacteristic;[BIII)Lno/obnodor/android/ble/WriteRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.WriteRequest? NewWriteRequest (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic, byte[]? value, int offset, int length, int writeType)
		{
			// Allocates the Java copy of value before entering the try.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewArray (value);
			try {
				var __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((object?) characteristic == null ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
				__args [1] = new JniArgumentValue (native_value);
				__args [2] = new JniArgumentValue (offset);
				__args [3] = new JniArgumentValue (length);
				// writeType goes last.
				__args [4] = new JniArgumentValue (writeType);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newWriteRequest.(Landroid/bluetooth/BluetoothGattCharacteristic;[BIII)Lno/obnodor/android/ble/WriteRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WriteRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (value != null) {
					if (native_value != IntPtr.Zero) {
						// Copies back and then deletes the local reference, in that order.
						global::Android.Runtime.JNIEnv.CopyArray (native_value, value);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
				global::System.GC.KeepAlive (characteristic);
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Descriptor write factory with the value alone; its marshalling matches the
		/// characteristic form, but the key names a BluetoothGattDescriptor. As with
		/// NewReadRequest, a bare null first argument cannot be resolved between the two overloads.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newWriteRequest", "(Landroid/bluetooth/BluetoothGattDescriptor;[B)Lno/obnodor/android/ble/WriteRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.WriteRequest? NewWriteRequest (global::Android.Bluetooth.BluetoothGattDescriptor? descriptor, byte[]? value)
		{
			// A Java copy of the bytes is made before the call.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewArray (value);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((object?) descriptor == null ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
				__args [1] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newWriteRequest.(Landroid/bluetooth/BluetoothGattDescriptor;[B)Lno/obnodor/android/ble/WriteRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WriteRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (value != null) {
					if (native_value != IntPtr.Zero) {
						// Copies any change Java made to the array back into the managed array
						// before the reference is released.
						global::Android.Runtime.JNIEnv.CopyArray (native_value, value);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
				global::System.GC.KeepAlive (descriptor);
				// Keeps the descriptor and array alive until cleanup completes.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Descriptor form with offset and length; as in the characteristic form, the whole array
		/// is copied and the range is passed through unchecked.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("newWriteRequest", "(Landroid/bluetooth/BluetoothGattDescriptor;[BII)Lno/obnodor/android/ble/WriteRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.WriteRequest? NewWriteRequest (global::Android.Bluetooth.BluetoothGattDescriptor? descriptor, byte[]? value, int offset, int length)
		{
			// Creates the full-length Java copy.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewArray (value);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((object?) descriptor == null ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
				__args [1] = new JniArgumentValue (native_value);
				__args [2] = new JniArgumentValue (offset);
				__args [3] = new JniArgumentValue (length);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newWriteRequest.(Landroid/bluetooth/BluetoothGattDescriptor;[BII)Lno/obnodor/android/ble/WriteRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WriteRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (value != null) {
					if (native_value != IntPtr.Zero) {
						// Copies back into value before the handle is freed.
						global::Android.Runtime.JNIEnv.CopyArray (native_value, value);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
				global::System.GC.KeepAlive (descriptor);
				// Both arguments stay reachable through the cleanup.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Parameterless factory returning a SimpleRequest, paired by name with CreateBond.
		/// </summary>
		[global::System.Obsolete ("deprecated"), global::Android.Runtime.Register ("removeBond", "()Lno/obnodor/android/ble/SimpleRequest;", "")]
		public static unsafe global::NO.Obnodor.Android.Ble.SimpleRequest? RemoveBond ()
		{
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.SimpleRequest> (_members.StaticMethods.InvokeObjectMethod ("removeBond.()Lno/obnodor/android/ble/SimpleRequest;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Member table shared by every method in the class. It ties the JNI class name to this
		/// managed type, and each call looks up its Java method here by its name-plus-signature
		/// key.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/ble/Request", typeof (Request));
	}
}
