/*
 * Wraps the Java class ProvisioningDataState so managed code can call its executeSend, getState
 * and parseData methods and Java can call managed overrides of them. Like the other state
 * wrappers, it resolves Java methods through _members by name and JNI signature and takes inbound
 * calls through static n_ methods whose delegates are cached on first use. Instances are created
 * only by wrapping a Java object that already exists, through the protected handle constructor.
 * parseData copies its byte array across in both directions so changes on either side reach the
 * caller.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Provisionerstates {
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningDataState']"
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningDataState", DoNotGenerateAcw=true)]
	public class ProvisioningDataState : global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState {
		/// <summary>
		/// Every Java call in this class is resolved through this table, bound to the Java class by
		/// its JNI name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningDataState", typeof (ProvisioningDataState));

		/// <summary>
		/// Handle of the Java class, hiding the base class's class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// For a managed subclass the runtime compares against ThresholdType and calls the Java
		/// method non-virtually, so Java does not route the call back into the managed override.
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
		/// Wraps an existing Java object; this is how the runtime produces ProvisioningDataState
		/// instances.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "required for native access")]
		protected ProvisioningDataState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Delegate cached on first request and handed to the runtime through the handler name in
		/// ExecuteSend's Register attribute.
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
		/// Called from Java; the managed peer is looked up without taking the JNI reference, then
		/// the virtual ExecuteSend runs any override.
		/// </summary>
		static void n_ExecuteSend (IntPtr jnienv, IntPtr native__this)
		{
			NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningDataState __this = global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningDataState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ExecuteSend ();
		}
#pragma warning restore 0169

		[Register ("executeSend", "()V", "GetExecuteSendHandler")]
		public override unsafe void ExecuteSend ()
		{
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

		static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningDataState __this = global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningDataState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local reference that the Java caller owns.
			return JNIEnv.ToLocalJniHandle (__this.GetState ());
		}
#pragma warning restore 0169

		[Register ("getState", "()Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;", "GetGetStateHandler")]
		public override unsafe global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State GetState ()
		{
			// The wrapper takes ownership of the local reference returned by the Java call.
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
		/// Gives the override a managed copy of the Java array and writes it back afterwards, so
		/// bytes it changes are seen by Java; a null array is passed as null and not copied back.
		/// </summary>
		static bool n_ParseData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningDataState __this = global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningDataState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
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
			// Copies data into a new Java array for this call only.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("parseData.([B)Z", this, __args);
			} finally {
				// Copies any Java-side changes back into data and releases the array's local
				// reference, whether or not the call throws; skipped for null data, where no array
				// exists.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps data reachable until the copy-back has completed.
				global::System.GC.KeepAlive (data);
			}
		}
	}
}
