/*
 * Exposes a Java object that carries a Bluetooth device and an RSSI value, can be written to and
 * rebuilt from a Parcel, and also acts as an RSSI callback. Each Java method has a pair of
 * members: a public C# member that calls into Java through the static member table, and a static
 * n_ method that Java calls back into when a managed subclass overrides it. The Get...Handler
 * methods named in the Register attributes build those callback delegates once and cache them in
 * the cb_ fields.
 */
using System;
using Android.Runtime;

namespace NO.Obnodor.Android.Ble.Response
{
	[global::Android.Runtime.Register("no/obnodor/android/ble/response/RssiResult", DoNotGenerateAcw = true)]
	public class RssiResult : global::Java.Lang.Object, global::Android.OS.IParcelable, global::NO.Obnodor.Android.Ble.Callback.IRssiCallback
	{
		/// <summary>
		/// One table per class, keyed by the Java class name; ids such as "getRssi.()I" are looked
		/// up in it by name plus JNI signature.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("no/obnodor/android/ble/response/RssiResult", typeof(RssiResult));

		/// <summary>
		/// Start null and are filled by the matching Get...Handler on first use; each holds a
		/// delegate to one n_ method so it stays reachable while Java may still call it.
		/// </summary>
		static Delegate cb_getBluetoothDevice;
		static Delegate cb_getRssi;
		static Delegate cb_describeContents;
		static Delegate cb_onRssiRead_Landroid_bluetooth_BluetoothDevice_I;
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;

		[global::Android.Runtime.Register("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				// Reads the static CREATOR field on every access; the string is the field name
				// followed by its JNI type.
				var fieldRef = _members.StaticFields.GetObjectValue("CREATOR.Landroid/os/Parcelable$Creator;");
				// TransferLocalRef lets the returned wrapper take over and release the local
				// reference from the field read.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator>(fieldRef.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as one returned from a Java method.
		/// </summary>
		protected RssiResult(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Builds the Java object from a Parcel; a null Parcel reaches Java as a null reference
		/// because the ternary maps it to IntPtr.Zero.
		/// </summary>
		[global::Android.Runtime.Register(".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe RssiResult(global::Android.OS.Parcel @in) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Landroid/os/Parcel;)V";
			if (Handle != IntPtr.Zero)
				return;
			try {
				// One argument slot on the stack, matching the single Parcel parameter in the
				// signature.
				global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[1];
				args[0] = new global::Java.Interop.JniArgumentValue(@in == null ? IntPtr.Zero : ((global::Java.Lang.Object)@in).Handle);
				var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
				SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(signature, this, args);
			} finally {
				// Keeps the Parcel wrapper alive until the JNI call has returned, so its handle is
				// not released while Java still reads it.
				GC.KeepAlive(@in);
			}
		}

		/// <summary>
		/// Named by the connector string in the getBluetoothDevice Register attribute; creates the
		/// delegate on first request and returns the cached one after that.
		/// </summary>
		static Delegate GetGetBluetoothDeviceHandler()
		{
			if (cb_getBluetoothDevice == null)
				cb_getBluetoothDevice = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetBluetoothDevice));
			return cb_getBluetoothDevice;
		}

		static IntPtr n_GetBluetoothDevice(IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java receiver without taking ownership of the
			// reference Java passed in.
			var self = global::Java.Lang.Object.GetObject<RssiResult>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the possibly overridden property and hands Java a new local reference, which
			// Java then owns.
			return JNIEnv.ToLocalJniHandle(self.BluetoothDevice);
		}

		public virtual unsafe global::Android.Bluetooth.BluetoothDevice BluetoothDevice {
			[global::Android.Runtime.Register("getBluetoothDevice", "()Landroid/bluetooth/BluetoothDevice;", "GetGetBluetoothDeviceHandler")]
			get {
				const string id = "getBluetoothDevice.()Landroid/bluetooth/BluetoothDevice;";
				// Calls getBluetoothDevice on the Java object; the local reference it returns is
				// owned by the wrapper made on the next line.
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetRssiHandler()
		{
			if (cb_getRssi == null)
				cb_getRssi = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetRssi));
			return cb_getRssi;
		}

		/// <summary>
		/// Java's entry point for getRssi; the int passes straight back with no reference handling.
		/// </summary>
		static int n_GetRssi(IntPtr jnienv, IntPtr native__this)
		{
			var self = global::Java.Lang.Object.GetObject<RssiResult>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.Rssi;
		}

		public virtual unsafe int Rssi {
			[global::Android.Runtime.Register("getRssi", "()I", "GetGetRssiHandler")]
			get {
				const string id = "getRssi.()I";
				// Returns the int from Java unchanged; no wrapper or reference is involved.
				return _members.InstanceMethods.InvokeVirtualInt32Method(id, this, null);
			}
		}

		static Delegate GetDescribeContentsHandler()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_DescribeContents));
			return cb_describeContents;
		}

