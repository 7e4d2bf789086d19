/*
 * Exposes the static ASN1ObjectIdentifier fields of the Java class
 * org/spongycastle/asn1/esf/CommitmentTypeIdentifier as C# properties, each read through JNI via
 * the shared _members table on every access. CommitmentTypeIdentifierConsts is a deprecated
 * subclass bound to the same Java class. ICommitmentTypeIdentifierInvoker wraps an existing Java
 * object handle as ICommitmentTypeIdentifier. Its constructor first checks the handle's type, then
 * caches a global reference to the object's class, which ThresholdClass returns and Dispose
 * releases.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Asn1.Esf {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.asn1.esf']/class[@name='CommitmentTypeIdentifier']"
	[global::Android.Runtime.Register ("org/spongycastle/asn1/esf/CommitmentTypeIdentifier", DoNotGenerateAcw=true)]
	public abstract class CommitmentTypeIdentifier : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.esf']/class[@name='CommitmentTypeIdentifier']/field[@name='proofOfApproval']"
		[Register ("proofOfApproval")]
		public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier ProofOfApproval {
			get {
				// The field is found by name plus JNI type signature, and the returned local
				// reference is handed to GetObject with TransferLocalRef, so the wrapper takes
				// ownership and no local reference is left behind; nothing is cached, so every
				// read repeats the lookup.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue ("proofOfApproval.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.esf']/class[@name='CommitmentTypeIdentifier']/field[@name='proofOfCreation']"
		[Register ("proofOfCreation")]
		public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier ProofOfCreation {
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue ("proofOfCreation.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.esf']/class[@name='CommitmentTypeIdentifier']/field[@name='proofOfDelivery']"
		[Register ("proofOfDelivery")]
		public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier ProofOfDelivery {
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue ("proofOfDelivery.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.esf']/class[@name='CommitmentTypeIdentifier']/field[@name='proofOfOrigin']"
		[Register ("proofOfOrigin")]
		public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier ProofOfOrigin {
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue ("proofOfOrigin.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.esf']/class[@name='CommitmentTypeIdentifier']/field[@name='proofOfReceipt']"
		[Register ("proofOfReceipt")]
		public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier ProofOfReceipt {
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue ("proofOfReceipt.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.esf']/class[@name='CommitmentTypeIdentifier']/field[@name='proofOfSender']"
		[Register ("proofOfSender")]
		public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier ProofOfSender {
			get {
				// The name and signature string must match the Java field exactly, or the JNI
				// lookup fails at the first read rather than at compile time.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue ("proofOfSender.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Together with the abstract modifier, this internal constructor means only this assembly
		/// can derive from the type and nothing can instantiate it directly.
		/// </summary>
		internal CommitmentTypeIdentifier ()
		{
		}

		/// <summary>
		/// Every property getter above depends on this table, and as a static readonly field it is
		/// initialized before any of them can run.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/asn1/esf/CommitmentTypeIdentifier", typeof (CommitmentTypeIdentifier));
	}


	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.asn1.esf']/class[@name='CommitmentTypeIdentifierConsts']"
	[Obsolete ("Use the 'CommitmentTypeIdentifier' type. This type will be removed in a future release.", true)]
	[global::Android.Runtime.Register ("org/spongycastle/asn1/esf/CommitmentTypeIdentifier", DoNotGenerateAcw=true)]
	public abstract class CommitmentTypeIdentifierConsts : global::Org.Spongycastle.Asn1.Esf.CommitmentTypeIdentifier {
		/// <summary>
		/// The private constructor blocks all derivation and construction, and the Obsolete
		/// attribute's error flag makes any reference to the type a compile error.
		/// </summary>
		private CommitmentTypeIdentifierConsts ()
		{
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.asn1.esf']/interface[@name='CommitmentTypeIdentifier']"
	[global::Android.Runtime.Register ("org/spongycastle/asn1/esf/CommitmentTypeIdentifier", DoNotGenerateAcw=true)]
	internal class ICommitmentTypeIdentifierInvoker : global::Java.Lang.Object, global::Org.Spongycastle.Asn1.Esf.ICommitmentTypeIdentifier {

		/// <summary>
		/// Owned global reference to the wrapped object's runtime class; it is set in the
		/// constructor and reset to IntPtr.Zero in Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			// This is the declared class from the peer table, used only by Validate for the
			// instance check; Dispose does not delete it.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the object's actual runtime class rather than the declared class held by
			// _members.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Org.Spongycastle.Asn1.Esf.ICommitmentTypeIdentifier GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Esf.ICommitmentTypeIdentifier> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs as an argument to the base constructor, so a handle of the wrong type
			// throws before the wrapper takes ownership. For example, a handle to a
			// java.lang.String produces a message naming java.lang.String and the expected type.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.spongycastle.asn1.esf.CommitmentTypeIdentifier"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check together with the reset below makes a second Dispose skip
			// DeleteGlobalRef instead of freeing the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICommitmentTypeIdentifierInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame, so it is promoted to a global reference and the local one is deleted right
			// away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/asn1/esf/CommitmentTypeIdentifier", typeof (ICommitmentTypeIdentifierInvoker));

	}
}
