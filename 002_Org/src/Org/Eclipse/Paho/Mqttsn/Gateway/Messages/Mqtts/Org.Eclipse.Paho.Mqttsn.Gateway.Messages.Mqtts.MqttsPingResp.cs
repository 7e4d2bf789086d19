using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsPingResp']"
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsPingResp", DoNotGenerateAcw=true)]
	public class MqttsPingResp : global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage {
		/// <summary>
		/// Binds to the Java MqttsPingResp class by its JNI name. The string must match the Java
		/// type for lookups to work.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsPingResp", typeof (MqttsPingResp));

		/// <summary>
		/// Hides the base class_ref, so this class reports the MqttsPingResp class handle.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// The runtime uses this to wrap an existing Java MqttsPingResp. transfer decides whether
		/// the wrapper owns the reference.
		/// </summary>
		protected MqttsPingResp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsPingResp']/constructor[@name='MqttsPingResp' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MqttsPingResp () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Already set when the runtime builds this peer for an existing Java object. In that
			// case no new Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() makes a managed subclass get an instance of its own Java peer class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Attaches the handle before Finish runs the Java constructor. The wrapper owns this
			// local reference from here on.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsPingResp']/constructor[@name='MqttsPingResp' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe MqttsPingResp (byte[]? data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Copies data into a new Java array for the constructor.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// Copies any changes from the constructor back into data. When data is null no
				// Java array exists, so this is skipped.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

	}
}
