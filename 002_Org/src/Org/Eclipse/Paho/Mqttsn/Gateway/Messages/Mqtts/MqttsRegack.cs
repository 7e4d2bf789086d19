/*
 * Wraps a Java message class as a subclass of the MqttsMessage binding, with three int properties:
 * MsgId, ReturnCode and TopicId. Each property reads and writes the Java object through JNI calls
 * resolved by the static _members table, so this wrapper keeps no copy of the values. For every
 * accessor there is also a static callback pair: a Get…Handler connector that builds and caches a
 * delegate, and an n_ method that looks up the managed wrapper for a Java pointer and forwards to
 * the managed property. Calls from Java therefore reach managed overrides. The constructors either
 * create a fresh Java object or, when a handle is already bound, do nothing.
 */
using Android.Runtime;
using Java.Interop;
using System;


namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts
{
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsRegack", DoNotGenerateAcw=true)]
	public partial class MqttsRegack : global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage
	{
		/// <summary>
		/// Uses new to shadow the base class's class_ref with this Java class's handle, taken from
		/// _members.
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
		/// Used when a Java reference already exists; the transfer value decides whether this
		/// wrapper owns that reference.
		/// </summary>
		protected MqttsRegack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getMsgId;
		static Delegate cb_setMsgId_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in the MsgId getter's Register attribute; the delegate is built once, and later
		/// calls reuse cb_getMsgId.
		/// </summary>
		static Delegate GetGetMsgIdHandler ()
		{
			if (cb_getMsgId == null)
				cb_getMsgId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMsgId);
			return cb_getMsgId;
		}

		/// <summary>
		/// Resolves the managed wrapper without taking the reference passed in, then returns its
		/// MsgId, so an override in a managed subclass supplies the value.
		/// </summary>
		static int n_GetMsgId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegack __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MsgId;
		}

		static Delegate GetSetMsgId_IHandler ()
		{
			if (cb_setMsgId_I == null)
				cb_setMsgId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMsgId_I);
			return cb_setMsgId_I;
		}

		/// <summary>
		/// Forwards the int sent from Java to the managed MsgId setter, which by default calls
		/// setMsgId on the same Java object.
		/// </summary>
		static void n_SetMsgId_I (IntPtr jnienv, IntPtr native__this, int msgId)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegack __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MsgId = msgId;
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsRegack']/constructor[@name='MqttsRegack' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MqttsRegack () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already present, for example when the object was
			// created from Java and is being wrapped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The Java object must be created and its handle stored on this wrapper before
				// FinishCreateInstance runs with the same "()V" signature.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsRegack']/constructor[@name='MqttsRegack' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe MqttsRegack (byte[] data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed bytes into a fresh Java array, which is passed as the single
			// constructor argument.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("([B)V", this.GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// Copies the Java array back into data after construction and frees the local
				// reference, but only when data is not null.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Prevents data from being collected while the native array and constructor calls
				// are still in progress.
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Both accessors go to Java every time; for example, setting MsgId to 5 calls setMsgId(5),
		/// and a later get returns whatever getMsgId returns.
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
				// The argument buffer is stack-allocated with one slot, matching the "(I)V"
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getReturnCode;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the ReturnCode getter, named in its Register attribute; the delegate is
		/// cached in cb_getReturnCode.
		/// </summary>
		static Delegate GetGetReturnCodeHandler ()
		{
			if (cb_getReturnCode == null)
				cb_getReturnCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReturnCode);
			return cb_getReturnCode;
		}

		/// <summary>
		/// Takes the wrapper for the Java pointer without owning the reference and returns the
		/// managed ReturnCode.
		/// </summary>
		static int n_GetReturnCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegack __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReturnCode;
		}

		static Delegate cb_setReturnCode_I;
		static Delegate GetSetReturnCode_IHandler ()
		{
			if (cb_setReturnCode_I == null)
				cb_setReturnCode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetReturnCode_I);
			return cb_setReturnCode_I;
		}

		/// <summary>
		/// Writes the value received from Java into the managed ReturnCode property.
		/// </summary>
		static void n_SetReturnCode_I (IntPtr jnienv, IntPtr native__this, int returnCode)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegack __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReturnCode = returnCode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds no state in the wrapper; reads and writes go to getReturnCode and setReturnCode on
		/// the Java object.
		/// </summary>
		public virtual unsafe int ReturnCode {
			[Register ("getReturnCode", "()I", "GetGetReturnCodeHandler")]
			get {
				const string __id = "getReturnCode.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setReturnCode", "(I)V", "GetSetReturnCode_IHandler")]
			set {
				const string __id = "setReturnCode.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getTopicId;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the TopicId getter; the delegate is created once and cached in
		/// cb_getTopicId.
		/// </summary>
		static Delegate GetGetTopicIdHandler ()
		{
			if (cb_getTopicId == null)
				cb_getTopicId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTopicId);
			return cb_getTopicId;
		}

		/// <summary>
		/// Returns the managed TopicId of the wrapper found for the Java pointer, leaving ownership
		/// of the reference with the caller.
		/// </summary>
		static int n_GetTopicId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegack __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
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
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegack __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsRegack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TopicId = topicId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to getTopicId and setTopicId on the Java object; the setter passes its value in a
		/// one-slot stack buffer.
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

		/// <summary>
		/// Binds this type to its Java class; the class handle and every method ID above come from
		/// this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsRegack", typeof (MqttsRegack));
	}
}
