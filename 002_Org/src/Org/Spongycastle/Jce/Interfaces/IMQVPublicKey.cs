/*
 * Pairs two public keys, a static one and an ephemeral one, behind a single Java object. That
 * object is itself a platform PublicKey and is Serializable, matching the static and ephemeral
 * parts of IMQVPrivateKey.
 */
using System;
using Android.Runtime;
using Java.IO;
using Java.Security;

namespace Org.Spongycastle.Jce.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='MQVPublicKey']"
	[Register ("org/spongycastle/jce/interfaces/MQVPublicKey", "", "Org.Spongycastle.Jce.Interfaces.IMQVPublicKeyInvoker")]
	public interface IMQVPublicKey : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, global::Java.Security.IPublicKey, global::Java.IO.ISerializable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='MQVPublicKey']/method[@name='getEphemeralKey' and count(parameter)=0]"
		global::Java.Security.IPublicKey EphemeralKey {
			// Bound to Java getEphemeralKey and typed only as IPublicKey, so a caller wanting a
			// concrete key type has to cast or convert it.
			[Register ("getEphemeralKey", "()Ljava/security/PublicKey;", "GetGetEphemeralKeyHandler:Org.Spongycastle.Jce.Interfaces.IMQVPublicKeyInvoker, MQTTSNGateway.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='MQVPublicKey']/method[@name='getStaticKey' and count(parameter)=0]"
		global::Java.Security.IPublicKey StaticKey {
			// Bound to Java getStaticKey, the long-term public key of the pair.
			[Register ("getStaticKey", "()Ljava/security/PublicKey;", "GetGetStaticKeyHandler:Org.Spongycastle.Jce.Interfaces.IMQVPublicKeyInvoker, MQTTSNGateway.Android")]
			get;
		}
	}
}
