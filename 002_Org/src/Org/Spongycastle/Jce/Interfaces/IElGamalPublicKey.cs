using System;
using Android.Runtime;
using Java.IO;
using Java.Math;
using Java.Security;
using Javax.Crypto.Interfaces;

namespace Org.Spongycastle.Jce.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='ElGamalPublicKey']"
	[Register ("org/spongycastle/jce/interfaces/ElGamalPublicKey", "", "Org.Spongycastle.Jce.Interfaces.IElGamalPublicKeyInvoker")]
	public interface IElGamalPublicKey : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, global::Javax.Crypto.Interfaces.IDHPublicKey, global::Java.Security.IPublicKey, global::Java.IO.ISerializable, IElGamalKey {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='ElGamalPublicKey']/method[@name='getY' and count(parameter)=0]"
		[Register ("getY", "()Ljava/math/BigInteger;", "GetGetYHandler:Org.Spongycastle.Jce.Interfaces.IElGamalPublicKeyInvoker, MQTTSNGateway.Android")]
		global::Java.Math.BigInteger GetY ();
	}
}
