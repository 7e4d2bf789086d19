/*
 * Declares the .NET view of a Java validator for X.509 name constraints, which holds permitted and
 * excluded subtrees. Subtrees are added to or intersected into that state, and GeneralName values
 * are then checked against it. Every member returns void, so the checks have no result value, and
 * a rejected name can surface only as an exception thrown from the Java side. Each call goes
 * through the listed invoker class to the Java peer, so the state lives in the Java object, not in
 * .NET.
 */
namespace Org.Spongycastle.Asn1.X509
{
	[global::Android.Runtime.Register ("org/spongycastle/asn1/x509/NameConstraintValidator", "", "Org.Spongycastle.Asn1.X509.INameConstraintValidatorInvoker")]
	public interface INameConstraintValidator : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Descriptor (Lorg/spongycastle/asn1/x509/GeneralSubtree;)V takes one GeneralSubtree and
		/// returns nothing; the subtree becomes part of the Java object's excluded state.
		/// </summary>
		[global::Android.Runtime.Register ("addExcludedSubtree", "(Lorg/spongycastle/asn1/x509/GeneralSubtree;)V", "GetAddExcludedSubtree_Lorg_spongycastle_asn1_x509_GeneralSubtree_Handler:Org.Spongycastle.Asn1.X509.INameConstraintValidatorInvoker, MQTTSNGateway.Android")]
		void AddExcludedSubtree (global::Org.Spongycastle.Asn1.X509.GeneralSubtree p0);

		/// <summary>
		/// Void result: a name that passes returns normally, and there is no return value to test.
		/// </summary>
		[global::Android.Runtime.Register ("checkExcluded", "(Lorg/spongycastle/asn1/x509/GeneralName;)V", "GetCheckExcluded_Lorg_spongycastle_asn1_x509_GeneralName_Handler:Org.Spongycastle.Asn1.X509.INameConstraintValidatorInvoker, MQTTSNGateway.Android")]
		void CheckExcluded (global::Org.Spongycastle.Asn1.X509.GeneralName p0);

		/// <summary>
		/// Like CheckExcluded, this reports only through normal return or an exception, but it
		/// checks against the permitted state.
		/// </summary>
		[global::Android.Runtime.Register ("checkPermitted", "(Lorg/spongycastle/asn1/x509/GeneralName;)V", "GetCheckPermitted_Lorg_spongycastle_asn1_x509_GeneralName_Handler:Org.Spongycastle.Asn1.X509.INameConstraintValidatorInvoker, MQTTSNGateway.Android")]
		void CheckPermitted (global::Org.Spongycastle.Asn1.X509.GeneralName p0);

		/// <summary>
		/// Descriptor (I)V sends p0 as a single Java int and gets no result.
		/// </summary>
		[global::Android.Runtime.Register ("intersectEmptyPermittedSubtree", "(I)V", "GetIntersectEmptyPermittedSubtree_IHandler:Org.Spongycastle.Asn1.X509.INameConstraintValidatorInvoker, MQTTSNGateway.Android")]
		void IntersectEmptyPermittedSubtree (int p0);

		/// <summary>
		/// Both IntersectPermittedSubtree overloads map to the same Java method name; the
		/// descriptors tell them apart, with a single GeneralSubtree here.
		/// </summary>
		[global::Android.Runtime.Register ("intersectPermittedSubtree", "(Lorg/spongycastle/asn1/x509/GeneralSubtree;)V", "GetIntersectPermittedSubtree_Lorg_spongycastle_asn1_x509_GeneralSubtree_Handler:Org.Spongycastle.Asn1.X509.INameConstraintValidatorInvoker, MQTTSNGateway.Android")]
		void IntersectPermittedSubtree (global::Org.Spongycastle.Asn1.X509.GeneralSubtree p0);

		/// <summary>
		/// The leading [ in the descriptor marks a Java array, so this overload sends the whole
		/// GeneralSubtree[] in one call and has its own connector.
		/// </summary>
		[global::Android.Runtime.Register ("intersectPermittedSubtree", "([Lorg/spongycastle/asn1/x509/GeneralSubtree;)V", "GetIntersectPermittedSubtree_arrayLorg_spongycastle_asn1_x509_GeneralSubtree_Handler:Org.Spongycastle.Asn1.X509.INameConstraintValidatorInvoker, MQTTSNGateway.Android")]
		void IntersectPermittedSubtree (global::Org.Spongycastle.Asn1.X509.GeneralSubtree[] p0);
	}
}
