/*
 * Lets C# code read the elliptic-curve domain parameters of a Java key object that implements
 * org/spongycastle/jce/interfaces/ECKey; IECPrivateKey and IECPublicKey extend it.
 */
using System;
using Android.Runtime;

namespace Org.Spongycastle.Jce.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='ECKey']"
	[Register ("org/spongycastle/jce/interfaces/ECKey", "", "Org.Spongycastle.Jce.Interfaces.IECKeyInvoker")]
	public interface IECKey : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='ECKey']/method[@name='getParameters' and count(parameter)=0]"
		global::Org.Spongycastle.Jce.Spec.ECParameterSpec Parameters {
			// Calls Java getParameters with no arguments and wraps the result as an
			// ECParameterSpec from this library's spec namespace.
			[Register ("getParameters", "()Lorg/spongycastle/jce/spec/ECParameterSpec;", "GetGetParametersHandler:Org.Spongycastle.Jce.Interfaces.IECKeyInvoker, MQTTSNGateway.Android")]
			get;
		}
	}
}
