using System;
using Android.Runtime;
using Java.Math;

namespace Org.Spongycastle.Math.EC
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.math.ec']/interface[@name='ECMultiplier']"
	[Register ("org/spongycastle/math/ec/ECMultiplier", "", "Org.Spongycastle.Math.EC.IECMultiplierInvoker")]
	public interface IECMultiplier : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.math.ec']/interface[@name='ECMultiplier']/method[@name='multiply' and count(parameter)=2 and parameter[1][@type='org.spongycastle.math.ec.ECPoint'] and parameter[2][@type='java.math.BigInteger']]"
		[Register ("multiply", "(Lorg/spongycastle/math/ec/ECPoint;Ljava/math/BigInteger;)Lorg/spongycastle/math/ec/ECPoint;", "GetMultiply_Lorg_spongycastle_math_ec_ECPoint_Ljava_math_BigInteger_Handler:Org.Spongycastle.Math.EC.IECMultiplierInvoker, MQTTSNGateway.Android")]
		global::Org.Spongycastle.Math.EC.ECPoint Multiply (global::Org.Spongycastle.Math.EC.ECPoint p0, global::Java.Math.BigInteger p1);
	}
}
