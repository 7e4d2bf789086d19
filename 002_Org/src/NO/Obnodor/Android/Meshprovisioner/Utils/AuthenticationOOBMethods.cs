/*
 * Binds a Java enum of four authentication methods to managed code. Each constant property fetches
 * its Java static field on every read. AuthenticationMethod reads a constant's short value,
 * FromValue maps an int back to a constant, and GetAuthenticationMethodName returns a string for
 * one. ValueOf and Values are the standard Java enum lookups, by exact name and over all
 * constants. All these calls are resolved through the single static _members table, using id
 * strings made of a member name and its JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Utils;

[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/utils/AuthenticationOOBMethods", DoNotGenerateAcw=true)]
public sealed class AuthenticationOOBMethods : global::Java.Lang.Enum {

	/// <summary>
	/// Binds to INPUT_OOB_AUTHENTICATION; the three properties below bind to NO_, OUTPUT_ and
	/// STATIC_OOB_AUTHENTICATION in the same way.
	/// </summary>
	[global::Android.Runtime.Register ("INPUT_OOB_AUTHENTICATION")]
	public static global::NO.Obnodor.Android.Meshprovisioner.Utils.AuthenticationOOBMethods InputOobAuthentication {
		get {
			const string __id = "INPUT_OOB_AUTHENTICATION.Lno/obnodor/android/meshprovisioner/utils/AuthenticationOOBMethods;";
			var __rm = _members.StaticFields.GetObjectValue (__id);
			// Ownership of the local reference passes to the returned wrapper; the ! suppresses
			// the nullable warning and performs no check.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.AuthenticationOOBMethods> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	[global::Android.Runtime.Register ("NO_OOB_AUTHENTICATION")]
	public static global::NO.Obnodor.Android.Meshprovisioner.Utils.AuthenticationOOBMethods NoOobAuthentication {
		get {
			const string __id = "NO_OOB_AUTHENTICATION.Lno/obnodor/android/meshprovisioner/utils/AuthenticationOOBMethods;";
			var __rm = _members.StaticFields.GetObjectValue (__id);
			// A new JNI field read is made on each access; no wrapper is stored in this class.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.AuthenticationOOBMethods> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	[global::Android.Runtime.Register ("OUTPUT_OOB_AUTHENTICATION")]
	public static global::NO.Obnodor.Android.Meshprovisioner.Utils.AuthenticationOOBMethods OutputOobAuthentication {
		get {
			const string __id = "OUTPUT_OOB_AUTHENTICATION.Lno/obnodor/android/meshprovisioner/utils/AuthenticationOOBMethods;";
			var __rm = _members.StaticFields.GetObjectValue (__id);
			// The getters differ only in the field name inside the id, so a misspelled name fails
			// at run time when that property is first read.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.AuthenticationOOBMethods> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	[global::Android.Runtime.Register ("STATIC_OOB_AUTHENTICATION")]
	public static global::NO.Obnodor.Android.Meshprovisioner.Utils.AuthenticationOOBMethods StaticOobAuthentication {
		get {
			const string __id = "STATIC_OOB_AUTHENTICATION.Lno/obnodor/android/meshprovisioner/utils/AuthenticationOOBMethods;";
			var __rm = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.AuthenticationOOBMethods> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// A static initializer, so it is ready before the first static member here is used, even
	/// though the constant getters come before it in the class.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/utils/AuthenticationOOBMethods", typeof (AuthenticationOOBMethods));
	/// <summary>
	/// Exposes the Java class handle to other types in this assembly.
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
			// The inherited Java.Lang.Object code looks up members through whatever this returns,
			// so it must be this class's _members.
			return _members;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get {
			// This and ThresholdType name the Java class and managed type of this binding for the
			// base class.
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
	/// Internal, so only this assembly can wrap a reference directly; other code reaches the
	/// constants through the properties and static helpers.
	/// </summary>
	internal AuthenticationOOBMethods (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Calls the Java getAuthenticationMethod() on this constant through a virtual JNI call. The
	/// result is a signed short, while FromValue takes an int.
	/// </summary>
	public unsafe short AuthenticationMethod {
		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='AuthenticationOOBMethods']/method[@name='getAuthenticationMethod' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getAuthenticationMethod", "()S", "")]
		get {
			const string __id = "getAuthenticationMethod.()S";
			try {
				return _members.InstanceMethods.InvokeAbstractInt16Method (__id, this, null);
			} finally {
			}
		}
}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='AuthenticationOOBMethods']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='int']]"
	[global::Android.Runtime.Register ("fromValue", "(I)Lno/obnodor/android/meshprovisioner/utils/AuthenticationOOBMethods;", "")]
	public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Utils.AuthenticationOOBMethods FromValue (int method)
	{
		// Puts the int into a single stack-allocated argument and calls the static Java fromValue;
		// which values match a constant is decided in Java.
		const string __id = "fromValue.(I)Lno/obnodor/android/meshprovisioner/utils/AuthenticationOOBMethods;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (method);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The returned reference is wrapped and its local reference is handed over with it.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.AuthenticationOOBMethods> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='AuthenticationOOBMethods']/method[@name='getAuthenticationMethodName' and count(parameter)=1 and parameter[1][@type='no.obnodor.android.meshprovisioner.utils.AuthenticationOOBMethods']]"
	[global::Android.Runtime.Register ("getAuthenticationMethodName", "(Lno/obnodor/android/meshprovisioner/utils/AuthenticationOOBMethods;)Ljava/lang/String;", "")]
	public static unsafe string? GetAuthenticationMethodName (global::NO.Obnodor.Android.Meshprovisioner.Utils.AuthenticationOOBMethods? type)
	{
		const string __id = "getAuthenticationMethodName.(Lno/obnodor/android/meshprovisioner/utils/AuthenticationOOBMethods;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument reaches Java as a null reference and is not checked here.
			__args [0] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Turns the Java string into a managed string and frees the local reference; null
			// stays null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps type alive until after the call, so the wrapper cannot be finalized while Java
			// is using its handle.
			GC.KeepAlive (type);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='AuthenticationOOBMethods']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lno/obnodor/android/meshprovisioner/utils/AuthenticationOOBMethods;", "")]
	public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Utils.AuthenticationOOBMethods ValueOf (string name)
	{
		const string __id = "valueOf.(Ljava/lang/String;)Lno/obnodor/android/meshprovisioner/utils/AuthenticationOOBMethods;";
		// The Java copy of name is a local reference that the finally block deletes even if
		// valueOf throws.
		var native_name = JNIEnv.NewString (name);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_name);
			// valueOf accepts only a Java constant name such as "STATIC_OOB_AUTHENTICATION". An
			// unknown name causes a Java exception that is raised again in managed code.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.AuthenticationOOBMethods> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			JNIEnv.DeleteLocalRef (native_name);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='AuthenticationOOBMethods']/method[@name='values' and count(parameter)=0]"
	[global::Android.Runtime.Register ("values", "()[Lno/obnodor/android/meshprovisioner/utils/AuthenticationOOBMethods;", "")]
	public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Utils.AuthenticationOOBMethods[] Values ()
	{
		const string __id = "values.()[Lno/obnodor/android/meshprovisioner/utils/AuthenticationOOBMethods;";
		try {
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// The Java values() array is in declaration order and is new on each call; GetArray
			// turns it into a managed array of wrappers.
			return (global::NO.Obnodor.Android.Meshprovisioner.Utils.AuthenticationOOBMethods[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::NO.Obnodor.Android.Meshprovisioner.Utils.AuthenticationOOBMethods));
		} finally {
		}
	}

}
