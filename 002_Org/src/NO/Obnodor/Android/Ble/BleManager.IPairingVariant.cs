using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Ble {
	public abstract partial class BleManager {
		// Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.ble']/interface[@name='BleManager.PairingVariant']"
		[Register ("no/obnodor/android/ble/BleManager$PairingVariant", "", "NO.Obnodor.Android.Ble.BleManager/IPairingVariantInvoker")]
		public partial interface IPairingVariant : global::Java.Lang.Annotation.IAnnotation {
		}
	}
}
