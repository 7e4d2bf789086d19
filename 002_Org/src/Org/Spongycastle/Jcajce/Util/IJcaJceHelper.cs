/*
 * Declares the .NET view of a Java helper that creates security and crypto engine objects by
 * algorithm name. Each method takes one string, the algorithm or type name, and returns a fresh
 * instance of the matching Java class through the Java peer. Each descriptor has the form
 * (Ljava/lang/String;) followed by the return class. Each result is a .NET wrapper over a Java
 * object rather than a .NET crypto type. Every method here follows the same string-in, object-out
 * pattern, so a new factory would follow the same shape.
 */
namespace Org.Spongycastle.Jcajce.Util
{
	[global::Android.Runtime.Register ("org/spongycastle/jcajce/util/JcaJceHelper", "", "Org.Spongycastle.Jcajce.Util.IJcaJceHelperInvoker")]
	public interface IJcaJceHelper : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Returns java.security.AlgorithmParameterGenerator, which produces parameters, unlike
		/// CreateAlgorithmParameters, which holds them.
		/// </summary>
		[global::Android.Runtime.Register ("createAlgorithmParameterGenerator", "(Ljava/lang/String;)Ljava/security/AlgorithmParameterGenerator;", "GetCreateAlgorithmParameterGenerator_Ljava_lang_String_Handler:Org.Spongycastle.Jcajce.Util.IJcaJceHelperInvoker, MQTTSNGateway.Android")]
		global::Java.Security.AlgorithmParameterGenerator CreateAlgorithmParameterGenerator (string p0);

		/// <summary>
		/// Returns java.security.AlgorithmParameters for the named algorithm.
		/// </summary>
		[global::Android.Runtime.Register ("createAlgorithmParameters", "(Ljava/lang/String;)Ljava/security/AlgorithmParameters;", "GetCreateAlgorithmParameters_Ljava_lang_String_Handler:Org.Spongycastle.Jcajce.Util.IJcaJceHelperInvoker, MQTTSNGateway.Android")]
		global::Java.Security.AlgorithmParameters CreateAlgorithmParameters (string p0);

		/// <summary>
		/// Here p0 names a certificate type, not a cipher or digest algorithm, and the result is a
		/// Java CertificateFactory.
		/// </summary>
		[global::Android.Runtime.Register ("createCertificateFactory", "(Ljava/lang/String;)Ljava/security/cert/CertificateFactory;", "GetCreateCertificateFactory_Ljava_lang_String_Handler:Org.Spongycastle.Jcajce.Util.IJcaJceHelperInvoker, MQTTSNGateway.Android")]
		global::Java.Security.Cert.CertificateFactory CreateCertificateFactory (string p0);

		/// <summary>
		/// Returns javax.crypto.Cipher; p0 is passed through unchanged, so any mode or padding
		/// suffix must already be in it.
		/// </summary>
		[global::Android.Runtime.Register ("createCipher", "(Ljava/lang/String;)Ljavax/crypto/Cipher;", "GetCreateCipher_Ljava_lang_String_Handler:Org.Spongycastle.Jcajce.Util.IJcaJceHelperInvoker, MQTTSNGateway.Android")]
		global::Javax.Crypto.Cipher CreateCipher (string p0);

		/// <summary>
		/// Returns java.security.MessageDigest for the named hash algorithm.
		/// </summary>
		[global::Android.Runtime.Register ("createDigest", "(Ljava/lang/String;)Ljava/security/MessageDigest;", "GetCreateDigest_Ljava_lang_String_Handler:Org.Spongycastle.Jcajce.Util.IJcaJceHelperInvoker, MQTTSNGateway.Android")]
		global::Java.Security.MessageDigest CreateDigest (string p0);

		/// <summary>
		/// Returns javax.crypto.KeyAgreement for the named agreement algorithm.
		/// </summary>
		[global::Android.Runtime.Register ("createKeyAgreement", "(Ljava/lang/String;)Ljavax/crypto/KeyAgreement;", "GetCreateKeyAgreement_Ljava_lang_String_Handler:Org.Spongycastle.Jcajce.Util.IJcaJceHelperInvoker, MQTTSNGateway.Android")]
		global::Javax.Crypto.KeyAgreement CreateKeyAgreement (string p0);

