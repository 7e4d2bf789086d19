/*
 * Exposes a Java connect-request object to managed code as ConnectRequest, a subclass of
 * TimeoutableRequest. Each public member forwards to the Java method named in its Register
 * attribute. It does so through the shared _members table, packing arguments into a stack array
 * and wrapping the Java reference that comes back. Retry, UseAutoConnect and UsePreferredPhy each
 * return a ConnectRequest, so calls can be chained. For each registered member, a lazily built
 * delegate and an n_ method let Java call into a managed override, turning raw JNI pointers into
 * the wrapper and the result back into a local JNI handle.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Ble {
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='ConnectRequest']"
	[global::Android.Runtime.Register ("no/obnodor/android/ble/ConnectRequest", DoNotGenerateAcw=true)]
	public class ConnectRequest : global::NO.Obnodor.Android.Ble.TimeoutableRequest {
		/// <summary>
		/// Per-class JNI lookup table keyed by the Java class name. Every property and method below
		/// resolves its Java method through it, so the name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/ble/ConnectRequest", typeof (ConnectRequest));

		/// <summary>
		/// Hides the base class_ref so code in this assembly gets the JNI class handle of this Java
		/// type rather than its parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer argument says whether the wrapper borrows
		/// the given JNI reference or takes ownership of a local or global one.
		/// </summary>
		protected ConnectRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegate, null until GetGetDeviceHandler first runs. The handler name in
		/// Device's Register attribute points the runtime at that method.
		/// </summary>
		static Delegate? cb_getDevice;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once and then reuses it. JNINativeWrapper.CreateDelegate wraps
		/// n_GetDevice so a managed exception is handled at the JNI boundary instead of crossing it
		/// raw.
		/// </summary>
		static Delegate GetGetDeviceHandler ()
		{
			if (cb_getDevice == null)
				cb_getDevice = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDevice);
			return cb_getDevice;
		}

		/// <summary>
		/// Runs when Java calls getDevice on an object backed by a managed subclass. It finds the
		/// existing wrapper without taking ownership, because the reference belongs to the JNI
		/// caller. It then reads the possibly overridden Device and hands the result back as a new
		/// local reference.
		/// </summary>
		static IntPtr n_GetDevice (IntPtr jnienv, IntPtr native__this)
		{
			global::NO.Obnodor.Android.Ble.ConnectRequest __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ConnectRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Device);
		}
#pragma warning restore 0169

		public unsafe virtual global::Android.Bluetooth.BluetoothDevice? Device {
			// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='ConnectRequest']/method[@name='getDevice' and count(parameter)=0]"
			[Register ("getDevice", "()Landroid/bluetooth/BluetoothDevice;", "GetGetDeviceHandler")]
			get {
				const string __id = "getDevice.()Landroid/bluetooth/BluetoothDevice;";
				// A null argument pointer is correct here because getDevice takes no parameters.
				// For a plain ConnectRequest the Java call dispatches virtually. For a managed
				// subclass it calls this class's Java method directly, so an override calling
				// base.Device does not loop back through n_GetDevice.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the wrapper ownership of the returned local reference,
				// and a null Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_retry_I;
#pragma warning disable 0169
		static Delegate GetRetry_IHandler ()
		{
			if (cb_retry_I == null)
				cb_retry_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Retry_I);
			return cb_retry_I;
		}

		/// <summary>
		/// Same callback pattern as n_GetDevice, forwarding count to the managed Retry(int) so a
		/// subclass override is honoured when Java calls retry.
		/// </summary>
		static IntPtr n_Retry_I (IntPtr jnienv, IntPtr native__this, int count)
		{
			global::NO.Obnodor.Android.Ble.ConnectRequest __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ConnectRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Retry (count));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='ConnectRequest']/method[@name='retry' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("retry", "(I)Lno/obnodor/android/ble/ConnectRequest;", "GetRetry_IHandler")]
		public unsafe virtual global::NO.Obnodor.Android.Ble.ConnectRequest? Retry (int count)
		{
			const string __id = "retry.(I)Lno/obnodor/android/ble/ConnectRequest;";
			// One stack slot per Java parameter, in signature order. The array lives only for this
			// call, which is why the method is unsafe.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (count);
			// Returns whatever ConnectRequest the Java method returns, wrapped. Callers that chain
			// calls should keep using this returned value.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ConnectRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_retry_II;
#pragma warning disable 0169
		static Delegate GetRetry_IIHandler ()
		{
			if (cb_retry_II == null)
				cb_retry_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_Retry_II);
			return cb_retry_II;
		}

		static IntPtr n_Retry_II (IntPtr jnienv, IntPtr native__this, int count, int delay)
		{
			global::NO.Obnodor.Android.Ble.ConnectRequest __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ConnectRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Retry (count, delay));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='ConnectRequest']/method[@name='retry' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("retry", "(II)Lno/obnodor/android/ble/ConnectRequest;", "GetRetry_IIHandler")]
		public unsafe virtual global::NO.Obnodor.Android.Ble.ConnectRequest? Retry (int count, int delay)
		{
			const string __id = "retry.(II)Lno/obnodor/android/ble/ConnectRequest;";
			// The slots must follow the (II) signature, with count in slot 0 and delay in slot 1.
			// Swapping them would feed each value to the other Java parameter with no error
			// raised.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (count);
			__args [1] = new JniArgumentValue (delay);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ConnectRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_useAutoConnect_Z;
#pragma warning disable 0169
		static Delegate GetUseAutoConnect_ZHandler ()
		{
			if (cb_useAutoConnect_Z == null)
				cb_useAutoConnect_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_UseAutoConnect_Z);
			return cb_useAutoConnect_Z;
		}

		/// <summary>
		/// Java's boolean arrives here as a C# bool and is passed unchanged to the managed
		/// UseAutoConnect.
		/// </summary>
		static IntPtr n_UseAutoConnect_Z (IntPtr jnienv, IntPtr native__this, bool autoConnect)
		{
			global::NO.Obnodor.Android.Ble.ConnectRequest __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ConnectRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.UseAutoConnect (autoConnect));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='ConnectRequest']/method[@name='useAutoConnect' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("useAutoConnect", "(Z)Lno/obnodor/android/ble/ConnectRequest;", "GetUseAutoConnect_ZHandler")]
		public unsafe virtual global::NO.Obnodor.Android.Ble.ConnectRequest? UseAutoConnect (bool autoConnect)
		{
			const string __id = "useAutoConnect.(Z)Lno/obnodor/android/ble/ConnectRequest;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// JniArgumentValue(bool) stores the value as a JNI boolean, matching the Z in the
			// method signature.
			__args [0] = new JniArgumentValue (autoConnect);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ConnectRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_usePreferredPhy_I;
#pragma warning disable 0169
		static Delegate GetUsePreferredPhy_IHandler ()
		{
			if (cb_usePreferredPhy_I == null)
				cb_usePreferredPhy_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_UsePreferredPhy_I);
			return cb_usePreferredPhy_I;
		}

		static IntPtr n_UsePreferredPhy_I (IntPtr jnienv, IntPtr native__this, int phy)
		{
			global::NO.Obnodor.Android.Ble.ConnectRequest __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ConnectRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.UsePreferredPhy (phy));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='ConnectRequest']/method[@name='usePreferredPhy' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("usePreferredPhy", "(I)Lno/obnodor/android/ble/ConnectRequest;", "GetUsePreferredPhy_IHandler")]
		public unsafe virtual global::NO.Obnodor.Android.Ble.ConnectRequest? UsePreferredPhy (int phy)
		{
			const string __id = "usePreferredPhy.(I)Lno/obnodor/android/ble/ConnectRequest;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// phy is passed through without any checks here, so any range rule belongs to the Java
			// method.
			__args [0] = new JniArgumentValue (phy);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ConnectRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
