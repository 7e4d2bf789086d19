using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='Address']"
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/utils/Address", DoNotGenerateAcw=true)]
	public abstract partial class Address : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/utils/Address", typeof (Address));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected Address (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
