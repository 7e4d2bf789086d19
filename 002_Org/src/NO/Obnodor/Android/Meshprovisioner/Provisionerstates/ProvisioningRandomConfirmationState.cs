/*
 * Mirrors a Java provisioning state so managed code can call its executeSend, getState and
 * parseData and Java can call back into managed overrides. A managed call reaches Java by looking
 * the method up in the static _members table with a name-and-signature key and invoking it
 * virtually. Java reaches managed code through the static n_ functions: each one turns the JNI
 * handle into the managed wrapper and calls the overridable method, and its delegate is built
 * lazily by the paired Get...Handler function. Byte arrays for parseData are copied both ways so
 * changes made on either side are seen by the other.
 */
using System;
using Android.Runtime;

namespace NO.Obnodor.Android.Meshprovisioner.Provisionerstates
{
	/// <summary>
	/// Marks the class as a mirror of an existing Java class, so no Java-side wrapper class is
	/// produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningRandomConfirmationState", DoNotGenerateAcw=true)]
	public class ProvisioningRandomConfirmationState : global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState {
		/// <summary>
		/// Replaces the inherited class_ref so code asking this type for its Java class gets this
		/// subclass's handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's Java class handle, which the base wrapper uses together with
		/// ThresholdType when choosing how to dispatch.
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
		/// Used when a Java object of this class needs a managed wrapper; transfer decides who owns
		/// the incoming reference.
		/// </summary>
		protected ProvisioningRandomConfirmationState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Holds the Java-to-managed delegate for executeSend; null until GetExecuteSendHandler
		/// first runs.
		/// </summary>
		static Delegate? cb_executeSend;
#pragma warning disable 0169
		static Delegate GetExecuteSendHandler ()
		{
			// First call builds the delegate; every later call returns the cached one.
			if (cb_executeSend == null)
				cb_executeSend = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ExecuteSend);
			return cb_executeSend;
		}

		static void n_ExecuteSend (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed wrapper for the Java object without taking over its handle, then
			// runs the managed ExecuteSend.
			global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningRandomConfirmationState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ExecuteSend ();
		}
#pragma warning restore 0169

		[Register ("executeSend", "()V", "GetExecuteSendHandler")]
		public override unsafe void ExecuteSend ()
		{
			// No arguments to marshal, so null is passed as the argument pointer.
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
			// Turns the managed result into a local JNI reference that Java can receive as the
			// return value.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningRandomConfirmationState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetState ());
		}
#pragma warning restore 0169

		[Register ("getState", "()Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;", "GetGetStateHandler")]
		public override unsafe global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State GetState ()
		{
			const string __id = "getState.()Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;";
			// The returned reference is given to the State wrapper with TransferLocalRef, so the
			// wrapper releases it later.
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
			global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningRandomConfirmationState __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningRandomConfirmationState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Makes a managed copy of the Java byte array; the handle itself stays owned by the
			// Java caller.
			byte[]? data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.ParseData (data);
			// Pushes the managed bytes back into the Java array so edits made by ParseData are not
			// lost; nothing is copied when the array is null.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("parseData", "([B)Z", "GetParseData_arrayBHandler")]
		public override unsafe bool ParseData (byte[]? data)
		{
			const string __id = "parseData.([B)Z";
			// Creates a Java array holding a copy of data, which is what the Java method actually
			// receives.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// After the call, Java's changes to its array are copied into data and the local
				// array reference is deleted; both steps need a non-null data.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Prevents data from being collected before the call and copy back complete.
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Binds this type to its Java class by JNI name; all method lookups in the class use this
		/// table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningRandomConfirmationState", typeof (ProvisioningRandomConfirmationState));
	}
}
