/*
 * Lets managed code drive a Java provisioning-state object through its executeSend, getState and
 * parseData methods, and lets Java reach managed overrides of the same methods. Outgoing calls
 * look up the Java method in the shared static _members table by a name-plus-signature string and
 * invoke it virtually on the wrapped Java object. Incoming calls enter through the static n_
 * functions, which find the managed wrapper for the JNI handle and call its virtual method. The
 * matching Get...Handler functions build those entry delegates on first request. parseData copies
 * its byte array across the boundary in both directions.
 */
using System;
using Android.Runtime;

namespace NO.Obnodor.Android.Meshprovisioner.Provisionerstates
{
	/// <summary>
	/// DoNotGenerateAcw=true means no Java-side wrapper class is produced, because the Java class
	/// named here already exists and this type only mirrors it.
	/// </summary>
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningPublicKeyState", DoNotGenerateAcw=true)]
	public class ProvisioningPublicKeyState : global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState {
		/// <summary>
		/// Hides the inherited class_ref with this class's own Java class handle, so lookups
		/// resolve against this subclass and not its parent.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base machinery this class's member table, so any call routed through
		/// JniPeerMembers uses this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name this class's Java class and managed type, which
		/// the base wrapper compares against when deciding how to dispatch a call.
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
		/// Wraps an existing Java reference; transfer says whether this wrapper takes ownership of
		/// that handle or leaves it with the caller.
		/// </summary>
		protected ProvisioningPublicKeyState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate? cb_executeSend;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first request and keeps it in the static field, so later
		/// requests return the same delegate.
		/// </summary>
		static Delegate GetExecuteSendHandler ()
		{
			if (cb_executeSend == null)
				cb_executeSend = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ExecuteSend);
			return cb_executeSend;
		}

		static void n_ExecuteSend (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the handle belongs to the JNI caller; the lookup must not
			// release it.
			global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningPublicKeyState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ExecuteSend ();
		}
#pragma warning restore 0169

		[Register ("executeSend", "()V", "GetExecuteSendHandler")]
		public override unsafe void ExecuteSend ()
		{
			// The lookup key is the Java method name followed by its JNI signature; "()V" means no
			// arguments and a void return.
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
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningPublicKeyState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetState ());
		}
#pragma warning restore 0169

		[Register ("getState", "()Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;", "GetGetStateHandler")]
		public override unsafe global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State GetState ()
		{
			const string __id = "getState.()Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;";
			// The local reference Java returns is handed to the new wrapper with TransferLocalRef,
			// so the wrapper owns and releases it.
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
			global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningPublicKeyState __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningPublicKeyState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array's contents into a managed byte array before the managed
			// override sees it.
			byte[]? data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.ParseData (data);
			// Writes the managed buffer back after ParseData, so any bytes the override changed
			// reach the Java caller; a null array is skipped.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("parseData", "([B)Z", "GetParseData_arrayBHandler")]
		public override unsafe bool ParseData (byte[]? data)
		{
			const string __id = "parseData.([B)Z";
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// Copies back whatever Java wrote into its array and frees the local array
				// reference, but only when a managed array was supplied.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps the managed array reachable until the Java call and the copy back have
				// finished.
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// The single lookup table for this class, bound to the Java class by its JNI name; every
		/// method and property here goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningPublicKeyState", typeof (ProvisioningPublicKeyState));
	}
}
