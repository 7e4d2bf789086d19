using System;
using Android.Runtime;
using Java.IO;
using Java.Math;
using Java.Security;

namespace Org.Spongycastle.Jce.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='GOST3410PublicKey']"
	[Register ("org/spongycastle/jce/interfaces/GOST3410PublicKey", "", "Org.Spongycastle.Jce.Interfaces.IGOST3410PublicKeyInvoker")]
	public interface IGOST3410PublicKey : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, global::Java.Security.IPublicKey, global::Java.IO.ISerializable, IGOST3410Key {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='GOST3410PublicKey']/method[@name='getY' and count(parameter)=0]"
		[Register ("getY", "()Ljava/math/BigInteger;", "GetGetYHandler:Org.Spongycastle.Jce.Interfaces.IGOST3410PublicKeyInvoker, MQTTSNGateway.Android")]
		global::Java.Math.BigInteger GetY ();
	}
}
