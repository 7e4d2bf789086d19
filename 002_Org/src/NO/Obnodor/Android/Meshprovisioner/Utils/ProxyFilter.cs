/*
 * Wraps a Java proxy filter that holds a filter type and a list of address arrays, and implements
 * Android's Parcelable so it can be written to a Parcel. Calls from managed code go to Java
 * through the static _members table, using the name-plus-signature strings in each __id. The n_*
 * callbacks run the other way: Java calls on a managed subclass go through them to reach the
 * overriding C# members. Each Get...Handler method is named in a Register attribute and lazily
 * builds the delegate for its callback.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Utils {

	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/utils/ProxyFilter", DoNotGenerateAcw=true)]
	public class ProxyFilter : global::Java.Lang.Object, global::Android.OS.IParcelable {

		static Delegate? cb_getAddresses;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is created on the first request, stored in the static field and reused on
		/// later requests.
		/// </summary>
		static Delegate GetGetAddressesHandler ()
		{
			if (cb_getAddresses == null)
				cb_getAddresses = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAddresses);
			return cb_getAddresses;
		}

		/// <summary>
		/// The peer for native__this is found without taking ownership, and Addresses is read so an
		/// override can supply it. The list is then turned into a new local JNI handle that is
		/// returned to Java.
		/// </summary>
		static IntPtr n_GetAddresses (IntPtr jnienv, IntPtr native__this)
		{
			return JavaList<global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressArray>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Meshprovisioner.Utils.ProxyFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Addresses);
		}

#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressArray?>? Addresses {
			[global::Android.Runtime.Register ("getAddresses", "()Ljava/util/List;", "GetGetAddressesHandler")]
			get {
				const string __id = "getAddresses.()Ljava/util/List;";
				try {
					// A virtual call, so a Java subclass's getAddresses runs if one overrides it.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned java.util.List is wrapped as a managed IList of AddressArray,
					// and the local reference passes to that wrapper.
					return JavaList<global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressArray>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getFilterType;
#pragma warning disable 0169
		static Delegate GetGetFilterTypeHandler ()
		{
			if (cb_getFilterType == null)
				cb_getFilterType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFilterType);
			return cb_getFilterType;
		}

		/// <summary>
		/// Same pattern as n_GetAddresses: the managed FilterType value is handed back to Java as a
		/// local reference.
		/// </summary>
		static IntPtr n_GetFilterType (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Meshprovisioner.Utils.ProxyFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.FilterType);
		}

#pragma warning restore 0169

		public virtual unsafe global::NO.Obnodor.Android.Meshprovisioner.Utils.ProxyFilterType? FilterType {
			[global::Android.Runtime.Register ("getFilterType", "()Lno/obnodor/android/meshprovisioner/utils/ProxyFilterType;", "GetGetFilterTypeHandler")]
			get {
				const string __id = "getFilterType.()Lno/obnodor/android/meshprovisioner/utils/ProxyFilterType;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The peer is resolved for the returned handle; TransferLocalRef gives the
					// local reference to that wrapper.
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.ProxyFilterType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_addAddress_Lno_obnodor_android_meshprovisioner_utils_AddressArray_;
#pragma warning disable 0169
		static Delegate GetAddAddress_Lno_obnodor_android_meshprovisioner_utils_AddressArray_Handler ()
		{
			if (cb_addAddress_Lno_obnodor_android_meshprovisioner_utils_AddressArray_ == null)
				cb_addAddress_Lno_obnodor_android_meshprovisioner_utils_AddressArray_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddAddress_Lno_obnodor_android_meshprovisioner_utils_AddressArray_);
			return cb_addAddress_Lno_obnodor_android_meshprovisioner_utils_AddressArray_;
		}

		static void n_AddAddress_Lno_obnodor_android_meshprovisioner_utils_AddressArray_ (IntPtr jnienv, IntPtr native__this, IntPtr native_addressArray)
		{
			// Both the receiver and the argument are looked up with DoNotTransfer, because Java
			// still owns these references during the callback.
			var __this = global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Meshprovisioner.Utils.ProxyFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var addressArray = global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Meshprovisioner.Utils.AddressArray> (native_addressArray, JniHandleOwnership.DoNotTransfer)!;
			__this.AddAddress (addressArray);
		}

#pragma warning restore 0169

		[global::Android.Runtime.Register ("addAddress", "(Lno/obnodor/android/meshprovisioner/utils/AddressArray;)V", "GetAddAddress_Lno_obnodor_android_meshprovisioner_utils_AddressArray_Handler")]
		public virtual unsafe void AddAddress (global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressArray? addressArray)
		{
			const string __id = "addAddress.(Lno/obnodor/android/meshprovisioner/utils/AddressArray;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null managed argument is passed to Java as a null reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue ((addressArray == null) ? IntPtr.Zero : ((global::Java.Lang.Object) addressArray).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps addressArray reachable until the Java call has returned, so its handle
				// stays valid while Java is using it.
				GC.KeepAlive (addressArray);
			}
		}

		[global::Android.Runtime.Register ("contains", "([B)Z", "")]
		public unsafe bool Contains (byte[]? address)
		{
			const string __id = "contains.([B)Z";
			// The managed bytes are copied into a new Java byte[]; Contains is passed that copy,
			// not the managed array itself.
			IntPtr native_address = JNIEnv.NewArray (address);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_address);
				// Unlike the other instance methods, this call is non-virtual, so the Java
				// contains method declared on this class runs even on a subclass.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Copy-back and reference cleanup happen only for a non-null array, and they run
				// even if the call throws.
				if (address != null) {
					// Copies the Java array back into the caller's array, so any change the Java
					// method made to it is visible in managed code.
					JNIEnv.CopyArray (native_address, address);
					JNIEnv.DeleteLocalRef (native_address);
				}
				GC.KeepAlive (address);
			}
		}

		static Delegate? cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
			return cb_describeContents;
		}

		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			// The int returned by the managed DescribeContents, which may be overridden, is passed
			// straight back to Java.
			return global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Meshprovisioner.Utils.ProxyFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.DescribeContents ();
		}

#pragma warning restore 0169

		[global::Android.Runtime.Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate? cb_removeAddress_Lno_obnodor_android_meshprovisioner_utils_AddressArray_;
#pragma warning disable 0169
		static Delegate GetRemoveAddress_Lno_obnodor_android_meshprovisioner_utils_AddressArray_Handler ()
		{
			if (cb_removeAddress_Lno_obnodor_android_meshprovisioner_utils_AddressArray_ == null)
				cb_removeAddress_Lno_obnodor_android_meshprovisioner_utils_AddressArray_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveAddress_Lno_obnodor_android_meshprovisioner_utils_AddressArray_);
			return cb_removeAddress_Lno_obnodor_android_meshprovisioner_utils_AddressArray_;
		}

		static void n_RemoveAddress_Lno_obnodor_android_meshprovisioner_utils_AddressArray_ (IntPtr jnienv, IntPtr native__this, IntPtr native_addressArray)
		{
			var __this = global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Meshprovisioner.Utils.ProxyFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var addressArray = global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Meshprovisioner.Utils.AddressArray> (native_addressArray, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveAddress (addressArray);
		}

#pragma warning restore 0169

		[global::Android.Runtime.Register ("removeAddress", "(Lno/obnodor/android/meshprovisioner/utils/AddressArray;)V", "GetRemoveAddress_Lno_obnodor_android_meshprovisioner_utils_AddressArray_Handler")]
		public virtual unsafe void RemoveAddress (global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressArray? addressArray)
		{
			const string __id = "removeAddress.(Lno/obnodor/android/meshprovisioner/utils/AddressArray;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((addressArray == null) ? IntPtr.Zero : ((global::Java.Lang.Object) addressArray).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (addressArray);
			}
		}

		static Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			var __this = global::Java.Lang.Object.GetObject<NO.Obnodor.Android.Meshprovisioner.Utils.ProxyFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer)!;
			// The raw JNI int flags are cast to ParcelableWriteFlags before the managed
			// WriteToParcel is called.
			var flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (dest, flags);
		}

#pragma warning restore 0169

		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel? dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				// The flags enum goes back to Java as its underlying int value.
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Parcel reachable until Java has finished writing into it.
				GC.KeepAlive (dest);
			}
		}

		[global::Android.Runtime.Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator? Creator {
			get {
				const string __id = "CREATOR.Landroid/os/Parcelable$Creator;";

				// The static CREATOR field is read from Java on every access, and the value is not
				// cached on the managed side.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The field value is wrapped as an IParcelableCreator, which Android uses to
				// rebuild ProxyFilter instances from a Parcel.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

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
		/// Adopts an existing Java object with the ownership given by transfer, and does not call
		/// any Java constructor.
		/// </summary>
		protected ProxyFilter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Lno/obnodor/android/meshprovisioner/utils/ProxyFilterType;)V", "")]
		public unsafe ProxyFilter (global::NO.Obnodor.Android.Meshprovisioner.Utils.ProxyFilterType? filterType)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a peer was already bound, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((filterType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) filterType).Handle);
				const string __id = "(Lno/obnodor/android/meshprovisioner/utils/ProxyFilterType;)V";
				// The Java instance is created for the runtime type, so a managed subclass gets an
				// object of its own Java class.
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// Binds the new reference to this peer before FinishCreateInstance completes
				// construction with the same arguments.
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps filterType alive until the Java constructor has read its handle.
				GC.KeepAlive (filterType);
			}
		}

		/// <summary>
		/// Holds the JNI class reference and the cached method and field IDs used by all calls
		/// above, resolved by name and signature.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("no/obnodor/android/meshprovisioner/utils/ProxyFilter", typeof (ProxyFilter));
	}
}
