using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Support.V18.Scanner {
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.support.v18.scanner']/class[@name='ScanCallback']"
	[global::Android.Runtime.Register ("no/obnodor/android/support/v18/scanner/ScanCallback", DoNotGenerateAcw=true)]
	public abstract partial class ScanCallback : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/support/v18/scanner/ScanCallback", typeof (ScanCallback));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ScanCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
