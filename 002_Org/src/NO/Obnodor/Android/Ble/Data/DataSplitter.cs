using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Ble.Data {
	// Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.ble.data']/interface[@name='DataSplitter']"
	[Register ("no/obnodor/android/ble/data/DataSplitter", "", "NO.Obnodor.Android.Ble.Data.IDataSplitterInvoker")]
	public interface IDataSplitter : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble.data']/interface[@name='DataSplitter']/method[@name='chunk' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("chunk", "([BII)[B", "GetChunk_arrayBIIHandler:NO.Obnodor.Android.Ble.Data.IDataSplitterInvoker, MQTTSNGateway.Android")]
		byte[] Chunk (byte[] p0, int p1, int p2);
	}
}
