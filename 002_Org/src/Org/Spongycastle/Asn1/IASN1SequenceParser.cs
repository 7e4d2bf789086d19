/*
 * Declares the .NET view of a Java ASN.1 sequence parser; each ReadObject call crosses to the Java
 * peer, which supplies the next element as an encodable.
 */
namespace Org.Spongycastle.Asn1
{
	[global::Android.Runtime.Register ("org/spongycastle/asn1/ASN1SequenceParser", "", "Org.Spongycastle.Asn1.IASN1SequenceParserInvoker")]
	public interface IASN1SequenceParser : global::Org.Spongycastle.Asn1.IASN1Encodable, global::Org.Spongycastle.Asn1.IInMemoryRepresentable, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// The descriptor ()Lorg/spongycastle/asn1/ASN1Encodable; means no arguments and an
		/// encodable result, wrapped here as IASN1Encodable.
		/// </summary>
		[global::Android.Runtime.Register ("readObject", "()Lorg/spongycastle/asn1/ASN1Encodable;", "GetReadObjectHandler:Org.Spongycastle.Asn1.IASN1SequenceParserInvoker, MQTTSNGateway.Android")]
		global::Org.Spongycastle.Asn1.IASN1Encodable ReadObject ();
	}
}
