using System;

namespace NO.Obnodor.Android.Ble.Callback
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='BeforeCallback']"
    [global::Android.Runtime.Register("no/obnodor/android/ble/callback/BeforeCallback", "", "NO.Obnodor.Android.Ble.Callback.IBeforeCallbackInvoker")]
    public interface IBeforeCallback : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='BeforeCallback']/method[@name='onRequestStarted' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
        [global::Android.Runtime.Register("onRequestStarted", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnRequestStarted_Landroid_bluetooth_BluetoothDevice_Handler:NO.Obnodor.Android.Ble.Callback.IBeforeCallbackInvoker, MQTTSNGateway.Android")]
        void OnRequestStarted(global::Android.Bluetooth.BluetoothDevice p0);

    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='ConnectionPriorityCallback']"
    [global::Android.Runtime.Register("no/obnodor/android/ble/callback/ConnectionPriorityCallback", "", "NO.Obnodor.Android.Ble.Callback.IConnectionPriorityCallbackInvoker")]
    public interface IConnectionPriorityCallback : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='ConnectionPriorityCallback']/method[@name='onConnectionUpdated' and count(parameter)=4 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
        [global::Android.Runtime.Register("onConnectionUpdated", "(Landroid/bluetooth/BluetoothDevice;III)V", "GetOnConnectionUpdated_Landroid_bluetooth_BluetoothDevice_IIIHandler:NO.Obnodor.Android.Ble.Callback.IConnectionPriorityCallbackInvoker, MQTTSNGateway.Android")]
        void OnConnectionUpdated(global::Android.Bluetooth.BluetoothDevice p0, int p1, int p2, int p3);

    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='DataReceivedCallback']"
    [global::Android.Runtime.Register("no/obnodor/android/ble/callback/DataReceivedCallback", "", "NO.Obnodor.Android.Ble.Callback.IDataReceivedCallbackInvoker")]
    public interface IDataReceivedCallback : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='DataReceivedCallback']/method[@name='onDataReceived' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='no.obnodor.android.ble.data.Data']]"
        [global::Android.Runtime.Register("onDataReceived", "(Landroid/bluetooth/BluetoothDevice;Lno/obnodor/android/ble/data/Data;)V", "GetOnDataReceived_Landroid_bluetooth_BluetoothDevice_Lno_obnodor_android_ble_data_Data_Handler:NO.Obnodor.Android.Ble.Callback.IDataReceivedCallbackInvoker, MQTTSNGateway.Android")]
        void OnDataReceived(global::Android.Bluetooth.BluetoothDevice p0, global::NO.Obnodor.Android.Ble.Data.Data p1);

    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='DataSentCallback']"
    [global::Android.Runtime.Register("no/obnodor/android/ble/callback/DataSentCallback", "", "NO.Obnodor.Android.Ble.Callback.IDataSentCallbackInvoker")]
    public interface IDataSentCallback : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='DataSentCallback']/method[@name='onDataSent' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='no.obnodor.android.ble.data.Data']]"
        [global::Android.Runtime.Register("onDataSent", "(Landroid/bluetooth/BluetoothDevice;Lno/obnodor/android/ble/data/Data;)V", "GetOnDataSent_Landroid_bluetooth_BluetoothDevice_Lno_obnodor_android_ble_data_Data_Handler:NO.Obnodor.Android.Ble.Callback.IDataSentCallbackInvoker, MQTTSNGateway.Android")]
        void OnDataSent(global::Android.Bluetooth.BluetoothDevice p0, global::NO.Obnodor.Android.Ble.Data.Data p1);

    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='FailCallback']"
    [global::Android.Runtime.Register("no/obnodor/android/ble/callback/FailCallback", "", "NO.Obnodor.Android.Ble.Callback.IFailCallbackInvoker")]
    public interface IFailCallback : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='FailCallback']/method[@name='onRequestFailed' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register("onRequestFailed", "(Landroid/bluetooth/BluetoothDevice;I)V", "GetOnRequestFailed_Landroid_bluetooth_BluetoothDevice_IHandler:NO.Obnodor.Android.Ble.Callback.IFailCallbackInvoker, MQTTSNGateway.Android")]
        void OnRequestFailed(global::Android.Bluetooth.BluetoothDevice p0, int p1);

    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='InvalidRequestCallback']"
    [global::Android.Runtime.Register("no/obnodor/android/ble/callback/InvalidRequestCallback", "", "NO.Obnodor.Android.Ble.Callback.IInvalidRequestCallbackInvoker")]
    public interface IInvalidRequestCallback : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='InvalidRequestCallback']/method[@name='onInvalidRequest' and count(parameter)=0]"
        [global::Android.Runtime.Register("onInvalidRequest", "()V", "GetOnInvalidRequestHandler:NO.Obnodor.Android.Ble.Callback.IInvalidRequestCallbackInvoker, MQTTSNGateway.Android")]
        void OnInvalidRequest();

    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='MtuCallback']"
    [global::Android.Runtime.Register("no/obnodor/android/ble/callback/MtuCallback", "", "NO.Obnodor.Android.Ble.Callback.IMtuCallbackInvoker")]
    public interface IMtuCallback : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='MtuCallback']/method[@name='onMtuChanged' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register("onMtuChanged", "(Landroid/bluetooth/BluetoothDevice;I)V", "GetOnMtuChanged_Landroid_bluetooth_BluetoothDevice_IHandler:NO.Obnodor.Android.Ble.Callback.IMtuCallbackInvoker, MQTTSNGateway.Android")]
        void OnMtuChanged(global::Android.Bluetooth.BluetoothDevice p0, int p1);

    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='PhyCallback']"
    [global::Android.Runtime.Register("no/obnodor/android/ble/callback/PhyCallback", "", "NO.Obnodor.Android.Ble.Callback.IPhyCallbackInvoker")]
    public interface IPhyCallback : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='PhyCallback']/method[@name='onPhyChanged' and count(parameter)=3 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register("onPhyChanged", "(Landroid/bluetooth/BluetoothDevice;II)V", "GetOnPhyChanged_Landroid_bluetooth_BluetoothDevice_IIHandler:NO.Obnodor.Android.Ble.Callback.IPhyCallbackInvoker, MQTTSNGateway.Android")]
        void OnPhyChanged(global::Android.Bluetooth.BluetoothDevice p0, int p1, int p2);

    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='ReadProgressCallback']"
    [global::Android.Runtime.Register("no/obnodor/android/ble/callback/ReadProgressCallback", "", "NO.Obnodor.Android.Ble.Callback.IReadProgressCallbackInvoker")]
    public interface IReadProgressCallback : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='ReadProgressCallback']/method[@name='onPacketReceived' and count(parameter)=3 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register("onPacketReceived", "(Landroid/bluetooth/BluetoothDevice;[BI)V", "GetOnPacketReceived_Landroid_bluetooth_BluetoothDevice_arrayBIHandler:NO.Obnodor.Android.Ble.Callback.IReadProgressCallbackInvoker, MQTTSNGateway.Android")]
        void OnPacketReceived(global::Android.Bluetooth.BluetoothDevice p0, byte[] p1, int p2);

    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='RssiCallback']"
    [global::Android.Runtime.Register("no/obnodor/android/ble/callback/RssiCallback", "", "NO.Obnodor.Android.Ble.Callback.IRssiCallbackInvoker")]
    public interface IRssiCallback : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='RssiCallback']/method[@name='onRssiRead' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register("onRssiRead", "(Landroid/bluetooth/BluetoothDevice;I)V", "GetOnRssiRead_Landroid_bluetooth_BluetoothDevice_IHandler:NO.Obnodor.Android.Ble.Callback.IRssiCallbackInvoker, MQTTSNGateway.Android")]
        void OnRssiRead(global::Android.Bluetooth.BluetoothDevice p0, int p1);

    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='SuccessCallback']"
    [global::Android.Runtime.Register("no/obnodor/android/ble/callback/SuccessCallback", "", "NO.Obnodor.Android.Ble.Callback.ISuccessCallbackInvoker")]
    public interface ISuccessCallback : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='SuccessCallback']/method[@name='onRequestCompleted' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
        [global::Android.Runtime.Register("onRequestCompleted", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnRequestCompleted_Landroid_bluetooth_BluetoothDevice_Handler:NO.Obnodor.Android.Ble.Callback.ISuccessCallbackInvoker, MQTTSNGateway.Android")]
        void OnRequestCompleted(global::Android.Bluetooth.BluetoothDevice p0);

    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='WriteProgressCallback']"
    [global::Android.Runtime.Register("no/obnodor/android/ble/callback/WriteProgressCallback", "", "NO.Obnodor.Android.Ble.Callback.IWriteProgressCallbackInvoker")]
    public interface IWriteProgressCallback : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble.callback']/interface[@name='WriteProgressCallback']/method[@name='onPacketSent' and count(parameter)=3 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register("onPacketSent", "(Landroid/bluetooth/BluetoothDevice;[BI)V", "GetOnPacketSent_Landroid_bluetooth_BluetoothDevice_arrayBIHandler:NO.Obnodor.Android.Ble.Callback.IWriteProgressCallbackInvoker, MQTTSNGateway.Android")]
        void OnPacketSent(global::Android.Bluetooth.BluetoothDevice p0, byte[] p1, int p2);

    }
}
