/*
 * Lets managed code build a Java MqttsPuback, empty or from raw bytes, and read or write its
 * message id, return code, topic id, short topic name and byte topic id. Each property or method
 * forwards to the Java method that _members finds by name and JNI signature, converting strings
 * and byte arrays on the way in and out. Each Java getter or setter also has a static n_ callback,
 * reached through a handler that builds its delegate once. Java invokes it when a managed subclass
 * overrides the member, and it calls that member on the managed object found for the Java this
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts
{
	/// <summary>
	///  PUBACK message
	/// </summary>
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsPuback", DoNotGenerateAcw=true)]
	public class MqttsPuback : global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage {

		/// <summary>
		/// Class handle for the Java MqttsPuback type, read from the JniPeerType of _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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

		protected MqttsPuback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Every member of this class shares this table, which resolves and caches method ids
		/// against the JNI class named here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsPuback", typeof (MqttsPuback));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MqttsPuback ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When Java activates the object for a managed subclass, Handle is already set and the
			// Java instance must not be created again.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}
		static Delegate? cb_getMsgId;
		/// <summary>
		/// Creates the delegate for n_GetMsgId on the first request and keeps it in cb_getMsgId.
		/// The runtime finds this method through the name in the getter's Register attribute.
		/// </summary>
		static Delegate GetGetMsgIdHandler ()
		{
			if (cb_getMsgId is null)
				cb_getMsgId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMsgId);
			return cb_getMsgId;
		}

		/// <summary>
		/// Java-to-managed entry for getMsgId. Maps native__this to the managed MqttsPuback without
		/// taking ownership and returns its MsgId, which dispatches to any override.
		/// </summary>
		static int n_GetMsgId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsPuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MsgId;
		}

		static Delegate? cb_setMsgId_I;
		static Delegate GetSetMsgId_IHandler ()
		{
			if (cb_setMsgId_I is null)
				cb_setMsgId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMsgId_I);
			return cb_setMsgId_I;
		}

		static void n_SetMsgId_I (IntPtr jnienv, IntPtr native__this, int msgId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsPuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MsgId = msgId;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsPuback']/constructor[@name='MqttsPuback' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe MqttsPuback (byte[] data)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The Java constructor receives a JNI array reference rather than the managed array,
			// so data is first copied into a new Java byte array.
			var native_data = JNIEnv.NewArray (data);
			const string __id = "([B)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Copying the Java array back after the call carries any change made during
				// construction into data. The local reference is then freed, so it does not stay
				// in the local reference table.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsPuback']/method[@name='getMsgId' and count(parameter)=0]"
		public virtual unsafe int MsgId {
			[global::Android.Runtime.Register ("getMsgId", "()I", "GetGetMsgIdHandler")]
			get {
				const string __id = "getMsgId.()I";
				try {
					// The key "getMsgId.()I" pairs the Java method name with its JNI signature (no
					// arguments, int result); _members resolves it to a method id.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setMsgId", "(I)V", "GetSetMsgId_IHandler")]
			set {
				const string __id = "setMsgId.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getReturnCode;
		static Delegate GetGetReturnCodeHandler ()
		{
			if (cb_getReturnCode is null)
				cb_getReturnCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReturnCode);
			return cb_getReturnCode;
		}

		static int n_GetReturnCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsPuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReturnCode;
		}

		static Delegate? cb_setReturnCode_I;
		static Delegate GetSetReturnCode_IHandler ()
		{
			if (cb_setReturnCode_I is null)
				cb_setReturnCode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetReturnCode_I);
			return cb_setReturnCode_I;
		}

		/// <summary>
		/// Called by Java's setReturnCode when a subclass overrides ReturnCode; the int argument is
		/// assigned directly, with no conversion.
		/// </summary>
		static void n_SetReturnCode_I (IntPtr jnienv, IntPtr native__this, int returnCode)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsPuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReturnCode = returnCode;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsPuback']/method[@name='getReturnCode' and count(parameter)=0]"
		public virtual unsafe int ReturnCode {
			// Each read is a fresh call into Java; the managed side keeps no copy of the value.
			[global::Android.Runtime.Register ("getReturnCode", "()I", "GetGetReturnCodeHandler")]
			get {
				const string __id = "getReturnCode.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setReturnCode", "(I)V", "GetSetReturnCode_IHandler")]
			set {
				const string __id = "setReturnCode.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getShortTopicName;
		static Delegate GetGetShortTopicNameHandler ()
		{
			if (cb_getShortTopicName is null)
				cb_getShortTopicName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetShortTopicName);
			return cb_getShortTopicName;
		}

		static IntPtr n_GetShortTopicName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsPuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed string into a new Java string and returns its local reference to
			// Java as the result.
			return JNIEnv.NewString (__this.ShortTopicName);
		}

		static Delegate? cb_setShortTopicName_Ljava_lang_String_;
		static Delegate GetSetShortTopicName_Ljava_lang_String_Handler ()
		{
			if (cb_setShortTopicName_Ljava_lang_String_ is null)
				cb_setShortTopicName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetShortTopicName_Ljava_lang_String_);
			return cb_setShortTopicName_Ljava_lang_String_;
		}

		static void n_SetShortTopicName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_shortTopicName)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsPuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves the string argument owned by the Java caller; only its text is
			// read into a managed string.
			var shortTopicName = JNIEnv.GetString (native_shortTopicName, JniHandleOwnership.DoNotTransfer)!;
			__this.ShortTopicName = shortTopicName;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsPuback']/method[@name='getShortTopicName' and count(parameter)=0]"
		public virtual unsafe string? ShortTopicName {
			[global::Android.Runtime.Register ("getShortTopicName", "()Ljava/lang/String;", "GetGetShortTopicNameHandler")]
			get {
				const string __id = "getShortTopicName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets GetString release the local reference to the returned
					// Java string once its text is read.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setShortTopicName", "(Ljava/lang/String;)V", "GetSetShortTopicName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setShortTopicName.(Ljava/lang/String;)V";

				// A Java string is created from value before the call. The finally block deletes
				// its local reference even if the Java setter throws.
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

		static Delegate? cb_getTopicId;
		static Delegate GetGetTopicIdHandler ()
		{
			if (cb_getTopicId is null)
				cb_getTopicId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTopicId);
			return cb_getTopicId;
		}

		static int n_GetTopicId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsPuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TopicId;
		}

		static Delegate? cb_setTopicId_I;
		static Delegate GetSetTopicId_IHandler ()
		{
			if (cb_setTopicId_I is null)
				cb_setTopicId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTopicId_I);
			return cb_setTopicId_I;
		}

		static void n_SetTopicId_I (IntPtr jnienv, IntPtr native__this, int topicId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsPuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TopicId = topicId;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsPuback']/method[@name='getTopicId' and count(parameter)=0]"
		public virtual unsafe int TopicId {
			[global::Android.Runtime.Register ("getTopicId", "()I", "GetGetTopicIdHandler")]
			get {
				const string __id = "getTopicId.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setTopicId", "(I)V", "GetSetTopicId_IHandler")]
			set {
				const string __id = "setTopicId.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getByteTopicId;
		static Delegate GetGetByteTopicIdHandler ()
		{
			if (cb_getByteTopicId is null)
				cb_getByteTopicId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetByteTopicId);
			return cb_getByteTopicId;
		}

		static IntPtr n_GetByteTopicId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsPuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed array from GetByteTopicId into a new Java byte array and hands its
			// reference back to Java as the result.
			return JNIEnv.NewArray (__this.GetByteTopicId ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsPuback']/method[@name='getByteTopicId' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getByteTopicId", "()[B", "GetGetByteTopicIdHandler")]
		public virtual unsafe byte[] GetByteTopicId ()
		{
			const string __id = "getByteTopicId.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned Java array into a managed byte[] and releases the local
				// reference afterwards. The cast is needed because GetArray returns an untyped
				// Array.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate? cb_setByteTopicId_arrayB;
		static Delegate GetSetByteTopicId_arrayBHandler ()
		{
			if (cb_setByteTopicId_arrayB is null)
				cb_setByteTopicId_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetByteTopicId_arrayB);
			return cb_setByteTopicId_arrayB;
		}

		static void n_SetByteTopicId_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_byteTopicId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsPuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer: the array reference belongs to the Java caller, so it is read here
			// but not freed.
			var byteTopicId = (byte[]?) JNIEnv.GetArray (native_byteTopicId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetByteTopicId (byteTopicId!);
			// Writes the managed bytes back into the Java array so the Java caller sees any edits
			// the override made. This is skipped when the conversion gave null.
			if (byteTopicId != null)
				JNIEnv.CopyArray (byteTopicId, native_byteTopicId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsPuback']/method[@name='setByteTopicId' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("setByteTopicId", "([B)V", "GetSetByteTopicId_arrayBHandler")]
		public virtual unsafe void SetByteTopicId (byte[] byteTopicId)
		{
			const string __id = "setByteTopicId.([B)V";

			// The Java setter is given a Java copy of byteTopicId; for example, a 2-byte id {0x00,
			// 0x05} becomes a new Java byte[2].
			var native_byteTopicId = JNIEnv.NewArray (byteTopicId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_byteTopicId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// After the setter returns, the Java array is copied back into byteTopicId so
				// changes made on the Java side appear in the caller's array, and then its local
				// reference is freed.
				if (byteTopicId != null) {
					JNIEnv.CopyArray (native_byteTopicId, byteTopicId);
					JNIEnv.DeleteLocalRef (native_byteTopicId);
				}
				global::System.GC.KeepAlive (byteTopicId);
			}
		}

	}
}
