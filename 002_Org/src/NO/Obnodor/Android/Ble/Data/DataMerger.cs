using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Ble.Data {
	// Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.ble.data']/interface[@name='DataMerger']"
	[Register ("no/obnodor/android/ble/data/DataMerger", "", "NO.Obnodor.Android.Ble.Data.IDataMergerInvoker")]
	public interface IDataMerger : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble.data']/interface[@name='DataMerger']/method[@name='merge' and count(parameter)=3 and parameter[1][@type='no.obnodor.android.ble.data.DataStream'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[Register ("merge", "(Lno/obnodor/android/ble/data/DataStream;[BI)Z", "GetMerge_Lno_obnodor_android_ble_data_DataStream_arrayBIHandler:NO.Obnodor.Android.Ble.Data.IDataMergerInvoker, MQTTSNGateway.Android")]
		bool Merge (global::NO.Obnodor.Android.Ble.Data.DataStream p0, byte[] p1, int p2);
	}
}
