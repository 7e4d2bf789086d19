using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Client.Adapter {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.adapter']/class[@name='ExtendedBluetoothDevice']"
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/client/adapter/ExtendedBluetoothDevice", DoNotGenerateAcw=true)]
	public partial class ExtendedBluetoothDevice : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/client/adapter/ExtendedBluetoothDevice", typeof (ExtendedBluetoothDevice));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ExtendedBluetoothDevice (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
