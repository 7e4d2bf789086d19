/*
 * Reads the parameter set of a GOST 3410 key: three object identifiers, each returned as a Java
 * String, and the public key parameter values as a spec object. Every member is a read-only
 * property mapped onto a no-argument Java getter. Each read therefore crosses into Java and
 * converts the result.
 */
using System;
using Android.Runtime;

namespace Org.Spongycastle.Jce.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='GOST3410Params']"
	[Register ("org/spongycastle/jce/interfaces/GOST3410Params", "", "Org.Spongycastle.Jce.Interfaces.IGOST3410ParamsInvoker")]
	public interface IGOST3410Params : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='GOST3410Params']/method[@name='getDigestParamSetOID' and count(parameter)=0]"
		string DigestParamSetOID {
			// Bound to getDigestParamSetOID; JNI signature ()Ljava/lang/String; is marshalled to a
			// C# string.
			[Register ("getDigestParamSetOID", "()Ljava/lang/String;", "GetGetDigestParamSetOIDHandler:Org.Spongycastle.Jce.Interfaces.IGOST3410ParamsInvoker, MQTTSNGateway.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='GOST3410Params']/method[@name='getEncryptionParamSetOID' and count(parameter)=0]"
		string EncryptionParamSetOID {
			// Same shape as DigestParamSetOID, but for the encryption parameter set identifier,
			// read through getEncryptionParamSetOID.
			[Register ("getEncryptionParamSetOID", "()Ljava/lang/String;", "GetGetEncryptionParamSetOIDHandler:Org.Spongycastle.Jce.Interfaces.IGOST3410ParamsInvoker, MQTTSNGateway.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='GOST3410Params']/method[@name='getPublicKeyParamSetOID' and count(parameter)=0]"
		string PublicKeyParamSetOID {
			// Object identifier string for the public key parameter set, read through
			// getPublicKeyParamSetOID.
			[Register ("getPublicKeyParamSetOID", "()Ljava/lang/String;", "GetGetPublicKeyParamSetOIDHandler:Org.Spongycastle.Jce.Interfaces.IGOST3410ParamsInvoker, MQTTSNGateway.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='GOST3410Params']/method[@name='getPublicKeyParameters' and count(parameter)=0]"
		global::Org.Spongycastle.Jce.Spec.GOST3410PublicKeyParameterSetSpec PublicKeyParameters {
			// Unlike the three identifier properties, this returns a
			// GOST3410PublicKeyParameterSetSpec object rather than a string.
			[Register ("getPublicKeyParameters", "()Lorg/spongycastle/jce/spec/GOST3410PublicKeyParameterSetSpec;", "GetGetPublicKeyParametersHandler:Org.Spongycastle.Jce.Interfaces.IGOST3410ParamsInvoker, MQTTSNGateway.Android")]
			get;
		}
	}
}
