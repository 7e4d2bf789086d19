/*
 * Declares the .NET view of a Java ASN.1 set parser, shaped like the sequence parser: ReadObject
 * is forwarded to the Java peer for each element.
 */
namespace Org.Spongycastle.Asn1
{
	[global::Android.Runtime.Register ("org/spongycastle/asn1/ASN1SetParser", "", "Org.Spongycastle.Asn1.IASN1SetParserInvoker")]
	public interface IASN1SetParser : global::Org.Spongycastle.Asn1.IASN1Encodable, global::Org.Spongycastle.Asn1.IInMemoryRepresentable, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Same Java method name and descriptor as the sequence parser, but it is tied to this
		/// interface's own invoker.
		/// </summary>
		[global::Android.Runtime.Register ("readObject", "()Lorg/spongycastle/asn1/ASN1Encodable;", "GetReadObjectHandler:Org.Spongycastle.Asn1.IASN1SetParserInvoker, MQTTSNGateway.Android")]
		global::Org.Spongycastle.Asn1.IASN1Encodable ReadObject ();
	}
}
