using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Asn1.Sec {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.asn1.sec']/class[@name='SECObjectIdentifiers']"
	[global::Android.Runtime.Register ("org/spongycastle/asn1/sec/SECObjectIdentifiers", DoNotGenerateAcw=true)]
	public abstract partial class SECObjectIdentifiers : global::Java.Lang.Object {
		internal SECObjectIdentifiers ()
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/asn1/sec/SECObjectIdentifiers", typeof (SECObjectIdentifiers));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.asn1.sec']/interface[@name='SECObjectIdentifiers']"
	[Register ("org/spongycastle/asn1/sec/SECObjectIdentifiers", "", "Org.Spongycastle.Asn1.Sec.ISECObjectIdentifiersInvoker")]
	public partial interface ISECObjectIdentifiers : IJavaObject, IJavaPeerable {
	}
}
