using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Utils {
	public partial class RelaySettings {
		// Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/interface[@name='RelaySettings.RelayState']"
		[Register ("no/obnodor/android/meshprovisioner/utils/RelaySettings$RelayState", "", "NO.Obnodor.Android.Meshprovisioner.Utils.RelaySettings/IRelayStateInvoker")]
		public partial interface IRelayState : global::Java.Lang.Annotation.IAnnotation {
		}
	}
}
