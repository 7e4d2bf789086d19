using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/interface[@name='OnMqcpMessages']"
	[Register ("org/eclipse/paho/mqttsn/gateway/messages/mqcp/OnMqcpMessages", "", "Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp.IOnMqcpMessagesInvoker")]
	public interface IOnMqcpMessages : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/interface[@name='OnMqcpMessages']/method[@name='onPublishResponse' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onPublishResponse", "(I)V", "GetOnPublishResponse_IHandler:Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp.IOnMqcpMessagesInvoker, MQTTSNGateway.Android")]
		void OnPublishResponse (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/interface[@name='OnMqcpMessages']/method[@name='onSubscribeResponse' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onSubscribeResponse", "(I)V", "GetOnSubscribeResponse_IHandler:Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp.IOnMqcpMessagesInvoker, MQTTSNGateway.Android")]
		void OnSubscribeResponse (int p0);
	}
}
