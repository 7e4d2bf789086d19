using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Provisionerstates {
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningCapabilities']"
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningCapabilities", DoNotGenerateAcw=true)]
	public partial class ProvisioningCapabilities : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningCapabilities", typeof (ProvisioningCapabilities));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ProvisioningCapabilities (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
