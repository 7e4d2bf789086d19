using System;

namespace NO.Obnodor.Android.Ble.Data
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.ble.data']/interface[@name='DataFilter']"
    [global::Android.Runtime.Register("no/obnodor/android/ble/data/DataFilter", "", "NO.Obnodor.Android.Ble.Data.IDataFilterInvoker")]
    public interface IDataFilter : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble.data']/interface[@name='DataFilter']/method[@name='filter' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [global::Android.Runtime.Register("filter", "([B)Z", "GetFilter_arrayBHandler:NO.Obnodor.Android.Ble.Data.IDataFilterInvoker, MQTTSNGateway.Android")]
        bool Filter(byte[] p0);

    }
}
