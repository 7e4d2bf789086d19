/*
 * Declares ESFAttributesConsts, an abstract subclass of ESFAttributes bound to the same Java
 * class; its private constructor and Obsolete error flag make it unusable.
 */
using System;
using Android.Runtime;

namespace Org.Spongycastle.Asn1.Esf {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.asn1.esf']/class[@name='ESFAttributesConsts']"
	[Obsolete ("Use the 'ESFAttributes' type. This type will be removed in a future release.", true)]
	[global::Android.Runtime.Register ("org/spongycastle/asn1/esf/ESFAttributes", DoNotGenerateAcw=true)]
	public abstract class ESFAttributesConsts : global::Org.Spongycastle.Asn1.Esf.ESFAttributes {
		private ESFAttributesConsts ()
		{
		}
	}
}
