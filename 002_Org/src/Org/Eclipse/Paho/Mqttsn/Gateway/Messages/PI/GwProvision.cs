/*
 * Creates a Java provisioning message for the gateway from a device type, device and gateway ids,
 * a gateway address, a signed flag byte and an int qos. The two strings become temporary Java
 * strings that are freed after the Java constructor runs. The remaining members bind this class to
 * its Java counterpart.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Eclipse.Paho.Mqttsn.Gateway.Messages.PI;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.PI
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.pi']/class[@name='GwProvision']"
	[global::Android.Runtime.Register("org/eclipse/paho/mqttsn/gateway/messages/pi/GwProvision", DoNotGenerateAcw=true)]
	public class GwProvision : global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.PI.PiMessage
	{

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.pi']/class[@name='GwProvision']/constructor[@name='GwProvision' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int'] and parameter[5][@type='byte'] and parameter[6][@type='int']]"
		[Register (".ctor", "(ILjava/lang/String;Ljava/lang/String;IBI)V", "")]
		public unsafe GwProvision (int deviceType, string? deviceId, string? gatewayId, int gatewayAddress, sbyte flag, int qos) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime is attaching this peer to a Java object that already
			// exists.
			if (Handle != IntPtr.Zero)
				return;

			// Null ids become IntPtr.Zero, a Java null; non-null ids become local references that
			// must be deleted below.
			var native_deviceId = JNIEnv.NewString (deviceId);
			var native_gatewayId = JNIEnv.NewString (gatewayId);
			try {
				// Six slots in signature order: int, String, String, int, byte, int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (deviceType);
				__args [1] = new JniArgumentValue (native_deviceId);
				__args [2] = new JniArgumentValue (native_gatewayId);
				__args [3] = new JniArgumentValue (gatewayAddress);
				// sbyte maps to Java's signed byte (B), so bit patterns above 127 must be passed
				// as negatives, e.g. 0x80 as -128.
				__args [4] = new JniArgumentValue (flag);
				__args [5] = new JniArgumentValue (qos);
				// this.GetType() lets a managed subclass get a matching Java object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;Ljava/lang/String;IBI)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;Ljava/lang/String;IBI)V", this, __args);
			} finally {
				// Releases both string references whether or not construction succeeded.
				JNIEnv.DeleteLocalRef (native_deviceId);
				JNIEnv.DeleteLocalRef (native_gatewayId);
			}
		}

		/// <summary>
		/// Static, so it exists before the constructor above first uses it, despite appearing later
		/// in the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/pi/GwProvision", typeof (GwProvision));

		internal static new IntPtr
		class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected GwProvision (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
