/*
 * Declares the .NET view of a Java converter that turns ASN.1 key-info structures into standard
 * Java key objects: one method for private keys and one for public keys.
 */
namespace Org.Spongycastle.Jcajce.Provider.Util
{
	[global::Android.Runtime.Register ("org/spongycastle/jcajce/provider/util/AsymmetricKeyInfoConverter", "", "Org.Spongycastle.Jcajce.Provider.Util.IAsymmetricKeyInfoConverterInvoker")]
	public interface IAsymmetricKeyInfoConverter : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Takes a PKCS PrivateKeyInfo and returns the Java PrivateKey, seen in .NET as the
		/// IPrivateKey interface.
		/// </summary>
		[global::Android.Runtime.Register ("generatePrivate", "(Lorg/spongycastle/asn1/pkcs/PrivateKeyInfo;)Ljava/security/PrivateKey;", "GetGeneratePrivate_Lorg_spongycastle_asn1_pkcs_PrivateKeyInfo_Handler:Org.Spongycastle.Jcajce.Provider.Util.IAsymmetricKeyInfoConverterInvoker, MQTTSNGateway.Android")]
		global::Java.Security.IPrivateKey GeneratePrivate (global::Org.Spongycastle.Asn1.Pkcs.PrivateKeyInfo p0);

		/// <summary>
		/// Takes an X.509 SubjectPublicKeyInfo and returns the Java PublicKey as IPublicKey.
		/// </summary>
		[global::Android.Runtime.Register ("generatePublic", "(Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)Ljava/security/PublicKey;", "GetGeneratePublic_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_Handler:Org.Spongycastle.Jcajce.Provider.Util.IAsymmetricKeyInfoConverterInvoker, MQTTSNGateway.Android")]
		global::Java.Security.IPublicKey GeneratePublic (global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo p0);
	}
}
