using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Asn1.Esf {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.asn1.esf']/interface[@name='CommitmentTypeIdentifier']"
	[Register ("org/spongycastle/asn1/esf/CommitmentTypeIdentifier", "", "Org.Spongycastle.Asn1.Esf.ICommitmentTypeIdentifierInvoker")]
	public partial interface ICommitmentTypeIdentifier : IJavaObject, IJavaPeerable {
	}
}
