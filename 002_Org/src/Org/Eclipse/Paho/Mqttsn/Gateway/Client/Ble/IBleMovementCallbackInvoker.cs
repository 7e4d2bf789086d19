/*
 * Lets managed code call the three methods of a Java object that implements BleMovementCallback,
 * and lets Java call into a managed implementation of that interface. The constructor first checks
 * that the handle really is an instance of the Java interface. It then keeps a global reference to
 * the object's runtime class. Each outgoing call looks up its JNI method ID against that class on
 * first use and caches it per instance. Java-to-managed calls go through static n_ methods,
 * wrapped in delegates that are built on first request and cached. Dispose releases the class
 * reference, so the wrapper must not be called afterwards.
 */
using System;
using Android.Runtime;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble {
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/client/ble/BleMovementCallback", DoNotGenerateAcw=true)]
	internal partial class IBleMovementCallbackInvoker : global::Java.Lang.Object, global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble.IBleMovementCallback {

		/// <summary>
		/// Class reference of the Java interface, read from the shared peer-members table; only
		/// Validate uses it to check instance types.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Returns the object's concrete runtime class captured in the constructor, not the
			// interface class held in _members.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance; created in the constructor and deleted in
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		public static global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble.IBleMovementCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble.IBleMovementCallback> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, so a handle of the wrong Java type throws
		/// InvalidCastException before the base wrapper takes ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.eclipse.paho.mqttsn.gateway.client.ble.BleMovementCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset together make a second Dispose skip DeleteGlobalRef
			// instead of deleting the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBleMovementCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame.
			// Promoting it to a global one lets class_ref outlive this call, and freeing the local
			// one keeps the local reference table from growing.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Built on the first call to the handler getter below and reused for every later request.
		/// </summary>
		static Delegate cb_matchFinderIBeacon_Lno_obnodor_android_support_v18_scanner_ScanResult_;
#pragma warning disable 0169
		/// <summary>
		/// Wraps the static entry point below in a delegate whose shape is pointer, pointer, object
		/// reference, returning boolean.
		/// </summary>
		static Delegate GetMatchFinderIBeacon_Lno_obnodor_android_support_v18_scanner_ScanResult_Handler ()
		{
			if (cb_matchFinderIBeacon_Lno_obnodor_android_support_v18_scanner_ScanResult_ == null)
				cb_matchFinderIBeacon_Lno_obnodor_android_support_v18_scanner_ScanResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_MatchFinderIBeacon_Lno_obnodor_android_support_v18_scanner_ScanResult_);
			return cb_matchFinderIBeacon_Lno_obnodor_android_support_v18_scanner_ScanResult_;
		}

		/// <summary>
		/// Entry point for calls from Java. Both handles are looked up with DoNotTransfer because
		/// Java still owns them. The managed implementation's result goes back as the JNI boolean.
		/// </summary>
		static bool n_MatchFinderIBeacon_Lno_obnodor_android_support_v18_scanner_ScanResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble.IBleMovementCallback __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble.IBleMovementCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::NO.Obnodor.Android.Support.V18.Scanner.ScanResult p0 = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Support.V18.Scanner.ScanResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.MatchFinderIBeacon (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID; zero means it has not been looked up yet for this instance.
		/// </summary>
		IntPtr id_matchFinderIBeacon_Lno_obnodor_android_support_v18_scanner_ScanResult_;
		public unsafe bool MatchFinderIBeacon (global::NO.Obnodor.Android.Support.V18.Scanner.ScanResult p0)
		{
			if (id_matchFinderIBeacon_Lno_obnodor_android_support_v18_scanner_ScanResult_ == IntPtr.Zero)
				id_matchFinderIBeacon_Lno_obnodor_android_support_v18_scanner_ScanResult_ = JNIEnv.GetMethodID (class_ref, "matchFinderIBeacon", "(Lno/obnodor/android/support/v18/scanner/ScanResult;)Z");
			// One argument slot on the stack; a null ScanResult is sent as a null Java reference
			// (IntPtr.Zero).
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			bool __ret;
			// The call goes through the object's own handle, so Java dispatches to whatever class
			// actually implements the interface.
			__ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_matchFinderIBeacon_Lno_obnodor_android_support_v18_scanner_ScanResult_, __args);
			return __ret;
		}

		static Delegate cb_matchFinderNodeId_Lno_obnodor_android_support_v18_scanner_ScanResult_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as the MatchFinderIBeacon handler, but bound to the NodeId entry
		/// point.
		/// </summary>
		static Delegate GetMatchFinderNodeId_Lno_obnodor_android_support_v18_scanner_ScanResult_Handler ()
		{
			if (cb_matchFinderNodeId_Lno_obnodor_android_support_v18_scanner_ScanResult_ == null)
				cb_matchFinderNodeId_Lno_obnodor_android_support_v18_scanner_ScanResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_MatchFinderNodeId_Lno_obnodor_android_support_v18_scanner_ScanResult_);
			return cb_matchFinderNodeId_Lno_obnodor_android_support_v18_scanner_ScanResult_;
		}

		/// <summary>
		/// Mirrors the IBeacon entry point: it borrows both handles and returns the managed boolean
		/// to Java.
		/// </summary>
		static bool n_MatchFinderNodeId_Lno_obnodor_android_support_v18_scanner_ScanResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble.IBleMovementCallback __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble.IBleMovementCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::NO.Obnodor.Android.Support.V18.Scanner.ScanResult p0 = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Support.V18.Scanner.ScanResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.MatchFinderNodeId (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_matchFinderNodeId_Lno_obnodor_android_support_v18_scanner_ScanResult_;
		public unsafe bool MatchFinderNodeId (global::NO.Obnodor.Android.Support.V18.Scanner.ScanResult p0)
		{
			// The name and signature must match the Java declaration exactly, or GetMethodID finds
			// no method.
			if (id_matchFinderNodeId_Lno_obnodor_android_support_v18_scanner_ScanResult_ == IntPtr.Zero)
				id_matchFinderNodeId_Lno_obnodor_android_support_v18_scanner_ScanResult_ = JNIEnv.GetMethodID (class_ref, "matchFinderNodeId", "(Lno/obnodor/android/support/v18/scanner/ScanResult;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			bool __ret;
			__ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_matchFinderNodeId_Lno_obnodor_android_support_v18_scanner_ScanResult_, __args);
			return __ret;
		}

		static Delegate cb_onMovementDetected_I;
#pragma warning disable 0169
		static Delegate GetOnMovementDetected_IHandler ()
		{
			if (cb_onMovementDetected_I == null)
				cb_onMovementDetected_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnMovementDetected_I);
			return cb_onMovementDetected_I;
		}

		/// <summary>
		/// The int argument arrives by value, so only the target object needs a peer lookup.
		/// </summary>
		static void n_OnMovementDetected_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble.IBleMovementCallback __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble.IBleMovementCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnMovementDetected (p0);
		}
#pragma warning restore 0169

		IntPtr id_onMovementDetected_I;
		public unsafe void OnMovementDetected (int p0)
		{
			if (id_onMovementDetected_I == IntPtr.Zero)
				id_onMovementDetected_I = JNIEnv.GetMethodID (class_ref, "onMovementDetected", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onMovementDetected_I, __args);
		}

		/// <summary>
		/// Peer-members table keyed by the interface's JNI name; java_class_ref and JniPeerMembers
		/// both read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/client/ble/BleMovementCallback", typeof (IBleMovementCallbackInvoker));
	}
}
