using System;
using Android.Runtime;
using Java.IO;
using Java.Security;

namespace Org.Spongycastle.Pqc.Jcajce.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='NHPrivateKey']"
	[Register ("org/spongycastle/pqc/jcajce/interfaces/NHPrivateKey", "", "Org.Spongycastle.Pqc.Jcajce.Interfaces.INHPrivateKeyInvoker")]
	public interface INHPrivateKey : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, global::Java.Security.IPrivateKey, global::Java.IO.ISerializable, INHKey {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='NHPrivateKey']/method[@name='getSecretData' and count(parameter)=0]"
		[Register ("getSecretData", "()[S", "GetGetSecretDataHandler:Org.Spongycastle.Pqc.Jcajce.Interfaces.INHPrivateKeyInvoker, MQTTSNGateway.Android")]
		short[] GetSecretData ();
	}
}
