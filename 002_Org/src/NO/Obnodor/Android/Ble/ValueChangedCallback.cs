/*
 * Wraps a Java value-changed callback so managed code can configure how incoming values are
 * filtered and merged before they reach a DataReceivedCallback. Filter, the two Merge overloads
 * and With each forward one Java call through the shared _members table. Each returns the callback
 * that Java returns, so the setters can be chained. Each setter also has a cached delegate, a
 * handler getter and an n_ method that route a Java call back into a managed override. Arguments
 * are passed by their existing JNI handles, with null sent as a Java null, and no local references
 * are created or freed here.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Ble {

	/// <summary>
	/// <para>Base class for Value Changed callbacks. Value Changed callbacks are invoked when the notification or indication has been received, or the characteristic was read from Bluetooth peripheral (remote device). The callback offers methods to set filtering and merging of received data, and the callback to be run with it.</para>
	/// </summary>
	/// <java-name>
	/// no/obnodor/android/ble/ValueChangedCallback
	/// </java-name>
	[global::Android.Runtime.Register ("no/obnodor/android/ble/ValueChangedCallback", DoNotGenerateAcw=true)]
	public class ValueChangedCallback : global::Java.Lang.Object {
		/// <summary>
		/// Cached delegate for Java calls into filter(DataFilter). It is created on first use by
		/// the handler below.
		/// </summary>
		static Delegate cb_filter_Lno_obnodor_android_ble_data_DataFilter_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Filter names this method as a string, so the two must stay in
		/// step.
		/// </summary>
		static Delegate GetFilter_Lno_obnodor_android_ble_data_DataFilter_Handler ()
		{
			if (cb_filter_Lno_obnodor_android_ble_data_DataFilter_ == null)
				cb_filter_Lno_obnodor_android_ble_data_DataFilter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Filter_Lno_obnodor_android_ble_data_DataFilter_);
			return cb_filter_Lno_obnodor_android_ble_data_DataFilter_;
		}

		/// <summary>
		/// Runs when Java calls filter() on an object whose managed type overrides Filter. It wraps
		/// the incoming handle as IDataFilter before the virtual call.
		/// </summary>
		static IntPtr n_Filter_Lno_obnodor_android_ble_data_DataFilter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_filter)
		{
			global::NO.Obnodor.Android.Ble.ValueChangedCallback __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ValueChangedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject for an interface type yields a managed object implementing IDataFilter for
			// the Java handle, so the override can use the filter without knowing its concrete
			// class.
			global::NO.Obnodor.Android.Ble.Data.IDataFilter filter = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Data.IDataFilter> (native_filter, JniHandleOwnership.DoNotTransfer);
			// The ValueChangedCallback returned by the override goes back to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.Filter (filter));
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Sets a filter for the value received or read from device.</para>
		/// </summary>
		/// <java-name>
		/// filter
		/// </java-name>
		[global::Android.Runtime.Register ("filter", "(Lno/obnodor/android/ble/data/DataFilter;)Lno/obnodor/android/ble/ValueChangedCallback;", "GetFilter_Lno_obnodor_android_ble_data_DataFilter_Handler")]
		public virtual unsafe global::NO.Obnodor.Android.Ble.ValueChangedCallback Filter (global::NO.Obnodor.Android.Ble.Data.IDataFilter filter)
		{
			// The filter's own handle is passed directly, so there is no local reference to
			// release afterwards, unlike methods that call ToLocalJniHandle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object reaches the Handle behind the interface. A non-null
				// filter must therefore be a Java.Lang.Object subclass, or the cast throws
				// InvalidCastException.
				__args [0] = new JniArgumentValue (filter == null ? IntPtr.Zero : ((global::Java.Lang.Object) filter).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("filter.(Lno/obnodor/android/ble/data/DataFilter;)Lno/obnodor/android/ble/ValueChangedCallback;", this, __args);
				// The returned wrapper is whatever Java's filter() returns, typed as
				// ValueChangedCallback so the next setter can be called on it.
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ValueChangedCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the filter wrapper reachable until the Java call returns, because only its
				// raw handle is held in the argument slot.
				GC.KeepAlive (filter);
			}
		}

		/// <summary>
		/// Cached delegate for the one-argument merge(DataMerger).
		/// </summary>
		static Delegate cb_merge_Lno_obnodor_android_ble_data_DataMerger_;
#pragma warning disable 0169
		static Delegate GetMerge_Lno_obnodor_android_ble_data_DataMerger_Handler ()
		{
			if (cb_merge_Lno_obnodor_android_ble_data_DataMerger_ == null)
				cb_merge_Lno_obnodor_android_ble_data_DataMerger_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Merge_Lno_obnodor_android_ble_data_DataMerger_);
			return cb_merge_Lno_obnodor_android_ble_data_DataMerger_;
		}

		static IntPtr n_Merge_Lno_obnodor_android_ble_data_DataMerger_ (IntPtr jnienv, IntPtr native__this, IntPtr native_merger)
		{
			global::NO.Obnodor.Android.Ble.ValueChangedCallback __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ValueChangedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The merger handle is wrapped without taking ownership, as with the filter above.
			global::NO.Obnodor.Android.Ble.Data.IDataMerger merger = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Data.IDataMerger> (native_merger, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Merge (merger));
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Sets the merger for the received data.</para>
		/// </summary>
		/// <java-name>
		/// merge
		/// </java-name>
		[global::Android.Runtime.Register ("merge", "(Lno/obnodor/android/ble/data/DataMerger;)Lno/obnodor/android/ble/ValueChangedCallback;", "GetMerge_Lno_obnodor_android_ble_data_DataMerger_Handler")]
		public virtual unsafe global::NO.Obnodor.Android.Ble.ValueChangedCallback Merge (global::NO.Obnodor.Android.Ble.Data.IDataMerger merger)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null merger is passed to Java as a null reference, and a non-null one must
				// derive from Java.Lang.Object for the cast to succeed.
				__args [0] = new JniArgumentValue (merger == null ? IntPtr.Zero : ((global::Java.Lang.Object) merger).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("merge.(Lno/obnodor/android/ble/data/DataMerger;)Lno/obnodor/android/ble/ValueChangedCallback;", this, __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ValueChangedCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (merger);
			}
		}

		/// <summary>
		/// Cached delegate for merge(DataMerger, ReadProgressCallback). Its _JniMarshal_PPLL_L
		/// shape carries two reference arguments.
		/// </summary>
		static Delegate cb_merge_Lno_obnodor_android_ble_data_DataMerger_Lno_obnodor_android_ble_callback_ReadProgressCallback_;
#pragma warning disable 0169
		static Delegate GetMerge_Lno_obnodor_android_ble_data_DataMerger_Lno_obnodor_android_ble_callback_ReadProgressCallback_Handler ()
		{
			if (cb_merge_Lno_obnodor_android_ble_data_DataMerger_Lno_obnodor_android_ble_callback_ReadProgressCallback_ == null)
				cb_merge_Lno_obnodor_android_ble_data_DataMerger_Lno_obnodor_android_ble_callback_ReadProgressCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Merge_Lno_obnodor_android_ble_data_DataMerger_Lno_obnodor_android_ble_callback_ReadProgressCallback_);
			return cb_merge_Lno_obnodor_android_ble_data_DataMerger_Lno_obnodor_android_ble_callback_ReadProgressCallback_;
		}

		/// <summary>
		/// Wraps both handles without taking ownership, then forwards them to the two-argument
		/// Merge override in the same order.
		/// </summary>
		static IntPtr n_Merge_Lno_obnodor_android_ble_data_DataMerger_Lno_obnodor_android_ble_callback_ReadProgressCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_merger, IntPtr native__callback)
		{
			global::NO.Obnodor.Android.Ble.ValueChangedCallback __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ValueChangedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::NO.Obnodor.Android.Ble.Data.IDataMerger merger = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Data.IDataMerger> (native_merger, JniHandleOwnership.DoNotTransfer);
			global::NO.Obnodor.Android.Ble.Callback.IReadProgressCallback @callback = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Callback.IReadProgressCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Merge (merger, @callback));
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Sets the merger for the received data. The progress listener allows to send progress callbacks when packets are being merged.</para>
		/// </summary>
		/// <java-name>
		/// merge
		/// </java-name>
		[global::Android.Runtime.Register ("merge", "(Lno/obnodor/android/ble/data/DataMerger;Lno/obnodor/android/ble/callback/ReadProgressCallback;)Lno/obnodor/android/ble/ValueChangedCallback;", "GetMerge_Lno_obnodor_android_ble_data_DataMerger_Lno_obnodor_android_ble_callback_ReadProgressCallback_Handler")]
		public virtual unsafe global::NO.Obnodor.Android.Ble.ValueChangedCallback Merge (global::NO.Obnodor.Android.Ble.Data.IDataMerger merger, global::NO.Obnodor.Android.Ble.Callback.IReadProgressCallback callback)
		{
			try {
				// Two slots, filled in the order of the Java signature: the merger first, then the
				// progress callback.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (merger == null ? IntPtr.Zero : ((global::Java.Lang.Object) merger).Handle);
				// Either argument may be null on its own, and each maps to IntPtr.Zero
				// independently of the other.
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("merge.(Lno/obnodor/android/ble/data/DataMerger;Lno/obnodor/android/ble/callback/ReadProgressCallback;)Lno/obnodor/android/ble/ValueChangedCallback;", this, __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ValueChangedCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both wrappers are kept reachable because only their raw handles sit in the
				// argument slots during the call.
				GC.KeepAlive (merger);
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Cached delegate for with(DataReceivedCallback), which sets the callback that receives
		/// the processed data.
		/// </summary>
		static Delegate cb_with_Lno_obnodor_android_ble_callback_DataReceivedCallback_;
#pragma warning disable 0169
		static Delegate GetWith_Lno_obnodor_android_ble_callback_DataReceivedCallback_Handler ()
		{
			if (cb_with_Lno_obnodor_android_ble_callback_DataReceivedCallback_ == null)
				cb_with_Lno_obnodor_android_ble_callback_DataReceivedCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_With_Lno_obnodor_android_ble_callback_DataReceivedCallback_);
			return cb_with_Lno_obnodor_android_ble_callback_DataReceivedCallback_;
		}

		static IntPtr n_With_Lno_obnodor_android_ble_callback_DataReceivedCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::NO.Obnodor.Android.Ble.ValueChangedCallback __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ValueChangedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The received-data callback is wrapped through its interface type, so an override
			// sees IDataReceivedCallback rather than a raw handle.
			global::NO.Obnodor.Android.Ble.Callback.IDataReceivedCallback @callback = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Callback.IDataReceivedCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.With (@callback));
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Sets the callback to be run with the received data.</para>
		/// </summary>
		/// <java-name>
		/// with
		/// </java-name>
		[global::Android.Runtime.Register ("with", "(Lno/obnodor/android/ble/callback/DataReceivedCallback;)Lno/obnodor/android/ble/ValueChangedCallback;", "GetWith_Lno_obnodor_android_ble_callback_DataReceivedCallback_Handler")]
		public virtual unsafe global::NO.Obnodor.Android.Ble.ValueChangedCallback With (global::NO.Obnodor.Android.Ble.Callback.IDataReceivedCallback @callback)
		{
			// This callback is typed as IDataReceivedCallback rather than erased to
			// Java.Lang.Object, and it is passed by its existing handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("with.(Lno/obnodor/android/ble/callback/DataReceivedCallback;)Lno/obnodor/android/ble/ValueChangedCallback;", this, __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ValueChangedCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// JNI class handle for the bound Java class. The new modifier hides the base member of the
		/// same name.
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
		/// Reports the bound Java class to the base Java.Lang.Object, which the runtime uses when
		/// dispatching calls.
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
		/// Wraps an existing Java reference. Because it is protected, other code obtains instances
		/// from Java calls or through subclasses rather than by constructing them directly.
		/// </summary>
		protected ValueChangedCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Member table that binds the Java class name to this type. Every method above resolves
		/// its JNI method through it, so the name and signature strings must match the Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/ble/ValueChangedCallback", typeof (ValueChangedCallback));
	}
}
