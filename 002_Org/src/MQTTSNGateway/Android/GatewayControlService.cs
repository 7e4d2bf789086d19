/*
 * Exposes an Android Service whose implementation lives in an existing Java class, together with
 * that class's constants: broadcast action names, intent extra keys, integer command codes, log
 * event codes and notification settings. One static JniPeerMembers instance, keyed to the Java
 * class name, backs the class handle, the threshold properties, construction and the OnBind call.
 * A managed call to OnBind is forwarded to Java's onBind through a virtual JNI invocation. A Java
 * call to onBind reaches managed code through the native callback that
 * GetOnBind_Landroid_content_Intent_Handler wraps and caches. The public constructor creates a
 * Java object only when no handle is already attached.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace MQTTSNGateway.Android {
    /// <summary>
    /// The JNI class name here is the same one listed in the type registrations, which lets a Java
    /// object of this class be wrapped as this managed type. DoNotGenerateAcw=true tells the build
    /// not to create a Java wrapper class, because the named Java class already provides the
    /// implementation.
    /// </summary>
    [global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/GatewayControlService", DoNotGenerateAcw=true)]
    public class GatewayControlService : global::Android.App.Service {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='ACTIVITYNOTIFICATION']"
		[Register ("ACTIVITYNOTIFICATION")]
		public const string Activitynotification = (string)"com.caltavia.mqttsn.activity";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='ACTIVITYSTATUSNOTIFICATIONEXTRA']"
		[Register ("ACTIVITYSTATUSNOTIFICATIONEXTRA")]
		public const string Activitystatusnotificationextra = (string)"com.caltavia.mqttsn.activitystatus";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='BTNOTIFICATION']"
		[Register ("BTNOTIFICATION")]
		public const string Btnotification = (string)"com.caltavia.mqttsn.bluetooth";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='BTNOTIFICATIONCONNECTEDEXTRA']"
		[Register ("BTNOTIFICATIONCONNECTEDEXTRA")]
		public const string Btnotificationconnectedextra = (string)"com.caltavia.mqttsn.bluetooth.connected";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='BTNOTIFICATIONDEVICEIDEXTRA']"
		[Register ("BTNOTIFICATIONDEVICEIDEXTRA")]
		public const string Btnotificationdeviceidextra = (string)"com.caltavia.mqttsn.bluetooth.deviceid";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='BTNOTIFICATIONMOVEMENTEXTRA']"
		[Register ("BTNOTIFICATIONMOVEMENTEXTRA")]
		public const string Btnotificationmovementextra = (string)"com.caltavia.mqttsn.bluetooth.movement";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='CMDGETGATEWAYCONFIG']"
		[Register ("CMDGETGATEWAYCONFIG")]
		public const int Cmdgetgatewayconfig = (int)1;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='CMDGETGATEWAYCONFIGSSL']"
		[Register ("CMDGETGATEWAYCONFIGSSL")]
		public const int Cmdgetgatewayconfigssl = (int)6;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='CMDRESTARTSNCLIENT']"
		[Register ("CMDRESTARTSNCLIENT")]
		public const int Cmdrestartsnclient = (int)5;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='CMDSETCONFIG']"
		[Register ("CMDSETCONFIG")]
		public const int Cmdsetconfig = (int)2;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='CMDSETDEVICE']"
		[Register ("CMDSETDEVICE")]
		public const int Cmdsetdevice = (int)7;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='CMDSTARTGATEWAY']"
		[Register ("CMDSTARTGATEWAY")]
		public const int Cmdstartgateway = (int)4;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='CMDSTOPGATEWAY']"
		[Register ("CMDSTOPGATEWAY")]
		public const int Cmdstopgateway = (int)3;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='CONFIGNOTIFICATION']"
		[Register ("CONFIGNOTIFICATION")]
		public const string Confignotification = (string)"com.caltavia.mqttsn.config";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='HEALTHNOTIFICATION']"
		[Register ("HEALTHNOTIFICATION")]
		public const string Healthnotification = (string)"com.caltavia.mqttsn.health";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='HEALTHSTATUSNOTIFICATIONEXTRA']"
		[Register ("HEALTHSTATUSNOTIFICATIONEXTRA")]
		public const string Healthstatusnotificationextra = (string)"com.caltavia.mqttsn.healthstatus";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='LOGEVENTACTIVITY']"
		[Register ("LOGEVENTACTIVITY")]
		public const int Logeventactivity = (int)2;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='LOGEVENTGENERIC']"
		[Register ("LOGEVENTGENERIC")]
		public const int Logeventgeneric = (int)0;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='LOGEVENTHEALTH']"
		[Register ("LOGEVENTHEALTH")]
		public const int Logeventhealth = (int)1;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='LOGEVENTRATE']"
		[Register ("LOGEVENTRATE")]
		public const int Logeventrate = (int)3;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='LOGNOTIFICATION']"
		[Register ("LOGNOTIFICATION")]
		public const string Lognotification = (string)"com.caltavia.mqttsn.log";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='LOGNOTIFICATIONEVENTEXTRA']"
		[Register ("LOGNOTIFICATIONEVENTEXTRA")]
		public const string Lognotificationeventextra = (string)"com.caltavia.mqttsn.logevent";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='LOGNOTIFICATIONLEVELEXTRA']"
		[Register ("LOGNOTIFICATIONLEVELEXTRA")]
		public const string Lognotificationlevelextra = (string)"com.caltavia.mqttsn.loglevel";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='LOGNOTIFICATIONMESSAGEEXTRA']"
		[Register ("LOGNOTIFICATIONMESSAGEEXTRA")]
		public const string Lognotificationmessageextra = (string)"com.caltavia.mqttsn.logmessage";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='LOGNOTIFICATIONTIMEEXTRA']"
		[Register ("LOGNOTIFICATIONTIMEEXTRA")]
		public const string Lognotificationtimeextra = (string)"com.caltavia.mqttsn.logtime";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='RATENOTIFICATION']"
		[Register ("RATENOTIFICATION")]
		public const string Ratenotification = (string)"com.caltavia.mqttsn.rate";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='RATESTATUSNOTIFICATIONEXTRA']"
		[Register ("RATESTATUSNOTIFICATIONEXTRA")]
		public const string Ratestatusnotificationextra = (string)"com.caltavia.mqttsn.ratestatus";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='SERVICECHANNELID']"
		[Register ("SERVICECHANNELID")]
		public const string Servicechannelid = (string)"com.caltavia.mqttsn.gateway";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='SERVICECHANNELNAME']"
		[Register ("SERVICECHANNELNAME")]
		public const string Servicechannelname = (string)"MQTT-SN Gateway Service";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='SERVICEICONCATEGORY']"
		[Register ("SERVICEICONCATEGORY")]
		public const string Serviceiconcategory = (string)"drawable";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='SERVICEICONNAME']"
		[Register ("SERVICEICONNAME")]
		public const string Serviceiconname = (string)"ic_stat_gateway";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='SERVICENOTIFICATION']"
		[Register ("SERVICENOTIFICATION")]
		public const string Servicenotification = (string)"com.caltavia.mqttsn.svcnotification";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='SERVICENOTIFICATIONID']"
		[Register ("SERVICENOTIFICATIONID")]
		public const int Servicenotificationid = (int)1213;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='SERVICENOTIFICATIONMESSAGEEXTRA']"
		[Register ("SERVICENOTIFICATIONMESSAGEEXTRA")]
		public const string Servicenotificationmessageextra = (string)"com.caltavia.mqttsn.svcnotification.message";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='SERVICENOTIFICATIONTITLEEXTRA']"
		[Register ("SERVICENOTIFICATIONTITLEEXTRA")]
		public const string Servicenotificationtitleextra = (string)"com.caltavia.mqttsn.svcnotification.title";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='SNCLIENTIDNOTIFICATIONEXTRA']"
		[Register ("SNCLIENTIDNOTIFICATIONEXTRA")]
		public const string Snclientidnotificationextra = (string)"com.caltavia.mqttsn.snclientid";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='SNCONNECTIONNOTIFICATION']"
		[Register ("SNCONNECTIONNOTIFICATION")]
		public const string Snconnectionnotification = (string)"com.caltavia.mqttsn.snconnection";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='STARTGATEWAYACTION']"
		[Register ("STARTGATEWAYACTION")]
		public const string Startgatewayaction = (string)"com.caltavia.mqttsn.startgateway";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/field[@name='STOPGATEWAYACTION']"
		[Register ("STOPGATEWAYACTION")]
		public const string Stopgatewayaction = (string)"com.caltavia.mqttsn.stopgateway";

		/// <summary>
		/// Resolves the Java class by its JNI name and serves every field, method and constructor
		/// access below, so the name must match the Java class exactly. It is static and readonly,
		/// so all instances share one copy.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/GatewayControlService", typeof (GatewayControlService));

		/// <summary>
		/// The handle of this Java class. The new modifier hides the base class's class_ref, so
		/// code in this type refers to the gateway service class and not to android.app.Service.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this type's own members so that code working through JniPeerMembers targets this
		/// Java class instead of a base class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold properties come from _members. ThresholdClass gives the handle of this
		/// Java class, and ThresholdType gives the managed type bound to it.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// This is the managed type that _members was created with, GatewayControlService, even
		/// when the running object is a subclass.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists, and it
		/// creates nothing in Java. transfer states whether this wrapper takes over the given JNI
		/// reference, and with what kind of ownership.
		/// </summary>
		protected GatewayControlService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for Java-to-managed onBind calls. It is null until first requested, and
		/// the same delegate is returned after that.
		/// </summary>
		static Delegate? cb_onBind_Landroid_content_Intent_;
#pragma warning disable 0169
		static Delegate GetOnBind_Landroid_content_Intent_Handler ()
		{
			// CreateDelegate wraps the static callback so it can be registered as the native
			// implementation of onBind. Building it once avoids creating a new wrapper on each
			// request.
			if (cb_onBind_Landroid_content_Intent_ == null)
				cb_onBind_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnBind_Landroid_content_Intent_);
			return cb_onBind_Landroid_content_Intent_;
		}

		/// <summary>
		/// Runs when Java calls onBind on a managed peer. It turns the raw handles into managed
		/// objects, calls the OnBind that may be overridden, and turns the result back into a JNI
		/// handle for Java.
		/// </summary>
		static IntPtr n_OnBind_Landroid_content_Intent_ (nint jnienv, nint native__this, nint native_intent)
		{
			// DoNotTransfer is used because Java still owns these references, so the wrappers must
			// not free them. The ! asserts that a managed peer exists for the service object Java
			// called on.
			var __this = global::Java.Lang.Object.GetObject<global::MQTTSNGateway.Android.GatewayControlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero native_intent gives a null intent, which is passed through to OnBind.
			var intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
			// The binder goes back to Java as a new local reference, which the JNI call returns to
			// the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.OnBind (intent));
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway']/class[@name='GatewayControlService']/constructor[@name='GatewayControlService' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe GatewayControlService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime is wrapping or activating an existing Java
			// object. In that case no second Java object is created, and the existing one stays
			// bound to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() is passed so that a managed subclass gets its own runtime type
				// considered, not just this class. The ()V signature selects the Java no-argument
				// constructor.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef hands the new local reference to SetHandle, which takes
				// ownership of it. The handle is set between the two create calls so the wrapper
				// is bound to the Java object before FinishCreateInstance runs with this.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Uses the same ()V signature as StartCreateInstance. The two calls must name the
				// same constructor.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// The third Register argument names the connector method above, which links Java's onBind
		/// to the managed callback. Renaming either one without the other breaks Java-to-managed
		/// calls.
		/// </summary>
		[Register ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "GetOnBind_Landroid_content_Intent_Handler")]
		public override unsafe global::Android.OS.IBinder? OnBind (global::Android.Content.Intent? intent)
		{
			// The key is the method name, then a dot, then its JNI signature. _members uses this
			// key to find the Java method, so it must match the Java declaration exactly.
			const string __id = "onBind.(Landroid/content/Intent;)Landroid/os/IBinder;";
			try {
				// One argument slot is allocated on the stack. A null intent is sent as a zero
				// handle, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				// A virtual call, so the Java object's own onBind implementation runs. The result
				// comes back as a local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets GetObject take over and release that local reference. A
				// zero handle yields a null binder, which matches the nullable return type.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the intent wrapper, and so its handle, alive until the Java call has
				// returned. Once .Handle has been read, nothing else in this method refers to the
				// intent.
				GC.KeepAlive (intent);
			}
		}
	}
}
