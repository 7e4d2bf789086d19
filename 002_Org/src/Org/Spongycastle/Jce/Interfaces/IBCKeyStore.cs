using System;
using Android.Runtime;

namespace Org.Spongycastle.Jce.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='BCKeyStore']"
	[Register ("org/spongycastle/jce/interfaces/BCKeyStore", "", "Org.Spongycastle.Jce.Interfaces.IBCKeyStoreInvoker")]
	public interface IBCKeyStore : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='BCKeyStore']/method[@name='setRandom' and count(parameter)=1 and parameter[1][@type='java.security.SecureRandom']]"
		[Register ("setRandom", "(Ljava/security/SecureRandom;)V", "GetSetRandom_Ljava_security_SecureRandom_Handler:Org.Spongycastle.Jce.Interfaces.IBCKeyStoreInvoker, MQTTSNGateway.Android")]
		void SetRandom (global::Java.Security.SecureRandom p0);
	}
}
