/*
 * Describes a key that bundles a private key and a public key behind one Java IESKey object. That
 * object is also a java.security Key and is Serializable. Each half is fetched separately through
 * its own property.
 */
using System;
using Android.Runtime;
using Java.IO;
using Java.Security;

namespace Org.Spongycastle.Jce.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='IESKey']"
	[Register ("org/spongycastle/jce/interfaces/IESKey", "", "Org.Spongycastle.Jce.Interfaces.IESKeyInvoker")]
	public interface IESKey : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, global::Java.Security.IKey, global::Java.IO.ISerializable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='IESKey']/method[@name='getPrivate' and count(parameter)=0]"
		global::Java.Security.IPrivateKey Private {
			// Bound to Java getPrivate; the returned object is exposed through the platform
			// IPrivateKey interface.
			[Register ("getPrivate", "()Ljava/security/PrivateKey;", "GetGetPrivateHandler:Org.Spongycastle.Jce.Interfaces.IESKeyInvoker, MQTTSNGateway.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='IESKey']/method[@name='getPublic' and count(parameter)=0]"
		global::Java.Security.IPublicKey Public {
			// Bound to Java getPublic, the counterpart of Private, and returns the platform
			// IPublicKey view.
			[Register ("getPublic", "()Ljava/security/PublicKey;", "GetGetPublicHandler:Org.Spongycastle.Jce.Interfaces.IESKeyInvoker, MQTTSNGateway.Android")]
			get;
		}
	}
}
