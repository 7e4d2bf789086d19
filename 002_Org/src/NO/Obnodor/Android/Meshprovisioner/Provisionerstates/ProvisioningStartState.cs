/*
 * Wraps the Java provisioning start state so managed code can send it, read its state, hand it
 * incoming bytes, give it a device's provisioning capabilities and choose a static, output or
 * input OOB method. Each managed method packs its arguments into JniArgumentValue slots and
 * invokes the Java method found in the static _members table by a name-and-signature key. In the
 * other direction, Java calls land in static n_ functions that map JNI handles to managed wrappers
 * and then call the virtual managed method, so a managed subclass override runs. Each n_ function
 * is exposed through a Get...Handler that builds its delegate once and caches it in a static
 * field. Arrays are copied both ways; object arguments travel as handles.
 */
using System;
using Android.Runtime;

namespace NO.Obnodor.Android.Meshprovisioner.Provisionerstates
{
	/// <summary>
	/// The Java class already exists, so no Java-side wrapper class is produced for this managed
	/// type.
	/// </summary>
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningStartState", DoNotGenerateAcw=true)]
	public class ProvisioningStartState : global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState {
		/// <summary>
		/// Shadows the parent's class_ref so this type reports its own Java class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the base wrapper route member lookups through this class's table instead of the
		/// parent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base wrapper this class's Java class handle; paired with ThresholdType it
		/// tells the wrapper which type's methods to dispatch against.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Builds a managed wrapper around an existing Java object; transfer says whether the
		/// wrapper takes over the handle.
		/// </summary>
		protected ProvisioningStartState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate? cb_executeSend;
#pragma warning disable 0169
		/// <summary>
		/// Builds the executeSend delegate on first request and returns the cached one afterwards.
		/// </summary>
		static Delegate GetExecuteSendHandler ()
		{
			if (cb_executeSend == null)
				cb_executeSend = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ExecuteSend);
			return cb_executeSend;
		}

		static void n_ExecuteSend (IntPtr jnienv, IntPtr native__this)
		{
			// The handle is only borrowed from the JNI caller, hence DoNotTransfer; the managed
			// ExecuteSend then runs on the found wrapper.
			global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningStartState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ExecuteSend ();
		}
#pragma warning restore 0169

		[Register ("executeSend", "()V", "GetExecuteSendHandler")]
		public override unsafe void ExecuteSend ()
		{
			// Invoked virtually, so a Java subclass override of executeSend runs if the object has
			// one.
			const string __id = "executeSend.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_getState;
#pragma warning disable 0169
		static Delegate GetGetStateHandler ()
		{
			if (cb_getState == null)
				cb_getState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetState);
			return cb_getState;
		}

		static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			// Converts the managed State result into a local JNI reference returned to Java.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningStartState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetState ());
		}
#pragma warning restore 0169

		[Register ("getState", "()Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;", "GetGetStateHandler")]
		public override unsafe global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State GetState ()
		{
			const string __id = "getState.()Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;";
			// Java's local reference to the State is owned by the new wrapper after
			// TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_parseData_arrayB;
#pragma warning disable 0169
		static Delegate GetParseData_arrayBHandler ()
		{
			if (cb_parseData_arrayB == null)
				cb_parseData_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ParseData_arrayB);
			return cb_parseData_arrayB;
		}

		static bool n_ParseData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningStartState __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningStartState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies Java's byte array into managed memory for the managed override.
			byte[]? data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// After the override runs, the possibly changed bytes are written back into Java's
			// array unless the array was null.
			bool __ret = __this.ParseData (data);
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("parseData", "([B)Z", "GetParseData_arrayBHandler")]
		public override unsafe bool ParseData (byte[]? data)
		{
			const string __id = "parseData.([B)Z";
			// Java receives a copy of data, not the managed array itself, which is why the finally
			// block copies back.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				// The boolean result comes straight from the Java method.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// Copy back and local reference cleanup only happen for a non-null data; KeepAlive
				// runs in every case.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached delegate for the eight-int setProvisioningCapabilities entry point; null until
		/// first requested.
		/// </summary>
		static Delegate? cb_setProvisioningCapabilities_IIIIIIII;
#pragma warning disable 0169
		static Delegate GetSetProvisioningCapabilities_IIIIIIIIHandler ()
		{
			// The delegate type takes the JNI environment and object handles plus eight ints and
			// returns void, matching the Java signature.
			if (cb_setProvisioningCapabilities_IIIIIIII == null)
				cb_setProvisioningCapabilities_IIIIIIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIIIIIII_V) n_SetProvisioningCapabilities_IIIIIIII);
			return cb_setProvisioningCapabilities_IIIIIIII;
		}

		static void n_SetProvisioningCapabilities_IIIIIIII (IntPtr jnienv, IntPtr native__this, int numberOfElements, int algorithm, int publicKeyType, int staticOOBType, int outputOOBSize, int outputOOBAction, int inputOOBSize, int inputOOBAction)
		{
			// The eight ints from Java are passed through unchanged; nothing here checks their
			// ranges.
			global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningStartState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetProvisioningCapabilities (numberOfElements, algorithm, publicKeyType, staticOOBType, outputOOBSize, outputOOBAction, inputOOBSize, inputOOBAction);
		}
