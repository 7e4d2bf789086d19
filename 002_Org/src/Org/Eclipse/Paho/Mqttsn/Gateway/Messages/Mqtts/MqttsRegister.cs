/*
 * Wraps a Java message class as a subclass of the MqttsMessage binding, with int properties MsgId
 * and TopicId and a string property TopicName. Each property calls through the static _members
 * table to the matching Java getter or setter, so the values live only in the Java object. Each
 * accessor also has a cached callback delegate whose n_ method turns a call from Java into a call
 * on the managed property, so managed overrides take effect. TopicName also converts between
 * managed strings and Java string references, and each conversion has an owner that must release
 * the temporary reference. The constructors create the Java object unless a handle is already
 * bound.
 */
using Android.Runtime;
using Java.Interop;
using System;


namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts
{
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsRegister", DoNotGenerateAcw=true)]
	public partial class MqttsRegister : global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage
	{
		/// <summary>
		/// Shadows the inherited class_ref with this Java class's handle, read from _members.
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

		/// <summary>
		/// Wraps an existing Java reference; transfer states whether this wrapper takes ownership
		/// of it.
		/// </summary>
		protected MqttsRegister (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getMsgId;
		static Delegate cb_setMsgId_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the MsgId getter's Register attribute; the first call creates the
		/// delegate and later calls reuse it.
		/// </summary>
		static Delegate GetGetMsgIdHandler ()
		{
			if (cb_getMsgId == null)
				cb_getMsgId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMsgId);
			return cb_getMsgId;
		}

		/// <summary>
		/// Resolves the managed wrapper for the Java pointer without owning the reference and
		/// returns the managed MsgId.
		/// </summary>
		static int n_GetMsgId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegister __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegister> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MsgId;
		}

		static Delegate GetSetMsgId_IHandler ()
		{
			if (cb_setMsgId_I == null)
				cb_setMsgId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMsgId_I);
			return cb_setMsgId_I;
		}

		/// <summary>
		/// Passes the int received from Java to the managed MsgId setter.
		/// </summary>
		static void n_SetMsgId_I (IntPtr jnienv, IntPtr native__this, int msgId)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegister __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegister> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MsgId = msgId;
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsRegister']/constructor[@name='MqttsRegister' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MqttsRegister () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A wrapper that already has a handle gets no second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java instance and binds its local reference to this wrapper before
				// FinishCreateInstance completes construction with the no-argument signature.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsRegister']/constructor[@name='MqttsRegister' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe MqttsRegister (byte[] data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed bytes into a new Java byte array, which becomes the single
			// constructor argument.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("([B)V", this.GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// When data is not null, the Java array is copied back into data after
				// construction, so Java-side changes show up, and its local reference is freed.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps data alive until the native calls complete.
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Each access is a JNI call; for example, setting MsgId to 7 invokes setMsgId(7) on the
		/// Java object.
		/// </summary>
		public virtual unsafe int MsgId {
			[Register ("getMsgId", "()I", "GetGetMsgIdHandler")]
			get {
				const string __id = "getMsgId.()I";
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

		static Delegate cb_getTopicId;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the TopicId getter; its delegate is created once and cached in
		/// cb_getTopicId.
		/// </summary>
		static Delegate GetGetTopicIdHandler ()
		{
			if (cb_getTopicId == null)
				cb_getTopicId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTopicId);
			return cb_getTopicId;
		}

		/// <summary>
		/// Returns the managed TopicId of the wrapper found for the Java pointer.
		/// </summary>
		static int n_GetTopicId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegister __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegister> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TopicId;
		}

		static Delegate cb_setTopicId_I;
		static Delegate GetSetTopicId_IHandler ()
		{
			if (cb_setTopicId_I == null)
				cb_setTopicId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTopicId_I);
			return cb_setTopicId_I;
		}

		/// <summary>
		/// Forwards the int from Java to the managed TopicId setter.
		/// </summary>
		static void n_SetTopicId_I (IntPtr jnienv, IntPtr native__this, int topicId)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegister __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegister> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TopicId = topicId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and writes go straight to getTopicId and setTopicId on the Java object; nothing is
		/// cached here.
		/// </summary>
		public virtual unsafe int TopicId {
			[Register ("getTopicId", "()I", "GetGetTopicIdHandler")]
			get {
				const string __id = "getTopicId.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setTopicId", "(I)V", "GetSetTopicId_IHandler")]
			set {
				const string __id = "setTopicId.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getTopicName;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the TopicName getter, using the marshal type that returns a reference.
		/// </summary>
		static Delegate GetGetTopicNameHandler ()
		{
			if (cb_getTopicName == null)
				cb_getTopicName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTopicName);
			return cb_getTopicName;
		}

		/// <summary>
		/// Converts the managed TopicName into a new Java string and returns that reference to the
		/// Java caller.
		/// </summary>
		static IntPtr n_GetTopicName (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegister __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegister> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.TopicName);
		}

		static Delegate cb_setTopicName_Ljava_lang_String_;
		static Delegate GetSetTopicName_Ljava_lang_String_Handler ()
		{
			if (cb_setTopicName_Ljava_lang_String_ == null)
				cb_setTopicName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTopicName_Ljava_lang_String_);
			return cb_setTopicName_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming string reference belongs to the Java caller, so it is read without transfer
		/// and left for the caller to release.
		/// </summary>
		static void n_SetTopicName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_topicName)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegister __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegister> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? topicName = JNIEnv.GetString (native_topicName, JniHandleOwnership.DoNotTransfer)!;
			__this.TopicName = topicName;
		}
#pragma warning restore 0169

		/// <summary>
		/// Converts between managed strings and Java string references in both directions.
		/// </summary>
		public virtual unsafe string? TopicName {
			[Register ("getTopicName", "()Ljava/lang/String;", "GetGetTopicNameHandler")]
			get {
				const string __id = "getTopicName.()Ljava/lang/String;";
				// The Java method returns a local reference; TransferLocalRef makes GetString take
				// that reference and release it after building the managed string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTopicName", "(Ljava/lang/String;)V", "GetSetTopicName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTopicName.(Ljava/lang/String;)V";
				// Creates a local Java string for the argument, and the finally block deletes it
				// even if the Java setter throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Binds this type to its Java class name; all lookups above go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsRegister", typeof (MqttsRegister));
	}
}
