/*
 * Exposes a Java subclass of ProvisioningState to C#, and connects its three overridable
 * operations, executeSend, getState and parseData, in both directions. C# calls pass JNI signature
 * strings through the static _members table. Java calls on a managed subclass enter through the
 * n_* callbacks, whose delegates are built lazily by the Get*Handler methods named in each
 * Register attribute. The byte buffer given to parseData is copied across the boundary both ways,
 * so edits made on either side reach the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Provisionerstates {
	[Register ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningInputCompleteState", DoNotGenerateAcw=true)]
	public partial class ProvisioningInputCompleteState : global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState {

		/// <summary>
		/// Delegate caches, one per overridable Java method; each one is filled on first use by its
		/// Get*Handler and reused after that.
		/// </summary>
		static Delegate? cb_executeSend;
		static Delegate? cb_getState;
		static Delegate? cb_parseData_arrayB;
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
		/// Used by the runtime to wrap a Java object it already holds; transfer decides whether
		/// this peer owns the JNI reference.
		/// </summary>
		protected ProvisioningInputCompleteState (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Every lookup in this class is keyed by this Java class name, which has to match the
		/// Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningInputCompleteState", typeof (ProvisioningInputCompleteState));

		/// <summary>
		/// The Register attribute on ExecuteSend refers to this method by name; the delegate is
		/// created once and then cached in cb_executeSend.
		/// </summary>
		static Delegate GetExecuteSendHandler ()
		{
			if (cb_executeSend is null)
				cb_executeSend = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ExecuteSend);
			return cb_executeSend;
		}

		/// <summary>
		/// Java calls this when a managed subclass is the receiver; the borrowed native__this is
		/// resolved without taking ownership, and then the virtual ExecuteSend runs.
		/// </summary>
		static void n_ExecuteSend (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningInputCompleteState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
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
			var __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningInputCompleteState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The returned State becomes a new local reference owned by the Java caller.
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
			var __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningInputCompleteState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java's bytes are copied into a managed array for the override, and then copied back
			// so that changes made in place reach Java.
			byte[]? data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.ParseData (data);
			if (data is not null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}

		[Register ("executeSend", "()V", "GetExecuteSendHandler")]
		public override unsafe void ExecuteSend ()
		{
			const string __id = "executeSend.()V";
			// For an object of exactly this class the Java call is virtual; for a managed subclass
			// it calls this class's Java method nonvirtually, so it does not come back into
			// n_ExecuteSend.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[Register ("getState", "()Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;", "GetGetStateHandler")]
		public override unsafe global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State GetState ()
		{
			const string __id = "getState.()Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;";
			// The local reference from getState is handed to the State peer; the null-forgiving
			// operator states that Java returns a value here.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[Register ("parseData", "([B)Z", "GetParseData_arrayBHandler")]
		public override unsafe bool ParseData (byte[]? data)
		{
			const string __id = "parseData.([B)Z";
			// The Java method works on a Java copy of data, not on the managed array.
			var native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// When data is not null, the contents of the Java array are copied back so writes
				// made by parseData are visible, and then its local reference is deleted;
				// GC.KeepAlive keeps data reachable until this point.
				if (data is not null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

	}
}
