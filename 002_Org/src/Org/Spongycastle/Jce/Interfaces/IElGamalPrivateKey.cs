using System;
using Android.Runtime;
using Java.IO;
using Java.Math;
using Java.Security;
using Javax.Crypto.Interfaces;

namespace Org.Spongycastle.Jce.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='ElGamalPrivateKey']"
	[Register ("org/spongycastle/jce/interfaces/ElGamalPrivateKey", "", "Org.Spongycastle.Jce.Interfaces.IElGamalPrivateKeyInvoker")]
	public interface IElGamalPrivateKey : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, global::Javax.Crypto.Interfaces.IDHPrivateKey, global::Java.Security.IPrivateKey, global::Java.IO.ISerializable, IElGamalKey {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='ElGamalPrivateKey']/method[@name='getX' and count(parameter)=0]"
		[Register ("getX", "()Ljava/math/BigInteger;", "GetGetXHandler:Org.Spongycastle.Jce.Interfaces.IElGamalPrivateKeyInvoker, MQTTSNGateway.Android")]
		global::Java.Math.BigInteger GetX ();
	}
}
