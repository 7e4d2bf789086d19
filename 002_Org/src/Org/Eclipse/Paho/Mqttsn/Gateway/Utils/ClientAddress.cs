using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='ClientAddress']"
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/utils/ClientAddress", DoNotGenerateAcw=true)]
	public partial class ClientAddress : global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/utils/ClientAddress", typeof (ClientAddress));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ClientAddress (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
