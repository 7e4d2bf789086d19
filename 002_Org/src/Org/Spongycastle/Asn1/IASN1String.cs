/*
 * Declares a Java ASN.1 string type whose one declared member, String, returns the text from the
 * Java getString method as a .NET string.
 */
namespace Org.Spongycastle.Asn1
{
	[global::Android.Runtime.Register ("org/spongycastle/asn1/ASN1String", "", "Org.Spongycastle.Asn1.IASN1StringInvoker")]
	public interface IASN1String : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		string String {
			[global::Android.Runtime.Register ("getString", "()Ljava/lang/String;", "GetGetStringHandler:Org.Spongycastle.Asn1.IASN1StringInvoker, MQTTSNGateway.Android")]
			get;
		}
	}
}
