/*
 * Describes an elliptic-curve endomorphism as seen from C#: whether it offers an efficient point
 * map, and the IECPointMap object that applies it. IGLVEndomorphism extends it with scalar
 * decomposition.
 */
using System;
using Android.Runtime;
using Org.Spongycastle.Math.EC;

namespace Org.Spongycastle.Math.EC.Endo
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.math.ec.endo']/interface[@name='ECEndomorphism']"
	[Register ("org/spongycastle/math/ec/endo/ECEndomorphism", "", "Org.Spongycastle.Math.EC.Endo.IECEndomorphismInvoker")]
	public interface IECEndomorphism : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.math.ec.endo']/interface[@name='ECEndomorphism']/method[@name='hasEfficientPointMap' and count(parameter)=0]"
		bool HasEfficientPointMap {
			// Bound to hasEfficientPointMap; JNI return type Z is marshalled as a C# bool.
			[Register ("hasEfficientPointMap", "()Z", "GetHasEfficientPointMapHandler:Org.Spongycastle.Math.EC.Endo.IECEndomorphismInvoker, MQTTSNGateway.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.math.ec.endo']/interface[@name='ECEndomorphism']/method[@name='getPointMap' and count(parameter)=0]"
		global::Org.Spongycastle.Math.EC.IECPointMap PointMap {
			// Returns an IECPointMap, whose Map method takes one ECPoint and returns another.
			[Register ("getPointMap", "()Lorg/spongycastle/math/ec/ECPointMap;", "GetGetPointMapHandler:Org.Spongycastle.Math.EC.Endo.IECEndomorphismInvoker, MQTTSNGateway.Android")]
			get;
		}
	}
}
