/*
 * Lets managed code subclass the Java MsgHandler class and lets Java call into those managed
 * subclasses. When Java invokes one of the four handler methods, the runtime uses the matching
 * Get…Handler method to obtain a cached delegate. That delegate wraps a static n_ method, which
 * finds the managed peer for the Java object, wraps the argument and calls the abstract override.
 * MsgHandlerInvoker works in the other direction. It wraps a Java MsgHandler object that has no
 * managed subclass and forwards each call through JNI. Both classes share one Java class name and
 * keep their JNI lookup data in a static _members.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Org.Eclipse.Paho.Mqttsn.Gateway.Core {
	/// <summary>
	/// DoNotGenerateAcw=true tells the Android build that the Java class already exists, so no
	/// extra Java wrapper class is produced for this type; the string is the JNI class name every
	/// call below resolves against.
	/// </summary>
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/core/MsgHandler", DoNotGenerateAcw=true)]
	public abstract class MsgHandler : global::Java.Lang.Object {

		/// <summary>
		/// Handle of the Java class reference held by _members, for code in this assembly that
		/// needs the raw jclass.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Every InstanceMethods call in this class goes through this object, so overriding it ties
		/// method lookups to the MsgHandler Java class rather than to Java.Lang.Object's.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "Targeting netstandard2.0.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members report the Java class and managed type taken from _members,
		/// keeping them consistent with the lookups the method calls use.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "Targeting netstandard2.0.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "Targeting netstandard2.0.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this peer takes over the given
		/// reference or only borrows it.
		/// </summary>
		protected MsgHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{ }

		/// <summary>
		/// Pairs the JNI class name with the managed type; its ManagedPeerType is MsgHandler, which
		/// is what ThresholdType returns.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/core/MsgHandler", typeof (MsgHandler));


		/// <summary>
		/// Creates a new Java object through its no-argument constructor "()V" and binds it to this
		/// managed instance.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MsgHandler () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this peer, so the body
			// stops without creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Creation runs in three steps and the order matters. Allocation uses GetType() so
				// that a subclass gets an instance of its own Java type. SetHandle then takes
				// ownership of the local reference and attaches it before the Java constructor
				// runs. Because of this, callbacks raised during construction can already find
				// this peer.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='MsgHandler']/method[@name='handleControlMessage' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.messages.control.ControlMessage']]"
		[global::Android.Runtime.Register ("handleControlMessage", "(Lorg/eclipse/paho/mqttsn/gateway/messages/control/ControlMessage;)V", "GetHandleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_Handler")]
		public abstract void HandleControlMessage (global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Control.ControlMessage p0);

		/// <summary>
		/// Cached per method and created at most once per call to the getter while null; the
		/// runtime asks for it through the name given as the third argument of the Register
		/// attribute above.
		/// </summary>
		static Delegate cb_handleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_;
		static Delegate GetHandleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_Handler ()
		{
			// The wrapper from JNINativeWrapper.CreateDelegate turns exceptions thrown by managed
			// code into Java exceptions instead of letting them unwind across the native boundary.
			if (cb_handleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_ == null)
				cb_handleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HandleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_);
			return cb_handleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_;
		}

		/// <summary>
		/// Entry point from Java. It resolves native__this to the existing managed subclass
		/// instance without taking ownership of the reference. It then dispatches virtually, so the
		/// subclass's override runs.
		/// </summary>
		static void n_HandleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.MsgHandler __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.MsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument reference belongs to the Java caller, so DoNotTransfer leaves it for
			// Java to release.
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Control.ControlMessage p0 = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Control.ControlMessage> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.HandleControlMessage (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='MsgHandler']/method[@name='handleMqttMessage' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.messages.mqtt.MqttMessage']]"
		[global::Android.Runtime.Register ("handleMqttMessage", "(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttMessage;)V", "GetHandleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_Handler")]
		public abstract void HandleMqttMessage (global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage p0);

		static Delegate cb_handleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_;
		static Delegate GetHandleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_Handler ()
		{
			if (cb_handleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ == null)
				cb_handleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HandleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_);
			return cb_handleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_;
		}

		static void n_HandleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.MsgHandler __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.MsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage p0 = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.HandleMqttMessage (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='MsgHandler']/method[@name='handleMqttsMessage' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.messages.mqtts.MqttsMessage']]"
		[global::Android.Runtime.Register ("handleMqttsMessage", "(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage;)V", "GetHandleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_Handler")]
		public abstract void HandleMqttsMessage (global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage p0);

		static Delegate cb_handleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_;
		static Delegate GetHandleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_Handler ()
		{
			if (cb_handleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ == null)
				cb_handleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HandleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_);
			return cb_handleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_;
		}

		static void n_HandleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.MsgHandler __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.MsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage p0 = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.HandleMqttsMessage (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='MsgHandler']/method[@name='initialize' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("initialize", "(Landroid/content/Context;)V", "GetInitialize_Landroid_content_Context_Handler")]
		public abstract void Initialize (global::Android.Content.Context? p0);

		static Delegate cb_initialize_Landroid_content_Context_;
		static Delegate GetInitialize_Landroid_content_Context_Handler ()
		{
			if (cb_initialize_Landroid_content_Context_ == null)
				cb_initialize_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Initialize_Landroid_content_Context_);
			return cb_initialize_Landroid_content_Context_;
		}

		static void n_Initialize_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.MsgHandler __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.MsgHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the three message handlers, Initialize declares its Context as nullable and
			// does not assert non-null here.
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Initialize (p0);
		}

	}

	/// <summary>
	/// A concrete class the runtime can create to wrap a Java MsgHandler object when no managed
	/// subclass matches, because the abstract type itself cannot be instantiated. Each override
	/// sends the call back to the Java object's own implementation.
	/// </summary>
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/core/MsgHandler", DoNotGenerateAcw=true)]
	internal class MsgHandlerInvoker : MsgHandler {

		public MsgHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "Targeting netstandard2.0.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "Targeting netstandard2.0.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A separate _members whose managed type is MsgHandlerInvoker. The Java class name is the
		/// same as MsgHandler's, so method lookups resolve against the same Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/core/MsgHandler", typeof (MsgHandlerInvoker));

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='MsgHandler']/method[@name='handleControlMessage' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.messages.control.ControlMessage']]"
		[global::Android.Runtime.Register ("handleControlMessage", "(Lorg/eclipse/paho/mqttsn/gateway/messages/control/ControlMessage;)V", "GetHandleControlMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_control_ControlMessage_Handler")]
		public override unsafe void HandleControlMessage (global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Control.ControlMessage p0)
		{
			const string __id = "handleControlMessage.(Lorg/eclipse/paho/mqttsn/gateway/messages/control/ControlMessage;)V";
			try {
				// One JNI argument slot on the stack for the single parameter; no heap allocation
				// per call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument is passed to Java as a null reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				// The abstract-method form always dispatches virtually, since there is no base
				// Java body to call non-virtually.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the Java call returns, so its handle cannot be released
				// by collection or finalization while Java is still using it.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='MsgHandler']/method[@name='handleMqttMessage' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.messages.mqtt.MqttMessage']]"
		[global::Android.Runtime.Register ("handleMqttMessage", "(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttMessage;)V", "GetHandleMqttMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_Handler")]
		public override unsafe void HandleMqttMessage (global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage p0)
		{
			const string __id = "handleMqttMessage.(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttMessage;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='MsgHandler']/method[@name='handleMqttsMessage' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.messages.mqtts.MqttsMessage']]"
		[global::Android.Runtime.Register ("handleMqttsMessage", "(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage;)V", "GetHandleMqttsMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_Handler")]
		public override unsafe void HandleMqttsMessage (global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage p0)
		{
			const string __id = "handleMqttsMessage.(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='MsgHandler']/method[@name='initialize' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("initialize", "(Landroid/content/Context;)V", "GetInitialize_Landroid_content_Context_Handler")]
		public override unsafe void Initialize (global::Android.Content.Context? p0)
		{
			const string __id = "initialize.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast reaches the Handle of Java.Lang.Object; a null Context becomes
				// IntPtr.Zero like the other arguments.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

	}
}
