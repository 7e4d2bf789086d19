/*
 * Gives C# code a peer for a Java class holding network transmit settings that can also travel
 * through an Android Parcel. Every property and method calls the Java method registered on it
 * through JNI, and all lookups go through the shared static _members table by name and signature.
 * Each overridable member comes with a cached delegate field, a connector that builds the
 * delegate, and an n_ callback that Java invokes, so an override in a C# subclass is the code that
 * answers. Constructors create the Java object and bind its handle before this instance is used.
 * No values are stored on the managed side, so every read goes to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace NO.Obnodor.Android.Meshprovisioner.Utils {
	/// <summary>
	/// Register binds this C# type to the Java class at that JNI path. DoNotGenerateAcw stops a
	/// Java callable wrapper from being emitted for this type, because the Java class already
	/// exists.
	/// </summary>
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/utils/NetworkTransmitSettings", DoNotGenerateAcw=true)]
	public class NetworkTransmitSettings : Java.Lang.Object, global::Android.OS.IParcelable {
		/// <summary>
		/// Android looks up a static CREATOR field on Parcelable classes to rebuild instances from
		/// a Parcel. This getter reads that Java field on every access, and TransferLocalRef hands
		/// the local reference from the field read to the returned wrapper to release.
		/// </summary>
		[global::Android.Runtime.Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI class handle for the Java class, taken from _members; 'new' hides the base class
		/// member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Calls made through the base Java.Lang.Object use this table, so they resolve against
		/// this Java class rather than java.lang.Object.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType below, tells the base class which Java class this wrapper
		/// layer covers; both come from _members so they stay consistent.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type paired with ThresholdClass above.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. The transfer value says whether
		/// this wrapper takes over the passed reference.
		/// </summary>
		protected NetworkTransmitSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegate cache for the getNetworkIntervalSteps callback. It stays null until the
		/// connector below first runs, and it is reached by name through the Register attribute on
		/// NetworkIntervalSteps rather than from code in this class.
		/// </summary>
		static Delegate? cb_getNetworkIntervalSteps;
		#pragma warning disable 0169

		/// <summary>
		/// Connector named as the third Register argument. It builds the JNI-callable delegate
		/// around n_GetNetworkIntervalSteps on first use and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetNetworkIntervalStepsHandler ()
		{
			if (cb_getNetworkIntervalSteps == null)
				cb_getNetworkIntervalSteps = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNetworkIntervalSteps);
			return cb_getNetworkIntervalSteps;
		}

		/// <summary>
		/// Java calls this when the method is dispatched to a managed peer. It finds the C# object
		/// for native__this with DoNotTransfer, because the reference belongs to the Java caller,
		/// and then reads the virtual property, so a C# override supplies the result.
		/// </summary>
		static int n_GetNetworkIntervalSteps (IntPtr jnienv, IntPtr native__this)
		{
			global::NO.Obnodor.Android.Meshprovisioner.Utils.NetworkTransmitSettings __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.NetworkTransmitSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NetworkIntervalSteps;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Each read crosses JNI to the Java getter. Nothing is cached, so every read costs one
		/// call and returns what Java reports at that moment.
		/// </summary>
		public virtual unsafe int NetworkIntervalSteps {
			// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='NetworkTransmitSettings']/method[@name='getNetworkIntervalSteps' and count(parameter)=0]"
			[Register ("getNetworkIntervalSteps", "()I", "GetGetNetworkIntervalStepsHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getNetworkIntervalSteps.()I", this, null);
			}
		}

		/// <summary>
		/// Same cache, connector and callback set as above, here for
		/// getNetworkTransmissionInterval.
		/// </summary>
		static Delegate? cb_getNetworkTransmissionInterval;
		#pragma warning disable 0169

		static Delegate GetGetNetworkTransmissionIntervalHandler ()
		{
			if (cb_getNetworkTransmissionInterval == null)
				cb_getNetworkTransmissionInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNetworkTransmissionInterval);
			return cb_getNetworkTransmissionInterval;
		}

		static int n_GetNetworkTransmissionInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::NO.Obnodor.Android.Meshprovisioner.Utils.NetworkTransmitSettings __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.NetworkTransmitSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NetworkTransmissionInterval;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Returned straight from Java getNetworkTransmissionInterval; the C# side does not convert
		/// or check the int.
		/// </summary>
		public virtual unsafe int NetworkTransmissionInterval {
			// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='NetworkTransmitSettings']/method[@name='getNetworkTransmissionInterval' and count(parameter)=0]"
			[Register ("getNetworkTransmissionInterval", "()I", "GetGetNetworkTransmissionIntervalHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getNetworkTransmissionInterval.()I", this, null);
			}
		}

		/// <summary>
		/// Cache, connector and callback for getNetworkTransmitCount, following the same pattern.
		/// </summary>
		static Delegate? cb_getNetworkTransmitCount;
		#pragma warning disable 0169

		static Delegate GetGetNetworkTransmitCountHandler ()
		{
			if (cb_getNetworkTransmitCount == null)
				cb_getNetworkTransmitCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNetworkTransmitCount);
			return cb_getNetworkTransmitCount;
		}

		static int n_GetNetworkTransmitCount (IntPtr jnienv, IntPtr native__this)
		{
			global::NO.Obnodor.Android.Meshprovisioner.Utils.NetworkTransmitSettings __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.NetworkTransmitSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NetworkTransmitCount;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Value comes from Java getNetworkTransmitCount. TransmissionCount below is a separate
		/// Java method, and each property makes its own call.
		/// </summary>
		public virtual unsafe int NetworkTransmitCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='NetworkTransmitSettings']/method[@name='getNetworkTransmitCount' and count(parameter)=0]"
			[Register ("getNetworkTransmitCount", "()I", "GetGetNetworkTransmitCountHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getNetworkTransmitCount.()I", this, null);
			}
		}

		/// <summary>
		/// Cache, connector and callback for getTransmissionCount.
		/// </summary>
		static Delegate? cb_getTransmissionCount;
		#pragma warning disable 0169

		static Delegate GetGetTransmissionCountHandler ()
		{
			if (cb_getTransmissionCount == null)
				cb_getTransmissionCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTransmissionCount);
			return cb_getTransmissionCount;
		}

		static int n_GetTransmissionCount (IntPtr jnienv, IntPtr native__this)
		{
			global::NO.Obnodor.Android.Meshprovisioner.Utils.NetworkTransmitSettings __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.NetworkTransmitSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TransmissionCount;
		}
		#pragma warning restore 0169

		public virtual unsafe int TransmissionCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='NetworkTransmitSettings']/method[@name='getTransmissionCount' and count(parameter)=0]"
			[Register ("getTransmissionCount", "()I", "GetGetTransmissionCountHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTransmissionCount.()I", this, null);
			}
		}

		/// <summary>
		/// Cache, connector and callback for describeContents, one of the two Parcelable methods.
		/// </summary>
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
			global::NO.Obnodor.Android.Meshprovisioner.Utils.NetworkTransmitSettings __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.NetworkTransmitSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DescribeContents ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='NetworkTransmitSettings']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			// Returns whatever Java describeContents reports; the value is not interpreted here.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("describeContents.()I", this, null);
		}

		/// <summary>
		/// Cache, connector and callback for writeToParcel, which takes a Parcel and an int.
		/// </summary>
		static Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
		#pragma warning disable 0169

		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Java calls this with the target Parcel handle and an int flags value. Both are wrapped
		/// without taking ownership, since the references belong to the Java caller.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			global::NO.Obnodor.Android.Meshprovisioner.Utils.NetworkTransmitSettings __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.NetworkTransmitSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Parcel? dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			// The int is cast to ParcelableWriteFlags bit for bit, so bits with no named value
			// pass through unchanged.
			global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			// A null Parcel from Java reaches WriteToParcel as null; the ! only affects compiler
			// nullability checks.
			__this.WriteToParcel (dest!, flags);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='NetworkTransmitSettings']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			// The try/finally keeps dest reachable until the JNI call has returned, even if the
			// call throws.
			try {
				// The argument block lives on the stack for this call only, and its slots must
				// follow the Java parameter order: Parcel first, then int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Parcel is sent to Java as a null reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue (dest == null ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
			} finally {
				// Without KeepAlive, the Parcel wrapper could be collected as soon as its Handle
				// has been read. Its Java reference could then be released while the raw handle in
				// __args is still in use.
				global::System.GC.KeepAlive (dest);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='NetworkTransmitSettings']/constructor[@name='NetworkTransmitSettings' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe NetworkTransmitSettings (global::Android.OS.Parcel? @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means a Java object is already bound to this peer, so a
			// second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Parcel becomes a null Java argument.
				__args [0] = new JniArgumentValue (@in == null ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				// StartCreateInstance gets the runtime type, so a C# subclass is created through
				// the Java class registered for that subclass.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", ((object) this).GetType (), __args);
				// The new reference is handed to this peer with TransferLocalRef. This must happen
				// before FinishCreateInstance, which is passed this and needs the handle already
				// bound.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
			} finally {
				// Keeps the Parcel wrapper alive until its raw handle in __args is no longer
				// needed.
				global::System.GC.KeepAlive (@in);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='NetworkTransmitSettings']/constructor[@name='NetworkTransmitSettings' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register (".ctor", "(II)V", "")]
		public unsafe NetworkTransmitSettings (int networkTransmitCount, int networkIntervalSteps) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the Parcel constructor: creation is skipped when a Java object is
			// already bound.
			if (Handle != IntPtr.Zero)
				return;

			// No try/finally here, because both arguments are plain ints and there is no managed
			// wrapper to keep alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Slot order matches the (II)V signature: networkTransmitCount first, then
			// networkIntervalSteps. Swapping them still compiles but hands Java the values
			// reversed.
			__args [0] = new JniArgumentValue (networkTransmitCount);
			__args [1] = new JniArgumentValue (networkIntervalSteps);
			var __r = _members.InstanceMethods.StartCreateInstance ("(II)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
		}

		/// <summary>
		/// Shared JNI member table for every call in this class. It holds the Java class name and
		/// the managed type and resolves the name.signature keys used above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/utils/NetworkTransmitSettings", typeof (NetworkTransmitSettings));
	}
}
