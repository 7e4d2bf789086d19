using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Ble {
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='MtuRequest']"
	[global::Android.Runtime.Register ("no/obnodor/android/ble/MtuRequest", DoNotGenerateAcw=true)]
	public sealed partial class MtuRequest : global::NO.Obnodor.Android.Ble.SimpleValueRequest, global::NO.Obnodor.Android.Ble.IOperation {
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/ble/MtuRequest", typeof (MtuRequest));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal MtuRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
