using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Broker {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.broker']/interface[@name='BrokerInterface']"
	[Register ("org/eclipse/paho/mqttsn/gateway/broker/BrokerInterface", "", "Org.Eclipse.Paho.Mqttsn.Gateway.Broker.IBrokerInterfaceInvoker")]
	public interface IBrokerInterface : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.broker']/interface[@name='BrokerInterface']/method[@name='disconnect' and count(parameter)=0]"
		[Register ("disconnect", "()V", "GetDisconnectHandler:Org.Eclipse.Paho.Mqttsn.Gateway.Broker.IBrokerInterfaceInvoker, MQTTSNGateway.Android")]
		void Disconnect ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.broker']/interface[@name='BrokerInterface']/method[@name='initialize' and count(parameter)=0]"
		[Register ("initialize", "()V", "GetInitializeHandler:Org.Eclipse.Paho.Mqttsn.Gateway.Broker.IBrokerInterfaceInvoker, MQTTSNGateway.Android")]
		void Initialize ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.broker']/interface[@name='BrokerInterface']/method[@name='readMsg' and count(parameter)=0]"
		[Register ("readMsg", "()V", "GetReadMsgHandler:Org.Eclipse.Paho.Mqttsn.Gateway.Broker.IBrokerInterfaceInvoker, MQTTSNGateway.Android")]
		void ReadMsg ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.broker']/interface[@name='BrokerInterface']/method[@name='sendMsg' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.messages.mqtt.MqttMessage']]"
		[Register ("sendMsg", "(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttMessage;)V", "GetSendMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_Handler:Org.Eclipse.Paho.Mqttsn.Gateway.Broker.IBrokerInterfaceInvoker, MQTTSNGateway.Android")]
		void SendMsg (global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage p0);
	}
}
