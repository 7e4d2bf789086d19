using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Client {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client']/interface[@name='ClientInterface']"
	[Register ("org/eclipse/paho/mqttsn/gateway/client/ClientInterface", "", "Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterfaceInvoker")]
	public interface IClientInterface : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client']/interface[@name='ClientInterface']/method[@name='broadcastMsg' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.messages.mqtts.MqttsMessage']]"
		[Register ("broadcastMsg", "(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage;)V", "GetBroadcastMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_Handler:Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterfaceInvoker, MQTTSNGateway.Android")]
		void BroadcastMsg (global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client']/interface[@name='ClientInterface']/method[@name='broadcastMsg' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='org.eclipse.paho.mqttsn.gateway.messages.mqtts.MqttsMessage']]"
		[Register ("broadcastMsg", "(ILorg/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage;)V", "GetBroadcastMsg_ILorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_Handler:Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterfaceInvoker, MQTTSNGateway.Android")]
		void BroadcastMsg (int p0, global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client']/interface[@name='ClientInterface']/method[@name='initialize' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("initialize", "(Landroid/content/Context;)V", "GetInitialize_Landroid_content_Context_Handler:Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterfaceInvoker, MQTTSNGateway.Android")]
		void Initialize (global::Android.Content.Context? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client']/interface[@name='ClientInterface']/method[@name='sendMsg' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='org.eclipse.paho.mqttsn.gateway.messages.mqtts.MqttsMessage']]"
		[Register ("sendMsg", "(Landroid/bluetooth/BluetoothDevice;Lorg/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage;)V", "GetSendMsg_Landroid_bluetooth_BluetoothDevice_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_Handler:Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterfaceInvoker, MQTTSNGateway.Android")]
		void SendMsg (global::Android.Bluetooth.BluetoothDevice? p0, global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client']/interface[@name='ClientInterface']/method[@name='sendMsg' and count(parameter)=2 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.utils.ClientAddress'] and parameter[2][@type='org.eclipse.paho.mqttsn.gateway.messages.mqtts.MqttsMessage']]"
		[Register ("sendMsg", "(Lorg/eclipse/paho/mqttsn/gateway/utils/ClientAddress;Lorg/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage;)V", "GetSendMsg_Lorg_eclipse_paho_mqttsn_gateway_utils_ClientAddress_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtts_MqttsMessage_Handler:Org.Eclipse.Paho.Mqttsn.Gateway.Client.IClientInterfaceInvoker, MQTTSNGateway.Android")]
		void SendMsg (global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.ClientAddress p0, global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage p1);
	}
}
