/*
 * Holds the private side of an MQV key behind one Java object. That object carries a static
 * private key plus an ephemeral key pair. It also acts as a platform PrivateKey and is
 * Serializable. Each of the three parts is read through its own property, each bound to a
 * no-argument Java getter.
 */
using System;
using Android.Runtime;
using Java.IO;
using Java.Security;

namespace Org.Spongycastle.Jce.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='MQVPrivateKey']"
	[Register ("org/spongycastle/jce/interfaces/MQVPrivateKey", "", "Org.Spongycastle.Jce.Interfaces.IMQVPrivateKeyInvoker")]
	public interface IMQVPrivateKey : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, global::Java.Security.IPrivateKey, global::Java.IO.ISerializable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='MQVPrivateKey']/method[@name='getEphemeralPrivateKey' and count(parameter)=0]"
		global::Java.Security.IPrivateKey EphemeralPrivateKey {
			// Java getEphemeralPrivateKey, returned as a platform IPrivateKey.
			[Register ("getEphemeralPrivateKey", "()Ljava/security/PrivateKey;", "GetGetEphemeralPrivateKeyHandler:Org.Spongycastle.Jce.Interfaces.IMQVPrivateKeyInvoker, MQTTSNGateway.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='MQVPrivateKey']/method[@name='getEphemeralPublicKey' and count(parameter)=0]"
		global::Java.Security.IPublicKey EphemeralPublicKey {
			// The one property typed IPublicKey: the public half of the ephemeral pair. It is held
			// inside an interface that is itself a PrivateKey.
			[Register ("getEphemeralPublicKey", "()Ljava/security/PublicKey;", "GetGetEphemeralPublicKeyHandler:Org.Spongycastle.Jce.Interfaces.IMQVPrivateKeyInvoker, MQTTSNGateway.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='MQVPrivateKey']/method[@name='getStaticPrivateKey' and count(parameter)=0]"
		global::Java.Security.IPrivateKey StaticPrivateKey {
			// Long-term private key, read through getStaticPrivateKey; no property here exposes a
			// static public key.
			[Register ("getStaticPrivateKey", "()Ljava/security/PrivateKey;", "GetGetStaticPrivateKeyHandler:Org.Spongycastle.Jce.Interfaces.IMQVPrivateKeyInvoker, MQTTSNGateway.Android")]
			get;
		}
	}
}
