using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Client.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.utils']/class[@name='ProvisionerStates']"
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/client/utils/ProvisionerStates", DoNotGenerateAcw=true)]
	public sealed partial class ProvisionerStates : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/client/utils/ProvisionerStates", typeof (ProvisionerStates));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal ProvisionerStates (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
