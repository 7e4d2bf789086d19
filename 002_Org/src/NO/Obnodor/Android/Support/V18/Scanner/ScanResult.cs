using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Support.V18.Scanner {
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.support.v18.scanner']/class[@name='ScanResult']"
	[global::Android.Runtime.Register ("no/obnodor/android/support/v18/scanner/ScanResult", DoNotGenerateAcw=true)]
	public partial class ScanResult : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/support/v18/scanner/ScanResult", typeof (ScanResult));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ScanResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
