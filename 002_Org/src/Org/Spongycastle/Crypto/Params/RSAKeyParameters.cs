using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Crypto.Params {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.crypto.params']/class[@name='RSAKeyParameters']"
	[global::Android.Runtime.Register ("org/spongycastle/crypto/params/RSAKeyParameters", DoNotGenerateAcw=true)]
	public partial class RSAKeyParameters : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/crypto/params/RSAKeyParameters", typeof (RSAKeyParameters));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected RSAKeyParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
