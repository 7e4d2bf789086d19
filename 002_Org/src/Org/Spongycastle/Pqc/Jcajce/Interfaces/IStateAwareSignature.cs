using System;
using Android.Runtime;
using Java.Nio;
using Java.Security;
using Java.Security.Cert;

namespace Org.Spongycastle.Pqc.Jcajce.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='StateAwareSignature']"
	[Register ("org/spongycastle/pqc/jcajce/interfaces/StateAwareSignature", "", "Org.Spongycastle.Pqc.Jcajce.Interfaces.IStateAwareSignatureInvoker")]
	public interface IStateAwareSignature : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='StateAwareSignature']/method[@name='getAlgorithm' and count(parameter)=0]"
		string Algorithm {
			[Register ("getAlgorithm", "()Ljava/lang/String;", "GetGetAlgorithmHandler:Org.Spongycastle.Pqc.Jcajce.Interfaces.IStateAwareSignatureInvoker, MQTTSNGateway.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='StateAwareSignature']/method[@name='getUpdatedPrivateKey' and count(parameter)=0]"
		global::Java.Security.IPrivateKey UpdatedPrivateKey {
			// Java getUpdatedPrivateKey() returns a java.security.PrivateKey, bound as
			// IPrivateKey. The InitSign overloads take the same IPrivateKey type, with or without
			// a SecureRandom. InitVerify accepts either a Certificate or an IPublicKey. Every
			// connector string names a static handler on IStateAwareSignatureInvoker in the
			// MQTTSNGateway.Android assembly. Renaming that type or assembly without updating
			// every string breaks the handler lookup.
			[Register ("getUpdatedPrivateKey", "()Ljava/security/PrivateKey;", "GetGetUpdatedPrivateKeyHandler:Org.Spongycastle.Pqc.Jcajce.Interfaces.IStateAwareSignatureInvoker, MQTTSNGateway.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='StateAwareSignature']/method[@name='initSign' and count(parameter)=1 and parameter[1][@type='java.security.PrivateKey']]"
		[Register ("initSign", "(Ljava/security/PrivateKey;)V", "GetInitSign_Ljava_security_PrivateKey_Handler:Org.Spongycastle.Pqc.Jcajce.Interfaces.IStateAwareSignatureInvoker, MQTTSNGateway.Android")]
		void InitSign (global::Java.Security.IPrivateKey p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='StateAwareSignature']/method[@name='initSign' and count(parameter)=2 and parameter[1][@type='java.security.PrivateKey'] and parameter[2][@type='java.security.SecureRandom']]"
		[Register ("initSign", "(Ljava/security/PrivateKey;Ljava/security/SecureRandom;)V", "GetInitSign_Ljava_security_PrivateKey_Ljava_security_SecureRandom_Handler:Org.Spongycastle.Pqc.Jcajce.Interfaces.IStateAwareSignatureInvoker, MQTTSNGateway.Android")]
		void InitSign (global::Java.Security.IPrivateKey p0, global::Java.Security.SecureRandom p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='StateAwareSignature']/method[@name='initVerify' and count(parameter)=1 and parameter[1][@type='java.security.cert.Certificate']]"
		[Register ("initVerify", "(Ljava/security/cert/Certificate;)V", "GetInitVerify_Ljava_security_cert_Certificate_Handler:Org.Spongycastle.Pqc.Jcajce.Interfaces.IStateAwareSignatureInvoker, MQTTSNGateway.Android")]
		void InitVerify (global::Java.Security.Cert.Certificate p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='StateAwareSignature']/method[@name='initVerify' and count(parameter)=1 and parameter[1][@type='java.security.PublicKey']]"
		[Register ("initVerify", "(Ljava/security/PublicKey;)V", "GetInitVerify_Ljava_security_PublicKey_Handler:Org.Spongycastle.Pqc.Jcajce.Interfaces.IStateAwareSignatureInvoker, MQTTSNGateway.Android")]
		void InitVerify (global::Java.Security.IPublicKey p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='StateAwareSignature']/method[@name='sign' and count(parameter)=0]"
		[Register ("sign", "()[B", "GetSignHandler:Org.Spongycastle.Pqc.Jcajce.Interfaces.IStateAwareSignatureInvoker, MQTTSNGateway.Android")]
		byte[] Sign ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='StateAwareSignature']/method[@name='sign' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("sign", "([BII)I", "GetSign_arrayBIIHandler:Org.Spongycastle.Pqc.Jcajce.Interfaces.IStateAwareSignatureInvoker, MQTTSNGateway.Android")]
		int Sign (byte[] p0, int p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='StateAwareSignature']/method[@name='update' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("update", "(B)V", "GetUpdate_BHandler:Org.Spongycastle.Pqc.Jcajce.Interfaces.IStateAwareSignatureInvoker, MQTTSNGateway.Android")]
		void Update (sbyte p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='StateAwareSignature']/method[@name='update' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("update", "([B)V", "GetUpdate_arrayBHandler:Org.Spongycastle.Pqc.Jcajce.Interfaces.IStateAwareSignatureInvoker, MQTTSNGateway.Android")]
		void Update (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='StateAwareSignature']/method[@name='update' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("update", "([BII)V", "GetUpdate_arrayBIIHandler:Org.Spongycastle.Pqc.Jcajce.Interfaces.IStateAwareSignatureInvoker, MQTTSNGateway.Android")]
		void Update (byte[] p0, int p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='StateAwareSignature']/method[@name='update' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("update", "(Ljava/nio/ByteBuffer;)V", "GetUpdate_Ljava_nio_ByteBuffer_Handler:Org.Spongycastle.Pqc.Jcajce.Interfaces.IStateAwareSignatureInvoker, MQTTSNGateway.Android")]
		void Update (global::Java.Nio.ByteBuffer p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='StateAwareSignature']/method[@name='verify' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("verify", "([B)Z", "GetVerify_arrayBHandler:Org.Spongycastle.Pqc.Jcajce.Interfaces.IStateAwareSignatureInvoker, MQTTSNGateway.Android")]
		bool Verify (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='StateAwareSignature']/method[@name='verify' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("verify", "([BII)Z", "GetVerify_arrayBIIHandler:Org.Spongycastle.Pqc.Jcajce.Interfaces.IStateAwareSignatureInvoker, MQTTSNGateway.Android")]
		bool Verify (byte[] p0, int p1, int p2);
	}
}
