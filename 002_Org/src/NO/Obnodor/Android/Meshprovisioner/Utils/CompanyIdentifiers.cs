/*
 * Wraps a Java class whose one static method, GetCompanyName, passes a short identifier to Java
 * and returns the name it produces. A public constructor creates a Java instance through the usual
 * start, attach and finish steps. The static _members table resolves both members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Utils;

[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/utils/CompanyIdentifiers", DoNotGenerateAcw=true)]
public class CompanyIdentifiers : global::Java.Lang.Object {

	/// <summary>
	/// Finds the Java constructor and getCompanyName by their id strings for this class.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/utils/CompanyIdentifiers", typeof (CompanyIdentifiers));
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get {
			return _members;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get {
			return _members.ManagedPeerType;
		}
	}

	/// <summary>
	/// Wraps an existing Java reference, for subclasses and for objects handed over from Java.
	/// </summary>
	protected CompanyIdentifiers (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='CompanyIdentifiers']/constructor[@name='CompanyIdentifiers' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe CompanyIdentifiers () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// If a Java object is already attached to this instance, no second one is created.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;
		// StartCreateInstance allocates the object for the runtime type, SetHandle attaches it,
		// and only then does FinishCreateInstance run the Java constructor. This way the wrapper
		// is in place before any Java code runs during construction.
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='CompanyIdentifiers']/method[@name='getCompanyName' and count(parameter)=1 and parameter[1][@type='short']]"
	[global::Android.Runtime.Register ("getCompanyName", "(S)Ljava/lang/String;", "")]
	public static unsafe string? GetCompanyName (short companyIdentifier)
	{
		const string __id = "getCompanyName.(S)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Identifiers go to Java as signed 16-bit values, so one above 32767 must be cast
			// unchecked; for example, 0x8000 is passed as -32768.
			__args [0] = new JniArgumentValue (companyIdentifier);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The Java string result is converted, and its local reference is released; null from
			// Java gives null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

}
