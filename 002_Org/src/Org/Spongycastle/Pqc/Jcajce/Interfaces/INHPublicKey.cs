using System;
using Android.Runtime;
using Java.IO;
using Java.Security;

namespace Org.Spongycastle.Pqc.Jcajce.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='NHPublicKey']"
	[Register ("org/spongycastle/pqc/jcajce/interfaces/NHPublicKey", "", "Org.Spongycastle.Pqc.Jcajce.Interfaces.INHPublicKeyInvoker")]
	public interface INHPublicKey : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, global::Java.Security.IPublicKey, global::Java.IO.ISerializable, INHKey {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='NHPublicKey']/method[@name='getPublicData' and count(parameter)=0]"
		[Register ("getPublicData", "()[B", "GetGetPublicDataHandler:Org.Spongycastle.Pqc.Jcajce.Interfaces.INHPublicKeyInvoker, MQTTSNGateway.Android")]
		byte[] GetPublicData ();
	}
}
