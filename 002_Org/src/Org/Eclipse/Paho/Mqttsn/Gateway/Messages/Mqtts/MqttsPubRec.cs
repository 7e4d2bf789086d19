/*
 * Gives .NET code access to a Java MQTT-SN publish-received message and exposes its message id as
 * MsgId. Every call goes through the shared _members table: the constructors create the Java
 * object and bind its handle, and the property forwards to getMsgId or setMsgId. The static n_
 * callbacks let Java reach the managed property, and their handler delegates are built on first
 * request and cached in the cb_ fields.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts
{
	/// <summary>
	/// <para>Publish received (QoS 2, delivery assurance, part 2) </para>
	/// </summary>
	/// <java-name>
	/// org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsPubRec
	/// </java-name>
	[Register ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsPubRec", DoNotGenerateAcw = true)]
	public class MqttsPubRec : global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage
	{
		/// <summary>
		/// Every Java lookup here resolves through this table, so its class name must match the one
		/// in the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsPubRec", typeof (MqttsPubRec));

		/// <summary>
		/// Starts null, filled by GetGetMsgIdHandler on first use and reused afterwards.
		/// </summary>
		static Delegate cb_getMsgId;
		static Delegate cb_setMsgId_I;

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected MqttsPubRec (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe MqttsPubRec ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound, so construction stops rather
			// than making a second one.
			if (Handle != IntPtr.Zero)
				return;
			// Start and Finish must both run with the same signature; SetHandle between them binds
			// the new local reference to this object and takes ownership of it.
			JniObjectReference __rm = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Register (".ctor", "([B)V", "")]
		public unsafe MqttsPubRec (byte[] data)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			// The Java constructor gets a copy of data; the finally block copies that array back
			// into data and frees the local reference. A null data skips both.
			IntPtr native_data = JNIEnv.NewArray (data);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				JniObjectReference __rm = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			}
			finally
			{
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

		static Delegate GetGetMsgIdHandler ()
		{
			if (cb_getMsgId == null)
				cb_getMsgId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetMsgId));
			return cb_getMsgId;
		}

		/// <summary>
		/// Called from Java: finds the managed peer without taking over the handle and reads the
		/// virtual MsgId, so a managed override answers.
		/// </summary>
		static int n_GetMsgId (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<MqttsPubRec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MsgId;
		}

		static Delegate GetSetMsgId_IHandler ()
		{
			if (cb_setMsgId_I == null)
				cb_setMsgId_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetMsgId_I));
			return cb_setMsgId_I;
		}

		static void n_SetMsgId_I (IntPtr jnienv, IntPtr native__this, int msgId)
		{
			Java.Lang.Object.GetObject<MqttsPubRec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MsgId = msgId;
		}

		/// <java-name>
		/// getMsgId
		/// </java-name>
		public virtual unsafe int MsgId {
			[Register ("getMsgId", "()I", "GetGetMsgIdHandler")]
			get {
				// The key is the Java name plus its JNI signature: no arguments, int result.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getMsgId.()I", this, null);
			}
			[Register ("setMsgId", "(I)V", "GetSetMsgId_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMsgId.(I)V", this, __args);
			}
		}
	}
}
