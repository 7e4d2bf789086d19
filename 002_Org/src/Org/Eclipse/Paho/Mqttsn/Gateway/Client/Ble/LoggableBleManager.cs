/*
 * Exposes the abstract Java class LoggableBleManager to managed code. The Java class extends
 * BleManager and has a type parameter bounded by BleManagerCallbacks. The abstract class only
 * passes JNI handles to its base. The internal invoker subclass gives a concrete managed type for
 * instances of the abstract class, and it implements the GattCallback getter by calling the Java
 * getter and wrapping the returned object.
 */
using System;
using Android.Runtime;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble {
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/client/ble/LoggableBleManager", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends no.obnodor.android.ble.BleManagerCallbacks"})]
	public abstract partial class LoggableBleManager : global::NO.Obnodor.Android.Ble.BleManager {

		// Declared with new to hide the base class's class_ref, so code in this class resolves to
		// LoggableBleManager's JNI type rather than BleManager's.
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Unlike the callback invoker, this uses the declared class from the peer table, not
			// the object's runtime class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Wraps an existing Java object; transfer decides whether the wrapper takes over the
		// reference in javaReference.
		protected LoggableBleManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/client/ble/LoggableBleManager", typeof (LoggableBleManager));
	}

	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/client/ble/LoggableBleManager", DoNotGenerateAcw=true)]
	internal partial class LoggableBleManagerInvoker : LoggableBleManager {
		/// <summary>
		/// Only forwards the handle; it does no type check of its own.
		/// </summary>
		public LoggableBleManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected override unsafe global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback GattCallback {
			[Register ("getGattCallback", "()Lno/obnodor/android/ble/BleManager$BleManagerGattCallback;", "GetGetGattCallbackHandler")]
			get {
				const string __id = "getGattCallback.()Lno/obnodor/android/ble/BleManager$BleManagerGattCallback;";
				// The id is the method name joined to its JNI signature by a dot. The call has no
				// arguments and dispatches on the Java object's own class.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// The returned reference is local, and TransferLocalRef hands its ownership to the
				// new wrapper.
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// A separate table for the invoker, so ThresholdType reports LoggableBleManagerInvoker
		/// instead of the abstract class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/client/ble/LoggableBleManager", typeof (LoggableBleManagerInvoker));

	}
}
