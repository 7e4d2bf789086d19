/*
 * Wraps a Java enum of gateway health states for managed code. Each static property reads one enum
 * constant from the Java class through the shared _members and returns a managed wrapper for it.
 * ValueOf and Values call the enum's static valueOf and values methods in Java. Every access
 * crosses into Java, and nothing is cached in a managed field. The constructor is internal, so
 * managed code gets instances only from these lookups or from the runtime wrapping Java objects.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Java.Lang;
using Java.Interop;
using Android.Runtime;
using System.Runtime.CompilerServices;

namespace MQTTSNGateway.Android {
    [global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/GatewayHealthStatus", DoNotGenerateAcw=true)]
    public sealed class GatewayHealthStatus : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayHealthStatus']/field[@name='BKCONNECT']"
		[Register ("BKCONNECT")]
		public static MQTTSNGateway.Android.GatewayHealthStatus Bkconnect {
			// Like every constant below, this getter reads a static field of the Java enum class
			// on each access.
			get {
				// The key is the Java field name, then a dot, then the field's JNI type
				// descriptor, which is this enum class.
				const string __id = "BKCONNECT.Lorg/eclipse/paho/mqttsn/gateway/GatewayHealthStatus;";
				// GetObjectValue returns a local reference to the enum constant.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef lets the wrapper take over that local reference. The ! asserts
				// non-null, since a Java enum constant field holds its constant.
				return global::Java.Lang.Object.GetObject<MQTTSNGateway.Android.GatewayHealthStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayHealthStatus']/field[@name='BKDISCONNECT']"
		[Register ("BKDISCONNECT")]
		public static MQTTSNGateway.Android.GatewayHealthStatus Bkdisconnect {
			get {
				const string __id = "BKDISCONNECT.Lorg/eclipse/paho/mqttsn/gateway/GatewayHealthStatus;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<MQTTSNGateway.Android.GatewayHealthStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayHealthStatus']/field[@name='BTCONNECT']"
		[Register ("BTCONNECT")]
		public static MQTTSNGateway.Android.GatewayHealthStatus Btconnect {
			get {
				const string __id = "BTCONNECT.Lorg/eclipse/paho/mqttsn/gateway/GatewayHealthStatus;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<MQTTSNGateway.Android.GatewayHealthStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayHealthStatus']/field[@name='BTDISCONNECT']"
		[Register ("BTDISCONNECT")]
		public static MQTTSNGateway.Android.GatewayHealthStatus Btdisconnect {
			get {
				const string __id = "BTDISCONNECT.Lorg/eclipse/paho/mqttsn/gateway/GatewayHealthStatus;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<MQTTSNGateway.Android.GatewayHealthStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayHealthStatus']/field[@name='BTSCAN_BAD']"
		[Register ("BTSCAN_BAD")]
		public static MQTTSNGateway.Android.GatewayHealthStatus BtscanBad {
			get {
				// The key must spell the Java constant exactly, including the underscore in
				// BTSCAN_BAD, even though the managed property is named BtscanBad.
				const string __id = "BTSCAN_BAD.Lorg/eclipse/paho/mqttsn/gateway/GatewayHealthStatus;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<MQTTSNGateway.Android.GatewayHealthStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayHealthStatus']/field[@name='BTSCAN_GOOD']"
		[Register ("BTSCAN_GOOD")]
		public static MQTTSNGateway.Android.GatewayHealthStatus BtscanGood {
			get {
				const string __id = "BTSCAN_GOOD.Lorg/eclipse/paho/mqttsn/gateway/GatewayHealthStatus;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<MQTTSNGateway.Android.GatewayHealthStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayHealthStatus']/field[@name='OFFCHARGE']"
		[Register ("OFFCHARGE")]
		public static MQTTSNGateway.Android.GatewayHealthStatus Offcharge {
			get {
				const string __id = "OFFCHARGE.Lorg/eclipse/paho/mqttsn/gateway/GatewayHealthStatus;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<MQTTSNGateway.Android.GatewayHealthStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayHealthStatus']/field[@name='ONCHARGE']"
		[Register ("ONCHARGE")]
		public static MQTTSNGateway.Android.GatewayHealthStatus Oncharge {
			get {
				const string __id = "ONCHARGE.Lorg/eclipse/paho/mqttsn/gateway/GatewayHealthStatus;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<MQTTSNGateway.Android.GatewayHealthStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayHealthStatus']/field[@name='STOPPED']"
		[Register ("STOPPED")]
		public static MQTTSNGateway.Android.GatewayHealthStatus Stopped {
			get {
				const string __id = "STOPPED.Lorg/eclipse/paho/mqttsn/gateway/GatewayHealthStatus;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<MQTTSNGateway.Android.GatewayHealthStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayHealthStatus']/field[@name='UNKNOWN']"
		[Register ("UNKNOWN")]
		public static MQTTSNGateway.Android.GatewayHealthStatus Unknown {
			get {
				// Each constant property follows the same three steps, so adding a constant means
				// copying this pattern with its Java field name.
				const string __id = "UNKNOWN.Lorg/eclipse/paho/mqttsn/gateway/GatewayHealthStatus;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<MQTTSNGateway.Android.GatewayHealthStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Resolves the enum class by its JNI name. Every static field read and method call in this
		/// type goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/GatewayHealthStatus", typeof (GatewayHealthStatus));

		/// <summary>
		/// Hides the class_ref of Java.Lang.Enum, so this type reports the handle of the gateway
		/// health enum class.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this type's own members so that code working through JniPeerMembers targets this
		/// enum class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold properties come from _members: the handle of this Java class and the
		/// managed type GatewayHealthStatus.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal so that instances come only from wrapping Java enum constants, never from
		/// creating new ones in managed code.
		/// </summary>
		internal GatewayHealthStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayHealthStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lorg/eclipse/paho/mqttsn/gateway/GatewayHealthStatus;", "")]
		public static unsafe MQTTSNGateway.Android.GatewayHealthStatus ValueOf (string? name)
		{
			// Uses the same name-dot-signature key form as the field keys. Here the signature
			// takes a String and returns this enum type.
			const string __id = "valueOf.(Ljava/lang/String;)Lorg/eclipse/paho/mqttsn/gateway/GatewayHealthStatus;";
			// Creates a Java string holding a local reference, which the finally block frees.
			// Java's valueOf throws for a name that matches no constant, so an unknown name leads
			// to an exception, not a null result.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// A static call on the enum class. The result is a local reference to the matching
				// constant.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<MQTTSNGateway.Android.GatewayHealthStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Runs even when valueOf throws, so the string's local reference is always
				// deleted.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayHealthStatus']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lorg/eclipse/paho/mqttsn/gateway/GatewayHealthStatus;", "")]
		public static unsafe MQTTSNGateway.Android.GatewayHealthStatus[] Values ()
		{
			const string __id = "values.()[Lorg/eclipse/paho/mqttsn/gateway/GatewayHealthStatus;";
			try {
				// No arguments are passed, so the argument pointer is null.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray turns the returned Java array into a managed GatewayHealthStatus array,
				// and TransferLocalRef frees the array's local reference. Java's values() returns
				// a new array on each call, with the constants in declaration order.
				return (MQTTSNGateway.Android.GatewayHealthStatus[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (MQTTSNGateway.Android.GatewayHealthStatus));
			} finally {
			}
		}
	}
}
