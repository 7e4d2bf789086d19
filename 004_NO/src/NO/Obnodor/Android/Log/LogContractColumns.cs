using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Log {

	// The column-name interfaces of LogContract. Their constants live in the classes of the same
	// name, and their invokers beside those, in NordicLogger.Android.cs.
	public partial class LogContract {

		// Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.log']/interface[@name='LogContract.ApplicationColumns']"
		[Register ("no/obnodor/android/log/LogContract$ApplicationColumns", "", "NO.Obnodor.Android.Log.LogContract/IApplicationColumnsInvoker")]
		public partial interface IApplicationColumns : IJavaObject, IJavaPeerable {
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.log']/interface[@name='LogContract.LogColumns']"
		[Register ("no/obnodor/android/log/LogContract$LogColumns", "", "NO.Obnodor.Android.Log.LogContract/ILogColumnsInvoker")]
		public partial interface ILogColumns : IJavaObject, IJavaPeerable {
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.log']/interface[@name='LogContract.SessionColumns']"
		[Register ("no/obnodor/android/log/LogContract$SessionColumns", "", "NO.Obnodor.Android.Log.LogContract/ISessionColumnsInvoker")]
		public partial interface ISessionColumns : IJavaObject, IJavaPeerable {
		}
	}
}
