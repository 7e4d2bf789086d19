using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtt']/class[@name='MqttSuback']"
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttSuback", DoNotGenerateAcw=true)]
	public partial class MqttSuback : global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttSuback", typeof (MqttSuback));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected MqttSuback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
