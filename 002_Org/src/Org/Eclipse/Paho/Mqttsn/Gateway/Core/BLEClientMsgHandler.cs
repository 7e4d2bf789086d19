/*
 * Exposes a Java message-handler object to .NET through JNI, where the Java instance is built from
 * a BluetoothDevice. Each public method packs its one argument into a stack slot and calls the
 * Java method of the same name through the shared _members table, so the Java object does the
 * actual work. Calls also run the other way. Each registered Java method has a static n_ entry
 * point and a lazily cached delegate, so a Java call on a managed subclass reaches the C#
 * override. The wrapper keeps no per-instance state besides its Java handle, and it enforces no
 * order between Initialize, RegisterListener, SetClientInterface and the Handle methods.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Org.Eclipse.Paho.Mqttsn.Gateway.Client;
using Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Control;
using Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt;
using Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Core {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='BLEClientMsgHandler']"
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/core/BLEClientMsgHandler", DoNotGenerateAcw=true)]
	public partial class BLEClientMsgHandler : global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.MsgHandler {
		/// <summary>
		/// Cached delegate for the Java-to-managed path of handleControlMessage. It stays null
		/// until the getter below first runs, and is then reused for every later binding.
		/// </summary>
		static Delegate? cb_handleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on HandleControlMessage names this method as its third argument,
		/// and the runtime calls it to bind a managed override to the Java method. It builds the
		/// delegate once through JNINativeWrapper.CreateDelegate and afterwards returns the cached
		/// one.
		/// </summary>
		static Delegate GetHandleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_Handler ()
		{
			if (cb_handleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_ == null)
				cb_handleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HandleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_);
			return cb_handleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_;
		}

		/// <summary>
		/// Java reaches this entry point through the delegate. It receives the JNI environment, the
		/// Java object the call was made on, and the message reference, and owns none of these
		/// references.
		/// </summary>
		static void n_HandleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_receivedMsg)
		{
			// DoNotTransfer leaves the reference with the Java caller, and the lookup returns the
			// managed peer for that Java object. The null-forgiving operator only silences the
			// compiler and has no runtime effect.
			var __this = GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Core.BLEClientMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java message becomes null here and reaches the override as null.
			var receivedMsg = GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Control.ControlMessage> (native_receivedMsg, JniHandleOwnership.DoNotTransfer);
			// The call is virtual, so a C# override in a subclass runs instead of the Java
			// implementation.
			__this.HandleControlMessage (receivedMsg);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same caching scheme as the control path, for handleMqttMessage.
		/// </summary>
		static Delegate? cb_handleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_;
#pragma warning disable 0169
		static Delegate GetHandleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_Handler ()
		{
			if (cb_handleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ == null)
				cb_handleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HandleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_);
			return cb_handleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_;
		}

		static void n_HandleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_receivedMsg)
		{
			var __this = GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Core.BLEClientMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var receivedMsg = GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage> (native_receivedMsg, JniHandleOwnership.DoNotTransfer);
			// The only difference from the control path is the managed type the argument is
			// wrapped as, here MqttMessage.
			__this.HandleMqttMessage (receivedMsg);
		}
#pragma warning restore 0169

		/// <summary>
		/// Static, so one delegate serves every instance of this class and of its subclasses.
		/// </summary>
		static Delegate? cb_handleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_;

#pragma warning disable 0169
		static Delegate GetHandleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_Handler ()
		{
			if (cb_handleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ == null)
				cb_handleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HandleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_);
			return cb_handleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_;
		}

		static void n_HandleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_receivedMsg)
		{
			var __this = GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Core.BLEClientMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var receivedMsg = GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage> (native_receivedMsg, JniHandleOwnership.DoNotTransfer);
			// A managed subclass that overrides HandleMqttsMessage receives the Java-originated
			// call here.
			__this.HandleMqttsMessage (receivedMsg);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for Java calls to initialize, created on first request.
		/// </summary>
		static Delegate? cb_initialize_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetInitialize_Landroid_content_Context_Handler ()
		{
			if (cb_initialize_Landroid_content_Context_ == null)
				cb_initialize_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Initialize_Landroid_content_Context_);
			return cb_initialize_Landroid_content_Context_;
		}

		static void n_Initialize_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appContext)
		{
			var __this = GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Core.BLEClientMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Android Context arrives as a handle and is wrapped as a Context. A null handle
			// gives null.
			var appContext = GetObject<global::Android.Content.Context> (native_appContext, JniHandleOwnership.DoNotTransfer);
			__this.Initialize (appContext);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for registerListener, which this class declares itself and does not
		/// inherit from MsgHandler.
		/// </summary>
		static Delegate? cb_registerListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_;

#pragma warning disable 0169
		static Delegate GetRegisterListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_Handler ()
		{
			if (cb_registerListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ == null)
				cb_registerListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_);
			return cb_registerListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_;
		}

		static void n_RegisterListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Core.BLEClientMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var listener = GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Core.IOnHandlerEventListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// The null-forgiving operator does nothing at runtime, so a null listener from Java is
			// passed on as null to the nullable parameter.
			__this.RegisterListener (listener!);
		}
#pragma warning restore 0169

		static Delegate? cb_setClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_;
#pragma warning disable 0169
		static Delegate GetSetClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_Handler ()
		{
			if (cb_setClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_ == null)
				cb_setClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_);
			return cb_setClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_;
		}

		/// <summary>
		/// Java hands over the client interface as a handle, and the wrapper resolved here is an
		/// interface type.
		/// </summary>
		static void n_SetClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clientInterface)
		{
			var __this = GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Core.BLEClientMsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var clientInterface = GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterface> (native_clientInterface, JniHandleOwnership.DoNotTransfer);
			// As with the listener, a null from Java passes through unchanged.
			__this.SetClientInterface (clientInterface!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='BLEClientMsgHandler']/method[@name='handleControlMessage' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.messages.control.ControlMessage']]"
		[Register ("handleControlMessage", "(Lorg/eclipse/paho/mqttsn/gateway/messages/control/ControlMessage;)V", "GetHandleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_Handler")]
		public override unsafe void HandleControlMessage (global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Control.ControlMessage? receivedMsg)
		{
			// This key looks up the cached JNI method ID. It is the Java method name, a dot, then
			// the JNI signature. Both parts must match the Java method exactly or the lookup fails
			// when first called.
			const string __id = "handleControlMessage.(Lorg/eclipse/paho/mqttsn/gateway/messages/control/ControlMessage;)V";
			try {
				// One argument slot allocated on the stack. It is only valid during this call, so
				// the invocation stays in the same block.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (receivedMsg);
				// This calls the Java implementation. ThresholdClass and ThresholdType let the
				// runtime make the call non-virtually when this object is a managed subclass, so
				// an override that calls base reaches Java instead of looping back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed message wrapper reachable until the Java call returns, so it
				// cannot be collected and drop its Java reference while Java still uses the
				// object.
				global::System.GC.KeepAlive (receivedMsg);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='BLEClientMsgHandler']/method[@name='handleMqttMessage' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.messages.mqtt.MqttMessage']]"
		[Register ("handleMqttMessage", "(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttMessage;)V", "GetHandleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_Handler")]
		public override unsafe void HandleMqttMessage (global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage? receivedMsg)
		{
			const string __id = "handleMqttMessage.(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttMessage;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (receivedMsg);
				// A Java exception thrown by handleMqttMessage comes back as a managed exception,
				// after the finally block has run.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (receivedMsg);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='BLEClientMsgHandler']/method[@name='handleMqttsMessage' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.messages.mqtts.MqttsMessage']]"
		[Register ("handleMqttsMessage", "(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage;)V", "GetHandleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_Handler")]
		public override unsafe void HandleMqttsMessage (global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage? receivedMsg)
		{
			const string __id = "handleMqttsMessage.(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (receivedMsg);
				// Same invocation shape as the other handlers; only the key and the argument type
				// differ.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (receivedMsg);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='BLEClientMsgHandler']/method[@name='initialize' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("initialize", "(Landroid/content/Context;)V", "GetInitialize_Landroid_content_Context_Handler")]
		public override unsafe void Initialize (global::Android.Content.Context? appContext)
		{
			// The key pairs initialize with a signature taking one android.content.Context.
			const string __id = "initialize.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (appContext);
				// The Context is passed as its Java reference, and its wrapper must stay alive
				// until the call returns.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (appContext);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='BLEClientMsgHandler']/method[@name='registerListener' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.core.OnHandlerEventListener']]"
		[Register ("registerListener", "(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener;)V", "GetRegisterListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_Handler")]
		public virtual unsafe void RegisterListener (global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.IOnHandlerEventListener? listener)
		{
			// This method is declared virtual rather than override, so it is new in this class,
			// unlike the three handlers and Initialize.
			const string __id = "registerListener.(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener);
				// A listener implemented in C# is passed as its Java peer, which gives the Java
				// side an object it can call back.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='BLEClientMsgHandler']/method[@name='setClientInterface' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.client.ClientInterface']]"
		[Register ("setClientInterface", "(Lorg/eclipse/paho/mqttsn/gateway/client/ClientInterface;)V", "GetSetClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_Handler")]
		public virtual unsafe void SetClientInterface (global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterface? clientInterface)
		{
			// The key and signature must name the Java ClientInterface type, not the managed
			// IClientInterface name.
			const string __id = "setClientInterface.(Lorg/eclipse/paho/mqttsn/gateway/client/ClientInterface;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (clientInterface);
				// The interface value is converted to its Java reference, or to a null reference
				// when clientInterface is null.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (clientInterface);
			}
		}

		/// <summary>
		/// One lookup table per class, shared by all instances. It resolves the Java class by its
		/// JNI name once and caches method and constructor IDs under the __id keys used above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/core/BLEClientMsgHandler", typeof (BLEClientMsgHandler));
		/// <summary>
		/// Hides the base class's class_ref and returns this class's own Java class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own table makes the inherited Java.Interop code resolve members
		/// against this Java class, not MsgHandler.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1027:MembersMustExistWithCorrectOverloads", Justification = "Required to implement interface")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class at which JNI calls switch from virtual to non-virtual dispatch when the
		/// runtime object is a managed subclass.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1027:MembersMustExistWithCorrectOverloads", Justification = "Required to implement interface")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass. The runtime compares the object's actual type
		/// with it to choose the kind of dispatch.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1027:MembersMustExistWithCorrectOverloads", Justification = "Required to implement interface")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java object. The transfer value says whether
		/// the wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected BLEClientMsgHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='BLEClientMsgHandler']/constructor[@name='BLEClientMsgHandler' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
		[Register (".ctor", "(Landroid/bluetooth/BluetoothDevice;)V", "")]
		public unsafe BLEClientMsgHandler (global::Android.Bluetooth.BluetoothDevice? device) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when Java created the object first and the runtime is now
			// activating this managed peer. Creating a second Java object would split the pair.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/bluetooth/BluetoothDevice;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (device);
				// Creates the Java object for the actual runtime type, so a managed subclass gets
				// its own Java counterpart and not a plain BLEClientMsgHandler.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Binds the new object to this wrapper and takes ownership of the local reference.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same argument array, which must still be valid,
				// so both steps sit inside one block.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The BluetoothDevice wrapper must outlive both JNI calls.
				global::System.GC.KeepAlive (device);
			}
		}

	}
}
