/*
 * Wraps a Java data-transfer acknowledgement message, exposing its ack flag as a read-write .NET
 * property backed by Java getAck and setAck. Instances come either from a raw payload with a qos
 * or from an id, an ack flag and a qos. Both constructors create the Java object through the class
 * entry in _members. The static handler pairs take Java calls to getAck or setAck and route them
 * to overrides of Ack in managed subclasses.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='MqcpGwDataXferAck']"
	[Register ("org/eclipse/paho/mqttsn/gateway/messages/mqcp/MqcpGwDataXferAck", DoNotGenerateAcw=true)]
	public class MqcpGwDataXferAck : global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp.MqcpMessage {

		/// <summary>
		/// Hides the base class_ref so this type reports its own Java class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1502:AvoidExcessiveComplexity", Justification = "Auto-generated code.")]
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

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1502:AvoidExcessiveComplexity", Justification = "Auto-generated code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java instance without creating a new one.
		/// </summary>
		protected MqcpGwDataXferAck (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_getAck;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getAck callback delegate on first request and caches it statically.
		/// </summary>
		static Delegate GetGetAckHandler ()
		{
			if (cb_getAck == null)
				cb_getAck = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetAck);
			return cb_getAck;
		}

		static bool n_GetAck (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp.MqcpGwDataXferAck> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Ack;
		}

		static Delegate? cb_setAck_Z;
		static Delegate GetSetAck_ZHandler ()
		{
			if (cb_setAck_Z == null)
				cb_setAck_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAck_Z);
			return cb_setAck_Z;
		}

		/// <summary>
		/// Java's setAck on a managed subclass arrives here and is forwarded through the Ack
		/// property setter, so an override of the setter sees the value.
		/// </summary>
		static void n_SetAck_Z (IntPtr jnienv, IntPtr native__this, bool ack)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp.MqcpGwDataXferAck> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Ack = ack;
		}
#pragma warning restore 0169

		/// <summary>
		/// Initialized before any constructor body runs, because static readonly fields are set up
		/// before the first instance is created.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/mqcp/MqcpGwDataXferAck", typeof (MqcpGwDataXferAck));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='MqcpGwDataXferAck']/constructor[@name='MqcpGwDataXferAck' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register (".ctor", "([BI)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1806:DoNotIgnoreMethodResults", MessageId = "global::Java.Interop.JniPeerMembers.InstanceMethods.StartCreateInstance(System.String, System.Type, Java.Interop.JniArgumentValue*)", Justification = "Result stored in IJavaPeerable.")]
		public unsafe MqcpGwDataXferAck (byte[]? payload, int qos) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set by the base constructor means a Java instance exists; making
			// another would leave the first unused.
			if (Handle != IntPtr.Zero)
				return;

			// The payload becomes a Java byte[] here. In the finally block it is copied back and
			// freed only when payload is non-null, and GC.KeepAlive keeps the managed array alive
			// until then.
			global::System.IntPtr native_payload = JNIEnv.NewArray (payload);
			try {
				const string __id = "([BI)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_payload);
				__args [1] = new JniArgumentValue (qos);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				if (payload != null) {
					JNIEnv.CopyArray (native_payload, payload);
					JNIEnv.DeleteLocalRef (native_payload);
				}
				global::System.GC.KeepAlive (payload);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='MqcpGwDataXferAck']/constructor[@name='MqcpGwDataXferAck' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;ZI)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1806:DoNotIgnoreMethodResults", MessageId = "global::Java.Interop.JniPeerMembers.InstanceMethods.StartCreateInstance(System.String, System.Type, Java.Interop.JniArgumentValue*)", Justification = "Result stored in IJavaPeerable.")]
		public unsafe MqcpGwDataXferAck (string? id, bool ack, int qos) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The id string's local reference is freed in the finally block even when creating the
			// instance fails.
			global::System.IntPtr native_id = JNIEnv.NewString (id);
			try {
				const string __id = "(Ljava/lang/String;ZI)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (ack);
				__args [2] = new JniArgumentValue (qos);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
			}
		}

		/// <summary>
		/// Getter and setter each call their own Java method. Reading Ack right after setting it
		/// returns whatever Java getAck reports, not a cached managed value.
		/// </summary>
		public virtual unsafe bool Ack {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='MqcpGwDataXferAck']/method[@name='getAck' and count(parameter)=0]"
			[Register ("getAck", "()Z", "GetGetAckHandler")]
			get {
				const string __id = "getAck.()Z";
				try {
					// Dispatches non-virtually when 'this' is a managed subclass, so base.Ack
					// inside an override does not call that override again.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='MqcpGwDataXferAck']/method[@name='setAck' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAck", "(Z)V", "GetSetAck_ZHandler")]
			set {
				// The new value is the only argument, matching the "(Z)V" signature; Java's setAck
				// runs with the same dispatch rule as the getter.
				const string __id = "setAck.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
	}
}