		/// <summary>
		/// KeyFactory, from java.security, converts asymmetric keys; the secret-key counterpart is
		/// CreateSecretKeyFactory.
		/// </summary>
		[global::Android.Runtime.Register ("createKeyFactory", "(Ljava/lang/String;)Ljava/security/KeyFactory;", "GetCreateKeyFactory_Ljava_lang_String_Handler:Org.Spongycastle.Jcajce.Util.IJcaJceHelperInvoker, MQTTSNGateway.Android")]
		global::Java.Security.KeyFactory CreateKeyFactory (string p0);

		/// <summary>
		/// Returns javax.crypto.KeyGenerator, which makes secret keys; pairs come from
		/// CreateKeyPairGenerator.
		/// </summary>
		[global::Android.Runtime.Register ("createKeyGenerator", "(Ljava/lang/String;)Ljavax/crypto/KeyGenerator;", "GetCreateKeyGenerator_Ljava_lang_String_Handler:Org.Spongycastle.Jcajce.Util.IJcaJceHelperInvoker, MQTTSNGateway.Android")]
		global::Javax.Crypto.KeyGenerator CreateKeyGenerator (string p0);

		/// <summary>
		/// Returns java.security.KeyPairGenerator for the named asymmetric algorithm.
		/// </summary>
		[global::Android.Runtime.Register ("createKeyPairGenerator", "(Ljava/lang/String;)Ljava/security/KeyPairGenerator;", "GetCreateKeyPairGenerator_Ljava_lang_String_Handler:Org.Spongycastle.Jcajce.Util.IJcaJceHelperInvoker, MQTTSNGateway.Android")]
		global::Java.Security.KeyPairGenerator CreateKeyPairGenerator (string p0);

		/// <summary>
		/// Returns javax.crypto.Mac for the named MAC algorithm.
		/// </summary>
		[global::Android.Runtime.Register ("createMac", "(Ljava/lang/String;)Ljavax/crypto/Mac;", "GetCreateMac_Ljava_lang_String_Handler:Org.Spongycastle.Jcajce.Util.IJcaJceHelperInvoker, MQTTSNGateway.Android")]
		global::Javax.Crypto.Mac CreateMac (string p0);

		/// <summary>
		/// Returns javax.crypto.SecretKeyFactory, the symmetric-key counterpart of
		/// CreateKeyFactory.
		/// </summary>
		[global::Android.Runtime.Register ("createSecretKeyFactory", "(Ljava/lang/String;)Ljavax/crypto/SecretKeyFactory;", "GetCreateSecretKeyFactory_Ljava_lang_String_Handler:Org.Spongycastle.Jcajce.Util.IJcaJceHelperInvoker, MQTTSNGateway.Android")]
		global::Javax.Crypto.SecretKeyFactory CreateSecretKeyFactory (string p0);

		/// <summary>
		/// Returns java.security.SecureRandom, the same Java type the padding and k-calculator Init
		/// methods accept.
		/// </summary>
		[global::Android.Runtime.Register ("createSecureRandom", "(Ljava/lang/String;)Ljava/security/SecureRandom;", "GetCreateSecureRandom_Ljava_lang_String_Handler:Org.Spongycastle.Jcajce.Util.IJcaJceHelperInvoker, MQTTSNGateway.Android")]
		global::Java.Security.SecureRandom CreateSecureRandom (string p0);

		/// <summary>
		/// Returns java.security.Signature for the named signature algorithm.
		/// </summary>
		[global::Android.Runtime.Register ("createSignature", "(Ljava/lang/String;)Ljava/security/Signature;", "GetCreateSignature_Ljava_lang_String_Handler:Org.Spongycastle.Jcajce.Util.IJcaJceHelperInvoker, MQTTSNGateway.Android")]
		global::Java.Security.Signature CreateSignature (string p0);
	}
}