		static int n_DescribeContents(IntPtr jnienv, IntPtr native__this)
		{
			var self = global::Java.Lang.Object.GetObject<RssiResult>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.DescribeContents();
		}

		/// <summary>
		/// describeContents belongs to the Parcelable contract that Java consults when writing this
		/// object.
		/// </summary>
		[global::Android.Runtime.Register("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents()
		{
			const string id = "describeContents.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method(id, this, null);
		}

		static Delegate GetOnRssiRead_Landroid_bluetooth_BluetoothDevice_IHandler()
		{
			if (cb_onRssiRead_Landroid_bluetooth_BluetoothDevice_I == null)
				cb_onRssiRead_Landroid_bluetooth_BluetoothDevice_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_V(n_OnRssiRead_Landroid_bluetooth_BluetoothDevice_I));
			return cb_onRssiRead_Landroid_bluetooth_BluetoothDevice_I;
		}

		/// <summary>
		/// Java's entry point for onRssiRead: receiver and device are both looked up without taking
		/// ownership, since Java keeps those references for the call.
		/// </summary>
		static void n_OnRssiRead_Landroid_bluetooth_BluetoothDevice_I(IntPtr jnienv, IntPtr native__this, IntPtr native_device, int rssi)
		{
			var self = global::Java.Lang.Object.GetObject<RssiResult>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice>(native_device, JniHandleOwnership.DoNotTransfer);
			self.OnRssiRead(device, rssi);
		}

		[global::Android.Runtime.Register("onRssiRead", "(Landroid/bluetooth/BluetoothDevice;I)V", "GetOnRssiRead_Landroid_bluetooth_BluetoothDevice_IHandler")]
		public virtual unsafe void OnRssiRead(global::Android.Bluetooth.BluetoothDevice device, int rssi)
		{
			const string id = "onRssiRead.(Landroid/bluetooth/BluetoothDevice;I)V";
			try {
				// Two slots: the device handle, or IntPtr.Zero for null, then the RSSI as a JNI
				// int.
				global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[2];
				args[0] = new global::Java.Interop.JniArgumentValue(device == null ? IntPtr.Zero : ((global::Java.Lang.Object)device).Handle);
				args[1] = new global::Java.Interop.JniArgumentValue(rssi);
				_members.InstanceMethods.InvokeVirtualVoidMethod(id, this, args);
			} finally {
				// Keeps the device wrapper alive until the Java call returns.
				GC.KeepAlive(device);
			}
		}

		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_V(n_WriteToParcel_Landroid_os_Parcel_I));
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I(IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			var self = global::Java.Lang.Object.GetObject<RssiResult>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel>(native_dest, JniHandleOwnership.DoNotTransfer);
			// The raw int from Java is cast back to ParcelableWriteFlags before the managed method
			// sees it.
			var flags = (global::Android.OS.ParcelableWriteFlags)native_flags;
			self.WriteToParcel(dest, flags);
		}

		[global::Android.Runtime.Register("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel(global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[2];
				args[0] = new global::Java.Interop.JniArgumentValue(dest == null ? IntPtr.Zero : ((global::Java.Lang.Object)dest).Handle);
				args[1] = new global::Java.Interop.JniArgumentValue((int)flags);
				_members.InstanceMethods.InvokeVirtualVoidMethod(id, this, args);
			} finally {
				GC.KeepAlive(dest);
			}
		}
	}
}
