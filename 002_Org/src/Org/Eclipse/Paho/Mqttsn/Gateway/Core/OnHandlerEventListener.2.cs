using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Core {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/interface[@name='OnHandlerEventListener']"
	[Register ("org/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener", "", "Org.Eclipse.Paho.Mqttsn.Gateway.Core.IOnHandlerEventListenerInvoker")]
	public interface IOnHandlerEventListener : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/interface[@name='OnHandlerEventListener']/method[@name='onCommandEvent' and count(parameter)=1 and parameter[1][@type='OnHandlerEventListener.ActivityEvent']]"
		[Register ("onCommandEvent", "(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ActivityEvent;)V", "GetOnCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_Handler:Org.Eclipse.Paho.Mqttsn.Gateway.Core.IOnHandlerEventListenerInvoker, MQTTSNGateway.Android")]
		void OnCommandEvent (global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/interface[@name='OnHandlerEventListener']/method[@name='onStatusEvent' and count(parameter)=1 and parameter[1][@type='OnHandlerEventListener.ConnectState']]"
		[Register ("onStatusEvent", "(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ConnectState;)V", "GetOnStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_Handler:Org.Eclipse.Paho.Mqttsn.Gateway.Core.IOnHandlerEventListenerInvoker, MQTTSNGateway.Android")]
		void OnStatusEvent (global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState? p0);
	}
}
