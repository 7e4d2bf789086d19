/*
 * Exposes a Java provisioning-state class and its nested enum to C# by forwarding each member call
 * through JNI, using the static _members table, which is keyed by the Java class name. Calls from
 * C# into Java pass "name.signature" strings to the InstanceMethods or StaticMethods helpers and
 * wrap any returned local reference in a managed peer. Calls from Java into C# overrides run the
 * other way: the Register attributes name Get*Handler methods, which lazily build delegates around
 * the n_* callbacks, and these resolve the Java object to its peer and call the virtual member.
 * The nested ProvisioningFailureCode reads its constants from Java static fields and converts
 * between int codes, names and enum values. ParseProvisioningFailure passes a Context and an int
 * to a Java static method and returns its string result.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Provisionerstates {
	[Register ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningFailedState", DoNotGenerateAcw=true)]
	public partial class ProvisioningFailedState : global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState {

		/// <summary>
		/// Each field caches the delegate for one overridable Java method; it stays null until its
		/// Get*Handler runs, which happens only when native methods are registered for a managed
		/// subclass.
		/// </summary>
		static Delegate? cb_getErrorCode;
		static Delegate? cb_executeSend;
		static Delegate? cb_getState;
		static Delegate? cb_parseData_arrayB;
		/// <summary>
		/// Hides the base class_ref so that this type reports its own Java class handle, taken from
		/// _members, instead of the ProvisioningState class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this type's member table, so JNI lookups for calls on this object resolve
		/// against this Java class rather than the base class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Used to prevent the trimmer from trimming this type.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}


		/// <summary>
		/// Together with ThresholdType, reports the Java class and managed type this peer binds to;
		/// the runtime compares them with an instance's actual type to decide whether the instance
		/// is a managed subclass.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Used to prevent the trimmer from trimming this type.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Used to prevent the trimmer from trimming this type.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example one returned from a Java call;
		/// transfer says whether this peer takes over the JNI reference or leaves it to the caller.
		/// </summary>
		protected ProvisioningFailedState (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// The class name must match the Register name exactly, because every field and method
		/// lookup in this type is resolved against that Java class.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningFailedState", typeof (ProvisioningFailedState));
		[Register ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningFailedState$ProvisioningFailureCode", DoNotGenerateAcw=true)]
		public sealed partial class ProvisioningFailureCode : global::Java.Lang.Enum {

			/// <summary>
			/// Each read fetches the static field again, using the "NAME.Ltype;" key, and
			/// TransferLocalRef hands the returned local reference to the new peer; nothing is
			/// cached on the C# side.
			/// </summary>
			[Register ("CANNOT_ASSIGN_ADDRESSES")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode CannotAssignAddresses {
				get {
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode> (_members.StaticFields.GetObjectValue ("CANNOT_ASSIGN_ADDRESSES.Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningFailedState$ProvisioningFailureCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CONFIRMATION_FAILED")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode ConfirmationFailed {
				get {
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode> (_members.StaticFields.GetObjectValue ("CONFIRMATION_FAILED.Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningFailedState$ProvisioningFailureCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("DECRYPTION_FAILED")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode DecryptionFailed {
				get {
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode> (_members.StaticFields.GetObjectValue ("DECRYPTION_FAILED.Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningFailedState$ProvisioningFailureCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("INVALID_FORMAT")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode InvalidFormat {
				get {
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode> (_members.StaticFields.GetObjectValue ("INVALID_FORMAT.Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningFailedState$ProvisioningFailureCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("INVALID_PDU")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode InvalidPdu {
				get {
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode> (_members.StaticFields.GetObjectValue ("INVALID_PDU.Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningFailedState$ProvisioningFailureCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("OUT_OF_RESOURCES")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode OutOfResources {
				get {
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode> (_members.StaticFields.GetObjectValue ("OUT_OF_RESOURCES.Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningFailedState$ProvisioningFailureCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("PROHIBITED")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode Prohibited {
				get {
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode> (_members.StaticFields.GetObjectValue ("PROHIBITED.Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningFailedState$ProvisioningFailureCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("UNEXPECTED_ERROR")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode UnexpectedError {
				get {
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode> (_members.StaticFields.GetObjectValue ("UNEXPECTED_ERROR.Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningFailedState$ProvisioningFailureCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("UNEXPECTED_PDU")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode UnexpectedPdu {
				get {
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode> (_members.StaticFields.GetObjectValue ("UNEXPECTED_PDU.Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningFailedState$ProvisioningFailureCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("UNKNOWN_ERROR_CODE")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode UnknownErrorCode {
				get {
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode> (_members.StaticFields.GetObjectValue ("UNKNOWN_ERROR_CODE.Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningFailedState$ProvisioningFailureCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Hides the outer class's class_ref, so the enum reports its own Java class
			/// ($ProvisioningFailureCode) and not ProvisioningFailedState.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Used to prevent the trimmer from trimming this type.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}


			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Used to prevent the trimmer from trimming this type.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Used to prevent the trimmer from trimming this type.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal so that only the runtime wraps existing enum constants; other code gets
			/// instances from the static properties, FromErrorCode, ValueOf or Values.
			/// </summary>
			internal ProvisioningFailureCode (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			static readonly JniPeerMembers _members =  new XAPeerMembers ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningFailedState$ProvisioningFailureCode", typeof (ProvisioningFailureCode));

			/// <summary>
			/// Uses a nonvirtual call because this sealed wrapper cannot be subclassed from C#, so
			/// the Java getErrorCode is always the one that runs; it returns the int held by the
			/// Java constant.
			/// </summary>
			public unsafe int ErrorCode {
				[Register ("getErrorCode", "()I", "")]
				get {
					const string __id = "getErrorCode.()I";
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningFailedState.ProvisioningFailureCode']/method[@name='fromErrorCode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromErrorCode", "(I)Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningFailedState$ProvisioningFailureCode;", "")]
			public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode FromErrorCode (int errorCode)
			{
				// The int is packed into a one-slot JNI argument array on the stack, and the
				// returned local reference is handed to the peer that GetObject creates.
				const string __id = "fromErrorCode.(I)Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningFailedState$ProvisioningFailureCode;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (errorCode);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("valueOf", "(Ljava/lang/String;)Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningFailedState$ProvisioningFailureCode;", "")]
			public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode ValueOf (string? name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningFailedState$ProvisioningFailureCode;";
				// The C# name becomes a Java string local reference, and the finally block deletes
				// it even when the Java call throws.
				var native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Java's generated valueOf throws IllegalArgumentException for a name that
					// matches no constant, and NullPointerException for a null name; either one
					// reaches C# as a Java exception.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[Register ("values", "()[Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningFailedState$ProvisioningFailureCode;", "")]
			public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode[] Values ()
			{
				const string __id = "values.()[Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningFailedState$ProvisioningFailureCode;";
				// The Java array holds the constants in declaration order, and GetArray takes over
				// its local reference while building a managed array of peers.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState.ProvisioningFailureCode));
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningFailedState']/constructor[@name='ProvisioningFailedState' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ProvisioningFailedState () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached to this peer, as happens
			// when Java itself constructed the object, so a second Java instance must not be
			// created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			// Passing the runtime type lets a managed subclass get its own Java class instead of
			// this one; SetHandle has to attach the new reference before FinishCreateInstance runs
			// the Java constructor on it.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Named in the Register attribute on ErrorCode; it builds the delegate on its first call
		/// and returns the cached one after that.
		/// </summary>
		private static Delegate GetGetErrorCodeHandler ()
		{
			if (cb_getErrorCode is null)
				cb_getErrorCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetErrorCode);
			return cb_getErrorCode;
		}

		/// <summary>
		/// Entry point for Java calls to getErrorCode on a managed subclass; DoNotTransfer is used
		/// because native__this is borrowed from Java and must not be released here.
		/// </summary>
		static int n_GetErrorCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches through the virtual property, so a subclass override answers; without an
			// override, the base implementation calls the Java method.
			return __this.ErrorCode;
		}

		static Delegate GetExecuteSendHandler ()
		{
			if (cb_executeSend is null)
				cb_executeSend = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ExecuteSend);
			return cb_executeSend;
		}

		static void n_ExecuteSend (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ExecuteSend ();
		}

		static Delegate GetGetStateHandler ()
		{
			if (cb_getState is null)
				cb_getState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetState);
			return cb_getState;
		}

		static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle returns a new local reference that Java owns once the callback
			// returns.
			return JNIEnv.ToLocalJniHandle (__this.GetState ());
		}

		static Delegate GetParseData_arrayBHandler ()
		{
			if (cb_parseData_arrayB is null)
				cb_parseData_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ParseData_arrayB);
			return cb_parseData_arrayB;
		}

		static bool n_ParseData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			var __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningFailedState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java's byte array is copied into a new managed array, and any changes the override
			// makes are copied back afterwards so that the Java caller sees edits made in place.
			byte[]? data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.ParseData (data);
			if (data is not null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}

		/// <summary>
		/// InvokeVirtualInt32Method makes a virtual Java call when the object's type is exactly
		/// this class; for a managed subclass it calls this class's Java method nonvirtually, which
		/// keeps it from looping back into n_GetErrorCode.
		/// </summary>
		public virtual unsafe int ErrorCode {
			[Register ("getErrorCode", "()I", "GetGetErrorCodeHandler")]
			get {
				const string __id = "getErrorCode.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		[Register ("executeSend", "()V", "GetExecuteSendHandler")]
		public override unsafe void ExecuteSend ()
		{
			// Forwards to Java's executeSend with no arguments; the same virtual or nonvirtual
			// rule applies as for ErrorCode.
			const string __id = "executeSend.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[Register ("getState", "()Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;", "GetGetStateHandler")]
		public override unsafe global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State GetState ()
		{
			const string __id = "getState.()Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;";
			// The returned local reference is handed to the State peer; the null-forgiving
			// operator states that Java returns an object here.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[Register ("parseData", "([B)Z", "GetParseData_arrayBHandler")]
		public override unsafe bool ParseData (byte[]? data)
		{
			const string __id = "parseData.([B)Z";
			// Copies the managed bytes into a new Java array, which the Java method receives
			// instead of the C# array.
			var native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// Only when a buffer was passed: the Java array's contents are copied back into
				// data, so writes made by parseData appear to the caller, and then the local
				// reference is freed.
				if (data is not null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps data reachable until the Java call and the copy back are finished.
				GC.KeepAlive (data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningFailedState']/method[@name='parseProvisioningFailure' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("parseProvisioningFailure", "(Landroid/content/Context;I)Ljava/lang/String;", "")]
		public static unsafe string? ParseProvisioningFailure (global::Android.Content.Context? context, int errorCode)
		{
			const string __id = "parseProvisioningFailure.(Landroid/content/Context;I)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context goes to Java as a null reference; otherwise the handle of its
				// Java object is passed.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (errorCode);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef lets GetString release the Java string reference after it has
				// been converted to a C# string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the context peer alive until the call returns, because only its raw handle
				// was passed to Java.
				GC.KeepAlive (context);
			}
		}

	}
}
