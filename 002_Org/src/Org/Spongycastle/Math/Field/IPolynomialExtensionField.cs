/*
 * An extension field that also exposes a minimal polynomial. It lists both IExtensionField and
 * IFiniteField as bases, so Degree, Subfield, Characteristic and Dimension are all reachable from
 * one reference.
 */
using System;
using Android.Runtime;

namespace Org.Spongycastle.Math.Field
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.math.field']/interface[@name='PolynomialExtensionField']"
	[Register ("org/spongycastle/math/field/PolynomialExtensionField", "", "Org.Spongycastle.Math.Field.IPolynomialExtensionFieldInvoker")]
	public interface IPolynomialExtensionField : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, IExtensionField, IFiniteField {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.math.field']/interface[@name='PolynomialExtensionField']/method[@name='getMinimalPolynomial' and count(parameter)=0]"
		global::Org.Spongycastle.Math.Field.IPolynomial MinimalPolynomial {
			// Bound to getMinimalPolynomial, returned through the IPolynomial interface.
			[Register ("getMinimalPolynomial", "()Lorg/spongycastle/math/field/Polynomial;", "GetGetMinimalPolynomialHandler:Org.Spongycastle.Math.Field.IPolynomialExtensionFieldInvoker, MQTTSNGateway.Android")]
			get;
		}
	}
}
