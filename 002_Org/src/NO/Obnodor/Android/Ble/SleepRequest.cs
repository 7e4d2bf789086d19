using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Ble {
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='SleepRequest']"
	[global::Android.Runtime.Register ("no/obnodor/android/ble/SleepRequest", DoNotGenerateAcw=true)]
	public sealed partial class SleepRequest : global::NO.Obnodor.Android.Ble.SimpleRequest, global::NO.Obnodor.Android.Ble.IOperation {
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/ble/SleepRequest", typeof (SleepRequest));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal SleepRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
