/*
 * Exposes a polynomial by its degree and by the exponents present in it; IPolynomialExtensionField
 * returns one as its minimal polynomial. GetExponentsPresent is bound to getExponentsPresent with
 * signature ()[I, so the Java int array arrives as a C# int[].
 */
using System;
using Android.Runtime;

namespace Org.Spongycastle.Math.Field
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.math.field']/interface[@name='Polynomial']"
	[Register ("org/spongycastle/math/field/Polynomial", "", "Org.Spongycastle.Math.Field.IPolynomialInvoker")]
	public interface IPolynomial : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.math.field']/interface[@name='Polynomial']/method[@name='getDegree' and count(parameter)=0]"
		int Degree {
			// Bound to getDegree with JNI signature ()I, returned as an int.
			[Register ("getDegree", "()I", "GetGetDegreeHandler:Org.Spongycastle.Math.Field.IPolynomialInvoker, MQTTSNGateway.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.math.field']/interface[@name='Polynomial']/method[@name='getExponentsPresent' and count(parameter)=0]"
		[Register ("getExponentsPresent", "()[I", "GetGetExponentsPresentHandler:Org.Spongycastle.Math.Field.IPolynomialInvoker, MQTTSNGateway.Android")]
		int[] GetExponentsPresent ();
	}
}