#pragma warning restore 0169

		[Register ("setProvisioningCapabilities", "(IIIIIIII)V", "GetSetProvisioningCapabilities_IIIIIIIIHandler")]
		public virtual unsafe void SetProvisioningCapabilities (int numberOfElements, int algorithm, int publicKeyType, int staticOOBType, int outputOOBSize, int outputOOBAction, int inputOOBSize, int inputOOBAction)
		{
			// "(IIIIIIII)V" is eight int parameters and a void return.
			const string __id = "setProvisioningCapabilities.(IIIIIIII)V";
			// Slot order must follow the Java parameter order; because all eight are int, swapping
			// two lines would not fail but would give Java the wrong values.
			JniArgumentValue* __args = stackalloc JniArgumentValue [8];
			__args [0] = new JniArgumentValue (numberOfElements);
			__args [1] = new JniArgumentValue (algorithm);
			__args [2] = new JniArgumentValue (publicKeyType);
			__args [3] = new JniArgumentValue (staticOOBType);
			__args [4] = new JniArgumentValue (outputOOBSize);
			__args [5] = new JniArgumentValue (outputOOBAction);
			__args [6] = new JniArgumentValue (inputOOBSize);
			__args [7] = new JniArgumentValue (inputOOBAction);
			// Invoked virtually on the Java object with the eight packed arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed setUseInputOOB call.
		/// </summary>
		static Delegate? cb_setUseInputOOB_Lno_obnodor_android_meshprovisioner_utils_InputOOBAction_;
#pragma warning disable 0169
		static Delegate GetSetUseInputOOB_Lno_obnodor_android_meshprovisioner_utils_InputOOBAction_Handler ()
		{
			if (cb_setUseInputOOB_Lno_obnodor_android_meshprovisioner_utils_InputOOBAction_ == null)
				cb_setUseInputOOB_Lno_obnodor_android_meshprovisioner_utils_InputOOBAction_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUseInputOOB_Lno_obnodor_android_meshprovisioner_utils_InputOOBAction_);
			return cb_setUseInputOOB_Lno_obnodor_android_meshprovisioner_utils_InputOOBAction_;
		}

		static void n_SetUseInputOOB_Lno_obnodor_android_meshprovisioner_utils_InputOOBAction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_actionType)
		{
			// Looks up the managed wrapper for the Java object, borrowing the handle.
			global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningStartState __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningStartState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the InputOOBAction handle without taking ownership; actionType is nullable
			// because Java may pass null.
			global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction? actionType = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction> (native_actionType, JniHandleOwnership.DoNotTransfer);
			__this.SetUseInputOOB (actionType);
		}
#pragma warning restore 0169

		[Register ("setUseInputOOB", "(Lno/obnodor/android/meshprovisioner/utils/InputOOBAction;)V", "GetSetUseInputOOB_Lno_obnodor_android_meshprovisioner_utils_InputOOBAction_Handler")]
		public virtual unsafe void SetUseInputOOB (global::NO.Obnodor.Android.Meshprovisioner.Utils.InputOOBAction? actionType)
		{
			// The key names the method and its one InputOOBAction parameter, so the lookup picks
			// this overload.
			const string __id = "setUseInputOOB.(Lno/obnodor/android/meshprovisioner/utils/InputOOBAction;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null actionType is sent as a zero handle, which Java sees as null; otherwise
				// the wrapper's own handle is passed.
				__args [0] = new JniArgumentValue ((object?) actionType == null ? IntPtr.Zero : ((global::Java.Lang.Object) actionType).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps actionType alive so its handle stays valid for the whole Java call.
				GC.KeepAlive (actionType);
			}
		}

		static Delegate? cb_setUseOutputOOB_Lno_obnodor_android_meshprovisioner_utils_OutputOOBAction_;
