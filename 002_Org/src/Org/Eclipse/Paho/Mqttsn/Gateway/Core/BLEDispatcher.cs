/*
 * Exposes a Java dispatcher object, reached as a singleton through Instance, to C# by forwarding
 * each call over JNI to the Java method with the same name and signature. Every managed method
 * packs its arguments into a stack array of JniArgumentValue, runs the Java method through the
 * shared _members table, and keeps the argument wrappers alive until that call returns. In the
 * other direction, each method has a lazily built delegate and a static n_ entry point. When a
 * managed subclass overrides a method, calls arriving from Java are unwrapped into managed objects
 * and routed to that override. The type also implements IRunnable and the handler-event listener
 * interface, so it can be passed wherever Java expects either.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Core {
	/// <summary>
	/// DoNotGenerateAcw=true stops a Java wrapper class from being generated for this type, because
	/// it maps onto a Java class that already exists under the registered JNI name.
	/// </summary>
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/core/BLEDispatcher", DoNotGenerateAcw=true)]
	public class BLEDispatcher : global::Java.Lang.Object, global::Java.Lang.IRunnable, global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.IOnHandlerEventListener {
		/// <summary>
		/// Returns the JNI class handle held by _members, so static code in the same assembly can
		/// reach the Java class without looking it up again.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the shared member table to the base Java.Lang.Object, which uses it to resolve
		/// fields and methods of this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// These two overrides tell the base class which Java class and managed type this binding
		/// stands for, taken from the same _members entry.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer decides whether
		/// the wrapper takes ownership of javaReference or only borrows it.
		/// </summary>
		protected BLEDispatcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java instance with the no-argument constructor and binds this wrapper to
		/// it.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BLEDispatcher ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and this wrapper is being
			// attached to it. Building a second Java instance here would leave the first one
			// without a peer.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing GetType() lets a managed subclass create an instance of its own Java class
			// rather than the base class.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), null);
			// TransferLocalRef makes the wrapper take over the JNI local reference, which it
			// replaces with its own, so the caller must not release __o afterwards.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// The Java constructor runs only in this step; fields set before it are not yet
			// visible on the Java side.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of initialize. It stays null until the
		/// runtime first asks for the connector.
		/// </summary>
		static Delegate? cb_initialize_Landroid_content_Context_;
#pragma warning disable CS0618
		/// <summary>
		/// The third Register argument names the connector method the runtime calls to get the
		/// native callback when a subclass overrides this method.
		/// </summary>
		[Register ("initialize", "(Landroid/content/Context;)V", "GetInitialize_Landroid_content_Context_Handler")]
		public virtual unsafe void Initialize (global::Android.Content.Context appContext)
		{
			try {
				// The stack slot count must equal the number of Java parameters, and the order
				// must follow the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (appContext);
				// The key string is the method name and JNI signature joined by a dot. A mismatch
				// with the Java class makes the lookup fail at run time, not at compile time.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("initialize.(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps appContext reachable until the JNI call returns, so its Java reference
				// cannot be freed while Java code is still using it.
				global::System.GC.KeepAlive (appContext);
			}
		}
#pragma warning restore CS0618

		/// <summary>
		/// Builds the delegate once and returns the cached one on later calls. CreateDelegate wraps
		/// n_Initialize so that managed exceptions are handled at the JNI boundary.
		/// </summary>
		static Delegate GetInitialize_Landroid_content_Context_Handler ()
		{
			if (cb_initialize_Landroid_content_Context_ == null)
				cb_initialize_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Initialize_Landroid_content_Context_);
			return cb_initialize_Landroid_content_Context_;
		}

		/// <summary>
		/// Entry point for Java calls. The two handles are borrowed from the caller, so
		/// DoNotTransfer leaves their lifetime with the JNI frame.
		/// </summary>
		static void n_Initialize_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appContext)
		{
			// The null-forgiving operator assumes Java never invokes this callback without a
			// receiver.
			var __this = global::Java.Lang.Object.GetObject<BLEDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var appContext = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_appContext, JniHandleOwnership.DoNotTransfer)!;
			__this.Initialize (appContext);
		}

		static Delegate? cb_onCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_;
#pragma warning disable CS0618
		[Register ("onCommandEvent", "(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ActivityEvent;)V", "GetOnCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_Handler")]
		public virtual unsafe void OnCommandEvent (global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent? e)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (e);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onCommandEvent.(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ActivityEvent;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (e);
			}
		}
#pragma warning restore CS0618

		/// <summary>
		/// Same lazy pattern as the other connectors: the first request creates the delegate and
		/// later ones reuse it.
		/// </summary>
		static Delegate GetOnCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_Handler ()
		{
			if (cb_onCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_ == null)
				cb_onCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_);
			return cb_onCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_;
		}

		static void n_OnCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			var __this = global::Java.Lang.Object.GetObject<BLEDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// This lookup has no null-forgiving operator because a null event from Java is passed
			// on unchanged to OnCommandEvent.
			var e = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent> (native_e, JniHandleOwnership.DoNotTransfer);
			__this.OnCommandEvent (e);
		}

		static Delegate? cb_onStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_;
#pragma warning disable CS0618
		[Register ("onStatusEvent", "(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ConnectState;)V", "GetOnStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_Handler")]
		public virtual unsafe void OnStatusEvent (global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState? state)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (state);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onStatusEvent.(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ConnectState;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (state);
			}
		}
#pragma warning restore CS0618

		static Delegate GetOnStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_Handler ()
		{
			if (cb_onStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_ == null)
				cb_onStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_);
			return cb_onStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_;
		}

		static void n_OnStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_state)
		{
			var __this = global::Java.Lang.Object.GetObject<BLEDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null state handle gives a null managed value, which OnStatusEvent accepts.
			var state = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState> (native_state, JniHandleOwnership.DoNotTransfer);
			__this.OnStatusEvent (state);
		}

		static Delegate? cb_putHandler_Landroid_bluetooth_BluetoothDevice_Lorg_eclipse_paho_mqttsn_gateway_core_MsgHandler_;
#pragma warning disable CS0618
		/// <summary>
		/// Binds a message handler to a Bluetooth device on the Java side. RemoveHandler takes the
		/// same device to undo the binding.
		/// </summary>
		[Register ("putHandler", "(Landroid/bluetooth/BluetoothDevice;Lorg/eclipse/paho/mqttsn/gateway/core/MsgHandler;)V", "GetPutHandler_Landroid_bluetooth_BluetoothDevice_Lorg_eclipse_paho_mqttsn_gateway_core_MsgHandler_Handler")]
		public virtual unsafe void PutHandler (global::Android.Bluetooth.BluetoothDevice device, global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.MsgHandler handler)
		{
			try {
				// Two slots, device first and handler second, to match the parameter order in the
				// JNI signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (device);
				__args [1] = new JniArgumentValue (handler);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("putHandler.(Landroid/bluetooth/BluetoothDevice;Lorg/eclipse/paho/mqttsn/gateway/core/MsgHandler;)V", this, __args);
			} finally {
				// Both wrappers are kept alive, because either one being freed during the call
				// could invalidate the reference Java receives.
				global::System.GC.KeepAlive (device);
				global::System.GC.KeepAlive (handler);
			}
		}
#pragma warning restore CS0618

		static Delegate GetPutHandler_Landroid_bluetooth_BluetoothDevice_Lorg_eclipse_paho_mqttsn_gateway_core_MsgHandler_Handler ()
		{
			if (cb_putHandler_Landroid_bluetooth_BluetoothDevice_Lorg_eclipse_paho_mqttsn_gateway_core_MsgHandler_ == null)
				cb_putHandler_Landroid_bluetooth_BluetoothDevice_Lorg_eclipse_paho_mqttsn_gateway_core_MsgHandler_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_PutHandler_Landroid_bluetooth_BluetoothDevice_Lorg_eclipse_paho_mqttsn_gateway_core_MsgHandler_);
			return cb_putHandler_Landroid_bluetooth_BluetoothDevice_Lorg_eclipse_paho_mqttsn_gateway_core_MsgHandler_;
		}

		/// <summary>
		/// device and handler are both asserted non-null, matching the non-nullable parameters of
		/// PutHandler.
		/// </summary>
		static void n_PutHandler_Landroid_bluetooth_BluetoothDevice_Lorg_eclipse_paho_mqttsn_gateway_core_MsgHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device, IntPtr native_handler)
		{
			var __this = global::Java.Lang.Object.GetObject<BLEDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			var handler = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.MsgHandler> (native_handler, JniHandleOwnership.DoNotTransfer)!;
			__this.PutHandler (device, handler);
		}

		static Delegate? cb_putMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_Message_;
#pragma warning disable CS0618
		/// <summary>
		/// Hands one message object to the Java dispatcher. The managed side does no queuing of its
		/// own, and any buffering happens in Java.
		/// </summary>
		[Register ("putMessage", "(Lorg/eclipse/paho/mqttsn/gateway/messages/Message;)V", "GetPutMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_Message_Handler")]
		public virtual unsafe void PutMessage (global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Message msg)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (msg);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("putMessage.(Lorg/eclipse/paho/mqttsn/gateway/messages/Message;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (msg);
			}
		}
#pragma warning restore CS0618

		static Delegate GetPutMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_Message_Handler ()
		{
			if (cb_putMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_Message_ == null)
				cb_putMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_Message_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PutMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_Message_);
			return cb_putMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_Message_;
		}

		static void n_PutMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
		{
			var __this = global::Java.Lang.Object.GetObject<BLEDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var msg = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Message> (native_msg, JniHandleOwnership.DoNotTransfer)!;
			__this.PutMessage (msg);
		}

		static Delegate? cb_registerListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_;
#pragma warning disable CS0618
		/// <summary>
		/// Registers a listener on the Java object. Passing null sends a Java null reference.
		/// </summary>
		[Register ("registerListener", "(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener;)V", "GetRegisterListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_Handler")]
		public virtual unsafe void RegisterListener (global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.IOnHandlerEventListener? listener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener is passed by its JNI handle, so the implementation must be a
				// Java.Lang.Object. Any other implementing class makes this cast throw
				// InvalidCastException before Java is called.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("registerListener.(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}
#pragma warning restore CS0618

		static Delegate GetRegisterListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_Handler ()
		{
			if (cb_registerListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ == null)
				cb_registerListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_);
			return cb_registerListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_;
		}

		static void n_RegisterListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<BLEDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Looks up or creates a managed wrapper implementing the listener interface for the
			// Java object. A null handle yields null.
			var listener = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.IOnHandlerEventListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RegisterListener (listener);
		}

		static Delegate? cb_removeHandler_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable CS0618
		/// <summary>
		/// Takes a Bluetooth device and forwards it to the Java removeHandler method.
		/// </summary>
		[Register ("removeHandler", "(Landroid/bluetooth/BluetoothDevice;)V", "GetRemoveHandler_Landroid_bluetooth_BluetoothDevice_Handler")]
		public virtual unsafe void RemoveHandler (global::Android.Bluetooth.BluetoothDevice device)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (device);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removeHandler.(Landroid/bluetooth/BluetoothDevice;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (device);
			}
		}
#pragma warning restore CS0618

		static Delegate GetRemoveHandler_Landroid_bluetooth_BluetoothDevice_Handler ()
		{
			if (cb_removeHandler_Landroid_bluetooth_BluetoothDevice_ == null)
				cb_removeHandler_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveHandler_Landroid_bluetooth_BluetoothDevice_);
			return cb_removeHandler_Landroid_bluetooth_BluetoothDevice_;
		}

		/// <summary>
		/// The device is asserted non-null, in line with PutHandler, which takes the same type.
		/// </summary>
		static void n_RemoveHandler_Landroid_bluetooth_BluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			var __this = global::Java.Lang.Object.GetObject<BLEDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveHandler (device);
		}

		static Delegate? cb_run;
#pragma warning disable CS0618
		[Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			// null is passed for the arguments because the signature "()V" takes none.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("run.()V", this, null);
		}
#pragma warning restore CS0618

		/// <summary>
		/// The callback has no object arguments, so it uses the two-pointer marshal type
		/// _JniMarshal_PP_V.
		/// </summary>
		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Run);
			return cb_run;
		}

		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<BLEDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Run ();
		}

		static Delegate? cb_stopDispatch;
#pragma warning disable CS0618
		[Register ("stopDispatch", "()V", "GetStopDispatchHandler")]
		public virtual unsafe void StopDispatch ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("stopDispatch.()V", this, null);
		}
#pragma warning restore CS0618

		/// <summary>
		/// Built and cached the same way as the run connector.
		/// </summary>
		static Delegate GetStopDispatchHandler ()
		{
			if (cb_stopDispatch == null)
				cb_stopDispatch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopDispatch);
			return cb_stopDispatch;
		}

		static void n_StopDispatch (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<BLEDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StopDispatch ();
		}

		/// <summary>
		/// Calls the static Java getInstance method each time the property is read, with no
		/// managed-side caching of the result.
		/// </summary>
		public static unsafe global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.BLEDispatcher? Instance {
			[Register ("getInstance", "()Lorg/eclipse/paho/mqttsn/gateway/core/BLEDispatcher;", "")]
			get {
				const string __id = "getInstance.()Lorg/eclipse/paho/mqttsn/gateway/core/BLEDispatcher;";
				// Static call with no receiver and no arguments. The result is a JNI local
				// reference that the next line must take ownership of.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef lets the wrapper release the local reference. A null result
				// from Java gives null here, which is why the property is nullable.
				return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.BLEDispatcher> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// One table per type, keyed by the JNI class name. Every method call above resolves its
		/// name and signature string through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/core/BLEDispatcher", typeof (BLEDispatcher));
	}
}
