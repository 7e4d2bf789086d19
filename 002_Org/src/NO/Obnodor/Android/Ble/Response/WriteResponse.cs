/*
 * Exposes a Java object that carries a Bluetooth device and the Data written to it, can be saved
 * to and rebuilt from a Parcel, and also serves as a data-sent callback. Every Java method appears
 * twice: a public C# member that calls into Java through the shared static member table, and a
 * static n_ method that Java calls when a managed subclass overrides that member. The
 * Get...Handler methods named in the Register attributes create those n_ delegates lazily and
 * cache them in the cb_ fields. Getters return fresh wrappers that own the local references they
 * receive.
 */
using System;
using Android.Runtime;

namespace NO.Obnodor.Android.Ble.Response
{
	[global::Android.Runtime.Register("no/obnodor/android/ble/response/WriteResponse", DoNotGenerateAcw = true)]
	public class WriteResponse : global::Java.Lang.Object, global::Android.OS.IParcelable, global::NO.Obnodor.Android.Ble.Callback.IDataSentCallback
	{
		/// <summary>
		/// Keyed by the Java class name; each method id below is resolved against this table by
		/// name and JNI signature.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("no/obnodor/android/ble/response/WriteResponse", typeof(WriteResponse));

		/// <summary>
		/// Null until the matching handler method first runs; afterwards each keeps its delegate
		/// reachable for as long as Java may call it.
		/// </summary>
		static Delegate cb_getBluetoothDevice;
		static Delegate cb_getRawData;
		static Delegate cb_describeContents;
		static Delegate cb_onDataSent_Landroid_bluetooth_BluetoothDevice_Lno_obnodor_android_ble_data_Data_;
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;

