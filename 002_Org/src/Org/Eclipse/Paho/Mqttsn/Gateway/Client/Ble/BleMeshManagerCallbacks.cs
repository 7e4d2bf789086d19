using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.ble']/interface[@name='BleMeshManagerCallbacks']"
	[Register ("org/eclipse/paho/mqttsn/gateway/client/ble/BleMeshManagerCallbacks", "", "Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble.IBleMeshManagerCallbacksInvoker")]
	public interface IBleMeshManagerCallbacks : global::NO.Obnodor.Android.Ble.IBleManagerCallbacks, IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.ble']/interface[@name='BleMeshManagerCallbacks']/method[@name='onDataReceived' and count(parameter)=3 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("onDataReceived", "(Landroid/bluetooth/BluetoothDevice;I[B)V", "GetOnDataReceived_Landroid_bluetooth_BluetoothDevice_IarrayBHandler:Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble.IBleMeshManagerCallbacksInvoker, MQTTSNGateway.Android")]
		void OnDataReceived (global::Android.Bluetooth.BluetoothDevice? p0, int p1, byte[]? p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.ble']/interface[@name='BleMeshManagerCallbacks']/method[@name='onDataSent' and count(parameter)=3 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("onDataSent", "(Landroid/bluetooth/BluetoothDevice;I[B)V", "GetOnDataSent_Landroid_bluetooth_BluetoothDevice_IarrayBHandler:Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble.IBleMeshManagerCallbacksInvoker, MQTTSNGateway.Android")]
		void OnDataSent (global::Android.Bluetooth.BluetoothDevice? p0, int p1, byte[]? p2);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.ble']/interface[@name='BleMovementCallback']"
	[Register ("org/eclipse/paho/mqttsn/gateway/client/ble/BleMovementCallback", "", "Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble.IBleMovementCallbackInvoker")]
	public interface IBleMovementCallback : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.ble']/interface[@name='BleMovementCallback']/method[@name='matchFinderIBeacon' and count(parameter)=1 and parameter[1][@type='ScanResult']]"
		[Register ("matchFinderIBeacon", "(Lno/obnodor/android/support/v18/scanner/ScanResult;)Z", "GetMatchFinderIBeacon_Lno_obnodor_android_support_v18_scanner_ScanResult_Handler:Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble.IBleMovementCallbackInvoker, MQTTSNGateway.Android")]
		bool MatchFinderIBeacon (global::NO.Obnodor.Android.Support.V18.Scanner.ScanResult? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.ble']/interface[@name='BleMovementCallback']/method[@name='matchFinderNodeId' and count(parameter)=1 and parameter[1][@type='ScanResult']]"
		[Register ("matchFinderNodeId", "(Lno/obnodor/android/support/v18/scanner/ScanResult;)Z", "GetMatchFinderNodeId_Lno_obnodor_android_support_v18_scanner_ScanResult_Handler:Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble.IBleMovementCallbackInvoker, MQTTSNGateway.Android")]
		bool MatchFinderNodeId (global::NO.Obnodor.Android.Support.V18.Scanner.ScanResult? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.ble']/interface[@name='BleMovementCallback']/method[@name='onMovementDetected' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onMovementDetected", "(I)V", "GetOnMovementDetected_IHandler:Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble.IBleMovementCallbackInvoker, MQTTSNGateway.Android")]
		void OnMovementDetected (int p0);
	}
}
