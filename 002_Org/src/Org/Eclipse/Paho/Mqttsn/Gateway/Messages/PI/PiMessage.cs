using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.PI {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.pi']/class[@name='PiMessage']"
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/messages/pi/PiMessage", DoNotGenerateAcw=true)]
	public abstract partial class PiMessage : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/pi/PiMessage", typeof (PiMessage));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected PiMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