		[global::Android.Runtime.Register("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				// Fetched anew on each access; the descriptor is the field name, a dot, then the
				// JNI type Parcelable$Creator.
				var fieldRef = _members.StaticFields.GetObjectValue("CREATOR.Landroid/os/Parcelable$Creator;");
				// The wrapper takes ownership of the local reference so it is freed when the
				// wrapper is disposed or collected.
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
		/// Used by the runtime to wrap an existing Java object; transfer tells whether the incoming
		/// reference becomes this peer's to free.
		/// </summary>
		protected WriteResponse(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Rebuilds the Java object from a Parcel; skipped when a handle is already set, and a null
		/// Parcel is sent as IntPtr.Zero.
		/// </summary>
		[global::Android.Runtime.Register(".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe WriteResponse(global::Android.OS.Parcel @in) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Landroid/os/Parcel;)V";
			if (Handle != IntPtr.Zero)
				return;
			try {
				// A single stack slot for the Parcel, matching (Landroid/os/Parcel;)V.
				global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[1];
				args[0] = new global::Java.Interop.JniArgumentValue(@in == null ? IntPtr.Zero : ((global::Java.Lang.Object)@in).Handle);
				// Passes GetType() so a managed subclass gets a Java object of its own class.
				var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
				SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(signature, this, args);
			} finally {
				// Holds the Parcel wrapper until the constructor call is done, so its handle stays
				// valid throughout.
				GC.KeepAlive(@in);
			}
		}

		/// <summary>
		/// Called through the name in the getBluetoothDevice Register attribute; creates the
		/// delegate once and reuses it.
		/// </summary>
		static Delegate GetGetBluetoothDeviceHandler()
		{
			if (cb_getBluetoothDevice == null)
				cb_getBluetoothDevice = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetBluetoothDevice));
			return cb_getBluetoothDevice;
		}

		static IntPtr n_GetBluetoothDevice(IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed peer for Java's receiver; DoNotTransfer leaves the reference
			// with Java.
			var self = global::Java.Lang.Object.GetObject<WriteResponse>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual property, so a managed override supplies the device, and
			// returns a new local reference for Java to own.
			return JNIEnv.ToLocalJniHandle(self.BluetoothDevice);
		}

		public virtual unsafe global::Android.Bluetooth.BluetoothDevice BluetoothDevice {
			[global::Android.Runtime.Register("getBluetoothDevice", "()Landroid/bluetooth/BluetoothDevice;", "GetGetBluetoothDeviceHandler")]
			get {
				const string id = "getBluetoothDevice.()Landroid/bluetooth/BluetoothDevice;";
				// Invokes getBluetoothDevice; the returned local reference passes to the wrapper
				// built next.
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Lazily creates the delegate for n_GetRawData, named by the getRawData Register
		/// attribute.
		/// </summary>
		static Delegate GetGetRawDataHandler()
		{
			if (cb_getRawData == null)
				cb_getRawData = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetRawData));
			return cb_getRawData;
		}

		static IntPtr n_GetRawData(IntPtr jnienv, IntPtr native__this)
		{
			var self = global::Java.Lang.Object.GetObject<WriteResponse>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java receives a new local reference to whatever Data the possibly overridden RawData
			// property returns.
			return JNIEnv.ToLocalJniHandle(self.RawData);
		}

		public virtual unsafe global::NO.Obnodor.Android.Ble.Data.Data RawData {
			[global::Android.Runtime.Register("getRawData", "()Lno/obnodor/android/ble/data/Data;", "GetGetRawDataHandler")]
			get {
				const string id = "getRawData.()Lno/obnodor/android/ble/data/Data;";
				// Calls getRawData on the Java object; the result is a local reference to a Data
				// object.
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, null);
				// Wraps that reference as the managed Data type and takes over releasing it.
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Data.Data>(result.Handle, JniHandleOwnership.TransferLocalRef);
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
			var self = global::Java.Lang.Object.GetObject<WriteResponse>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.DescribeContents();
		}

		[global::Android.Runtime.Register("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents()
		{
			const string id = "describeContents.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method(id, this, null);
		}

		/// <summary>
		/// Supplies and caches the delegate Java uses for onDataSent; the two L's in its marshal
		/// type stand for the device and data object arguments.
		/// </summary>
		static Delegate GetOnDataSent_Landroid_bluetooth_BluetoothDevice_Lno_obnodor_android_ble_data_Data_Handler()
		{
			if (cb_onDataSent_Landroid_bluetooth_BluetoothDevice_Lno_obnodor_android_ble_data_Data_ == null)
				cb_onDataSent_Landroid_bluetooth_BluetoothDevice_Lno_obnodor_android_ble_data_Data_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_OnDataSent_Landroid_bluetooth_BluetoothDevice_Lno_obnodor_android_ble_data_Data_));
			return cb_onDataSent_Landroid_bluetooth_BluetoothDevice_Lno_obnodor_android_ble_data_Data_;
		}

		/// <summary>
		/// Java's entry point for onDataSent: receiver, device and data are each wrapped without
		/// ownership, since the references belong to Java for the duration of the call.
		/// </summary>
		static void n_OnDataSent_Landroid_bluetooth_BluetoothDevice_Lno_obnodor_android_ble_data_Data_(IntPtr jnienv, IntPtr native__this, IntPtr native_device, IntPtr native_data)
		{
			var self = global::Java.Lang.Object.GetObject<WriteResponse>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice>(native_device, JniHandleOwnership.DoNotTransfer);
			var data = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Data.Data>(native_data, JniHandleOwnership.DoNotTransfer);
			self.OnDataSent(device, data);
		}

		/// <summary>
		/// Passes the device and data to the Java onDataSent method; either may be null and is then
		/// sent as IntPtr.Zero.
		/// </summary>
		[global::Android.Runtime.Register("onDataSent", "(Landroid/bluetooth/BluetoothDevice;Lno/obnodor/android/ble/data/Data;)V", "GetOnDataSent_Landroid_bluetooth_BluetoothDevice_Lno_obnodor_android_ble_data_Data_Handler")]
		public virtual unsafe void OnDataSent(global::Android.Bluetooth.BluetoothDevice device, global::NO.Obnodor.Android.Ble.Data.Data data)
		{
			const string id = "onDataSent.(Landroid/bluetooth/BluetoothDevice;Lno/obnodor/android/ble/data/Data;)V";
			try {
				// Two slots, in signature order: device first, then data.
				global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[2];
				args[0] = new global::Java.Interop.JniArgumentValue(device == null ? IntPtr.Zero : ((global::Java.Lang.Object)device).Handle);
				args[1] = new global::Java.Interop.JniArgumentValue(data == null ? IntPtr.Zero : data.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod(id, this, args);
			} finally {
				// Both wrappers are kept alive until the Java call returns, so neither handle is
				// released mid-call.
				GC.KeepAlive(device);
				GC.KeepAlive(data);
			}
		}

		/// <summary>
		/// Caches the delegate for n_WriteToParcel_Landroid_os_Parcel_I after the first request.
		/// </summary>
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_V(n_WriteToParcel_Landroid_os_Parcel_I));
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I(IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			var self = global::Java.Lang.Object.GetObject<WriteResponse>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel>(native_dest, JniHandleOwnership.DoNotTransfer);
			// Turns the raw int back into ParcelableWriteFlags before calling the managed method.
			var flags = (global::Android.OS.ParcelableWriteFlags)native_flags;
			self.WriteToParcel(dest, flags);
		}

		[global::Android.Runtime.Register("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel(global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[2];
				// dest goes as its handle, or IntPtr.Zero when null; the flags follow as a plain
				// int.
				args[0] = new global::Java.Interop.JniArgumentValue(dest == null ? IntPtr.Zero : ((global::Java.Lang.Object)dest).Handle);
				args[1] = new global::Java.Interop.JniArgumentValue((int)flags);
				_members.InstanceMethods.InvokeVirtualVoidMethod(id, this, args);
			} finally {
				// Keeps the Parcel wrapper alive until writeToParcel has returned.
				GC.KeepAlive(dest);
			}
		}
	}
}
