/*
 * Root interface for finite fields. It gives the characteristic as an arbitrary-precision Java
 * BigInteger and the dimension as an int. IExtensionField and IPolynomialExtensionField build on
 * it.
 */
using System;
using Android.Runtime;
using Java.Math;

namespace Org.Spongycastle.Math.Field
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.math.field']/interface[@name='FiniteField']"
	[Register ("org/spongycastle/math/field/FiniteField", "", "Org.Spongycastle.Math.Field.IFiniteFieldInvoker")]
	public interface IFiniteField : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.math.field']/interface[@name='FiniteField']/method[@name='getCharacteristic' and count(parameter)=0]"
		global::Java.Math.BigInteger Characteristic {
			// A Java BigInteger rather than a C# number, so values of any size survive the read;
			// getCharacteristic returns Ljava/math/BigInteger;.
			[Register ("getCharacteristic", "()Ljava/math/BigInteger;", "GetGetCharacteristicHandler:Org.Spongycastle.Math.Field.IFiniteFieldInvoker, MQTTSNGateway.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.math.field']/interface[@name='FiniteField']/method[@name='getDimension' and count(parameter)=0]"
		int Dimension {
			[Register ("getDimension", "()I", "GetGetDimensionHandler:Org.Spongycastle.Math.Field.IFiniteFieldInvoker, MQTTSNGateway.Android")]
			get;
		}
	}
}
