using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='AddressArray']"
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/utils/AddressArray", DoNotGenerateAcw=true)]
	public partial class AddressArray : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/utils/AddressArray", typeof (AddressArray));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AddressArray (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
