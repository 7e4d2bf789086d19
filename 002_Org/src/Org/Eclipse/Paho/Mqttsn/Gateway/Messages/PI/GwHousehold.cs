/*
 * Creates a Java household message for the gateway from nine values: device type, device and
 * gateway ids, gateway and device addresses, device MAC address, key, household id and a
 * timestamp. Strings are converted to Java strings and the values are passed positionally to the
 * Java constructor. The temporary string references are then freed. The remaining members only
 * wire this class to its Java counterpart.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Eclipse.Paho.Mqttsn.Gateway.Messages.PI;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.PI
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.pi']/class[@name='GwHousehold']"
	[global::Android.Runtime.Register("org/eclipse/paho/mqttsn/gateway/messages/pi/GwHousehold", DoNotGenerateAcw=true)]
	public class GwHousehold : global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.PI.PiMessage
	{

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.pi']/class[@name='GwHousehold']/constructor[@name='GwHousehold' and count(parameter)=9 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='java.lang.String'] and parameter[9][@type='long']]"
		[Register (".ctor", "(ILjava/lang/String;Ljava/lang/String;IILjava/lang/String;Ljava/lang/String;Ljava/lang/String;J)V", "")]
		public unsafe GwHousehold (int deviceType, string? deviceId, string? gatewayId, int gatewayAddress, int deviceAddress, string? deviceMacAddress, string? deviceKey, string? householdId, long timestamp) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means Java already created the object and this peer is being
			// attached, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Each string becomes a new JNI local reference; a null string gives IntPtr.Zero,
			// which Java sees as null.
			var native_deviceId = JNIEnv.NewString (deviceId);
			var native_gatewayId = JNIEnv.NewString (gatewayId);
			var native_deviceMacAddress = JNIEnv.NewString (deviceMacAddress);
			var native_deviceKey = JNIEnv.NewString (deviceKey);
			var native_householdId = JNIEnv.NewString (householdId);
			try {
				// Nine slots, in the order the signature lists them: int, String, String, int,
				// int, String, String, String, long. A swapped pair of same-typed values (such as
				// the two int addresses) would still match the signature, so it would fail
				// silently.
				JniArgumentValue* __args = stackalloc JniArgumentValue [9];
				__args [0] = new JniArgumentValue (deviceType);
				__args [1] = new JniArgumentValue (native_deviceId);
				__args [2] = new JniArgumentValue (native_gatewayId);
				__args [3] = new JniArgumentValue (gatewayAddress);
				__args [4] = new JniArgumentValue (deviceAddress);
				__args [5] = new JniArgumentValue (native_deviceMacAddress);
				__args [6] = new JniArgumentValue (native_deviceKey);
				__args [7] = new JniArgumentValue (native_householdId);
				// The long timestamp maps to the J in the signature.
				__args [8] = new JniArgumentValue (timestamp);
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;Ljava/lang/String;IILjava/lang/String;Ljava/lang/String;Ljava/lang/String;J)V", this.GetType (), __args);
				// The wrapper takes ownership of the new local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;Ljava/lang/String;IILjava/lang/String;Ljava/lang/String;Ljava/lang/String;J)V", this, __args);
			} finally {
				// Frees the five string references once the constructor has used them, even if it
				// threw, so repeated construction does not fill the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_deviceId);
				JNIEnv.DeleteLocalRef (native_gatewayId);
				JNIEnv.DeleteLocalRef (native_deviceMacAddress);
				JNIEnv.DeleteLocalRef (native_deviceKey);
				JNIEnv.DeleteLocalRef (native_householdId);
			}
		}

		/// <summary>
		/// Declared after the constructor but static, so it is initialized before any constructor
		/// call uses it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/pi/GwHousehold", typeof (GwHousehold));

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

		protected GwHousehold (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
