using System;

namespace NO.Obnodor.Android.Ble
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.ble']/interface[@name='BleManagerCallbacks']"
    [global::Android.Runtime.Register("no/obnodor/android/ble/BleManagerCallbacks", "", "NO.Obnodor.Android.Ble.IBleManagerCallbacksInvoker")]
    public interface IBleManagerCallbacks : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/interface[@name='BleManagerCallbacks']/method[@name='onBonded' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
        [global::Android.Runtime.Register("onBonded", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnBonded_Landroid_bluetooth_BluetoothDevice_Handler:NO.Obnodor.Android.Ble.IBleManagerCallbacksInvoker, MQTTSNGateway.Android")]
        void OnBonded(global::Android.Bluetooth.BluetoothDevice p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/interface[@name='BleManagerCallbacks']/method[@name='onBondingFailed' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
        [global::Android.Runtime.Register("onBondingFailed", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnBondingFailed_Landroid_bluetooth_BluetoothDevice_Handler:NO.Obnodor.Android.Ble.IBleManagerCallbacksInvoker, MQTTSNGateway.Android")]
        void OnBondingFailed(global::Android.Bluetooth.BluetoothDevice p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/interface[@name='BleManagerCallbacks']/method[@name='onBondingRequired' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
        [global::Android.Runtime.Register("onBondingRequired", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnBondingRequired_Landroid_bluetooth_BluetoothDevice_Handler:NO.Obnodor.Android.Ble.IBleManagerCallbacksInvoker, MQTTSNGateway.Android")]
        void OnBondingRequired(global::Android.Bluetooth.BluetoothDevice p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/interface[@name='BleManagerCallbacks']/method[@name='onDeviceConnected' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
        [global::Android.Runtime.Register("onDeviceConnected", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnDeviceConnected_Landroid_bluetooth_BluetoothDevice_Handler:NO.Obnodor.Android.Ble.IBleManagerCallbacksInvoker, MQTTSNGateway.Android")]
        void OnDeviceConnected(global::Android.Bluetooth.BluetoothDevice p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/interface[@name='BleManagerCallbacks']/method[@name='onDeviceConnecting' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
        [global::Android.Runtime.Register("onDeviceConnecting", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnDeviceConnecting_Landroid_bluetooth_BluetoothDevice_Handler:NO.Obnodor.Android.Ble.IBleManagerCallbacksInvoker, MQTTSNGateway.Android")]
        void OnDeviceConnecting(global::Android.Bluetooth.BluetoothDevice p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/interface[@name='BleManagerCallbacks']/method[@name='onDeviceDisconnected' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
        [global::Android.Runtime.Register("onDeviceDisconnected", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_Handler:NO.Obnodor.Android.Ble.IBleManagerCallbacksInvoker, MQTTSNGateway.Android")]
        void OnDeviceDisconnected(global::Android.Bluetooth.BluetoothDevice p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/interface[@name='BleManagerCallbacks']/method[@name='onDeviceDisconnecting' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
        [global::Android.Runtime.Register("onDeviceDisconnecting", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_Handler:NO.Obnodor.Android.Ble.IBleManagerCallbacksInvoker, MQTTSNGateway.Android")]
        void OnDeviceDisconnecting(global::Android.Bluetooth.BluetoothDevice p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/interface[@name='BleManagerCallbacks']/method[@name='onDeviceNotSupported' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
        [global::Android.Runtime.Register("onDeviceNotSupported", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnDeviceNotSupported_Landroid_bluetooth_BluetoothDevice_Handler:NO.Obnodor.Android.Ble.IBleManagerCallbacksInvoker, MQTTSNGateway.Android")]
        void OnDeviceNotSupported(global::Android.Bluetooth.BluetoothDevice p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/interface[@name='BleManagerCallbacks']/method[@name='onDeviceReady' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
        [global::Android.Runtime.Register("onDeviceReady", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnDeviceReady_Landroid_bluetooth_BluetoothDevice_Handler:NO.Obnodor.Android.Ble.IBleManagerCallbacksInvoker, MQTTSNGateway.Android")]
        void OnDeviceReady(global::Android.Bluetooth.BluetoothDevice p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/interface[@name='BleManagerCallbacks']/method[@name='onError' and count(parameter)=3 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register("onError", "(Landroid/bluetooth/BluetoothDevice;Ljava/lang/String;I)V", "GetOnError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_IHandler:NO.Obnodor.Android.Ble.IBleManagerCallbacksInvoker, MQTTSNGateway.Android")]
        void OnError(global::Android.Bluetooth.BluetoothDevice p0, string p1, int p2);

        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/interface[@name='BleManagerCallbacks']/method[@name='onLinkLossOccurred' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
        [global::Android.Runtime.Register("onLinkLossOccurred", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_Handler:NO.Obnodor.Android.Ble.IBleManagerCallbacksInvoker, MQTTSNGateway.Android")]
        void OnLinkLossOccurred(global::Android.Bluetooth.BluetoothDevice p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/interface[@name='BleManagerCallbacks']/method[@name='onServicesDiscovered' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='boolean']]"
        [global::Android.Runtime.Register("onServicesDiscovered", "(Landroid/bluetooth/BluetoothDevice;Z)V", "GetOnServicesDiscovered_Landroid_bluetooth_BluetoothDevice_ZHandler:NO.Obnodor.Android.Ble.IBleManagerCallbacksInvoker, MQTTSNGateway.Android")]
        void OnServicesDiscovered(global::Android.Bluetooth.BluetoothDevice p0, bool p1);

    }
}
