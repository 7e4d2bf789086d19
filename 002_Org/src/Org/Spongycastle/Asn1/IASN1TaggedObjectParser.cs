/*
 * Declares the .NET view of a Java parser for a tagged ASN.1 object, with its tag number as a
 * property and a method that yields a parser for the inner object.
 */
namespace Org.Spongycastle.Asn1
{
	[global::Android.Runtime.Register ("org/spongycastle/asn1/ASN1TaggedObjectParser", "", "Org.Spongycastle.Asn1.IASN1TaggedObjectParserInvoker")]
	public interface IASN1TaggedObjectParser : global::Org.Spongycastle.Asn1.IASN1Encodable, global::Org.Spongycastle.Asn1.IInMemoryRepresentable, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		int TagNo {
			[global::Android.Runtime.Register ("getTagNo", "()I", "GetGetTagNoHandler:Org.Spongycastle.Asn1.IASN1TaggedObjectParserInvoker, MQTTSNGateway.Android")]
			get;
		}
		/// <summary>
		/// Descriptor (IZ) means a Java int then a boolean, so p0 travels as int and p1 as boolean,
		/// and the result is returned as an encodable.
		/// </summary>
		[global::Android.Runtime.Register ("getObjectParser", "(IZ)Lorg/spongycastle/asn1/ASN1Encodable;", "GetGetObjectParser_IZHandler:Org.Spongycastle.Asn1.IASN1TaggedObjectParserInvoker, MQTTSNGateway.Android")]
		global::Org.Spongycastle.Asn1.IASN1Encodable GetObjectParser (int p0, bool p1);
	}
}
