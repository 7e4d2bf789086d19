/*
 * Wraps the Java class ProvisioningCompleteState so managed code can construct it and call its
 * executeSend, getState and parseData methods, and so Java can call back into managed overrides of
 * them. Outbound calls go through _members, which finds each Java method by a "name.(signature)"
 * string and invokes it on this object's Java handle. Inbound calls enter through the static n_
 * methods, whose delegates the cached Get...Handler methods supply; each turns raw JNI handles
 * back into managed objects before calling the virtual managed method.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Provisionerstates {
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningCompleteState']"
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningCompleteState", DoNotGenerateAcw=true)]
	public class ProvisioningCompleteState : global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState {
		/// <summary>
		/// Binds this type to the Java class by its JNI name; every Java call below resolves its
		/// method through this table, and the managed type given here is what the virtual-call
		/// helpers compare the instance against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningCompleteState", typeof (ProvisioningCompleteState));

		/// <summary>
		/// Handle of the Java class itself; new hides the base class's class_ref so this type
		/// resolves to its own Java class rather than ProvisioningState.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returned so the shared Java.Lang.Object machinery uses this class's member table rather
		/// than the base class's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
		/// stands for; when the instance is a managed subclass, InvokeVirtual* calls the Java
		/// method non-virtually so Java does not dispatch back into the managed override and
		/// recurse.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over the JNI reference.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "required for native access")]
		protected ProvisioningCompleteState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Built on first request and then reused; the Register attribute on ExecuteSend names
		/// GetExecuteSendHandler, which the runtime calls when registering native methods for a
		/// managed subclass.
		/// </summary>
		static Delegate? cb_executeSend;
#pragma warning disable 0169
		static Delegate GetExecuteSendHandler ()
		{
			if (cb_executeSend == null)
				cb_executeSend = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ExecuteSend);
			return cb_executeSend;
		}

		/// <summary>
		/// Entry point for Java calls on a managed subclass; DoNotTransfer because the reference
		/// stays with the JNI caller, and the call on __this is virtual so the managed override
		/// runs.
		/// </summary>
		static void n_ExecuteSend (IntPtr jnienv, IntPtr native__this)
		{
			NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningCompleteState __this = global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningCompleteState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ExecuteSend ();
		}
#pragma warning restore 0169

		[Register ("executeSend", "()V", "GetExecuteSendHandler")]
		public override unsafe void ExecuteSend ()
		{
			// The Java method takes no arguments, so a null argument pointer is passed.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("executeSend.()V", this, null);
		}

		static Delegate? cb_getState;
#pragma warning disable 0169
		static Delegate GetGetStateHandler ()
		{
			if (cb_getState == null)
				cb_getState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetState);
			return cb_getState;
		}

		/// <summary>
		/// Hands Java a new local reference to the returned state object, which the JNI caller then
		/// owns.
		/// </summary>
		static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningCompleteState __this = global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningCompleteState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetState ());
		}
#pragma warning restore 0169

		[Register ("getState", "()Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;", "GetGetStateHandler")]
		public override unsafe global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State GetState ()
		{
			// TransferLocalRef makes the returned wrapper take over the local reference produced
			// by the JNI call.
			return global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getState.()Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_parseData_arrayB;
#pragma warning disable 0169
		static Delegate GetParseData_arrayBHandler ()
		{
			if (cb_parseData_arrayB == null)
				cb_parseData_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ParseData_arrayB);
			return cb_parseData_arrayB;
		}

		/// <summary>
		/// The Java array is copied into a managed byte[] for the override, then copied back so
		/// bytes the override changed reach the Java caller; a null array stays null and nothing is
		/// copied back.
		/// </summary>
		static bool n_ParseData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningCompleteState __this = global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningCompleteState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.ParseData (data);
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("parseData", "([B)Z", "GetParseData_arrayBHandler")]
		public override unsafe bool ParseData (byte[]? data)
		{
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("parseData.([B)Z", this, __args);
			} finally {
				// Copies Java-side changes back into data and releases the local reference, even
				// if the Java call throws; with null data both steps are skipped.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps data reachable until the Java call and the copy-back have finished.
				global::System.GC.KeepAlive (data);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningCompleteState']/constructor[@name='ProvisioningCompleteState' and count(parameter)=1 and parameter[1][@type='no.obnodor.android.meshprovisioner.provisionerstates.UnprovisionedMeshNode']]"
		[Register (".ctor", "(Lno/obnodor/android/meshprovisioner/provisionerstates/UnprovisionedMeshNode;)V", "")]
		public unsafe ProvisioningCompleteState (global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.UnprovisionedMeshNode? unprovisionedMeshNode) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given no handle, so a non-zero Handle means the runtime is
			// already binding this object to an existing Java instance and no second Java object
			// must be created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null node reaches the Java constructor as a null reference.
				__args [0] = new JniArgumentValue ((unprovisionedMeshNode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) unprovisionedMeshNode).Handle);
				// GetType() is passed so a managed subclass gets a Java instance of its own Java
				// class; SetHandle sits between Start and Finish so this wrapper owns the new
				// handle before creation completes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lno/obnodor/android/meshprovisioner/provisionerstates/UnprovisionedMeshNode;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lno/obnodor/android/meshprovisioner/provisionerstates/UnprovisionedMeshNode;)V", this, __args);
			} finally {
				// Keeps the node wrapper, and so its Java handle, alive until the constructor call
				// has used it.
				global::System.GC.KeepAlive (unprovisionedMeshNode);
			}
		}
	}
}
