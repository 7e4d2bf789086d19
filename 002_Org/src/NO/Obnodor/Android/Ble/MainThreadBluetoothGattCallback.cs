using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Ble {
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='MainThreadBluetoothGattCallback']"
	[global::Android.Runtime.Register ("no/obnodor/android/ble/MainThreadBluetoothGattCallback", DoNotGenerateAcw=true)]
	public abstract partial class MainThreadBluetoothGattCallback : global::Android.Bluetooth.BluetoothGattCallback {
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/ble/MainThreadBluetoothGattCallback", typeof (MainThreadBluetoothGattCallback));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected MainThreadBluetoothGattCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
