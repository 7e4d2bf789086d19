/*
 * Extends IFiniteField with the structure of an extension field: its degree, and the finite field
 * it is built over. That base field is itself an IFiniteField.
 */
using System;
using Android.Runtime;

namespace Org.Spongycastle.Math.Field
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.math.field']/interface[@name='ExtensionField']"
	[Register ("org/spongycastle/math/field/ExtensionField", "", "Org.Spongycastle.Math.Field.IExtensionFieldInvoker")]
	public interface IExtensionField : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, IFiniteField {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.math.field']/interface[@name='ExtensionField']/method[@name='getDegree' and count(parameter)=0]"
		int Degree {
			[Register ("getDegree", "()I", "GetGetDegreeHandler:Org.Spongycastle.Math.Field.IExtensionFieldInvoker, MQTTSNGateway.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.math.field']/interface[@name='ExtensionField']/method[@name='getSubfield' and count(parameter)=0]"
		global::Org.Spongycastle.Math.Field.IFiniteField Subfield {
			// Typed as IFiniteField, so the subfield may itself be an IExtensionField. Repeated
			// Subfield reads can then walk down the tower.
			[Register ("getSubfield", "()Lorg/spongycastle/math/field/FiniteField;", "GetGetSubfieldHandler:Org.Spongycastle.Math.Field.IExtensionFieldInvoker, MQTTSNGateway.Android")]
			get;
		}
	}
}
