/*
 * Lets managed code use a Java enum of address kinds through JNI. Each of the four constant
 * properties reads its Java static field on every access and wraps the reference it gets back. The
 * static helpers call the matching Java static methods and turn the results into wrappers, strings
 * or an array. Every lookup goes through the one static _members table, which finds fields and
 * methods by their id strings and is also what the overridden peer properties hand to the base
 * class. The constructor only wraps a Java object that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Utils;

[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/utils/AddressType", DoNotGenerateAcw=true)]
public sealed class AddressType : global::Java.Lang.Enum {

	/// <summary>
	/// Binds this property to the Java field GROUP_ADDRESS; the three constants below follow the
	/// same pattern, each with its own field name.
	/// </summary>
	[global::Android.Runtime.Register ("GROUP_ADDRESS")]
	public static global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressType GroupAddress {
		get {
			// The id is the Java field name, a dot, then the field's JNI type signature, so a
			// renamed or retyped Java field fails this lookup at run time, not at build time.
			const string __id = "GROUP_ADDRESS.Lno/obnodor/android/meshprovisioner/utils/AddressType;";
			var __rm = _members.StaticFields.GetObjectValue (__id);
			// TransferLocalRef gives the local reference from the field read to the wrapper, so
			// nothing here has to delete it; the ! only silences the nullable warning and adds no
			// check.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	[global::Android.Runtime.Register ("UNASSIGNED_ADDRESS")]
	public static global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressType UnassignedAddress {
		get {
			const string __id = "UNASSIGNED_ADDRESS.Lno/obnodor/android/meshprovisioner/utils/AddressType;";
			var __rm = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	[global::Android.Runtime.Register ("UNICAST_ADDRESS")]
	public static global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressType UnicastAddress {
		get {
			const string __id = "UNICAST_ADDRESS.Lno/obnodor/android/meshprovisioner/utils/AddressType;";
			var __rm = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	[global::Android.Runtime.Register ("VIRTUAL_ADDRESS")]
	public static global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressType VirtualAddress {
		get {
			const string __id = "VIRTUAL_ADDRESS.Lno/obnodor/android/meshprovisioner/utils/AddressType;";
			// Like the other constants, this reads the field again on each access and keeps no
			// wrapper in a field of its own.
			var __rm = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Shared by every member of this class, it ties the Java class name to this managed type.
	/// Because it is a static initializer, it runs before the first use of any static property or
	/// method here, even though it is declared after them.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/utils/AddressType", typeof (AddressType));
	/// <summary>
	/// Raw JNI handle of the Java class, for other code in this assembly that needs the class
	/// reference itself.
	/// </summary>
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get {
			// Returning _members makes the inherited Java.Lang.Object code resolve members through
			// this class's table rather than the base class's.
			return _members;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get {
			// ThresholdClass and ThresholdType report to the base class which Java class and
			// managed type this binding stands for.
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
	/// Only attaches a wrapper to an existing Java reference. Because it is internal, callers
	/// outside this assembly get constants only through the properties, FromValue, ValueOf or
	/// Values.
	/// </summary>
	internal AddressType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Calls the Java getType() on this constant through a virtual JNI call and returns its int
	/// unchanged.
	/// </summary>
	public unsafe int Type {
		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='AddressType']/method[@name='getType' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getType", "()I", "")]
		get {
			const string __id = "getType.()I";
			try {
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			} finally {
			}
		}
}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='AddressType']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='int']]"
	[global::Android.Runtime.Register ("fromValue", "(I)Lno/obnodor/android/meshprovisioner/utils/AddressType;", "")]
	public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressType FromValue (int method)
	{
		// Packs the int into a one-slot argument array on the stack, calls the static Java
		// fromValue and wraps the result; the Java side decides what a value with no matching
		// constant yields.
		const string __id = "fromValue.(I)Lno/obnodor/android/meshprovisioner/utils/AddressType;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (method);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='AddressType']/method[@name='getTypeName' and count(parameter)=1 and parameter[1][@type='no.obnodor.android.meshprovisioner.utils.AddressType']]"
	[global::Android.Runtime.Register ("getTypeName", "(Lno/obnodor/android/meshprovisioner/utils/AddressType;)Ljava/lang/String;", "")]
	public static unsafe string? GetTypeName (global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressType? type)
	{
		const string __id = "getTypeName.(Lno/obnodor/android/meshprovisioner/utils/AddressType;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null type is sent to Java as a null reference (IntPtr.Zero) and is not rejected
			// here.
			__args [0] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// GetString builds a managed string from the Java result and releases its local
			// reference; a null Java string gives null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps the wrapper reachable until the Java call has returned, so a collection cannot
			// release its handle while Java still uses it.
			GC.KeepAlive (type);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='AddressType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lno/obnodor/android/meshprovisioner/utils/AddressType;", "")]
	public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressType ValueOf (string name)
	{
		const string __id = "valueOf.(Ljava/lang/String;)Lno/obnodor/android/meshprovisioner/utils/AddressType;";
		// The Java string is created before the try, and the finally deletes this local reference
		// whether or not the call throws.
		var native_name = JNIEnv.NewString (name);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_name);
			// Java's enum valueOf needs the exact constant name, such as "UNICAST_ADDRESS" and not
			// the property name UnicastAddress. An unknown name makes Java throw
			// IllegalArgumentException, which reaches the caller as a managed exception.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			JNIEnv.DeleteLocalRef (native_name);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='AddressType']/method[@name='values' and count(parameter)=0]"
	[global::Android.Runtime.Register ("values", "()[Lno/obnodor/android/meshprovisioner/utils/AddressType;", "")]
	public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressType[] Values ()
	{
		const string __id = "values.()[Lno/obnodor/android/meshprovisioner/utils/AddressType;";
		try {
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Java's values() returns a fresh array in declaration order, and GetArray turns it
			// into a new managed array of wrappers, so changing the result does not affect later
			// calls.
			return (global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressType));
		} finally {
		}
	}

}
