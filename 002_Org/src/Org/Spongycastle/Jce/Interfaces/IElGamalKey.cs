/*
 * Adds ElGamal domain parameters to a key that already implements the platform Diffie-Hellman key
 * interface IDHKey, so one object answers both parameter queries. The ElGamal private and public
 * key interfaces build on it.
 */
using System;
using Android.Runtime;
using Javax.Crypto.Interfaces;

namespace Org.Spongycastle.Jce.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='ElGamalKey']"
	[Register ("org/spongycastle/jce/interfaces/ElGamalKey", "", "Org.Spongycastle.Jce.Interfaces.IElGamalKeyInvoker")]
	public interface IElGamalKey : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, global::Javax.Crypto.Interfaces.IDHKey {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='ElGamalKey']/method[@name='getParameters' and count(parameter)=0]"
		global::Org.Spongycastle.Jce.Spec.ElGamalParameterSpec Parameters {
			// Java getParameters, returning an ElGamalParameterSpec rather than the DH parameter
			// type that IDHKey exposes.
			[Register ("getParameters", "()Lorg/spongycastle/jce/spec/ElGamalParameterSpec;", "GetGetParametersHandler:Org.Spongycastle.Jce.Interfaces.IElGamalKeyInvoker, MQTTSNGateway.Android")]
			get;
		}
	}
}
