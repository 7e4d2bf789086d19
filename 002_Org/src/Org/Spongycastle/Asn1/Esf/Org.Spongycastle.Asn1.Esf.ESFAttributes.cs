using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Asn1.Esf {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.asn1.esf']/class[@name='ESFAttributes']"
	[global::Android.Runtime.Register ("org/spongycastle/asn1/esf/ESFAttributes", DoNotGenerateAcw=true)]
	public abstract partial class ESFAttributes : global::Java.Lang.Object {
		internal ESFAttributes ()
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/asn1/esf/ESFAttributes", typeof (ESFAttributes));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	}
}
