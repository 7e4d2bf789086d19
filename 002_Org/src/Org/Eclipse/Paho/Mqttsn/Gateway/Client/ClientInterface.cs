/*
 * Lets managed code call a Java object that implements the ClientInterface interface through JNI,
 * and lets Java call back into a managed implementation of that interface. The constructor first
 * checks the handle against the interface class with Validate. It then keeps a global reference to
 * the object's actual runtime class, and every outgoing call looks up its method ID on that class.
 * Each outgoing method fetches its JNI method ID once and caches it per instance. It then packs
 * its arguments into a stack-allocated JValue array and calls the void Java method on the wrapped
 * handle. The static Get...Handler methods lazily build and cache delegates around the n_ methods,
 * which turn incoming JNI handles into managed objects and forward to IClientInterface. Dispose
 * releases the class reference before base disposal.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Client {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client']/interface[@name='ClientInterface']"
	[Register ("org/eclipse/paho/mqttsn/gateway/client/ClientInterface", DoNotGenerateAcw=true)]
	internal class IClientInterfaceInvoker : global::Java.Lang.Object, global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterface {

		/// <summary>
		/// The JNI class of the interface itself, read from the static _members table. Validate
		/// tests instances against it, while method IDs are resolved on class_ref instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		/// <summary>
		/// Global reference to the wrapped object's concrete runtime class. The constructor sets it
		/// and Dispose deletes it and resets it to zero. Every outgoing call resolves its method ID
		/// on it, so no call method may run after Dispose.
		/// </summary>
		IntPtr class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the per-instance runtime class rather than the interface class, so base-class
		/// lookups see the object's real type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed wrapper for a Java handle. The transfer value decides whether the
		/// wrapper takes over the caller's reference.
		/// </summary>
		public static Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterface> (handle, transfer);
		}

		/// <summary>
		/// Runs as part of the base constructor call, so a handle of the wrong class is rejected
		/// before any wrapper owns it. The exception names the object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.eclipse.paho.mqttsn.gateway.client.ClientInterface"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Guarded so the global reference is deleted at most once. Zeroing the field
			// afterwards makes a second Dispose skip the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IClientInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, valid only in the current native frame. It
			// is promoted to a global reference so later calls can still use it, and the local one
			// is freed at once so it does not fill the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the two-argument broadcastMsg callback, built on the first request
		/// and reused afterwards.
		/// </summary>
		static Delegate cb_broadcastMsg_ILorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_BroadcastMsg(int, message) with JNINativeWrapper.CreateDelegate so it can
		/// serve as the native implementation Java calls into. Later calls return the cached
		/// delegate.
		/// </summary>
		static Delegate GetBroadcastMsg_ILorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_Handler ()
		{
			if (cb_broadcastMsg_ILorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ == null)
				cb_broadcastMsg_ILorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_BroadcastMsg_ILorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_);
			return cb_broadcastMsg_ILorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_;
		}

		/// <summary>
		/// Entry point when Java invokes broadcastMsg(int, MqttsMessage) on a managed
		/// implementation. Both handles are looked up with DoNotTransfer because the references
		/// stay owned by the JNI call. The int passes through unchanged.
		/// </summary>
		static void n_BroadcastMsg_ILorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterface __this = global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage p1 = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.BroadcastMsg (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the JNI method ID, zero until the first call.
		/// </summary>
		IntPtr id_broadcastMsg_ILorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_;
		public unsafe void BroadcastMsg (int p0, global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage p1)
		{
			// The descriptor (ILorg/...MqttsMessage;)V selects this overload, an int and a message
			// returning void, rather than the one-argument broadcastMsg.
			if (id_broadcastMsg_ILorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ == IntPtr.Zero)
				id_broadcastMsg_ILorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ = JNIEnv.GetMethodID (class_ref, "broadcastMsg", "(ILorg/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage;)V");
			// Two argument slots: p0 is stored as a plain int and p1 as its JNI handle. A null
			// message is passed as IntPtr.Zero, which Java receives as null.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// CallVoidMethod dispatches virtually on the wrapped object, so the implementing Java
			// class's method runs.
			JNIEnv.CallVoidMethod  (Handle, id_broadcastMsg_ILorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_, __args);
		}

		/// <summary>
		/// Cached delegate for the one-argument broadcastMsg callback.
		/// </summary>
		static Delegate cb_broadcastMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_;
#pragma warning disable 0169
		static Delegate GetBroadcastMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_Handler ()
		{
			if (cb_broadcastMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ == null)
				cb_broadcastMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_BroadcastMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_);
			return cb_broadcastMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_;
		}

		/// <summary>
		/// Java-to-managed entry point for broadcastMsg(MqttsMessage). It forwards to the
		/// one-argument overload of BroadcastMsg.
		/// </summary>
		static void n_BroadcastMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterface __this = global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage p0 = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BroadcastMsg (p0);
		}
#pragma warning restore 0169

		IntPtr id_broadcastMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_;
		public unsafe void BroadcastMsg (global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage p0)
		{
			if (id_broadcastMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ == IntPtr.Zero)
				id_broadcastMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ = JNIEnv.GetMethodID (class_ref, "broadcastMsg", "(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage;)V");
			JValue* __args = stackalloc JValue [1];
			// A single slot holds the message handle, or IntPtr.Zero for null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_broadcastMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_, __args);
		}

		/// <summary>
		/// Cached delegate for the initialize(Context) callback.
		/// </summary>
		static Delegate cb_initialize_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetInitialize_Landroid_content_Context_Handler ()
		{
			if (cb_initialize_Landroid_content_Context_ == null)
				cb_initialize_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Initialize_Landroid_content_Context_);
			return cb_initialize_Landroid_content_Context_;
		}

		/// <summary>
		/// Java-to-managed entry point for initialize. The Context handle is wrapped without taking
		/// ownership.
		/// </summary>
		static void n_Initialize_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterface __this = global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Initialize (p0);
		}
#pragma warning restore 0169

		IntPtr id_initialize_Landroid_content_Context_;
		public unsafe void Initialize (global::Android.Content.Context p0)
		{
			// Resolves initialize(Context) returning void on the runtime class the first time,
			// then reuses the ID.
			if (id_initialize_Landroid_content_Context_ == IntPtr.Zero)
				id_initialize_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "initialize", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			// The Context is passed by handle, and null becomes a Java null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_initialize_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Cached delegate for the sendMsg overload whose target is a BluetoothDevice.
		/// </summary>
		static Delegate cb_sendMsg_Landroid_bluetooth_BluetoothDevice_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_;
#pragma warning disable 0169
		static Delegate GetSendMsg_Landroid_bluetooth_BluetoothDevice_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_Handler ()
		{
			if (cb_sendMsg_Landroid_bluetooth_BluetoothDevice_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ == null)
				cb_sendMsg_Landroid_bluetooth_BluetoothDevice_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SendMsg_Landroid_bluetooth_BluetoothDevice_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_);
			return cb_sendMsg_Landroid_bluetooth_BluetoothDevice_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_;
		}

		/// <summary>
		/// Java-to-managed entry point for sendMsg(BluetoothDevice, MqttsMessage). Both arguments
		/// are wrapped without taking ownership.
		/// </summary>
		static void n_SendMsg_Landroid_bluetooth_BluetoothDevice_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterface __this = global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothDevice p0 = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage p1 = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SendMsg (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_sendMsg_Landroid_bluetooth_BluetoothDevice_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_;
		public unsafe void SendMsg (global::Android.Bluetooth.BluetoothDevice p0, global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage p1)
		{
			// The first parameter type in the descriptor, BluetoothDevice here, is what tells JNI
			// which of the two sendMsg overloads to bind.
			if (id_sendMsg_Landroid_bluetooth_BluetoothDevice_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ == IntPtr.Zero)
				id_sendMsg_Landroid_bluetooth_BluetoothDevice_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ = JNIEnv.GetMethodID (class_ref, "sendMsg", "(Landroid/bluetooth/BluetoothDevice;Lorg/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage;)V");
			// Both arguments are objects, so each slot holds a handle or IntPtr.Zero for null.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_sendMsg_Landroid_bluetooth_BluetoothDevice_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_, __args);
		}

		/// <summary>
		/// Cached delegate for the sendMsg overload whose target is a ClientAddress.
		/// </summary>
		static Delegate cb_sendMsg_Lorg_eclipse_paho_mqttsn_gateway_utils_ClientAddress_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_;
#pragma warning disable 0169
		static Delegate GetSendMsg_Lorg_eclipse_paho_mqttsn_gateway_utils_ClientAddress_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_Handler ()
		{
			if (cb_sendMsg_Lorg_eclipse_paho_mqttsn_gateway_utils_ClientAddress_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ == null)
				cb_sendMsg_Lorg_eclipse_paho_mqttsn_gateway_utils_ClientAddress_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SendMsg_Lorg_eclipse_paho_mqttsn_gateway_utils_ClientAddress_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_);
			return cb_sendMsg_Lorg_eclipse_paho_mqttsn_gateway_utils_ClientAddress_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_;
		}

		/// <summary>
		/// Java-to-managed entry point for sendMsg(ClientAddress, MqttsMessage).
		/// </summary>
		static void n_SendMsg_Lorg_eclipse_paho_mqttsn_gateway_utils_ClientAddress_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterface __this = global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.ClientAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.ClientAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage p1 = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SendMsg (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_sendMsg_Lorg_eclipse_paho_mqttsn_gateway_utils_ClientAddress_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_;
		public unsafe void SendMsg (global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.ClientAddress p0, global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage p1)
		{
			// The descriptor differs from the BluetoothDevice overload only in its first
			// parameter, so this overload gets its own method ID and cache field.
			if (id_sendMsg_Lorg_eclipse_paho_mqttsn_gateway_utils_ClientAddress_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ == IntPtr.Zero)
				id_sendMsg_Lorg_eclipse_paho_mqttsn_gateway_utils_ClientAddress_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_ = JNIEnv.GetMethodID (class_ref, "sendMsg", "(Lorg/eclipse/paho/mqttsn/gateway/utils/ClientAddress;Lorg/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_sendMsg_Lorg_eclipse_paho_mqttsn_gateway_utils_ClientAddress_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_, __args);
		}

		/// <summary>
		/// Static peer-member table that binds the Java interface name to this invoker type.
		/// java_class_ref, JniPeerMembers and ThresholdType all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/client/ClientInterface", typeof (IClientInterfaceInvoker));
	}

}
