using System;
using Android.Runtime;

namespace Org.Spongycastle.Math.EC
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.math.ec']/interface[@name='ECPointMap']"
	[Register ("org/spongycastle/math/ec/ECPointMap", "", "Org.Spongycastle.Math.EC.IECPointMapInvoker")]
	public interface IECPointMap : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.math.ec']/interface[@name='ECPointMap']/method[@name='map' and count(parameter)=1 and parameter[1][@type='org.spongycastle.math.ec.ECPoint']]"
		[Register ("map", "(Lorg/spongycastle/math/ec/ECPoint;)Lorg/spongycastle/math/ec/ECPoint;", "GetMap_Lorg_spongycastle_math_ec_ECPoint_Handler:Org.Spongycastle.Math.EC.IECPointMapInvoker, MQTTSNGateway.Android")]
		global::Org.Spongycastle.Math.EC.ECPoint Map (global::Org.Spongycastle.Math.EC.ECPoint p0);
	}
}
