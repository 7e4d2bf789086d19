using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']"
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage", DoNotGenerateAcw=true)]
	public class MqttsMessage : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='ADVERTISE']"
		[Register ("ADVERTISE")]
		public const int Advertise = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='CONNACK']"
		[Register ("CONNACK")]
		public const int Connack = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='CONNECT']"
		[Register ("CONNECT")]
		public const int Connect = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='DISCONNECT']"
		[Register ("DISCONNECT")]
		public const int Disconnect = (int) 24;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='ENCAPSMSG']"
		[Register ("ENCAPSMSG")]
		public const int Encapsmsg = (int) 254;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='GWINFO']"
		[Register ("GWINFO")]
		public const int Gwinfo = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='extraLengthSz']"
		[Register ("extraLengthSz")]
		public int ExtraLengthSz {
			// Reads the Java field over JNI on every access. The managed side keeps no copy, so a
			// value written from Java shows up at once.
			get {
				const string __id = "extraLengthSz.I";
				try {
					return _members.InstanceFields.GetInt32Value (__id, this);
				} finally {
				}
			}
			// Writes straight into the Java field. This setter touches only extraLengthSz.
			set {
				const string __id = "extraLengthSz.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='NORMAL_TOPIC_ID']"
		[Register ("NORMAL_TOPIC_ID")]
		public const int NormalTopicId = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='PINGREQ']"
		[Register ("PINGREQ")]
		public const int Pingreq = (int) 22;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='PINGRESP']"
		[Register ("PINGRESP")]
		public const int Pingresp = (int) 23;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='PREDIFINED_TOPIC_ID']"
		[Register ("PREDIFINED_TOPIC_ID")]
		public const int PredifinedTopicId = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='PUBACK']"
		[Register ("PUBACK")]
		public const int Puback = (int) 13;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='PUBCOMP']"
		[Register ("PUBCOMP")]
		public const int Pubcomp = (int) 14;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='PUBLISH']"
		[Register ("PUBLISH")]
		public const int Publish = (int) 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='PUBREC']"
		[Register ("PUBREC")]
		public const int Pubrec = (int) 15;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='PUBREL']"
		[Register ("PUBREL")]
		public const int Pubrel = (int) 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='REGACK']"
		[Register ("REGACK")]
		public const int Regack = (int) 11;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='REGISTER']"
		[Register ("REGISTER")]
		public const int Register = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='RETURN_CODE_ACCEPTED']"
		[Register ("RETURN_CODE_ACCEPTED")]
		public const int ReturnCodeAccepted = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='RETURN_CODE_INVALID_TOPIC_ID']"
		[Register ("RETURN_CODE_INVALID_TOPIC_ID")]
		public const int ReturnCodeInvalidTopicId = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='RETURN_CODE_REJECTED_CONGESTION']"
		[Register ("RETURN_CODE_REJECTED_CONGESTION")]
		public const int ReturnCodeRejectedCongestion = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='RETURN_CODE_SERVER_UNAVAILABLE']"
		[Register ("RETURN_CODE_SERVER_UNAVAILABLE")]
		public const int ReturnCodeServerUnavailable = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='SEARCHGW']"
		[Register ("SEARCHGW")]
		public const int Searchgw = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='SHORT_TOPIC_NAME']"
		[Register ("SHORT_TOPIC_NAME")]
		public const int ShortTopicName = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='SUBACK']"
		[Register ("SUBACK")]
		public const int Suback = (int) 19;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='SUBSCRIBE']"
		[Register ("SUBSCRIBE")]
		public const int Subscribe = (int) 18;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='TOPIC_NAME']"
		[Register ("TOPIC_NAME")]
		public const int TopicName = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='UNSUBACK']"
		[Register ("UNSUBACK")]
		public const int Unsuback = (int) 21;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='UNSUBSCRIBE']"
		[Register ("UNSUBSCRIBE")]
		public const int Unsubscribe = (int) 20;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='WILLMSG']"
		[Register ("WILLMSG")]
		public const int Willmsg = (int) 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='WILLMSGREQ']"
		[Register ("WILLMSGREQ")]
		public const int Willmsgreq = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='WILLMSGRESP']"
		[Register ("WILLMSGRESP")]
		public const int Willmsgresp = (int) 29;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='WILLMSGUPD']"
		[Register ("WILLMSGUPD")]
		public const int Willmsgupd = (int) 28;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='WILLTOPIC']"
		[Register ("WILLTOPIC")]
		public const int Willtopic = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='WILLTOPICREQ']"
		[Register ("WILLTOPICREQ")]
		public const int Willtopicreq = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='WILLTOPICRESP']"
		[Register ("WILLTOPICRESP")]
		public const int Willtopicresp = (int) 27;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='WILLTOPICUPD']"
		[Register ("WILLTOPICUPD")]
		public const int Willtopicupd = (int) 26;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/field[@name='messageLength']"
		[Register ("messageLength")]
		public int MessageLength {
			// Read over JNI each time; nothing is cached here.
			get {
				const string __id = "messageLength.I";
				try {
					return _members.InstanceFields.GetInt32Value (__id, this);
				} finally {
				}
			}
			// Sets only messageLength. No other field is changed by this setter.
			set {
				const string __id = "messageLength.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Binds to the Java class by its JNI name. The __id strings below, such as
		/// "messageLength.I", are name plus JNI signature and are looked up against this class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsMessage", typeof (MqttsMessage));

		/// <summary>
		/// Hides the inherited class_ref so this class and its subclasses each report their own
		/// Java class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Each subclass overrides this with its own members. Otherwise InstanceMethods and
		/// InstanceFields would search the wrong Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets the runtime tell an exact MqttsMessage from a
		/// managed subclass. That decides between virtual and non-virtual calls into Java.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer states whether
		/// this wrapper takes over the reference.
		/// </summary>
		protected MqttsMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/constructor[@name='MqttsMessage' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MqttsMessage () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when this peer wraps an existing Java object, so no new
			// one is created.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass get an instance of its own Java peer class
			// rather than a plain MqttsMessage.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The wrapper takes over the local reference returned by Start, so it must not be
			// released here.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/constructor[@name='MqttsMessage' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe MqttsMessage (byte[]? data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed bytes into a new Java array. Java works on that copy, not on data
			// itself.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// Brings any changes the Java constructor made back into data. A null data created
				// no Java array, so this is skipped.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		static Delegate? cb_getMsgType;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is made once and reused. The runtime reaches this method by the name given
		/// in the MsgType getter's Register attribute.
		/// </summary>
		static Delegate GetGetMsgTypeHandler ()
		{
			if (cb_getMsgType == null)
				cb_getMsgType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMsgType);
			return cb_getMsgType;
		}

		/// <summary>
		/// Runs when Java calls getMsgType on an object whose managed type overrides MsgType.
		/// </summary>
		static int n_GetMsgType (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MsgType;
		}
#pragma warning restore 0169

		static Delegate? cb_setMsgType_I;
#pragma warning disable 0169
		static Delegate GetSetMsgType_IHandler ()
		{
			if (cb_setMsgType_I == null)
				cb_setMsgType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMsgType_I);
			return cb_setMsgType_I;
		}

		/// <summary>
		/// Java-to-managed path for setMsgType. It routes into the managed setter, including any
		/// override.
		/// </summary>
		static void n_SetMsgType_I (IntPtr jnienv, IntPtr native__this, int msgType)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MsgType = msgType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/method[@name='getMsgType' and count(parameter)=0]"
		public virtual unsafe int MsgType {
			[global::Android.Runtime.Register ("getMsgType", "()I", "GetGetMsgTypeHandler")]
			get {
				const string __id = "getMsgType.()I";
				try {
					// This is a virtual call, so a Java subclass's own getMsgType supplies the
					// value.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setMsgType", "(I)V", "GetSetMsgType_IHandler")]
			set {
				const string __id = "setMsgType.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_parseHeader_arrayB;
#pragma warning disable 0169
		static Delegate GetParseHeader_arrayBHandler ()
		{
			if (cb_parseHeader_arrayB == null)
				cb_parseHeader_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ParseHeader_arrayB);
			return cb_parseHeader_arrayB;
		}

		/// <summary>
		/// Runs when Java calls parseHeader on an object whose managed type overrides ParseHeader.
		/// </summary>
		static void n_ParseHeader_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray gives the override a managed copy of the Java array. A null Java array
			// arrives as null.
			byte[]? data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.ParseHeader (data);
			// Writes the override's in-place edits back, so the Java caller sees them in its own
			// array.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/method[@name='parseHeader' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("parseHeader", "([B)V", "GetParseHeader_arrayBHandler")]
		public virtual unsafe void ParseHeader (byte[]? data)
		{
			// Java receives a copy of data, not the managed array itself.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("parseHeader.([B)V", this, __args);
			} finally {
				if (data != null) {
					// Copies what parseHeader left in the Java array back into data. The local
					// reference is then released.
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		static Delegate? cb_toBytes;
#pragma warning disable 0169
		static Delegate GetToBytesHandler ()
		{
			if (cb_toBytes == null)
				cb_toBytes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToBytes);
			return cb_toBytes;
		}

		static IntPtr n_ToBytes (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray makes a fresh Java array. Its local reference goes back to Java as the
			// return value.
			return JNIEnv.NewArray (__this.ToBytes ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsMessage']/method[@name='toBytes' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toBytes", "()[B", "GetToBytesHandler")]
		public virtual unsafe byte[] ToBytes ()
		{
			const string __id = "toBytes.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes GetArray copy the bytes and release the Java reference.
				// The result is a managed copy, so editing it does not change the message.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte))!;
			} finally {
			}
		}
	}
}
