/*
 * Wraps the Java class org/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttSubscribe so C# code can
 * create and use its objects through JNI. Every property and method forwards to the Java peer
 * through the shared static _members table, keyed by a name-and-signature id string. Construction
 * either wraps an existing Java handle or creates a new Java object, empty or from a byte array.
 * Each virtual member is paired with a lazily cached delegate and a static n_ callback, which lets
 * Java calls reach a managed override. Strings and arrays are copied across the boundary, and a
 * local reference made for a call is deleted afterwards, so no reference outlives the call that
 * created it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt
{
    // Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtt']/class[@name='MqttSubscribe']"
    [global::Android.Runtime.Register("org/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttSubscribe", DoNotGenerateAcw = true)]
    public class MqttSubscribe : global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage
    {

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtt']/class[@name='MqttSubscribe']/field[@name='topicNames']"
        [Register("topicNames")]
        public unsafe global::System.Collections.Generic.IList<string> TopicNames
        {
            // Reads the Java field topicNames directly rather than calling getTopicNames, so any
            // logic in the Java getter is skipped. The field value is wrapped as a JavaArray list
            // that takes over the returned local reference.
            get
            {
                return global::Android.Runtime.JavaArray<string>.FromJniHandle(_members.InstanceFields.GetObjectValue("topicNames.[Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // Builds a Java String[] local reference from value and stores it in the field.
                // Deleting our local reference in finally does not clear the field, because JNI
                // keeps the stored object reachable through the field itself.
                var __v = global::Android.Runtime.JavaArray<string>.ToLocalJniHandle(value);
				try {
					_members.InstanceFields.SetValue("topicNames.[Ljava/lang/String;", this, new JniObjectReference(__v));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef(__v);
				}
			}
		}

		/// <summary>
		/// JNI class handle resolved through _members; new hides the base member of the same name,
		/// so this returns the subclass's class rather than MqttMessage's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands base class code this class's member table, so inherited lookups resolve against
		/// MqttSubscribe instead of the base Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// level of the hierarchy covers.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer decides whether
		/// this wrapper takes ownership of javaReference.
		/// </summary>
		protected MqttSubscribe (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe MqttSubscribe () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A nonzero Handle means a peer was attached before this body ran, so no second Java
			// object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// StartCreateInstance creates the Java object for the actual runtime type, SetHandle
			// binds it to this wrapper and takes over the local reference, and
			// FinishCreateInstance completes the constructor call with the wrapper already bound.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		[Register (".ctor", "([B)V", "")]
		public unsafe MqttSubscribe (byte[] data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "([B)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// NewArray copies data into a new Java byte array local reference, which becomes the
			// single constructor argument.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Copies any bytes the Java constructor changed back into data and frees the local
				// reference; both steps run only for non-null data. KeepAlive keeps data reachable
				// until this point.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}


		/// <summary>
		/// Each cb_ field caches the delegate its Get...Handler creates on first request and
		/// returns afterwards. The handler's name appears as the third argument of a Register
		/// attribute, which is how the runtime finds it when it binds the Java method to the n_
		/// callback.
		/// </summary>
		static Delegate? cb_isDup;
#pragma warning disable 0169
		static Delegate GetIsDupHandler ()
		{
			if (cb_isDup == null)
				cb_isDup = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDup);
			return cb_isDup;
		}

		/// <summary>
		/// Java calls this when isDup runs on the peer. GetObject finds the managed wrapper without
		/// taking ownership of the caller's handle, and the virtual Dup getter then runs, so a
		/// managed override supplies the answer.
		/// </summary>
		static bool n_IsDup (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Dup;
		}
#pragma warning restore 0169

		static Delegate? cb_setDup_Z;
#pragma warning disable 0169
		static Delegate GetSetDup_ZHandler ()
		{
			if (cb_setDup_Z == null)
				cb_setDup_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDup_Z);
			return cb_setDup_Z;
		}

		static void n_SetDup_Z (IntPtr jnienv, IntPtr native__this, bool dup)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Routes Java's setDup call to the virtual Dup setter, so a managed override sees the
			// value.
			__this.Dup = dup;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtt']/class[@name='MqttSubscribe']/method[@name='isDup' and count(parameter)=0]"
		public virtual unsafe bool Dup {
			[Register ("isDup", "()Z", "GetIsDupHandler")]
			get {
				// The id joins the Java method name and JNI signature. The call is made virtually,
				// so a Java subclass override of isDup is honoured.
				const string __id = "isDup.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setDup", "(Z)V", "GetSetDup_ZHandler")]
			set {
				const string __id = "setDup.(Z)V";
				// A single stack-allocated argument slot carries the boolean to setDup.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}


		static Delegate? cb_getMsgId;
#pragma warning disable 0169
		static Delegate GetGetMsgIdHandler ()
		{
			if (cb_getMsgId == null)
				cb_getMsgId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMsgId);
			return cb_getMsgId;
		}

		static int n_GetMsgId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MsgId;
		}
#pragma warning restore 0169

		static Delegate? cb_setMsgId_I;
#pragma warning disable 0169
		static Delegate GetSetMsgId_IHandler ()
		{
			if (cb_setMsgId_I == null)
				cb_setMsgId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMsgId_I);
			return cb_setMsgId_I;
		}

		static void n_SetMsgId_I (IntPtr jnienv, IntPtr native__this, int msgId)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MsgId = msgId;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtt']/class[@name='MqttSubscribe']/method[@name='getMsgId' and count(parameter)=0]"
		public virtual unsafe int MsgId {
			[Register ("getMsgId", "()I", "GetGetMsgIdHandler")]
			get {
				const string __id = "getMsgId.()I";
				// Returns whatever int the Java getMsgId yields; nothing here checks its range.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setMsgId", "(I)V", "GetSetMsgId_IHandler")]
			set {
				const string __id = "setMsgId.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}


		static Delegate? cb_getRequestedQoS;
#pragma warning disable 0169
		static Delegate GetGetRequestedQoSHandler ()
		{
			if (cb_getRequestedQoS == null)
				cb_getRequestedQoS = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRequestedQoS);
			return cb_getRequestedQoS;
		}

		static int n_GetRequestedQoS (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RequestedQoS;
		}
#pragma warning restore 0169

		static Delegate? cb_setRequestedQoS_I;
#pragma warning disable 0169
		static Delegate GetSetRequestedQoS_IHandler ()
		{
			if (cb_setRequestedQoS_I == null)
				cb_setRequestedQoS_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetRequestedQoS_I);
			return cb_setRequestedQoS_I;
		}

		static void n_SetRequestedQoS_I (IntPtr jnienv, IntPtr native__this, int requestedQoS)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RequestedQoS = requestedQoS;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtt']/class[@name='MqttSubscribe']/method[@name='getRequestedQoS' and count(parameter)=0]"
		public virtual unsafe int RequestedQoS {
			[Register ("getRequestedQoS", "()I", "GetGetRequestedQoSHandler")]
			get {
				const string __id = "getRequestedQoS.()I";
				// RequestedQoS passes through as a plain int in both directions; nothing on this
				// side limits it to particular levels.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setRequestedQoS", "(I)V", "GetSetRequestedQoS_IHandler")]
			set {
				const string __id = "setRequestedQoS.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}


		static Delegate? cb_getTopicName;
#pragma warning disable 0169
		static Delegate GetGetTopicNameHandler ()
		{
			if (cb_getTopicName == null)
				cb_getTopicName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTopicName);
			return cb_getTopicName;
		}

		static IntPtr n_GetTopicName (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString makes a new Java string local reference, which is returned to the Java
			// caller as the result.
			return JNIEnv.NewString (__this.TopicName);
		}
#pragma warning restore 0169

		static Delegate? cb_setTopicName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTopicName_Ljava_lang_String_Handler ()
		{
			if (cb_setTopicName_Ljava_lang_String_ == null)
				cb_setTopicName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTopicName_Ljava_lang_String_);
			return cb_setTopicName_Ljava_lang_String_;
		}

		static void n_SetTopicName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_topicName)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer because the Java caller still owns native_topicName; its text is
			// copied into a managed string before the setter runs.
			string? topicName = JNIEnv.GetString (native_topicName, JniHandleOwnership.DoNotTransfer)!;
			__this.TopicName = topicName;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtt']/class[@name='MqttSubscribe']/method[@name='getTopicName' and count(parameter)=0]"
		public virtual unsafe string? TopicName {
			[Register ("getTopicName", "()Ljava/lang/String;", "GetGetTopicNameHandler")]
			get {
				const string __id = "getTopicName.()Ljava/lang/String;";
				// TransferLocalRef lets GetString free the Java string reference returned by
				// getTopicName once its text is copied.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTopicName", "(Ljava/lang/String;)V", "GetSetTopicName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTopicName.(Ljava/lang/String;)V";
				// The Java string made for the call is deleted in finally, even if setTopicName
				// throws.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		static Delegate? cb_getTopicNames;
#pragma warning disable 0169
		static Delegate GetGetTopicNamesHandler ()
		{
			if (cb_getTopicNames == null)
				cb_getTopicNames = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTopicNames);
			return cb_getTopicNames;
		}

		static IntPtr n_GetTopicNames (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed array from GetTopicNames is copied into a new Java String[], which is
			// returned to the Java caller.
			return JNIEnv.NewArray (__this.GetTopicNames ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtt']/class[@name='MqttSubscribe']/method[@name='getTopicNames' and count(parameter)=0]"
		[Register ("getTopicNames", "()[Ljava/lang/String;", "GetGetTopicNamesHandler")]
		public virtual unsafe string?[]? GetTopicNames ()
		{
			const string __id = "getTopicNames.()[Ljava/lang/String;";
			try {
				// Unlike TopicNames, this calls the Java getTopicNames method and copies its
				// result into a fresh managed array. Edits to the returned array therefore do not
				// reach the Java object.
				return (string?[]?) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
			}
		}


		static Delegate? cb_setTopicNames_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTopicNames_arrayLjava_lang_String_Handler ()
		{
			if (cb_setTopicNames_arrayLjava_lang_String_ == null)
				cb_setTopicNames_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTopicNames_arrayLjava_lang_String_);
			return cb_setTopicNames_arrayLjava_lang_String_;
		}

		static void n_SetTopicNames_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_topicNames)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a managed one and passes it to SetTopicNames. Any element
			// changes are then copied back into the Java array so the Java caller sees them.
			string?[]? topicNames = (string?[]?) JNIEnv.GetArray (native_topicNames, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.SetTopicNames (topicNames);
			if (topicNames != null) JNIEnv.CopyArray (topicNames, native_topicNames);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtt']/class[@name='MqttSubscribe']/method[@name='setTopicNames' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[Register ("setTopicNames", "([Ljava/lang/String;)V", "GetSetTopicNames_arrayLjava_lang_String_Handler")]
		public virtual unsafe void SetTopicNames (string?[]? topicNames)
		{
			const string __id = "setTopicNames.([Ljava/lang/String;)V";
			// NewArray copies each managed string into a new Java String[] local reference for the
			// call.
			var native_topicNames = JNIEnv.NewArray (topicNames);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_topicNames);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies the Java array's elements back into topicNames and deletes the local
				// reference, only for a non-null argument; KeepAlive holds topicNames until then.
				if (topicNames != null) {
					JNIEnv.CopyArray (native_topicNames, topicNames);
					JNIEnv.DeleteLocalRef (native_topicNames);
				}
				global::System.GC.KeepAlive (topicNames);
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
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the managed result into a new Java byte array, which is returned to the Java
			// caller.
			return JNIEnv.NewArray (__this.ToBytes ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtt']/class[@name='MqttSubscribe']/method[@name='toBytes' and count(parameter)=0]"
		[Register ("toBytes", "()[B", "GetToBytesHandler")]
		public override unsafe byte[] ToBytes ()
		{
			const string __id = "toBytes.()[B";
			try {
				// Overrides MqttMessage.ToBytes by calling the Java toBytes and copying the
				// returned bytes into a new managed array. TransferLocalRef releases the Java
				// result reference.
				return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}


		static Delegate? cb_toBytesTopicName;
#pragma warning disable 0169
		static Delegate GetToBytesTopicNameHandler ()
		{
			if (cb_toBytesTopicName == null)
				cb_toBytesTopicName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToBytesTopicName);
			return cb_toBytesTopicName;
		}

		static IntPtr n_ToBytesTopicName (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.ToBytesTopicName ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtt']/class[@name='MqttSubscribe']/method[@name='toBytesTopicName' and count(parameter)=0]"
		[Register ("toBytesTopicName", "()[B", "GetToBytesTopicNameHandler")]
		public virtual unsafe byte[] ToBytesTopicName ()
		{
			const string __id = "toBytesTopicName.()[B";
			try {
				// Follows the ToBytes pattern but calls the Java toBytesTopicName method.
				return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}


		static Delegate? cb_toBytesTopicNames;
#pragma warning disable 0169
		static Delegate GetToBytesTopicNamesHandler ()
		{
			if (cb_toBytesTopicNames == null)
				cb_toBytesTopicNames = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToBytesTopicNames);
			return cb_toBytesTopicNames;
		}

		static IntPtr n_ToBytesTopicNames (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttSubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.ToBytesTopicNames ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtt']/class[@name='MqttSubscribe']/method[@name='toBytesTopicNames' and count(parameter)=0]"
		[Register ("toBytesTopicNames", "()[B", "GetToBytesTopicNamesHandler")]
		public virtual unsafe byte[] ToBytesTopicNames ()
		{
			const string __id = "toBytesTopicNames.()[B";
			try {
				// Follows the ToBytes pattern but calls the Java toBytesTopicNames method.
				return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Member table keyed by the JNI class name. All field, method and constructor lookups in
		/// this class go through it using the id strings above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttSubscribe", typeof (MqttSubscribe));
	}
}
