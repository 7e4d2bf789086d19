/*
 * Declares the .NET view of a Java ASN.1 octet-string parser; reading OctetStream is routed
 * through the named invoker class to the Java peer object and surfaced as a System.IO.Stream.
 */
namespace Org.Spongycastle.Asn1
{
	[global::Android.Runtime.Register ("org/spongycastle/asn1/ASN1OctetStringParser", "", "Org.Spongycastle.Asn1.IASN1OctetStringParserInvoker")]
	public interface IASN1OctetStringParser : global::Org.Spongycastle.Asn1.IASN1Encodable, global::Org.Spongycastle.Asn1.IInMemoryRepresentable, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		System.IO.Stream OctetStream {
			[global::Android.Runtime.Register ("getOctetStream", "()Ljava/io/InputStream;", "GetGetOctetStreamHandler:Org.Spongycastle.Asn1.IASN1OctetStringParserInvoker, MQTTSNGateway.Android")]
			get;
		}
	}
}
