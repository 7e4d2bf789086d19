using System;
using Android.Runtime;
using Java.IO;
using Java.Math;
using Java.Security;

namespace Org.Spongycastle.Jce.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='ECPrivateKey']"
	[Register ("org/spongycastle/jce/interfaces/ECPrivateKey", "", "Org.Spongycastle.Jce.Interfaces.IECPrivateKeyInvoker")]
	public interface IECPrivateKey : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, global::Java.Security.IPrivateKey, global::Java.IO.ISerializable, IECKey {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='ECPrivateKey']/method[@name='getD' and count(parameter)=0]"
		[Register ("getD", "()Ljava/math/BigInteger;", "GetGetDHandler:Org.Spongycastle.Jce.Interfaces.IECPrivateKeyInvoker, MQTTSNGateway.Android")]
		global::Java.Math.BigInteger GetD ();
	}
}
