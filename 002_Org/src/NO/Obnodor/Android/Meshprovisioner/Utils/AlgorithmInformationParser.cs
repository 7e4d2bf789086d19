/*
 * Gives managed code the static ParseAlgorithm call, which passes a short to the Java
 * parseAlgorithm method and returns the string it produces. A no-argument constructor also creates
 * the Java object. The JNI member table and the overridden peer properties work the same way as in
 * the enum bindings nearby.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Utils;

[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/utils/AlgorithmInformationParser", DoNotGenerateAcw=true)]
public class AlgorithmInformationParser : global::Java.Lang.Object {

	/// <summary>
	/// Looks up the constructor and parseAlgorithm by their id strings for every member of this
	/// class.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/utils/AlgorithmInformationParser", typeof (AlgorithmInformationParser));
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
	/// Wraps an existing Java reference; being protected, it is the path for subclasses and for
	/// wrapping objects that already exist in Java.
	/// </summary>
	protected AlgorithmInformationParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='AlgorithmInformationParser']/constructor[@name='AlgorithmInformationParser' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe AlgorithmInformationParser () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle means a Java object is already attached to this instance, so a second
		// one is not created.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;
		// Allocation uses the runtime type, so a managed subclass gets its own Java class.
		// SetHandle attaches the new reference before FinishCreateInstance runs the Java
		// constructor, so the object already has its wrapper during construction.
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='AlgorithmInformationParser']/method[@name='parseAlgorithm' and count(parameter)=1 and parameter[1][@type='short']]"
	[global::Android.Runtime.Register ("parseAlgorithm", "(S)Ljava/lang/String;", "")]
	public static unsafe string? ParseAlgorithm (short type)
	{
		const string __id = "parseAlgorithm.(S)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A Java short is signed 16-bit, so a raw value above 32767 must be passed in its
			// negative form; for example, 0xFFFF is passed as -1.
			__args [0] = new JniArgumentValue (type);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// A null Java string gives null, which matches the nullable return type.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

}
