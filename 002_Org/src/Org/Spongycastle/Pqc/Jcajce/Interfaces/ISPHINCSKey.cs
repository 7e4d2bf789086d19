using System;
using Android.Runtime;
using Java.IO;
using Java.Security;

namespace Org.Spongycastle.Pqc.Jcajce.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='SPHINCSKey']"
	[Register ("org/spongycastle/pqc/jcajce/interfaces/SPHINCSKey", "", "Org.Spongycastle.Pqc.Jcajce.Interfaces.ISPHINCSKeyInvoker")]
	public interface ISPHINCSKey : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, global::Java.Security.IKey, global::Java.IO.ISerializable {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='SPHINCSKey']/method[@name='getKeyData' and count(parameter)=0]"
		[Register ("getKeyData", "()[B", "GetGetKeyDataHandler:Org.Spongycastle.Pqc.Jcajce.Interfaces.ISPHINCSKeyInvoker, MQTTSNGateway.Android")]
		byte[] GetKeyData ();
	}
}
