using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='StaticOOBType']"
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/utils/StaticOOBType", DoNotGenerateAcw=true)]
	public sealed partial class StaticOOBType : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/utils/StaticOOBType", typeof (StaticOOBType));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal StaticOOBType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
