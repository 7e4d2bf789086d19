using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Ble {
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='SimpleRequest']"
	[global::Android.Runtime.Register ("no/obnodor/android/ble/SimpleRequest", DoNotGenerateAcw=true)]
	public partial class SimpleRequest : global::NO.Obnodor.Android.Ble.Request {
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/ble/SimpleRequest", typeof (SimpleRequest));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected SimpleRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
