/*
 * Exposes a Java message class to managed code as a subclass of the MqttsMessage binding, with a
 * single int property, MsgId. Managed calls go out through the static _members table: the
 * constructors create the Java object and attach its handle to this wrapper, and the MsgId
 * accessors call the Java getter and setter by name and signature. The static n_ methods carry
 * calls the other way, turning a call arriving from Java into a read or write of the managed
 * MsgId, so a managed override of the property is the one that answers. Each callback delegate is
 * built on first request and cached in its cb_ field.
 */
using Android.Runtime;
using Java.Interop;
using System;


namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts
{
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsPubRel", DoNotGenerateAcw=true)]
	public partial class MqttsPubRel : global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage
	{
		/// <summary>
		/// Hides the base class's class_ref, so JNI lookups get this Java class's handle rather
		/// than the MqttsMessage class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base class whether this
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected MqttsPubRel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getMsgId;
		static Delegate cb_setMsgId_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on the MsgId getter; the delegate is created
		/// on the first call, and every later call returns the cached cb_getMsgId.
		/// </summary>
		static Delegate GetGetMsgIdHandler ()
		{
			if (cb_getMsgId == null)
				cb_getMsgId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMsgId);
			return cb_getMsgId;
		}

		/// <summary>
		/// Receives a raw pointer to the Java object, finds its managed wrapper without taking
		/// ownership of that reference, and returns the managed MsgId.
		/// </summary>
		static int n_GetMsgId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsPubRel __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsPubRel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MsgId;
		}

		static Delegate GetSetMsgId_IHandler ()
		{
			if (cb_setMsgId_I == null)
				cb_setMsgId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMsgId_I);
			return cb_setMsgId_I;
		}

		static void n_SetMsgId_I (IntPtr jnienv, IntPtr native__this, int msgId)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsPubRel __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsPubRel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MsgId = msgId;
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsPubRel']/constructor[@name='MqttsPubRel' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MqttsPubRel () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already bound, this wrapper already has a Java object, so no second
			// one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Runs in three steps: create the Java instance for the runtime type, store its
				// handle on this wrapper by taking over the local reference, then let
				// FinishCreateInstance complete construction with the same signature.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsPubRel']/constructor[@name='MqttsPubRel' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe MqttsPubRel (byte[] data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The managed bytes are copied into a new Java byte array, and the Java constructor
			// receives that array.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("([B)V", this.GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// After construction, the Java array's contents are copied back into data, so the
				// caller sees changes made on the Java side, and the local array reference is then
				// freed; a null data skips both steps.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps data reachable until the native calls above have finished.
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Neither accessor stores anything in this wrapper; each calls the Java method named by
		/// its name.signature string, so the value always lives in the Java object.
		/// </summary>
		public virtual unsafe int MsgId {
			[Register ("getMsgId", "()I", "GetGetMsgIdHandler")]
			get {
				const string __id = "getMsgId.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setMsgId", "(I)V", "GetSetMsgId_IHandler")]
			set {
				const string __id = "setMsgId.(I)V";
				// The one int argument sits in a single-slot stack buffer that is valid only for
				// this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Ties this type to the Java class name; every method lookup and class handle above
		/// resolves through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsPubRel", typeof (MqttsPubRel));
	}
}
