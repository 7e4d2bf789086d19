/*
 * Declares the Java interface through which an ASN.1 parser returns its fully loaded primitive;
 * the four parser interfaces above inherit it, so each also exposes LoadedObject.
 */
namespace Org.Spongycastle.Asn1
{
	[global::Android.Runtime.Register ("org/spongycastle/asn1/InMemoryRepresentable", "", "Org.Spongycastle.Asn1.IInMemoryRepresentableInvoker")]
	public interface IInMemoryRepresentable : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		global::Org.Spongycastle.Asn1.ASN1Primitive LoadedObject {
			[global::Android.Runtime.Register ("getLoadedObject", "()Lorg/spongycastle/asn1/ASN1Primitive;", "GetGetLoadedObjectHandler:Org.Spongycastle.Asn1.IInMemoryRepresentableInvoker, MQTTSNGateway.Android")]
			get;
		}
	}
}
