/*
 * Exposes a Java MQTT-SN will message to .NET through JNI; the message carries one byte[] payload,
 * read with GetWillMsg and replaced with SetWillMsg. Both methods invoke their Java methods
 * virtually through the static _members table and copy the bytes between managed and Java arrays
 * on each call. The static n_ callbacks handle the reverse path, so Java calls on a managed
 * subclass reach its overrides. Constructors create the Java object only when no peer is already
 * attached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts {
	/// <summary>
	/// <para>The MQTT-SN protocol will message.
	/// It extends MqttsMessage.</para>
	/// </summary>
	/// <java-name>
	/// org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsWillMsg
	/// </java-name>
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsWillMsg", DoNotGenerateAcw=true)]
	public class MqttsWillMsg : global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage {
		internal new static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating an object, for example when Java
		/// passes a will message to managed code.
		/// </summary>
		protected MqttsWillMsg (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsWillMsg']/constructor[@name='MqttsWillMsg' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MqttsWillMsg () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached, so no second Java object is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference o;
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsWillMsg']/constructor[@name='MqttsWillMsg' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe MqttsWillMsg (byte[] data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The payload is copied into a new Java byte array for the "([B)V" constructor;
			// changes Java makes to it are copied back into data in the finally block.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				JniObjectReference o;
				o = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps data alive until the Java constructor and the copy-back have finished.
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached delegate for Java's getWillMsg, created once by GetGetWillMsgHandler.
		/// </summary>
		static Delegate cb_getWillMsg;
#pragma warning disable 0169
		static Delegate GetGetWillMsgHandler ()
		{
			if (cb_getWillMsg == null)
				cb_getWillMsg = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWillMsg);
			return cb_getWillMsg;
		}

		static IntPtr n_GetWillMsg (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsWillMsg __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsWillMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the payload from the managed override to Java as a new Java byte array.
			return JNIEnv.NewArray (__this.GetWillMsg ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsWillMsg']/method[@name='getWillMsg' and count(parameter)=0]"
		[Register ("getWillMsg", "()[B", "GetGetWillMsgHandler")]
		public virtual unsafe byte[] GetWillMsg ()
		{
			const string __id = "getWillMsg.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Each call returns a fresh managed copy of the Java array, so changing it does
				// not change the Java message until SetWillMsg is called.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_setWillMsg_arrayB;
#pragma warning disable 0169
		static Delegate GetSetWillMsg_arrayBHandler ()
		{
			if (cb_setWillMsg_arrayB == null)
				cb_setWillMsg_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetWillMsg_arrayB);
			return cb_setWillMsg_arrayB;
		}

		static void n_SetWillMsg_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_willMsg)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsWillMsg __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsWillMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java array is copied into a managed array without taking ownership of the
			// caller's reference; after SetWillMsg runs, any changes are written back to it.
			byte[] willMsg = (byte[]) JNIEnv.GetArray (native_willMsg, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetWillMsg (willMsg);
			if (willMsg != null)
				JNIEnv.CopyArray (willMsg, native_willMsg);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsWillMsg']/method[@name='setWillMsg' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setWillMsg", "([B)V", "GetSetWillMsg_arrayBHandler")]
		public virtual unsafe void SetWillMsg (byte[] willMsg)
		{
			const string __id = "setWillMsg.([B)V";
			// A fresh Java array is built from willMsg for each call.
			IntPtr native_willMsg = JNIEnv.NewArray (willMsg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_willMsg);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The copy-back and release happen only for a non-null willMsg, and run even if
				// setWillMsg throws.
				if (willMsg != null) {
					JNIEnv.CopyArray (native_willMsg, willMsg);
					JNIEnv.DeleteLocalRef (native_willMsg);
				}
				global::System.GC.KeepAlive (willMsg);
			}
		}

		/// <summary>
		/// Member table bound to the Java class name; the constructors and both payload methods use
		/// it to find their Java methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsWillMsg", typeof (MqttsWillMsg));
	}
}
