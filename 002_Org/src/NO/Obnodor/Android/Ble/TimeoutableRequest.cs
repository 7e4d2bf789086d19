using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Ble {
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='TimeoutableRequest']"
	[global::Android.Runtime.Register ("no/obnodor/android/ble/TimeoutableRequest", DoNotGenerateAcw=true)]
	public abstract partial class TimeoutableRequest : global::NO.Obnodor.Android.Ble.Request {
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/ble/TimeoutableRequest", typeof (TimeoutableRequest));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected TimeoutableRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
