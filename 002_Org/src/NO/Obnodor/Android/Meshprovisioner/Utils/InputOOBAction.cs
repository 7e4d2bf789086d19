/*
 * Wraps a Java enum of input out-of-band actions so that C# code can reach its constants and
 * static helpers through JNI. Each member finds its Java field or method in the shared _members
 * table by name and JNI signature. It passes arguments as JniArgumentValue entries and turns the
 * returned local reference into a managed object, string, array or list. The five constant
 * properties read their Java field each time they are accessed. The static helpers convert between
 * enum constants, short codes, int bit masks, descriptions and authentication byte arrays.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;

namespace NO.Obnodor.Android.Meshprovisioner.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='InputOOBAction']"
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/utils/InputOOBAction", DoNotGenerateAcw=true)]
	public sealed class InputOOBAction : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='InputOOBAction']/field[@name='INPUT_ALPHA_NUMERIC']"
		[Register ("INPUT_ALPHA_NUMERIC")]
		public static
		global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction InputAlphaNumeric {
			get {
				// Reads the Java static field by a key made of its name and its type signature,
				// and GetObject wraps the handle that comes back. TransferLocalRef gives the local
				// reference to the wrapper so that it is released after wrapping. The field is
				// read again on every access rather than cached, and the trailing ! asserts a
				// non-null result.
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction>(_members.StaticFields.GetObjectValue ("INPUT_ALPHA_NUMERIC.Lno/obnodor/android/meshprovisioner/utils/InputOOBAction;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='InputOOBAction']/field[@name='INPUT_NUMERIC']"
		[Register ("INPUT_NUMERIC")]
		public static
		global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction InputNumeric {
			get {
				// The text before the dot names the Java field and the text after it is the
				// field's JNI type. Both must match the Java class, or the lookup fails at run
				// time.
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction>(_members.StaticFields.GetObjectValue ("INPUT_NUMERIC.Lno/obnodor/android/meshprovisioner/utils/InputOOBAction;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='InputOOBAction']/field[@name='NO_INPUT']"
		[Register ("NO_INPUT")]
		public static
		global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction NoInput {
			get {
				// The Java field name in this key is NO_INPUT, which differs from the C# property
				// name; the Register attribute above carries the same Java name.
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction>(_members.StaticFields.GetObjectValue ("NO_INPUT.Lno/obnodor/android/meshprovisioner/utils/InputOOBAction;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='InputOOBAction']/field[@name='PUSH']"
		[Register ("PUSH")]
		public static
		global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction Push {
			get {
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction>(_members.StaticFields.GetObjectValue ("PUSH.Lno/obnodor/android/meshprovisioner/utils/InputOOBAction;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='InputOOBAction']/field[@name='TWIST']"
		[Register ("TWIST")]
		public static
		global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction Twist {
			get {
				// This is the last of the five constant getters. A constant added on the Java side
				// needs a matching property here with its own Register name and lookup key.
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction>(_members.StaticFields.GetObjectValue ("TWIST.Lno/obnodor/android/meshprovisioner/utils/InputOOBAction;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Holds the JNI class name and the managed type for every field and method lookup in this
		/// class. It is static, so the instance method and all static helpers share one table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/utils/InputOOBAction", typeof (InputOOBAction));

		/// <summary>
		/// Exposes the JNI handle of the Java class to code in the same assembly; new hides the
		/// base member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared _members table to the Java.Lang.Object base, which uses it for instance
		/// calls such as GetInputOOBAction.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't resolve CallableWrappers. Preserve Members of All CallableWrappers.In the future, try using a TypeMap<TJavaObject, TCallableWrapper> strategy.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's Java class handle to the base type, paired with ThresholdType
		/// below.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't resolve CallableWrappers. Preserve Members of All CallableWrappers.In the future, try using a TypeMap<TJavaObject, TCallableWrapper> strategy.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't resolve CallableWrappers. Preserve Members of All CallableWrappers.In the future, try using a TypeMap<TJavaObject, TCallableWrapper> strategy.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer says whether the wrapper takes over the
		/// local reference. The enum has no public constructor, so instances come from handles
		/// returned by Java.
		/// </summary>
		internal InputOOBAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='InputOOBAction']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='short']]"
		[Register ("fromValue", "(S)Lno/obnodor/android/meshprovisioner/utils/InputOOBAction;", "")]
		public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction? FromValue (short method)
		{
			// The key is the Java method name, a dot and its JNI signature. (S) means one short
			// argument, and the return type is this enum.
			const string __id = "fromValue.(S)Lno/obnodor/android/meshprovisioner/utils/InputOOBAction;";
			// Arguments go into a stack-allocated array sized to the parameter count, which is why
			// these methods are marked unsafe.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (method);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The return type is nullable, so callers must check the result before using it.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='InputOOBAction']/method[@name='generateInputOOBAuthenticationValue' and count(parameter)=2 and parameter[1][@type='no.obnodor.android.meshprovisioner.utils.InputOOBAction'] and parameter[2][@type='byte[]']]"
		[Register ("generateInputOOBAuthenticationValue", "(Lno/obnodor/android/meshprovisioner/utils/InputOOBAction;[B)[B", "")]
		public static unsafe byte[] GenerateInputOOBAuthenticationValue (global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction? inputOOBAction, byte[] input)
		{
			const string __id = "generateInputOOBAuthenticationValue.(Lno/obnodor/android/meshprovisioner/utils/InputOOBAction;[B)[B";
			// Copies the managed input into a new Java byte array held as a local reference; the
			// finally block below copies it back and releases it.
			IntPtr native_input = JNIEnv.NewArray (input);
			try {
				var __args = stackalloc JniArgumentValue [2];
				// A null action is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (inputOOBAction == null ? IntPtr.Zero : ((global::Java.Lang.Object) inputOOBAction).Handle);
				__args [1] = new JniArgumentValue (native_input);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Builds a new managed byte[] from the returned Java array; TransferLocalRef lets
				// the conversion release the local reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// This runs on success and on exception. Copying back makes any change Java made
				// to its array visible in the caller's input, and deleting the local reference
				// keeps the JNI local reference table from filling. Both steps are skipped when
				// input is null.
				if (input != null) {
					JNIEnv.CopyArray (native_input, input);
					JNIEnv.DeleteLocalRef (native_input);
				}
				// Keeps both managed arguments reachable until the Java call returns, so that the
				// action's handle is not released while Java still uses it.
				GC.KeepAlive (inputOOBAction);
				GC.KeepAlive (input);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='InputOOBAction']/method[@name='getInputOOBAction' and count(parameter)=0]"
		[Register ("getInputOOBAction", "()S", "")]
		public unsafe short GetInputOOBAction ()
		{
			const string __id = "getInputOOBAction.()S";
			// Calls the method on this object's Java peer. The signature ()S means the value
			// arrives as a 16-bit short.
			return _members.InstanceMethods.InvokeAbstractInt16Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='InputOOBAction']/method[@name='getInputOOBActionDescription' and count(parameter)=1 and parameter[1][@type='no.obnodor.android.meshprovisioner.utils.InputOOBAction']]"
		[Register ("getInputOOBActionDescription", "(Lno/obnodor/android/meshprovisioner/utils/InputOOBAction;)Ljava/lang/String;", "")]
		public static unsafe string GetInputOOBActionDescription (global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction type)
		{
			const string __id = "getInputOOBActionDescription.(Lno/obnodor/android/meshprovisioner/utils/InputOOBAction;)Ljava/lang/String;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null type becomes a zero handle even though the parameter is not marked
				// nullable.
				__args [0] = new JniArgumentValue (type == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Converts the returned Java string and releases its local reference; ! asserts
				// that the result is non-null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (type);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='InputOOBAction']/method[@name='getInputOOBActionValue' and count(parameter)=1 and parameter[1][@type='no.obnodor.android.meshprovisioner.utils.InputOOBAction']]"
		[Register ("getInputOOBActionValue", "(Lno/obnodor/android/meshprovisioner/utils/InputOOBAction;)I", "")]
		public static unsafe int GetInputOOBActionValue (global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction? type)
		{
			// This overload takes an enum instance and returns a 32-bit int (I), wider than the
			// short code the other overload takes.
			const string __id = "getInputOOBActionValue.(Lno/obnodor/android/meshprovisioner/utils/InputOOBAction;)I";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (type == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				// The result is primitive, so no returned reference has to be converted or freed;
				// the finally block only keeps type alive.
				return _members.StaticMethods.InvokeInt32Method (__id, __args);
			} finally {
				GC.KeepAlive (type);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='InputOOBAction']/method[@name='getInputOOBActionValue' and count(parameter)=1 and parameter[1][@type='short']]"
		[Register ("getInputOOBActionValue", "(S)I", "")]
		public static unsafe int GetInputOOBActionValue (short type)
		{
			// This overload is keyed on a short code. Only primitives are involved, so it has no
			// try/finally.
			const string __id = "getInputOOBActionValue.(S)I";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (type);
			return _members.StaticMethods.InvokeInt32Method (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='InputOOBAction']/method[@name='getInputOOOBAuthenticationValue' and count(parameter)=2 and parameter[1][@type='short'] and parameter[2][@type='byte']]"
		[Register ("getInputOOOBAuthenticationValue", "(SB)[B", "")]
		public static unsafe byte[] GetInputOOOBAuthenticationValue (short inputOOBAction, sbyte size)
		{
			// The method name has three O's, matching the Java method it looks up. A rename on
			// only one side breaks the lookup at run time.
			const string __id = "getInputOOOBAuthenticationValue.(SB)[B";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (inputOOBAction);
			// size is a signed byte (B in the signature), so only -128..127 can be passed; a size
			// of 200, for example, cannot be expressed.
			__args [1] = new JniArgumentValue (size);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='InputOOBAction']/method[@name='parseInputActionsFromBitMask' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("parseInputActionsFromBitMask", "(I)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction>? ParseInputActionsFromBitMask (int inputAction)
		{
			// An int bit mask goes in, and a Java ArrayList of enum constants comes out.
			const string __id = "parseInputActionsFromBitMask.(I)Ljava/util/ArrayList;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (inputAction);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Wraps the returned Java list as an IList of InputOOBAction; the result may be null,
			// so check it before enumerating.
			return global::Android.Runtime.JavaList<global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='InputOOBAction']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lno/obnodor/android/meshprovisioner/utils/InputOOBAction;", "")]
		public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction? ValueOf (string? name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lno/obnodor/android/meshprovisioner/utils/InputOOBAction;";
			// Creates a Java string local reference for name; the finally block deletes it whether
			// or not the call throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='InputOOBAction']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lno/obnodor/android/meshprovisioner/utils/InputOOBAction;", "")]
		public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction[] Values ()
		{
			// values takes no arguments, so null is passed in place of an argument array.
			const string __id = "values.()[Lno/obnodor/android/meshprovisioner/utils/InputOOBAction;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Converts the returned Java array into a managed array, wrapping each element as an
			// InputOOBAction.
			return (global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction));
		}
	}
}
