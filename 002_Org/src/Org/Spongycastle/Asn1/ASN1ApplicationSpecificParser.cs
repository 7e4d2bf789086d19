using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Asn1 {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.asn1']/interface[@name='ASN1ApplicationSpecificParser']"
	[Register ("org/spongycastle/asn1/ASN1ApplicationSpecificParser", "", "Org.Spongycastle.Asn1.IASN1ApplicationSpecificParserInvoker")]
	public interface IASN1ApplicationSpecificParser : IASN1Encodable, IInMemoryRepresentable {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1']/interface[@name='ASN1ApplicationSpecificParser']/method[@name='readObject' and count(parameter)=0]"
		[Register ("readObject", "()Lorg/spongycastle/asn1/ASN1Encodable;", "GetReadObjectHandler:Org.Spongycastle.Asn1.IASN1ApplicationSpecificParserInvoker, MQTTSNGateway.Android")]
		global::Org.Spongycastle.Asn1.IASN1Encodable? ReadObject ();

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.asn1']/interface[@name='ASN1Encodable']"
	[Register ("org/spongycastle/asn1/ASN1Encodable", "", "Org.Spongycastle.Asn1.IASN1EncodableInvoker")]
	public interface IASN1Encodable : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.asn1']/interface[@name='ASN1Encodable']/method[@name='toASN1Primitive' and count(parameter)=0]"
		[Register ("toASN1Primitive", "()Lorg/spongycastle/asn1/ASN1Primitive;", "GetToASN1PrimitiveHandler:Org.Spongycastle.Asn1.IASN1EncodableInvoker, MQTTSNGateway.Android")]
		global::Org.Spongycastle.Asn1.ASN1Primitive ToASN1Primitive ();
	}
}
