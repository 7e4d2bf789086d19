using System;
using Android.Runtime;
using Java.IO;
using Java.Security;

namespace Org.Spongycastle.Jce.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='ECPublicKey']"
	[Register ("org/spongycastle/jce/interfaces/ECPublicKey", "", "Org.Spongycastle.Jce.Interfaces.IECPublicKeyInvoker")]
	public interface IECPublicKey : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, global::Java.Security.IPublicKey, global::Java.IO.ISerializable, IECKey {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='ECPublicKey']/method[@name='getQ' and count(parameter)=0]"
		[Register ("getQ", "()Lorg/spongycastle/math/ec/ECPoint;", "GetGetQHandler:Org.Spongycastle.Jce.Interfaces.IECPublicKeyInvoker, MQTTSNGateway.Android")]
		global::Org.Spongycastle.Math.EC.ECPoint GetQ ();
	}
}
