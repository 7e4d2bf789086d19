/*
 * Maps Java class names in two packages to managed types so the runtime can find the wrapper type
 * for a Java object. RegisterPackages gives TypeManager the package prefixes and one lookup
 * delegate per prefix. On its first call, each delegate builds its table of javaName:managedName
 * entries and keeps it in a static field. It then passes that table and the requested class name
 * to Lookup, which loads the matched managed name with Type.GetType.
 */
using System;
using System.Linq;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		/// <summary>
		/// Returns null in two cases: when no entry matches javaType, and when Type.GetType cannot
		/// load the named type.
		/// </summary>
		static Type? Lookup (string[] mappings, string javaType) {
			string type = TypeManager.LookupTypeMapping (mappings, javaType);
			if (type is null) {
				return null;
			}

			return Type.GetType (type);
		}
		/// <summary>
		/// Each table stays null until its delegate first runs, and later calls reuse the same
		/// array.
		/// </summary>
		static string[] package_org_eclipse_paho_mqttsn_gateway_mappings;
		static string[] package_org_eclipse_paho_mqttsn_gateway_core_mappings;

		public static void RegisterPackages ()
		{
			// Prefixes and converters are paired by position, so reordering one array means
			// reordering the other in the same way.
			TypeManager.RegisterPackages(
				new [] {
					"org/eclipse/paho/mqttsn/gateway",
					"org/eclipse/paho/mqttsn/gateway/core"
				},
				new Converter<string, Type>[] {
					new Converter<string, Type>(lookup_org_eclipse_paho_mqttsn_gateway_package),
					new Converter<string, Type>(lookup_org_eclipse_paho_mqttsn_gateway_core_package),
				}
			);
		}

		
		static Type? lookup_org_eclipse_paho_mqttsn_gateway_package (string klass)
		{
			// An inner Java class uses $ in its Java name. For example,
			// GatewayController$enumRunState maps to the managed name
			// GatewayController/EnumRunState.
			if (package_org_eclipse_paho_mqttsn_gateway_mappings == null) {
				package_org_eclipse_paho_mqttsn_gateway_mappings = new string[] {
				
					"org/eclipse/paho/mqttsn/gateway/BuildConfig:MQTTSNGateway.Android.BuildConfig",
					"org/eclipse/paho/mqttsn/gateway/GatewayControlService:MQTTSNGateway.Android.GatewayControlService",
					"org/eclipse/paho/mqttsn/gateway/GatewayController:MQTTSNGateway.Android.GatewayController",
					"org/eclipse/paho/mqttsn/gateway/GatewayController$enumControlState:MQTTSNGateway.Android.GatewayController/EnumControlState",
					"org/eclipse/paho/mqttsn/gateway/GatewayController$enumRunState:MQTTSNGateway.Android.GatewayController/EnumRunState",
					"org/eclipse/paho/mqttsn/gateway/GatewayHealthStatus:MQTTSNGateway.Android.GatewayHealthStatus",
				
				};
			}
			return Lookup (package_org_eclipse_paho_mqttsn_gateway_mappings, klass);
		}

		static Type? lookup_org_eclipse_paho_mqttsn_gateway_core_package (string klass)
		{
			if (package_org_eclipse_paho_mqttsn_gateway_core_mappings == null) {
				// Here the inner Java classes map to managed names that join the outer and inner
				// names. For example, OnHandlerEventListener$ConnectState maps to
				// OnHandlerEventListenerConnectState.
				package_org_eclipse_paho_mqttsn_gateway_core_mappings = new string[] {
				
					"org/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ActivityEvent:Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent",
					"org/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ConnectState:Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState",
				
				};
			}
			return Lookup (package_org_eclipse_paho_mqttsn_gateway_core_mappings, klass);
		}
	}
}
