/*
 * Wraps a Java enum of algorithm kinds, with two constants, FipsP256EllipticCurve and None, each
 * read from its Java static field. Other members convert in both directions between constants and
 * their short values. FromValue maps a short to a constant, and GetAlgorithmType reads a
 * constant's short. GetAlgorithmTypeFromBitMask maps a short to a list of constants, and
 * GetAlgorithmValue maps a short to a signed byte. Every call goes through the static _members
 * table, which is keyed by the name-and-signature strings.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Utils;

[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/utils/AlgorithmType", DoNotGenerateAcw=true)]
public sealed class AlgorithmType : global::Java.Lang.Enum {

	/// <summary>
	/// Maps to the Java constant FIPS_P_256_ELLIPTIC_CURVE; the id must keep the exact Java
	/// spelling, not the managed property name.
	/// </summary>
	[global::Android.Runtime.Register ("FIPS_P_256_ELLIPTIC_CURVE")]
	public static global::NO.Obnodor.Android.Meshprovisioner.Utils.AlgorithmType FipsP256EllipticCurve {
		get {
			const string __id = "FIPS_P_256_ELLIPTIC_CURVE.Lno/obnodor/android/meshprovisioner/utils/AlgorithmType;";
			var __rm = _members.StaticFields.GetObjectValue (__id);
			// The wrapper takes over the local reference, so none is leaked even though this
			// getter runs on every access.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.AlgorithmType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Maps to the Java constant NONE; like the other constant, it is fetched fresh from the static
	/// field on each read.
	/// </summary>
	[global::Android.Runtime.Register ("NONE")]
	public static global::NO.Obnodor.Android.Meshprovisioner.Utils.AlgorithmType None {
		get {
			const string __id = "NONE.Lno/obnodor/android/meshprovisioner/utils/AlgorithmType;";
			var __rm = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.AlgorithmType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Its initializer runs before any static member of this class is first used, so the constant
	/// getters above can rely on it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/utils/AlgorithmType", typeof (AlgorithmType));
	internal static IntPtr class_ref {
		get {
			// Handle of the Java class object, for other types in this assembly that need it.
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get {
			// The base class calls JNI members through this table, so it has to be this class's
			// own table.
			return _members;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get {
			// Together with ThresholdType, tells the base class the Java class and managed type
			// that this binding represents.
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
	/// Attaches a wrapper to a Java reference that already exists; no Java constant is ever created
	/// from managed code.
	/// </summary>
	internal AlgorithmType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='AlgorithmType']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='short']]"
	[global::Android.Runtime.Register ("fromValue", "(S)Lno/obnodor/android/meshprovisioner/utils/AlgorithmType;", "")]
	public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Utils.AlgorithmType FromValue (short method)
	{
		// The short is passed as a JNI short. The Java fromValue picks the constant, and its
		// result is wrapped with no null check.
		const string __id = "fromValue.(S)Lno/obnodor/android/meshprovisioner/utils/AlgorithmType;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (method);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.AlgorithmType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='AlgorithmType']/method[@name='getAlgorithmType' and count(parameter)=0]"
	[global::Android.Runtime.Register ("getAlgorithmType", "()S", "")]
	public unsafe short GetAlgorithmType ()
	{
		const string __id = "getAlgorithmType.()S";
		try {
			// Virtual JNI call to the Java getAlgorithmType() on this constant; the short comes
			// back unchanged, so bits above 0x7FFF show up as a negative number.
			return _members.InstanceMethods.InvokeAbstractInt16Method (__id, this, null);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='AlgorithmType']/method[@name='getAlgorithmTypeDescription' and count(parameter)=1 and parameter[1][@type='no.obnodor.android.meshprovisioner.utils.AlgorithmType']]"
	[global::Android.Runtime.Register ("getAlgorithmTypeDescription", "(Lno/obnodor/android/meshprovisioner/utils/AlgorithmType;)Ljava/lang/String;", "")]
	public static unsafe string? GetAlgorithmTypeDescription (global::NO.Obnodor.Android.Meshprovisioner.Utils.AlgorithmType? type)
	{
		const string __id = "getAlgorithmTypeDescription.(Lno/obnodor/android/meshprovisioner/utils/AlgorithmType;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null type reaches Java as a null reference; how Java treats it is decided on that
			// side.
			__args [0] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Holds the wrapper alive until Java returns, so its handle stays valid for the whole
			// call.
			GC.KeepAlive (type);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='AlgorithmType']/method[@name='getAlgorithmTypeFromBitMask' and count(parameter)=1 and parameter[1][@type='short']]"
	[global::Android.Runtime.Register ("getAlgorithmTypeFromBitMask", "(S)Ljava/util/ArrayList;", "")]
	public static unsafe global::System.Collections.Generic.IList<global::NO.Obnodor.Android.Meshprovisioner.Utils.AlgorithmType>? GetAlgorithmTypeFromBitMask (short algorithmTypeValue)
	{
		const string __id = "getAlgorithmTypeFromBitMask.(S)Ljava/util/ArrayList;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (algorithmTypeValue);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The Java ArrayList is wrapped as a typed IList of constants; the return type is
			// nullable, so a null list from Java comes back as null.
			return global::Android.Runtime.JavaList<global::NO.Obnodor.Android.Meshprovisioner.Utils.AlgorithmType>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='AlgorithmType']/method[@name='getAlgorithmValue' and count(parameter)=1 and parameter[1][@type='short']]"
	[global::Android.Runtime.Register ("getAlgorithmValue", "(S)B", "")]
	public static unsafe sbyte GetAlgorithmValue (short type)
	{
		const string __id = "getAlgorithmValue.(S)B";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (type);
			// A Java byte is signed, so the result ranges from -128 to 127; a Java byte with all
			// bits set arrives as -1, and a caller that needs 255 must mask it with & 0xFF.
			var __rm = _members.StaticMethods.InvokeSByteMethod (__id, __args);
			return __rm;
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='AlgorithmType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lno/obnodor/android/meshprovisioner/utils/AlgorithmType;", "")]
	public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Utils.AlgorithmType ValueOf (string name)
	{
		const string __id = "valueOf.(Ljava/lang/String;)Lno/obnodor/android/meshprovisioner/utils/AlgorithmType;";
		// name becomes a Java string before the try block so that the finally can always delete
		// it.
		var native_name = JNIEnv.NewString (name);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_name);
			// Needs the exact constant name, such as "NONE". Any other string makes Java's valueOf
			// throw, and that exception is raised again on the managed side.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.AlgorithmType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			JNIEnv.DeleteLocalRef (native_name);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='AlgorithmType']/method[@name='values' and count(parameter)=0]"
	[global::Android.Runtime.Register ("values", "()[Lno/obnodor/android/meshprovisioner/utils/AlgorithmType;", "")]
	public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Utils.AlgorithmType[] Values ()
	{
		const string __id = "values.()[Lno/obnodor/android/meshprovisioner/utils/AlgorithmType;";
		try {
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Each call gets a new Java array in declaration order and converts it into a new
			// managed array of wrappers.
			return (global::NO.Obnodor.Android.Meshprovisioner.Utils.AlgorithmType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::NO.Obnodor.Android.Meshprovisioner.Utils.AlgorithmType));
		} finally {
		}
	}

}
