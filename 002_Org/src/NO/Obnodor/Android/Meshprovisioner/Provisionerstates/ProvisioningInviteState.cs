/*
 * Exposes a Java ProvisioningState subclass to C# and routes its executeSend, getState and
 * parseData through JNI in both directions. C# callers reach Java through member lookups in the
 * static _members table, which is keyed by the Java class name. Java calls on a managed subclass
 * come back through the n_* callbacks, which the Get*Handler methods wrap in cached delegates.
 * parseData copies its byte buffer into Java and back again, so changes made on either side are
 * kept.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Provisionerstates {
	[Register ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningInviteState", DoNotGenerateAcw=true)]
	public partial class ProvisioningInviteState : global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState {

		/// <summary>
		/// Cached callback delegates, which stay null until the runtime asks for the matching
		/// handler while registering a managed subclass.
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
		/// Wraps a Java reference that already exists; transfer says whether this peer takes
		/// ownership of it.
		/// </summary>
		protected ProvisioningInviteState (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// The Java class name here has to match the Register attribute, because method lookups
		/// resolve against it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningInviteState", typeof (ProvisioningInviteState));

		/// <summary>
		/// Builds the delegate for the n_ExecuteSend callback only once, on its first request.
		/// </summary>
		static Delegate GetExecuteSendHandler ()
		{
			if (cb_executeSend is null)
				cb_executeSend = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ExecuteSend);
			return cb_executeSend;
		}

		/// <summary>
		/// Entry point from Java; DoNotTransfer leaves the borrowed native__this with Java, and the
		/// virtual call runs any C# override.
		/// </summary>
		static void n_ExecuteSend (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningInviteState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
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
			var __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningInviteState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the result to a fresh local reference for Java to own.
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
			var __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningInviteState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java bytes are copied into a managed array; after ParseData runs, the array is
			// copied back so that Java sees any changes made in place.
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
			// A virtual Java call for an object of exactly this class; a nonvirtual one for
			// managed subclasses, so their base calls do not recurse into n_ExecuteSend.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[Register ("getState", "()Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;", "GetGetStateHandler")]
		public override unsafe global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State GetState ()
		{
			const string __id = "getState.()Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;";
			// Hands the returned local reference to a State peer; the null-forgiving operator
			// states that Java returns an object.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[Register ("parseData", "([B)Z", "GetParseData_arrayBHandler")]
		public override unsafe bool ParseData (byte[]? data)
		{
			const string __id = "parseData.([B)Z";
			// Java's parseData receives this new Java copy of the bytes, not the managed array.
			var native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// Skipped for null data; otherwise the Java array's contents are copied back into
				// data and its local reference is freed, while GC.KeepAlive holds data until the
				// copy is done.
				if (data is not null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

	}
}
