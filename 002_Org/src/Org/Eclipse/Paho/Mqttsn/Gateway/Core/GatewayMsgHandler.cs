/*
 * Exposes a Java gateway message handler object to .NET by forwarding each property and method
 * through JNI to the Java method named by its signature string. Calls go two ways. Managed callers
 * reach Java through the shared static _members table, which resolves and invokes a method by its
 * id string. Java reaches managed subclass overrides through the static n_ entry points, which the
 * runtime binds using the delegate factory named in each Register attribute. Instances come from
 * the static GetInstance or are wrapped by the runtime through the handle constructor, and each
 * call keeps its reference arguments alive, or frees the local strings it created, until Java
 * returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Core {

	// Metadata.xml XPath class reference: path="/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='GatewayMsgHandler']"
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/core/GatewayMsgHandler", DoNotGenerateAcw=true)]
	public class GatewayMsgHandler : global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.MsgHandler {
		/// <summary>
		/// Resolves this type's Java class handle from the member table; new hides the base class's
		/// class_ref so code here addresses this Java class rather than the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Intentional until we can break API.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the runtime this type's member table, so every id string below is resolved
			// against this Java class and not against the base class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports the same Java class handle as class_ref, taken from the member table.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Reports the managed type registered in the member table, which is this class.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base whether the incoming reference is
		/// released once the wrapper holds its own, and the runtime uses this constructor for a
		/// Java instance that has no managed peer yet.
		/// </summary>
		protected GatewayMsgHandler (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed entry point of getBrokerInterface; it stays null
		/// until the runtime first asks for it.
		/// </summary>
		static Delegate? cb_getBrokerInterface;

		/// <summary>
		/// Named as the third argument of the Register attribute on BrokerInterface; the runtime
		/// calls it while registering native methods for a managed subclass, and the delegate is
		/// built on the first call and reused afterwards.
		/// </summary>
		static Delegate GetGetBrokerInterfaceHandler ()
		{
			if (cb_getBrokerInterface == null)
				cb_getBrokerInterface = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBrokerInterface);
			return cb_getBrokerInterface;
		}

		/// <summary>
		/// Entry point Java calls on a managed subclass; it finds the managed peer for the Java
		/// this pointer without taking ownership of that reference, reads the virtual property so a
		/// managed override runs, and returns a new local reference for the Java caller,
		/// IntPtr.Zero when the property yields null.
		/// </summary>
		static IntPtr n_GetBrokerInterface (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.BrokerInterface);
		}

		public virtual unsafe global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface BrokerInterface {
			[global::Android.Runtime.Register ("getBrokerInterface", "()Lorg/eclipse/paho/mqttsn/gateway/broker/tcp/TCPBrokerInterface;", "GetGetBrokerInterfaceHandler")]
			get {
				// Name plus JNI signature; the member table resolves this key to a method ID and
				// caches it, so the string must match the Java declaration exactly or lookup fails
				// at call time.
				const string __id = "getBrokerInterface.()Lorg/eclipse/paho/mqttsn/gateway/broker/tcp/TCPBrokerInterface;";
				// The virtual-invoke helpers compare the instance's runtime type with this table's
				// managed type: an instance of exactly this type dispatches virtually, while a
				// managed subclass gets this class's Java method called non-virtually, so an
				// override that calls base does not re-enter itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The call result is a local reference; TransferLocalRef lets the wrapper take it
				// over and release the local one, and a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_isConnected;

		static Delegate GetIsConnectedHandler ()
		{
			if (cb_isConnected == null)
				cb_isConnected = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsConnected);
			return cb_isConnected;
		}

		/// <summary>
		/// Boolean counterpart of the broker entry point: the managed peer's virtual IsConnected
		/// decides the value Java receives, with no reference conversion needed for the return.
		/// </summary>
		static bool n_IsConnected (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsConnected;
		}

		public virtual unsafe bool IsConnected {
			[global::Android.Runtime.Register ("isConnected", "()Z", "GetIsConnectedHandler")]
			get {
				const string __id = "isConnected.()Z";
				// The signature suffix Z marks a Java boolean return, which is why the
				// boolean-returning invoke helper is used here.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_connect;

		static Delegate GetConnectHandler ()
		{
			if (cb_connect == null)
				cb_connect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Connect);
			return cb_connect;
		}

		/// <summary>
		/// Forwards Java's connect call to the virtual Connect so a managed subclass override runs
		/// instead of this wrapper's own Java call.
		/// </summary>
		static void n_Connect (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Connect ();
		}

		[global::Android.Runtime.Register ("connect", "()V", "GetConnectHandler")]
		public virtual unsafe void Connect ()
		{
			const string __id = "connect.()V";
			// No argument buffer is passed because the signature ()V takes no parameters and
			// returns nothing.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// The empty connector string means no Java-to-managed entry point exists for this static
		/// method; it is only ever a call from .NET into Java.
		/// </summary>
		[global::Android.Runtime.Register ("getInstance", "(Lorg/eclipse/paho/mqttsn/gateway/utils/GatewayAddress;)Lorg/eclipse/paho/mqttsn/gateway/core/GatewayMsgHandler;", "")]
		public static unsafe global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler GetInstance (global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.GatewayAddress? addr)
		{
			try {
				// One stack slot matches the single GatewayAddress parameter in the signature; the
				// buffer lives only for this call.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null address is sent as a null Java reference instead of failing on the cast
				// to read Handle.
				__args [0] = new JniArgumentValue ((addr == null) ? IntPtr.Zero : ((global::Java.Lang.Object) addr).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.(Lorg/eclipse/paho/mqttsn/gateway/utils/GatewayAddress;)Lorg/eclipse/paho/mqttsn/gateway/core/GatewayMsgHandler;", __args);
				// Static call through the member table; the local reference result is taken over
				// by the wrapper, and if the Java object already has a managed peer that peer is
				// returned.
				return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed address wrapper reachable until the Java call has returned, so
				// its handle is not released while Java still uses it.
				global::System.GC.KeepAlive (addr);
			}
		}

		static Delegate? cb_handleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_;

		static Delegate GetHandleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_Handler ()
		{
			if (cb_handleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_ == null)
				cb_handleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HandleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_);
			return cb_handleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_;
		}

		/// <summary>
		/// Wraps both the handler and the incoming message as borrowed references; if Java passes
		/// null, receivedMsg is null despite the null-forgiving operator and is forwarded as such.
		/// </summary>
		static void n_HandleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_receivedMsg)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Control.ControlMessage receivedMsg = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Control.ControlMessage> (native_receivedMsg, JniHandleOwnership.DoNotTransfer)!;
			__this.HandleControlMessage (receivedMsg);
		}

		[global::Android.Runtime.Register ("handleControlMessage", "(Lorg/eclipse/paho/mqttsn/gateway/messages/control/ControlMessage;)V", "GetHandleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_Handler")]
		public override unsafe void HandleControlMessage (global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Control.ControlMessage? receivedMsg)
		{
			const string __id = "handleControlMessage.(Lorg/eclipse/paho/mqttsn/gateway/messages/control/ControlMessage;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Same null mapping as GetInstance: a null message becomes a null Java reference.
				__args [0] = new JniArgumentValue ((receivedMsg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) receivedMsg).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the message wrapper reachable until Java returns, for the same reason as
				// in GetInstance.
				global::System.GC.KeepAlive (receivedMsg);
			}
		}

		static Delegate? cb_handleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_;

		static Delegate GetHandleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_Handler ()
		{
			if (cb_handleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ == null)
				cb_handleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HandleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_);
			return cb_handleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_;
		}

		/// <summary>
		/// Same shape as the control message entry point, but the argument is wrapped as an
		/// MqttMessage before the virtual handler is called.
		/// </summary>
		static void n_HandleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_receivedMsg)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage receivedMsg = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage> (native_receivedMsg, JniHandleOwnership.DoNotTransfer)!;
			__this.HandleMqttMessage (receivedMsg);
		}

		[global::Android.Runtime.Register ("handleMqttMessage", "(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttMessage;)V", "GetHandleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_Handler")]
		public override unsafe void HandleMqttMessage (global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage? receivedMsg)
		{
			const string __id = "handleMqttMessage.(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttMessage;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((receivedMsg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) receivedMsg).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (receivedMsg);
			}
		}

		static Delegate? cb_handleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_;

		static Delegate GetHandleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_Handler ()
		{
			if (cb_handleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ == null)
				cb_handleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HandleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_);
			return cb_handleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_;
		}

		/// <summary>
		/// Wraps the Java argument as an MqttsMessage and forwards it to the virtual handler, so a
		/// managed override sees the typed wrapper.
		/// </summary>
		static void n_HandleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_receivedMsg)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage receivedMsg = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage> (native_receivedMsg, JniHandleOwnership.DoNotTransfer)!;
			__this.HandleMqttsMessage (receivedMsg);
		}

		[global::Android.Runtime.Register ("handleMqttsMessage", "(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage;)V", "GetHandleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_Handler")]
		public override unsafe void HandleMqttsMessage (global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage? receivedMsg)
		{
			const string __id = "handleMqttsMessage.(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((receivedMsg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) receivedMsg).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (receivedMsg);
			}
		}

		static Delegate? cb_initMqttsClientVector;

		static Delegate GetInitMqttsClientVectorHandler ()
		{
			if (cb_initMqttsClientVector == null)
				cb_initMqttsClientVector = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InitMqttsClientVector);
			return cb_initMqttsClientVector;
		}

		/// <summary>
		/// Forwards Java's initMqttsClientVector call to the managed peer so a subclass override
		/// runs.
		/// </summary>
		static void n_InitMqttsClientVector (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InitMqttsClientVector ();
		}

		[global::Android.Runtime.Register ("initMqttsClientVector", "()V", "GetInitMqttsClientVectorHandler")]
		public virtual unsafe void InitMqttsClientVector ()
		{
			const string __id = "initMqttsClientVector.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_initialize_Landroid_content_Context_;

		static Delegate GetInitialize_Landroid_content_Context_Handler ()
		{
			if (cb_initialize_Landroid_content_Context_ == null)
				cb_initialize_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Initialize_Landroid_content_Context_);
			return cb_initialize_Landroid_content_Context_;
		}

		/// <summary>
		/// The Java Context argument is wrapped as Android.Content.Context before reaching the
		/// managed override.
		/// </summary>
		static void n_Initialize_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appContext)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context appContext = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_appContext, JniHandleOwnership.DoNotTransfer)!;
			__this.Initialize (appContext);
		}

		[global::Android.Runtime.Register ("initialize", "(Landroid/content/Context;)V", "GetInitialize_Landroid_content_Context_Handler")]
		public override unsafe void Initialize (global::Android.Content.Context? appContext)
		{
			const string __id = "initialize.(Landroid/content/Context;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((appContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appContext).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (appContext);
			}
		}

		static Delegate? cb_processMqcpMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_;

		static Delegate GetProcessMqcpMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_Handler ()
		{
			if (cb_processMqcpMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ == null)
				cb_processMqcpMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ProcessMqcpMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_);
			return cb_processMqcpMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_;
		}

		/// <summary>
		/// Takes the same MqttMessage type as HandleMqttMessage but is bound to the separate Java
		/// method processMqcpMsg.
		/// </summary>
		static void n_ProcessMqcpMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_receivedMsg)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage receivedMsg = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage> (native_receivedMsg, JniHandleOwnership.DoNotTransfer)!;
			__this.ProcessMqcpMsg (receivedMsg);
		}

		[global::Android.Runtime.Register ("processMqcpMsg", "(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttMessage;)V", "GetProcessMqcpMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_Handler")]
		public virtual unsafe void ProcessMqcpMsg (global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage? receivedMsg)
		{
			const string __id = "processMqcpMsg.(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttMessage;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((receivedMsg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) receivedMsg).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (receivedMsg);
			}
		}

		static Delegate? cb_registerListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_;

		static Delegate GetRegisterListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_Handler ()
		{
			if (cb_registerListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ == null)
				cb_registerListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_);
			return cb_registerListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_;
		}

		/// <summary>
		/// The Java listener handle is wrapped as the IOnHandlerEventListener interface before the
		/// managed RegisterListener is called.
		/// </summary>
		static void n_RegisterListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.IOnHandlerEventListener listener = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.IOnHandlerEventListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.RegisterListener (listener);
		}

		[global::Android.Runtime.Register ("registerListener", "(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener;)V", "GetRegisterListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_Handler")]
		public virtual unsafe void RegisterListener (global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.IOnHandlerEventListener listener)
		{
			const string __id = "registerListener.(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Casting the interface to Java.Lang.Object reads its Handle, so the listener must
				// be backed by a Java object.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		static Delegate? cb_sendHouseholdAckToPi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIJ;

		static Delegate GetSendHouseholdAckToPi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIJHandler ()
		{
			if (cb_sendHouseholdAckToPi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIJ == null)
				cb_sendHouseholdAckToPi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLIIJ_V) n_SendHouseholdAckToPi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIJ);
			return cb_sendHouseholdAckToPi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIJ;
		}

		/// <summary>
		/// Entry point for a six-argument Java call; the three strings arrive as handles and the
		/// two int values and the long are passed as plain values.
		/// </summary>
		static void n_SendHouseholdAckToPi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIJ (IntPtr jnienv, IntPtr native__this, IntPtr native_deviceId, IntPtr native_deviceKey, IntPtr native_deviceMacAddress, int deviceAddress, int gatewayAddress, long timestamp)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Each Java string is copied into a .NET string without taking ownership of the
			// caller's reference; a null handle gives null.
			string? deviceId = global::Android.Runtime.JNIEnv.GetString (native_deviceId, JniHandleOwnership.DoNotTransfer);
			string? deviceKey = global::Android.Runtime.JNIEnv.GetString (native_deviceKey, JniHandleOwnership.DoNotTransfer);
			string? deviceMacAddress = global::Android.Runtime.JNIEnv.GetString (native_deviceMacAddress, JniHandleOwnership.DoNotTransfer);
			// The null-forgiving operators only silence nullability warnings; a null Java string
			// still arrives as null in the managed override.
			__this.SendHouseholdAckToPi (deviceId!, deviceKey!, deviceMacAddress!, deviceAddress, gatewayAddress, timestamp);
		}

		[global::Android.Runtime.Register ("sendHouseholdAckToPi", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IIJ)V", "GetSendHouseholdAckToPi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIJHandler")]
		public virtual unsafe void SendHouseholdAckToPi (string deviceId, string deviceKey, string deviceMacAddress, int deviceAddress, int gatewayAddress, long timestamp)
		{
			// Each NewString creates a Java string as a local reference owned by this method,
			// released in the finally block.
			IntPtr native_deviceId = JNIEnv.NewString (deviceId);
			IntPtr native_deviceKey = JNIEnv.NewString (deviceKey);
			IntPtr native_deviceMacAddress = JNIEnv.NewString (deviceMacAddress);
			try {
				const string __id = "sendHouseholdAckToPi.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IIJ)V";
				// Six slots follow the signature (String, String, String, int, int, long): three
				// string handles, two int values and the long timestamp, in that order.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_deviceId);
				__args [1] = new JniArgumentValue (native_deviceKey);
				__args [2] = new JniArgumentValue (native_deviceMacAddress);
				__args [3] = new JniArgumentValue (deviceAddress);
				__args [4] = new JniArgumentValue (gatewayAddress);
				// The long maps to the J slot in the signature; swapping it with an int slot would
				// mismatch the Java method's parameters.
				__args [5] = new JniArgumentValue (timestamp);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Local references are deleted whether or not the call throws, so repeated sends
				// do not exhaust the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_deviceId);
				JNIEnv.DeleteLocalRef (native_deviceKey);
				JNIEnv.DeleteLocalRef (native_deviceMacAddress);
			}
		}

		static Delegate? cb_sendProvisioningRequestToPi_Ljava_lang_String_;

		static Delegate GetSendProvisioningRequestToPi_Ljava_lang_String_Handler ()
		{
			if (cb_sendProvisioningRequestToPi_Ljava_lang_String_ == null)
				cb_sendProvisioningRequestToPi_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendProvisioningRequestToPi_Ljava_lang_String_);
			return cb_sendProvisioningRequestToPi_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the single Java string argument to .NET and forwards it to the virtual method
		/// so a managed override runs.
		/// </summary>
		static void n_SendProvisioningRequestToPi_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_deviceId)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.GatewayMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? deviceId = global::Android.Runtime.JNIEnv.GetString (native_deviceId, JniHandleOwnership.DoNotTransfer);
			__this.SendProvisioningRequestToPi (deviceId!);
		}

		[global::Android.Runtime.Register ("sendProvisioningRequestToPi", "(Ljava/lang/String;)V", "GetSendProvisioningRequestToPi_Ljava_lang_String_Handler")]
		public virtual unsafe void SendProvisioningRequestToPi (string deviceId)
		{
			// Same string handling as SendHouseholdAckToPi, with one local reference created
			// before the call and deleted after it.
			IntPtr native_deviceId = JNIEnv.NewString (deviceId);
			try {
				const string __id = "sendProvisioningRequestToPi.(Ljava/lang/String;)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_deviceId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_deviceId);
			}
		}

		/// <summary>
		/// Shared member table for every call above, built from the JNI class name and this managed
		/// type; static members here depend on it for method lookup and class handles.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/core/GatewayMsgHandler", typeof (GatewayMsgHandler));
	}
}
