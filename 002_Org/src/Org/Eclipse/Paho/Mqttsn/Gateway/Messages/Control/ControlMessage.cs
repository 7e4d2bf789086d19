/*
 * Wraps a Java control-message object that carries an int type code and a device identifier
 * string, and mirrors the known type codes as int constants. Reads and writes of MsgType and
 * SnDeviceId are JNI calls to the Java getters and setters, so the values live in the Java object,
 * not in this wrapper. Each property accessor also has a static n_ entry point with a cached
 * delegate, so a managed subclass that overrides the property answers Java callers. Strings cross
 * the boundary as Java string references, which are created and released around each call.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Control {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.control']/class[@name='ControlMessage']"
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/messages/control/ControlMessage", DoNotGenerateAcw=true)]
	public partial class ControlMessage : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.control']/class[@name='ControlMessage']/field[@name='WAITING_WILLTOPIC_TIMEOUT']"
		[Register ("WAITING_WILLTOPIC_TIMEOUT")]
		public const int WaitingWilltopicTimeout = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.control']/class[@name='ControlMessage']/field[@name='WAITING_WILLMSG_TIMEOUT']"
		[Register ("WAITING_WILLMSG_TIMEOUT")]
		public const int WaitingWillmsgTimeout = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.control']/class[@name='ControlMessage']/field[@name='WAITING_REGACK_TIMEOUT']"
		[Register ("WAITING_REGACK_TIMEOUT")]
		public const int WaitingRegackTimeout = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.control']/class[@name='ControlMessage']/field[@name='CHECK_INACTIVITY']"
		[Register ("CHECK_INACTIVITY")]
		public const int CheckInactivity = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.control']/class[@name='ControlMessage']/field[@name='EVENT_REPORT']"
		[Register ("EVENT_REPORT")]
		public const int EventReport = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.control']/class[@name='ControlMessage']/field[@name='SHUT_DOWN']"
		[Register ("SHUT_DOWN")]
		public const int ShutDown = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.control']/class[@name='ControlMessage']/field[@name='SHUT_DOWN_LAST']"
		[Register ("SHUT_DOWN_LAST")]
		public const int ShutDownLast = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.control']/class[@name='ControlMessage']/field[@name='SN_CLIENT_LOST']"
		[Register ("SN_CLIENT_LOST")]
		public const int SnClientLost = (int) 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.control']/class[@name='ControlMessage']/field[@name='RELEASE_SN_CLIENT']"
		[Register ("RELEASE_SN_CLIENT")]
		public const int ReleaseSnClient = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.control']/class[@name='ControlMessage']/field[@name='CONNECT_BROKER']"
		[Register ("CONNECT_BROKER")]
		public const int ConnectBroker = (int) 11;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.control']/class[@name='ControlMessage']/field[@name='SN_CLIENT_MQTT_CONNECT']"
		[Register ("SN_CLIENT_MQTT_CONNECT")]
		public const int SnClientMqttConnect = (int) 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.control']/class[@name='ControlMessage']/field[@name='BROKER_CONNECTION_RENEW']"
		[Register ("BROKER_CONNECTION_RENEW")]
		public const int BrokerConnectionRenew = (int) 13;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.control']/class[@name='ControlMessage']/field[@name='BROKER_CONNECTION_LOST']"
		[Register ("BROKER_CONNECTION_LOST")]
		public const int BrokerConnectionLost = (int) 1;
		/// <summary>
		/// Cached delegate for Java calls to getMsgType. The result is a plain int, so this path
		/// needs none of the reference handling the string property uses.
		/// </summary>
		static Delegate? cb_getMsgType;
#pragma warning disable 0169
		/// <summary>
		/// The getter on MsgType names this method in its Register attribute, and the runtime calls
		/// it to bind an override.
		/// </summary>
		static Delegate GetGetMsgTypeHandler ()
		{
			if (cb_getMsgType == null)
				cb_getMsgType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMsgType);
			return cb_getMsgType;
		}

		/// <summary>
		/// Returns the override's int straight to Java. The constants above take the values 1 to 13
		/// with BrokerConnectionLost at 1, and each is distinct, but nothing here limits the value
		/// to that set.
		/// </summary>
		static int n_GetMsgType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Control.ControlMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MsgType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for the setter side, cached on its own because getter and setter are separate
		/// Java methods.
		/// </summary>
		static Delegate? cb_setMsgType_I;
#pragma warning disable 0169
		static Delegate GetSetMsgType_IHandler ()
		{
			if (cb_setMsgType_I == null)
				cb_setMsgType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMsgType_I);
			return cb_setMsgType_I;
		}

		/// <summary>
		/// Java passes the new type as a plain int. It is assigned through the virtual setter so
		/// that an override sees it.
		/// </summary>
		static void n_SetMsgType_I (IntPtr jnienv, IntPtr native__this, int msgType)
		{
			var __this = GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Control.ControlMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MsgType = msgType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.control']/class[@name='ControlMessage']/method[@name='getMsgType' and count(parameter)=0]"
		public virtual unsafe int MsgType {
			// The Register attribute sits on each accessor because the getter and setter map to
			// two different Java methods.
			[Register ("getMsgType", "()I", "GetGetMsgTypeHandler")]
			get {
				const string __id = "getMsgType.()I";
				// Every read is a JNI call to getMsgType and nothing is cached in the wrapper, so
				// repeated reads each cross into Java.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setMsgType", "(I)V", "GetSetMsgType_IHandler")]
			set {
				const string __id = "setMsgType.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// An int needs no JNI reference, so unlike the string setter there is nothing to
				// release afterwards.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate for Java calls to getSnDeviceId. Its marshaler returns a reference rather than
		/// a value.
		/// </summary>
		static Delegate? cb_getSnDeviceId;
#pragma warning disable 0169
		static Delegate GetGetSnDeviceIdHandler ()
		{
			if (cb_getSnDeviceId == null)
				cb_getSnDeviceId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSnDeviceId);
			return cb_getSnDeviceId;
		}

		static IntPtr n_GetSnDeviceId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Control.ControlMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Creates a new Java string local reference from the override's value and returns it
			// to Java. A null managed string becomes a null Java reference.
			return JNIEnv.NewString (__this.SnDeviceId);
		}
#pragma warning restore 0169

		static Delegate? cb_setSnDeviceId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSnDeviceId_Ljava_lang_String_Handler ()
		{
			if (cb_setSnDeviceId_Ljava_lang_String_ == null)
				cb_setSnDeviceId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSnDeviceId_Ljava_lang_String_);
			return cb_setSnDeviceId_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this entry point when setSnDeviceId runs on an object whose managed subclass
		/// overrides the property setter.
		/// </summary>
		static void n_SetSnDeviceId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_snDeviceId)
		{
			var __this = GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Control.ControlMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer is used because the string reference belongs to the Java caller.
			// GetString only reads it into a managed string.
			string? snDeviceId = JNIEnv.GetString (native_snDeviceId, JniHandleOwnership.DoNotTransfer);
			__this.SnDeviceId = snDeviceId;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.control']/class[@name='ControlMessage']/method[@name='getSnDeviceId' and count(parameter)=0]"
		public virtual unsafe string? SnDeviceId {
			[Register ("getSnDeviceId", "()Ljava/lang/String;", "GetGetSnDeviceIdHandler")]
			get {
				const string __id = "getSnDeviceId.()Ljava/lang/String;";
				// getSnDeviceId returns a local reference, and it must not outlive this call.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef converts the reference and releases it in one step, and a null
				// Java result becomes null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSnDeviceId", "(Ljava/lang/String;)V", "GetSetSnDeviceId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setSnDeviceId.(Ljava/lang/String;)V";
				// Created before the try so that the finally block always has a reference to
				// delete. The Java setter keeps its own reference if it stores the string.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the local string reference even when the Java setter throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Resolves the Java ControlMessage class once. Its method IDs are cached under the getter
		/// and setter keys above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/control/ControlMessage", typeof (ControlMessage));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this table makes inherited Java.Lang.Object members resolve against the
		/// ControlMessage class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1027:MembersMustExistWithCorrectOverloads", Justification = "Required to implement interface")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1027:MembersMustExistWithCorrectOverloads", Justification = "Required to implement interface")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Java class used to decide between virtual and non-virtual JNI calls when the object
			// is a managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1027:MembersMustExistWithCorrectOverloads", Justification = "Required to implement interface")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a ControlMessage that Java created and passed to managed
		/// code, for example through the n_ entry points.
		/// </summary>
		protected ControlMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.control']/class[@name='ControlMessage']/constructor[@name='ControlMessage' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ControlMessage () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When Java has already created the object and is activating this peer, no second Java
			// instance is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			try {
				// Creates the Java object for this wrapper's runtime type, with no constructor
				// arguments.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor after the handle is bound.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

	}
}
