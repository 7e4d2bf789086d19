using System;
using Android.Runtime;
using Java.IO;
using Java.Math;
using Java.Security;

namespace Org.Spongycastle.Jce.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='GOST3410PrivateKey']"
	[Register ("org/spongycastle/jce/interfaces/GOST3410PrivateKey", "", "Org.Spongycastle.Jce.Interfaces.IGOST3410PrivateKeyInvoker")]
	public interface IGOST3410PrivateKey : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, global::Java.Security.IPrivateKey, global::Java.IO.ISerializable, IGOST3410Key {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='GOST3410PrivateKey']/method[@name='getX' and count(parameter)=0]"
		[Register ("getX", "()Ljava/math/BigInteger;", "GetGetXHandler:Org.Spongycastle.Jce.Interfaces.IGOST3410PrivateKeyInvoker, MQTTSNGateway.Android")]
		global::Java.Math.BigInteger GetX ();
	}
}
