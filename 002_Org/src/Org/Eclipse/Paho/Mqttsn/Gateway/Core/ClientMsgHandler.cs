/*
 * Wraps a Java MQTT-SN gateway client message handler so managed code can create it and call it,
 * and so Java can call back into managed overrides. Every managed method packs its single argument
 * into a one-slot JNI argument array and invokes the matching Java method by its JNI signature.
 * Each static n_ method is the reverse path: it rebuilds managed wrappers from raw JNI handles and
 * calls the managed virtual. Each Get…Handler builds that callback delegate on first use and
 * caches it in a static field. All of these paths share the static _members table, which resolves
 * the Java class and method IDs.
 */
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using M=Org.Eclipse.Paho.Mqttsn.Gateway.Core;
using System;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Core {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='ClientMsgHandler']"
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/core/ClientMsgHandler", DoNotGenerateAcw=true)]
	public class ClientMsgHandler : global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.MsgHandler {
		/// <summary>
		/// Per-class JNI member table keyed by the Java class name. Every constructor and method
		/// call below looks up its method ID here by the signature string it passes in.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/core/ClientMsgHandler", typeof (ClientMsgHandler));

		/// <summary>
		/// Raw JNI class handle, taken from the same peer type that _members resolves. It is
		/// declared new so that it hides the base class's own class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's table so that base-class code resolves members against
		/// ClientMsgHandler rather than MsgHandler.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class handle that the runtime compares against when deciding whether a call is
		/// dispatched normally or to a managed subclass override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass. An instance whose runtime type differs from
		/// it is treated as a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Binds this wrapper to an existing Java object. transfer decides whether the wrapper
		/// takes over the given reference or leaves it to the caller.
		/// </summary>
		protected ClientMsgHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='ClientMsgHandler']/constructor[@name='ClientMsgHandler' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.utils.ClientAddress']]"
		[Register (".ctor", "(Lorg/eclipse/paho/mqttsn/gateway/utils/ClientAddress;)V", "")]
		public unsafe ClientMsgHandler (global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.ClientAddress? addr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The JNI constructor signature: one ClientAddress argument and a void return. It must
			// match the Java constructor exactly, or the lookup in _members fails.
			const string __id = "(Lorg/eclipse/paho/mqttsn/gateway/utils/ClientAddress;)V";

			// If a Java object is already attached to this wrapper, construction stops here so
			// that a second Java instance is not created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null addr is passed to Java as a null reference (IntPtr.Zero) rather than
				// failing on the managed side.
				__args [0] = new JniArgumentValue ((addr is null) ? IntPtr.Zero : ((global::Java.Lang.Object) addr).Handle);
				// Passes the runtime type of this, so a managed subclass is created as its own
				// registered Java type rather than as the plain base class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Takes ownership of the local reference returned by creation, which attaches the
				// new Java object to this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Must follow SetHandle: it completes the Java constructor call with the same
				// arguments for the object now bound to this wrapper.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps addr reachable until the JNI call has finished, so its handle cannot be
				// released while Java is still reading it.
				global::System.GC.KeepAlive (addr);
			}
		}

		/// <summary>
		/// Cached callback for handleControlMessage. It stays null until the runtime first asks for
		/// the handler.
		/// </summary>
		static Delegate? cb_handleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_;
		/// <summary>
		/// The handler getter named in the Register attribute below. The runtime calls it to
		/// connect the Java method to n_HandleControlMessage when a managed subclass overrides
		/// HandleControlMessage.
		/// </summary>
		static Delegate GetHandleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_Handler ()
		{
			// The delegate is built only on the first request and then reused, so repeated
			// registrations share one instance.
			if (cb_handleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_ is null)
				cb_handleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HandleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_);

			return cb_handleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_;
		}

		/// <summary>
		/// Entry point from Java: jnienv is the JNI environment, native__this is the Java object,
		/// and native_receivedMsg is the argument handle.
		/// </summary>
		static void n_HandleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_receivedMsg)
		{
			// Finds the managed wrapper for the calling Java object without taking ownership of
			// the borrowed reference. The null-forgiving operator assumes Java never calls with a
			// null receiver.
			var __this = global::Java.Lang.Object.GetObject<M.ClientMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the message handle the same way, borrowing and not owning it, then dispatches
			// to the managed virtual. That virtual runs a subclass override if there is one.
			var receivedMsg = global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Control.ControlMessage> (native_receivedMsg, JniHandleOwnership.DoNotTransfer)!;
			__this.HandleControlMessage (receivedMsg);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='ClientMsgHandler']/method[@name='handleControlMessage' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.messages.control.ControlMessage']]"
		[Register ("handleControlMessage", "(Lorg/eclipse/paho/mqttsn/gateway/messages/control/ControlMessage;)V", "GetHandleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_Handler")]
		public override unsafe void HandleControlMessage (global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Control.ControlMessage receivedMsg)
		{
			// The method name and JNI signature joined with a dot. This is the key that _members
			// uses to find the Java method ID.
			const string __id = "handleControlMessage.(Lorg/eclipse/paho/mqttsn/gateway/messages/control/ControlMessage;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Converts a null message into a Java null; otherwise it passes the wrapper's
				// underlying handle.
				__args [0] = new JniArgumentValue ((receivedMsg is null) ? IntPtr.Zero : ((global::Java.Lang.Object) receivedMsg).Handle);
				// Dispatches virtually on the Java side, so an override defined in a Java subclass
				// runs instead of the Java base body.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds receivedMsg alive across the call so that its handle is still valid while
				// Java uses it.
				global::System.GC.KeepAlive (receivedMsg);
			}
		}

		/// <summary>
		/// Cached callback for handleMqttMessage. It follows the same lazy pattern as the
		/// control-message handler above.
		/// </summary>
		static Delegate? cb_handleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_;
		static Delegate GetHandleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_Handler ()
		{
			if (cb_handleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ is null)
				cb_handleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HandleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_);

			return cb_handleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_;
		}

		/// <summary>
		/// Reverse path for handleMqttMessage: it wraps both handles without owning them and calls
		/// the managed HandleMqttMessage.
		/// </summary>
		static void n_HandleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_receivedMsg)
		{
			var __this = global::Java.Lang.Object.GetObject<M.ClientMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var receivedMsg = global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage> (native_receivedMsg, JniHandleOwnership.DoNotTransfer)!;
			__this.HandleMqttMessage (receivedMsg);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='ClientMsgHandler']/method[@name='handleMqttMessage' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.messages.mqtt.MqttMessage']]"
		[Register ("handleMqttMessage", "(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttMessage;)V", "GetHandleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_Handler")]
		public override unsafe void HandleMqttMessage (global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage receivedMsg)
		{
			// The lookup key for handleMqttMessage, which takes one MqttMessage and returns void.
			const string __id = "handleMqttMessage.(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttMessage;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((receivedMsg is null) ? IntPtr.Zero : ((global::Java.Lang.Object) receivedMsg).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (receivedMsg);
			}
		}

		/// <summary>
		/// Cached callback for handleMqttsMessage. It stays null until the runtime first requests
		/// it through the getter below.
		/// </summary>
		static Delegate? cb_handleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_;
		static Delegate GetHandleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_Handler ()
		{
			if (cb_handleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ is null)
				cb_handleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HandleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_);

			return cb_handleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_;
		}

		/// <summary>
		/// Reverse path for handleMqttsMessage: it rebuilds the MqttsMessage wrapper from its
		/// handle and calls the managed override.
		/// </summary>
		static void n_HandleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_receivedMsg)
		{
			var __this = global::Java.Lang.Object.GetObject<M.ClientMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var receivedMsg = global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage> (native_receivedMsg, JniHandleOwnership.DoNotTransfer)!;
			__this.HandleMqttsMessage (receivedMsg);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='ClientMsgHandler']/method[@name='handleMqttsMessage' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.messages.mqtts.MqttsMessage']]"
		[Register ("handleMqttsMessage", "(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage;)V", "GetHandleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_Handler")]
		public override unsafe void HandleMqttsMessage (global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage receivedMsg)
		{
			// The lookup key for handleMqttsMessage. The MQTT-SN message type in this signature
			// distinguishes it from the MQTT overload's key.
			const string __id = "handleMqttsMessage.(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((receivedMsg is null) ? IntPtr.Zero : ((global::Java.Lang.Object) receivedMsg).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (receivedMsg);
			}
		}

		/// <summary>
		/// Cached callback for initialize, used when a managed subclass overrides Initialize.
		/// </summary>
		static Delegate? cb_initialize_Landroid_content_Context_;
		static Delegate GetInitialize_Landroid_content_Context_Handler ()
		{
			if (cb_initialize_Landroid_content_Context_ is null)
				cb_initialize_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Initialize_Landroid_content_Context_);

			return cb_initialize_Landroid_content_Context_;
		}

		/// <summary>
		/// Reverse path for initialize: it wraps the Android Context handle and forwards it to the
		/// managed Initialize.
		/// </summary>
		static void n_Initialize_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appContext)
		{
			var __this = global::Java.Lang.Object.GetObject<M.ClientMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var appContext = global::Java.Lang.Object.GetObject<Android.Content.Context> (native_appContext, JniHandleOwnership.DoNotTransfer)!;
			__this.Initialize (appContext);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='ClientMsgHandler']/method[@name='initialize' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("initialize", "(Landroid/content/Context;)V", "GetInitialize_Landroid_content_Context_Handler")]
		public override unsafe void Initialize (global::Android.Content.Context appContext)
		{
			// The lookup key for initialize, which takes an Android Context and returns void.
			const string __id = "initialize.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context reaches Java as null. Whether that is accepted is decided by the
				// Java method, not here.
				__args [0] = new JniArgumentValue ((appContext is null) ? IntPtr.Zero : ((global::Java.Lang.Object) appContext).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (appContext);
			}
		}

		/// <summary>
		/// Cached callback for registerListener. RegisterListener is virtual here rather than an
		/// override, so managed subclasses reach it through this delegate.
		/// </summary>
		static Delegate? cb_registerListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_;
		static Delegate GetRegisterListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_Handler ()
		{
			if (cb_registerListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ is null)
				cb_registerListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_);

			return cb_registerListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_;
		}

		/// <summary>
		/// Reverse path for registerListener: it wraps the listener handle as the managed listener
		/// interface before calling RegisterListener.
		/// </summary>
		static void n_RegisterListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<M.ClientMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var listener = global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Core.IOnHandlerEventListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.RegisterListener (listener);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='ClientMsgHandler']/method[@name='registerListener' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.core.OnHandlerEventListener']]"
		[Register ("registerListener", "(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener;)V", "GetRegisterListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_Handler")]
		public virtual unsafe void RegisterListener (global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.IOnHandlerEventListener? listener)
		{
			const string __id = "registerListener.(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Casts the listener interface to Java.Lang.Object to read its handle. A null
				// listener becomes a Java null.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Cached callback for setClientInterface, built lazily like the other handlers.
		/// </summary>
		static Delegate? cb_setClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_;
		static Delegate GetSetClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_Handler ()
		{
			if (cb_setClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_ is null)
				cb_setClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_);

			return cb_setClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_;
		}

		/// <summary>
		/// Reverse path for setClientInterface: it turns the handle into the managed client
		/// interface and calls SetClientInterface.
		/// </summary>
		static void n_SetClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clientInterface)
		{
			var __this = global::Java.Lang.Object.GetObject<M.ClientMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var clientInterface = global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterface> (native_clientInterface, JniHandleOwnership.DoNotTransfer)!;
			__this.SetClientInterface (clientInterface);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='ClientMsgHandler']/method[@name='setClientInterface' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.client.ClientInterface']]"
		[Register ("setClientInterface", "(Lorg/eclipse/paho/mqttsn/gateway/client/ClientInterface;)V", "GetSetClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_Handler")]
		public virtual unsafe void SetClientInterface (global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterface? clientInterface)
		{
			const string __id = "setClientInterface.(Lorg/eclipse/paho/mqttsn/gateway/client/ClientInterface;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null client interface is sent to Java as a null reference. Otherwise the
				// interface is cast to Java.Lang.Object to read its handle.
				__args [0] = new JniArgumentValue (clientInterface == null ? IntPtr.Zero : ((global::Java.Lang.Object) clientInterface).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (clientInterface);
			}
		}

	}
}
