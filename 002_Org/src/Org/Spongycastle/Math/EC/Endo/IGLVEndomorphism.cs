using System;
using Android.Runtime;
using Java.Math;

namespace Org.Spongycastle.Math.EC.Endo
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.math.ec.endo']/interface[@name='GLVEndomorphism']"
	[Register ("org/spongycastle/math/ec/endo/GLVEndomorphism", "", "Org.Spongycastle.Math.EC.Endo.IGLVEndomorphismInvoker")]
	public interface IGLVEndomorphism : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, IECEndomorphism {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.math.ec.endo']/interface[@name='GLVEndomorphism']/method[@name='decomposeScalar' and count(parameter)=1 and parameter[1][@type='java.math.BigInteger']]"
		[Register ("decomposeScalar", "(Ljava/math/BigInteger;)[Ljava/math/BigInteger;", "GetDecomposeScalar_Ljava_math_BigInteger_Handler:Org.Spongycastle.Math.EC.Endo.IGLVEndomorphismInvoker, MQTTSNGateway.Android")]
		global::Java.Math.BigInteger[] DecomposeScalar (global::Java.Math.BigInteger p0);
	}
}
