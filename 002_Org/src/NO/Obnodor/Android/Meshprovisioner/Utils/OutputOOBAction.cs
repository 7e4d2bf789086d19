/*
 * Wraps the Java enum OutputOOBAction so C# can read its constants and call its helpers. Each of
 * the six constant properties reads a Java static field on every access. The static methods turn
 * their arguments into JNI values (strings, enum handles, shorts, ints), call the Java static
 * method with the registered name and signature, and convert the result back into a C# string,
 * int, byte array, list or enum wrapper. GetOutputOOBAction is the only instance method, and it
 * reads a short from the enum value itself. All lookups go through the shared static _members
 * table.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;
using Java.Interop;


namespace NO.Obnodor.Android.Meshprovisioner.Utils {

	/// <summary>
	/// Registered against the Java enum class. It is sealed because a Java enum has a fixed set of
	/// instances that cannot be subclassed.
	/// </summary>
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/utils/OutputOOBAction", DoNotGenerateAcw=true)]
	public sealed class OutputOOBAction : global::Java.Lang.Enum {

		/// <summary>
		/// Each constant getter reads the static field named before the dot in its key, with the
		/// field's JNI type after the dot, and wraps the returned reference. The field is read
		/// again on every access.
		/// </summary>
		[global::Android.Runtime.Register ("BEEP")]
		public static global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction Beep {
			get {
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction> (_members.StaticFields.GetObjectValue ("BEEP.Lno/obnodor/android/meshprovisioner/utils/OutputOOBAction;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("BLINK")]
		public static global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction Blink {
			get {
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction> (_members.StaticFields.GetObjectValue ("BLINK.Lno/obnodor/android/meshprovisioner/utils/OutputOOBAction;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("NO_OUTPUT")]
		public static global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction NoOutput {
			get {
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction> (_members.StaticFields.GetObjectValue ("NO_OUTPUT.Lno/obnodor/android/meshprovisioner/utils/OutputOOBAction;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("OUTPUT_ALPHA_NUMERIC")]
		public static global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction OutputAlphaNumeric {
			get {
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction> (_members.StaticFields.GetObjectValue ("OUTPUT_ALPHA_NUMERIC.Lno/obnodor/android/meshprovisioner/utils/OutputOOBAction;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("OUTPUT_NUMERIC")]
		public static global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction OutputNumeric {
			get {
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction> (_members.StaticFields.GetObjectValue ("OUTPUT_NUMERIC.Lno/obnodor/android/meshprovisioner/utils/OutputOOBAction;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// VIBRATE is the last of the six constants here. A Java constant without a matching
		/// property cannot be reached by name from C#, but Values() still returns it.
		/// </summary>
		[global::Android.Runtime.Register ("VIBRATE")]
		public static global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction Vibrate {
			get {
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction> (_members.StaticFields.GetObjectValue ("VIBRATE.Lno/obnodor/android/meshprovisioner/utils/OutputOOBAction;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI class handle for the enum class, taken from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Calls made through the base Java.Lang.Enum resolve against this enum class through this
		/// table.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class and managed type for the base class, both taken from _members.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal because C# code cannot create enum values. It only wraps references that come
		/// from Java, such as the static fields above.
		/// </summary>
		internal OutputOOBAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='OutputOOBAction']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='short']]"
		[Register ("fromValue", "(S)Lno/obnodor/android/meshprovisioner/utils/OutputOOBAction;", "")]
		public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction FromValue (short method)
		{
			// The short is passed to Java fromValue unchanged.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (method);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("fromValue.(S)Lno/obnodor/android/meshprovisioner/utils/OutputOOBAction;", __args);
			// TransferLocalRef lets the wrapper release the returned local reference, so repeated
			// calls do not pile up local references.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='OutputOOBAction']/method[@name='generateOutputOOBAuthenticationValue' and count(parameter)=2 and parameter[1][@type='no.obnodor.android.meshprovisioner.utils.OutputOOBAction'] and parameter[2][@type='java.lang.String']]"
		[Register ("generateOutputOOBAuthenticationValue", "(Lno/obnodor/android/meshprovisioner/utils/OutputOOBAction;Ljava/lang/String;)[B", "")]
		public static unsafe byte[] GenerateOutputOOBAuthenticationValue (global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction outputActionType, string input)
		{
			// Creates a Java string from input as a local reference; the finally below deletes it
			// whether or not the call throws.
			IntPtr native_input = JNIEnv.NewString (input);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null action is sent as a null Java reference.
				__args [0] = new JniArgumentValue (outputActionType == null ? IntPtr.Zero : ((global::Java.Lang.Object) outputActionType).Handle);
				__args [1] = new JniArgumentValue (native_input);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("generateOutputOOBAuthenticationValue.(Lno/obnodor/android/meshprovisioner/utils/OutputOOBAction;Ljava/lang/String;)[B", __args);
				// GetArray copies the returned Java byte array into a new managed byte[].
				// TransferLocalRef then releases the Java array's local reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// The string's local reference must be freed here because nothing else owns it.
				// KeepAlive keeps the enum wrapper alive until its handle has been used.
				JNIEnv.DeleteLocalRef (native_input);
				global::System.GC.KeepAlive (outputActionType);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='OutputOOBAction']/method[@name='getOutputOOBAction' and count(parameter)=0]"
		[Register ("getOutputOOBAction", "()S", "")]
		public unsafe short GetOutputOOBAction ()
		{
			// Instance call on this enum value. The signature ()S means Java returns a 16-bit
			// short, which maps directly to C# short.
			return _members.InstanceMethods.InvokeAbstractInt16Method ("getOutputOOBAction.()S", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='OutputOOBAction']/method[@name='getOutputOOBActionDescription' and count(parameter)=1 and parameter[1][@type='no.obnodor.android.meshprovisioner.utils.OutputOOBAction']]"
		[Register ("getOutputOOBActionDescription", "(Lno/obnodor/android/meshprovisioner/utils/OutputOOBAction;)Ljava/lang/String;", "")]
		public static unsafe string GetOutputOOBActionDescription (global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction? type)
		{
			// A null type is passed as a null reference. GetString converts the returned Java
			// string and releases its local reference.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (type == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getOutputOOBActionDescription.(Lno/obnodor/android/meshprovisioner/utils/OutputOOBAction;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (type);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='OutputOOBAction']/method[@name='getOutputOOBActionValue' and count(parameter)=1 and parameter[1][@type='no.obnodor.android.meshprovisioner.utils.OutputOOBAction']]"
		[Register ("getOutputOOBActionValue", "(Lno/obnodor/android/meshprovisioner/utils/OutputOOBAction;)I", "")]
		public static unsafe int GetOutputOOBActionValue (global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction? type)
		{
			// Overload taking an enum value. The short overload below reaches a different Java
			// method, chosen by signature.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (type == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				return _members.StaticMethods.InvokeInt32Method ("getOutputOOBActionValue.(Lno/obnodor/android/meshprovisioner/utils/OutputOOBAction;)I", __args);
			} finally {
				global::System.GC.KeepAlive (type);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='OutputOOBAction']/method[@name='getOutputOOBActionValue' and count(parameter)=1 and parameter[1][@type='short']]"
		[Register ("getOutputOOBActionValue", "(S)I", "")]
		public static unsafe int GetOutputOOBActionValue (short actionType)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (actionType);
			return _members.StaticMethods.InvokeInt32Method ("getOutputOOBActionValue.(S)I", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='OutputOOBAction']/method[@name='parseOutputActionsFromBitMask' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("parseOutputActionsFromBitMask", "(I)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction> ParseOutputActionsFromBitMask (int outputAction)
		{
			// Passes the int mask to Java unchanged and wraps the returned ArrayList as an IList;
			// FromJniHandle takes over the local reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (outputAction);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("parseOutputActionsFromBitMask.(I)Ljava/util/ArrayList;", __args);
			return global::Android.Runtime.JavaList<global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='OutputOOBAction']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lno/obnodor/android/meshprovisioner/utils/OutputOOBAction;", "")]
		public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction ValueOf (string name)
		{
			// valueOf takes a constant's Java name, such as "BEEP" for the Beep property. The Java
			// string made from it is deleted in the finally.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lno/obnodor/android/meshprovisioner/utils/OutputOOBAction;", __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='OutputOOBAction']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lno/obnodor/android/meshprovisioner/utils/OutputOOBAction;", "")]
		public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction[] Values ()
		{
			// Calls Java values() and copies the returned array into a new C# array of wrappers on
			// each call, so changing the returned array does not affect the enum.
			return (global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lno/obnodor/android/meshprovisioner/utils/OutputOOBAction;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction));
		}

		/// <summary>
		/// Shared JNI member table that resolves every field and method key in this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/utils/OutputOOBAction", typeof (OutputOOBAction));
	}
}