#pragma warning disable 0169
		static Delegate GetSetUseOutputOOB_Lno_obnodor_android_meshprovisioner_utils_OutputOOBAction_Handler ()
		{
			if (cb_setUseOutputOOB_Lno_obnodor_android_meshprovisioner_utils_OutputOOBAction_ == null)
				cb_setUseOutputOOB_Lno_obnodor_android_meshprovisioner_utils_OutputOOBAction_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUseOutputOOB_Lno_obnodor_android_meshprovisioner_utils_OutputOOBAction_);
			return cb_setUseOutputOOB_Lno_obnodor_android_meshprovisioner_utils_OutputOOBAction_;
		}

		static void n_SetUseOutputOOB_Lno_obnodor_android_meshprovisioner_utils_OutputOOBAction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_actionType)
		{
			global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningStartState __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningStartState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts Java's OutputOOBAction handle into a managed wrapper, or null, before the
			// managed setter runs.
			global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction? actionType = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction> (native_actionType, JniHandleOwnership.DoNotTransfer);
			__this.SetUseOutputOOB (actionType);
		}
#pragma warning restore 0169

		[Register ("setUseOutputOOB", "(Lno/obnodor/android/meshprovisioner/utils/OutputOOBAction;)V", "GetSetUseOutputOOB_Lno_obnodor_android_meshprovisioner_utils_OutputOOBAction_Handler")]
		public virtual unsafe void SetUseOutputOOB (global::NO.Obnodor.Android.Meshprovisioner.Utils.OutputOOBAction? actionType)
		{
			const string __id = "setUseOutputOOB.(Lno/obnodor/android/meshprovisioner/utils/OutputOOBAction;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// As with the input variant, null maps to a zero handle and a wrapper maps to its
				// Handle.
				__args [0] = new JniArgumentValue ((object?) actionType == null ? IntPtr.Zero : ((global::Java.Lang.Object) actionType).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds actionType reachable until the Java call returns.
				GC.KeepAlive (actionType);
			}
		}

		static Delegate? cb_setUseStaticOOB_Lno_obnodor_android_meshprovisioner_utils_StaticOOBType_;
#pragma warning disable 0169
		static Delegate GetSetUseStaticOOB_Lno_obnodor_android_meshprovisioner_utils_StaticOOBType_Handler ()
		{
			if (cb_setUseStaticOOB_Lno_obnodor_android_meshprovisioner_utils_StaticOOBType_ == null)
				cb_setUseStaticOOB_Lno_obnodor_android_meshprovisioner_utils_StaticOOBType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUseStaticOOB_Lno_obnodor_android_meshprovisioner_utils_StaticOOBType_);
			return cb_setUseStaticOOB_Lno_obnodor_android_meshprovisioner_utils_StaticOOBType_;
		}

		static void n_SetUseStaticOOB_Lno_obnodor_android_meshprovisioner_utils_StaticOOBType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_actionType)
		{
			global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningStartState __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningStartState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The parameter is named actionType but carries a StaticOOBType; it is wrapped without
			// taking ownership of its handle.
			global::NO.Obnodor.Android.Meshprovisioner.Utils.StaticOOBType? actionType = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.StaticOOBType> (native_actionType, JniHandleOwnership.DoNotTransfer);
			__this.SetUseStaticOOB (actionType);
		}
#pragma warning restore 0169

		[Register ("setUseStaticOOB", "(Lno/obnodor/android/meshprovisioner/utils/StaticOOBType;)V", "GetSetUseStaticOOB_Lno_obnodor_android_meshprovisioner_utils_StaticOOBType_Handler")]
		public virtual unsafe void SetUseStaticOOB (global::NO.Obnodor.Android.Meshprovisioner.Utils.StaticOOBType? actionType)
		{
			const string __id = "setUseStaticOOB.(Lno/obnodor/android/meshprovisioner/utils/StaticOOBType;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the StaticOOBType handle, or a zero handle for null, as the single
				// argument.
				__args [0] = new JniArgumentValue ((object?) actionType == null ? IntPtr.Zero : ((global::Java.Lang.Object) actionType).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Ensures the StaticOOBType wrapper is not collected while Java is still using its
				// handle.
				GC.KeepAlive (actionType);
			}
		}

		/// <summary>
		/// Binds this type to its Java class by JNI name; every call in the class resolves its Java
		/// method through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningStartState", typeof (ProvisioningStartState));
	}
}
