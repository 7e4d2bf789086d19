/*
 * Gives a GOST 3410 key object its parameter set. The GOST3410 private and public key interfaces
 * inherit it alongside their own X and Y values.
 */
using System;
using Android.Runtime;

namespace Org.Spongycastle.Jce.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='GOST3410Key']"
	[Register ("org/spongycastle/jce/interfaces/GOST3410Key", "", "Org.Spongycastle.Jce.Interfaces.IGOST3410KeyInvoker")]
	public interface IGOST3410Key : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='GOST3410Key']/method[@name='getParameters' and count(parameter)=0]"
		global::Org.Spongycastle.Jce.Interfaces.IGOST3410Params Parameters {
			// Returns another bound interface, IGOST3410Params, rather than a concrete spec class,
			// so callers read the identifiers and public key parameters through that interface.
			[Register ("getParameters", "()Lorg/spongycastle/jce/interfaces/GOST3410Params;", "GetGetParametersHandler:Org.Spongycastle.Jce.Interfaces.IGOST3410KeyInvoker, MQTTSNGateway.Android")]
			get;
		}
	}
}
