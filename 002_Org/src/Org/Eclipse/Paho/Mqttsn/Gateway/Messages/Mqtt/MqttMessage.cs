using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtt']/class[@name='MqttMessage']"
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttMessage", DoNotGenerateAcw=true)]
	public abstract partial class MqttMessage : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttMessage", typeof (MqttMessage));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected MqttMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_toBytes;
#pragma warning disable 0169
		static Delegate GetToBytesHandler ()
		{
			if (cb_toBytes == null)
				cb_toBytes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToBytes);
			return cb_toBytes;
		}

		static IntPtr n_ToBytes (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.ToBytes ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtt']/class[@name='MqttMessage']/method[@name='toBytes' and count(parameter)=0]"
		[Register ("toBytes", "()[B", "GetToBytesHandler")]
		public virtual unsafe byte[] ToBytes ()
		{
			const string __id = "toBytes.()[B";
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}
	}
}
