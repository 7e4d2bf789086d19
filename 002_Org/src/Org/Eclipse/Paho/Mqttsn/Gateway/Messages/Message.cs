/*
 * Wraps a Java message object so managed code can read and replace its parts: the Address or
 * Bluetooth device it was built from, its client interface, its control, Mqtt and Mqtts payloads,
 * and an integer type code. Each constructor creates the Java object through JNI and binds its
 * handle to the new managed peer. Each property getter and setter calls the matching Java method
 * by name and signature through the shared _members table. Each virtual Java method also has a
 * callback pair: a lazily cached delegate, plus an n_ method that Java calls when a managed
 * subclass overrides the property. The three integer constants copy Java static fields of the
 * registered names, and as const values they are compiled into callers.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Eclipse.Paho.Mqttsn.Gateway.Messages;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages']/class[@name='Message']"
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/messages/Message", DoNotGenerateAcw=true)]
	public class Message : global::Java.Lang.Object {
		/// <summary>
		/// Shared lookup table for the Java class named in the string. Every constructor, getter
		/// and setter below resolves its JNI method through it, so the name must match the Java
		/// class exactly or those calls fail at runtime. It is static, so it is initialized before
		/// any instance exists, even though instances use it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/Message", typeof (Message));

		// The following are fields from: org.eclipse.paho.mqttsn.gateway.messages.Message

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages']/class[@name='Message']/field[@name='CONTROL_MSG']"
		[Register ("CONTROL_MSG")]
		public const int ControlMsg = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages']/class[@name='Message']/field[@name='MQTTS_MSG']"
		[Register ("MQTTS_MSG")]
		public const int MqttsMsg = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages']/class[@name='Message']/field[@name='MQTT_MSG']"
		[Register ("MQTT_MSG")]
		public const int MqttMsg = (int) 2;

		/// <summary>
		/// Hides the base class's class_ref with the JNI class handle of this Java class, taken
		/// from the peer table.
		/// </summary>
		internal static new IntPtr
			class_ref
		{
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class this type's own peer table, so JNI calls made through the base
		/// resolve against this Java class and not a parent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's JNI handle to the Java.Lang.Object base; it is paired with
		/// ThresholdType, and both must describe this exact class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type _members was registered with, the managed half of the ThresholdClass
		/// pair.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer says whether
		/// this wrapper takes over the given JNI reference, so a caller passing a borrowed
		/// reference must use DoNotTransfer.
		/// </summary>
		protected Message (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages']/class[@name='Message']/constructor[@name='Message' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
		[Register (".ctor", "(Landroid/bluetooth/BluetoothDevice;)V", "")]
		public unsafe Message (global::Android.Bluetooth.BluetoothDevice? device) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists and this managed peer is being
			// attached to it. Creating a second Java object must be skipped in that case.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One stack-allocated JNI argument slot, matching the single parameter in the
				// constructor signature. The memory lasts until the constructor returns, which
				// covers the synchronous JNI calls below.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null device goes to Java as a null reference (IntPtr.Zero) instead of being
				// dereferenced.
				__args [0] = new JniArgumentValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				// Passing this.GetType() makes the Java object match the runtime type, so a
				// managed subclass is not treated as this class. Start and Finish together create
				// and construct the Java object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/bluetooth/BluetoothDevice;)V", this.GetType (), __args);
				// Binds the new local reference to this wrapper between the two creation steps.
				// TransferLocalRef gives the wrapper ownership of that reference, so nothing else
				// may delete it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/bluetooth/BluetoothDevice;)V", this, __args);
			} finally {
				// Keeps the device wrapper reachable until the JNI calls finish. Otherwise it
				// could be collected and its Java reference released while its handle, copied into
				// __args, is still in use.
				GC.KeepAlive (device);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages']/class[@name='Message']/constructor[@name='Message' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.utils.Address']]"
		[Register (".ctor", "(Lorg/eclipse/paho/mqttsn/gateway/utils/Address;)V", "")]
		public unsafe Message (global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address? address) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same creation sequence as the Bluetooth constructor, for an Address. The two differ
			// only in the signature string, which must name the exact Java parameter type or the
			// constructor lookup fails.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null address becomes a Java null reference.
				__args [0] = new JniArgumentValue (address == null ? IntPtr.Zero : ((global::Java.Lang.Object) address).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/eclipse/paho/mqttsn/gateway/utils/Address;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/eclipse/paho/mqttsn/gateway/utils/Address;)V", this, __args);
			} finally {
				// Holds the address wrapper alive until the Java constructor has used its handle.
				GC.KeepAlive (address);
			}
		}

		/// <summary>
		/// Cached delegate for the getAddress callback; it stays null until GetGetAddressHandler
		/// first runs.
		/// </summary>
		static Delegate? cb_getAddress;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Address's getter, so the runtime finds it by that
		/// name when a managed subclass overrides Address. It builds the delegate on the first call
		/// and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetAddressHandler ()
		{
			if (cb_getAddress == null)
				cb_getAddress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAddress);
			return cb_getAddress;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java lands here when it calls getAddress on an overriding managed subclass.
		/// </summary>
		static IntPtr n_GetAddress (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java this, without taking ownership of the borrowed
			// reference.
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual Address so the override runs. The result is a new local reference
			// for Java to own, or zero when Address is null.
			return JNIEnv.ToLocalJniHandle (__this.Address);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages']/class[@name='Message']/method[@name='getAddress' and count(parameter)=0]"
		public virtual unsafe global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address? Address {
			// Name and signature must match the Java method exactly. The third argument names the
			// handler that supplies the callback for overrides.
			[Register ("getAddress", "()Lorg/eclipse/paho/mqttsn/gateway/utils/Address;", "GetGetAddressHandler")]
			get {
				const string __id = "getAddress.()Lorg/eclipse/paho/mqttsn/gateway/utils/Address;";
				// The id is the method name, a dot, then the JNI signature; _members uses it to
				// find the Java method. The null argument pointer fits getAddress taking no
				// parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned reference and takes ownership of the local ref. A Java null
				// comes back as a null Address.
				return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getClientInterface callback, created on first request.
		/// </summary>
		static Delegate? cb_getClientInterface;
#pragma warning disable 0169
		/// <summary>
		/// Located by name through the getter's Register attribute; creates the delegate once, then
		/// reuses it.
		/// </summary>
		static Delegate GetGetClientInterfaceHandler ()
		{
			if (cb_getClientInterface == null)
				cb_getClientInterface = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetClientInterface);
			return cb_getClientInterface;
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback for Java calls to getClientInterface on an overriding subclass. It reads the
		/// virtual property and returns a fresh local reference, which is zero for null.
		/// </summary>
		static IntPtr n_GetClientInterface (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ClientInterface);
		}

		/// <summary>
		/// Cached delegate for the setClientInterface callback.
		/// </summary>
		static Delegate? cb_setClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_;
#pragma warning disable 0169
		static Delegate GetSetClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_Handler ()
		{
			if (cb_setClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_ == null)
				cb_setClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_);
			return cb_setClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_;
		}

		/// <summary>
		/// Both the peer and the argument are borrowed from Java, hence DoNotTransfer. Assigning
		/// through the virtual property lets a managed override run.
		/// </summary>
		static void n_SetClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clientInterface)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var value = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterface> (native_clientInterface, JniHandleOwnership.DoNotTransfer)!;
			__this.ClientInterface = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages']/class[@name='Message']/method[@name='getClientInterface' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages']/class[@name='Message']/method[@name='setClientInterface' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.client.ClientInterface']]"
		public virtual unsafe global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterface? ClientInterface {
			// Name, signature and handler must all match the Java getter and its callback above.
			[Register ("getClientInterface", "()Lorg/eclipse/paho/mqttsn/gateway/client/ClientInterface;", "GetGetClientInterfaceHandler")]
			get {
				const string __id = "getClientInterface.()Lorg/eclipse/paho/mqttsn/gateway/client/ClientInterface;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned reference as the interface type and takes over the local ref;
				// a Java null yields null.
				return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setClientInterface", "(Lorg/eclipse/paho/mqttsn/gateway/client/ClientInterface;)V", "GetSetClientInterface_Lorg_eclipse_paho_mqttsn_gateway_client_ClientInterface_Handler")]
			set {
				// The id joins the Java setter name and its signature with a dot.
				const string __id = "setClientInterface.(Lorg/eclipse/paho/mqttsn/gateway/client/ClientInterface;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Reads the handle through the Java.Lang.Object base, so a non-null value must
					// be an instance of that class. null is sent as a Java null.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					// Dispatched virtually on the Java side, so a Java subclass's
					// setClientInterface override runs.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the value's wrapper alive until Java has taken the handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getControlMessage callback.
		/// </summary>
		static Delegate? cb_getControlMessage;
#pragma warning disable 0169
		static Delegate GetGetControlMessageHandler ()
		{
			if (cb_getControlMessage == null)
				cb_getControlMessage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetControlMessage);
			return cb_getControlMessage;
		}
#pragma warning restore 0169

		/// <summary>
		/// Routes a Java getControlMessage call to the managed override and returns a new local
		/// reference, or zero for null.
		/// </summary>
		static IntPtr n_GetControlMessage (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ControlMessage);
		}

		static Delegate? cb_setControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_;
#pragma warning disable 0169
		static Delegate GetSetControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_Handler ()
		{
			if (cb_setControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_ == null)
				cb_setControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_);
			return cb_setControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_;
		}

		/// <summary>
		/// Both references are borrowed, so neither wrapper takes ownership. The assignment goes
		/// through the virtual property.
		/// </summary>
		static void n_SetControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_controlMessage)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var value = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Control.ControlMessage> (native_controlMessage, JniHandleOwnership.DoNotTransfer)!;
			__this.ControlMessage = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages']/class[@name='Message']/method[@name='getControlMessage' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages']/class[@name='Message']/method[@name='setControlMessage' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.messages.control.ControlMessage']]"
		public virtual unsafe global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Control.ControlMessage? ControlMessage {
			[Register ("getControlMessage", "()Lorg/eclipse/paho/mqttsn/gateway/messages/control/ControlMessage;", "GetGetControlMessageHandler")]
			get {
				const string __id = "getControlMessage.()Lorg/eclipse/paho/mqttsn/gateway/messages/control/ControlMessage;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes ownership of the returned local reference; a Java null becomes null.
				return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Control.ControlMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setControlMessage", "(Lorg/eclipse/paho/mqttsn/gateway/messages/control/ControlMessage;)V", "GetSetControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_Handler")]
			set {
				const string __id = "setControlMessage.(Lorg/eclipse/paho/mqttsn/gateway/messages/control/ControlMessage;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// null is sent as a Java null reference instead of dereferencing value.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Holds the control message wrapper alive until the JNI call returns.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getDevice callback.
		/// </summary>
		static Delegate? cb_getDevice;
#pragma warning disable 0169
		static Delegate GetGetDeviceHandler ()
		{
			if (cb_getDevice == null)
				cb_getDevice = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDevice);
			return cb_getDevice;
		}
#pragma warning restore 0169

		/// <summary>
		/// Routes a Java getDevice call to the managed override and returns a new local reference.
		/// </summary>
		static IntPtr n_GetDevice (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Device);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages']/class[@name='Message']/method[@name='getDevice' and count(parameter)=0]"
		public virtual unsafe global::Android.Bluetooth.BluetoothDevice? Device {
			// Read-only here: unlike the payload properties, Device has no setter and no set
			// callback.
			[Register ("getDevice", "()Landroid/bluetooth/BluetoothDevice;", "GetGetDeviceHandler")]
			get {
				const string __id = "getDevice.()Landroid/bluetooth/BluetoothDevice;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Returns null when the Java side has no device, for example when the object was
				// built from an Address instead.
				return global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getMqttMessage callback.
		/// </summary>
		static Delegate? cb_getMqttMessage;
#pragma warning disable 0169
		static Delegate GetGetMqttMessageHandler ()
		{
			if (cb_getMqttMessage == null)
				cb_getMqttMessage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMqttMessage);
			return cb_getMqttMessage;
		}
#pragma warning restore 0169

		static IntPtr n_GetMqttMessage (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new local reference to the override's result, or zero for null.
			return JNIEnv.ToLocalJniHandle (__this.MqttMessage);
		}

		static Delegate? cb_setMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_;
#pragma warning disable 0169
		static Delegate GetSetMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_Handler ()
		{
			if (cb_setMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ == null)
				cb_setMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_);
			return cb_setMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_;
		}

		/// <summary>
		/// Borrowed references for both the peer and the argument; the virtual setter lets an
		/// override run.
		/// </summary>
		static void n_SetMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mqttMessage)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var value = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage> (native_mqttMessage, JniHandleOwnership.DoNotTransfer)!;
			__this.MqttMessage = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages']/class[@name='Message']/method[@name='getMqttMessage' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages']/class[@name='Message']/method[@name='setMqttMessage' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.messages.mqtt.MqttMessage']]"
		public virtual unsafe global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage? MqttMessage {
			[Register ("getMqttMessage", "()Lorg/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttMessage;", "GetGetMqttMessageHandler")]
			get {
				const string __id = "getMqttMessage.()Lorg/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttMessage;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps and owns the returned local reference; a Java null becomes null.
				return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMqttMessage", "(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttMessage;)V", "GetSetMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_Handler")]
			set {
				const string __id = "setMqttMessage.(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttMessage;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// null value is passed as a Java null.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the payload wrapper reachable until the call completes.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getMqttsMessage callback.
		/// </summary>
		static Delegate? cb_getMqttsMessage;
#pragma warning disable 0169
		static Delegate GetGetMqttsMessageHandler ()
		{
			if (cb_getMqttsMessage == null)
				cb_getMqttsMessage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMqttsMessage);
			return cb_getMqttsMessage;
		}
#pragma warning restore 0169

		static IntPtr n_GetMqttsMessage (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local reference to the override's Mqtts payload, or zero for null.
			return JNIEnv.ToLocalJniHandle (__this.MqttsMessage);
		}

		static Delegate? cb_setMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_;
#pragma warning disable 0169
		static Delegate GetSetMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_Handler ()
		{
			if (cb_setMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ == null)
				cb_setMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_);
			return cb_setMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_;
		}

		/// <summary>
		/// Java's setMqttsMessage on an overriding subclass ends here. The argument is borrowed and
		/// is assigned through the virtual property.
		/// </summary>
		static void n_SetMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mqttsMessage)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var value = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage> (native_mqttsMessage, JniHandleOwnership.DoNotTransfer)!;
			__this.MqttsMessage = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages']/class[@name='Message']/method[@name='getMqttsMessage' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages']/class[@name='Message']/method[@name='setMqttsMessage' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.messages.mqtts.MqttsMessage']]"
		public virtual unsafe global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage? MqttsMessage {
			[Register ("getMqttsMessage", "()Lorg/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage;", "GetGetMqttsMessageHandler")]
			get {
				const string __id = "getMqttsMessage.()Lorg/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes ownership of the returned local ref; a Java null yields null.
				return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMqttsMessage", "(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage;)V", "GetSetMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_Handler")]
			set {
				const string __id = "setMqttsMessage.(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null payload is sent as a Java null reference.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Holds the Mqtts payload wrapper alive until Java has used its handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getType callback.
		/// </summary>
		static Delegate? cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetType);
			return cb_getType;
		}
#pragma warning restore 0169

		/// <summary>
		/// An int crosses JNI by value, so this callback returns the property directly with no
		/// reference conversion.
		/// </summary>
		static int n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Type;
		}

		static Delegate? cb_setType_I;
#pragma warning disable 0169
		static Delegate GetSetType_IHandler ()
		{
			if (cb_setType_I == null)
				cb_setType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetType_I);
			return cb_setType_I;
		}

		/// <summary>
		/// Receives the Java int unchanged and assigns it through the virtual property.
		/// </summary>
		static void n_SetType_I (IntPtr jnienv, IntPtr native__this, int type)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Type = type;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages']/class[@name='Message']/method[@name='getType' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages']/class[@name='Message']/method[@name='setType' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int Type {
			// Java stores any int here; no shown code restricts it to ControlMsg (3), MqttsMsg (1)
			// or MqttMsg (2).
			[Register ("getType", "()I", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()I";
				// The Java int comes back as-is, with no wrapping or reference ownership.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setType", "(I)V", "GetSetType_IHandler")]
			set {
				const string __id = "setType.(I)V";
				// Primitive argument: no null check, try/finally or KeepAlive is needed, because
				// no managed wrapper's handle is borrowed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

	}
}
