/*
 * Wraps the Java class ProvisioningConfirmationState, exposing executeSend, getState, parseData
 * and setProvisioningAuthentication to managed code and letting Java call managed overrides of
 * them. Its only constructor wraps a Java object that already exists, so instances come from Java
 * or from managed subclasses. Outbound calls look up each Java method in _members by name and JNI
 * signature; inbound calls arrive at the static n_ methods through lazily cached delegates.
 * Strings and byte arrays are converted to fresh JNI objects for each call, and the local
 * references are released afterwards.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Provisionerstates {
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningConfirmationState']"
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningConfirmationState", DoNotGenerateAcw=true)]
	public class ProvisioningConfirmationState : global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState {

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningConfirmationState']/field[@name='AUTH_VALUE_LENGTH']"
		[Register ("AUTH_VALUE_LENGTH")]
		public const int AuthValueLength = (int) 16;

		/// <summary>
		/// Member table for the Java class; each "name.(signature)" string below must match a
		/// method on that class, or the lookup fails when the call is made.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningConfirmationState", typeof (ProvisioningConfirmationState));

		/// <summary>
		/// Handle of this Java class; new hides ProvisioningState's class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the base Java.Lang.Object code reach this class's member table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// When the instance's managed type differs from ThresholdType, the runtime calls the Java
		/// methods non-virtually, so a managed override calling the bound method does not loop back
		/// into itself.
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
		/// The only constructor: it wraps an existing Java object, taking or leaving its reference
		/// as transfer says.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "required for native access")]
		protected ProvisioningConfirmationState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Created once on first request; GetExecuteSendHandler is named in ExecuteSend's Register
		/// attribute so the runtime can register the native callback for managed subclasses.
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
		/// Reached from Java; the peer lookup uses DoNotTransfer because the JNI caller keeps the
		/// reference, and the virtual call runs any managed override.
		/// </summary>
		static void n_ExecuteSend (IntPtr jnienv, IntPtr native__this)
		{
			NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningConfirmationState __this = global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningConfirmationState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ExecuteSend ();
		}
#pragma warning restore 0169

		[Register ("executeSend", "()V", "GetExecuteSendHandler")]
		public override unsafe void ExecuteSend ()
		{
			// No arguments, so no argument buffer is passed.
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
		/// Converts the managed result into a new local JNI reference for the Java caller.
		/// </summary>
		static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningConfirmationState __this = global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningConfirmationState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetState ());
		}
#pragma warning restore 0169

		[Register ("getState", "()Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;", "GetGetStateHandler")]
		public override unsafe global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State GetState ()
		{
			// The wrapper takes over the local reference returned by getState, so it is not left
			// for the caller to release.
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
		/// Copies the Java array in, calls the managed override, and copies the array back so edits
		/// made by the override reach Java; null arrives as null and is not copied back.
		/// </summary>
		static bool n_ParseData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningConfirmationState __this = global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningConfirmationState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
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
			// Builds a Java byte array from data; if the Java method writes into it, the finally
			// block brings those bytes back into data.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("parseData.([B)Z", this, __args);
			} finally {
				// Copy-back and release run whether the call returns or throws; a null data
				// allocated nothing, so both are skipped.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps data from being collected before the copy-back is finished.
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached delegate for the inbound setProvisioningAuthentication callback, created on first
		/// use.
		/// </summary>
		static Delegate? cb_setProvisioningAuthentication_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetProvisioningAuthentication_Ljava_lang_String_Handler ()
		{
			if (cb_setProvisioningAuthentication_Ljava_lang_String_ == null)
				cb_setProvisioningAuthentication_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetProvisioningAuthentication_Ljava_lang_String_);
			return cb_setProvisioningAuthentication_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string to a managed string without taking the JNI reference; a null
		/// Java string arrives as null and is passed through.
		/// </summary>
		static void n_SetProvisioningAuthentication_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_authentication)
		{
			NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningConfirmationState __this = global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningConfirmationState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? authentication = JNIEnv.GetString (native_authentication, JniHandleOwnership.DoNotTransfer);
			__this.SetProvisioningAuthentication (authentication!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningConfirmationState']/method[@name='setProvisioningAuthentication' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setProvisioningAuthentication", "(Ljava/lang/String;)V", "GetSetProvisioningAuthentication_Ljava_lang_String_Handler")]
		public virtual unsafe void SetProvisioningAuthentication (string? authentication)
		{
			// A new Java string is built from authentication for this call only.
			IntPtr native_authentication = JNIEnv.NewString (authentication);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_authentication);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setProvisioningAuthentication.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Releases the temporary Java string even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_authentication);
			}
		}
	}
}
