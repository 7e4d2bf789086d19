using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Ble.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.ble.data']/class[@name='DataStream']"
	[global::Android.Runtime.Register ("no/obnodor/android/ble/data/DataStream", DoNotGenerateAcw=true)]
	public partial class DataStream : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/ble/data/DataStream", typeof (DataStream));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected DataStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
