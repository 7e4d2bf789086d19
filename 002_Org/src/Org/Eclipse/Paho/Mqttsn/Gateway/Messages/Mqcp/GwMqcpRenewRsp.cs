/*
 * Wraps a Java renew-response message object so .NET code can build it, read its fields and parse
 * renew data through JNI. It also lets Java call back into managed subclasses that override those
 * members. The two public constructors create the Java object: one from a raw payload, the other
 * from an id, an ack flag and a qos. After construction, each property or method forwards to the
 * Java method with the same name. The shared _members table holds the Java class and caches the
 * method lookups. Each paired static handler and n_ method is the reverse path, used when Java
 * calls an overridden member on a managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='GwMqcpRenewRsp']"
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/messages/mqcp/GwMqcpRenewRsp", DoNotGenerateAcw=true)]
	public class GwMqcpRenewRsp : global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp.MqcpMessage {


		/// <summary>
		/// Uses 'new' to hide MqcpMessage's class_ref, so code in this type gets the handle of this
		/// Java class rather than the base class.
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
			// ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
			// managed type this binding stands for. Virtual dispatch decisions compare the
			// instance against them.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1502:AvoidExcessiveComplexity", Justification = "Auto-generated code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists, without creating a new
		/// one. The transfer value says whether this wrapper takes ownership of the given
		/// reference.
		/// </summary>
		protected GwMqcpRenewRsp (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='GwMqcpRenewRsp']/constructor[@name='GwMqcpRenewRsp' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register (".ctor", "([BI)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1806:DoNotIgnoreMethodResults", MessageId = "global::Java.Interop.JniPeerMembers.InstanceMethods.StartCreateInstance(System.String, System.Type, Java.Interop.JniArgumentValue*)", Justification = "Result stored in IJavaPeerable.")]
		public unsafe GwMqcpRenewRsp (byte[]? payload, int qos) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the base constructor already bound this object to a Java
			// instance, for example when Java itself created it through a managed subclass.
			// Creating a second Java object here would orphan the first.
			if (Handle != IntPtr.Zero)
				return;

			// The managed payload is copied into a new Java byte[] because JNI cannot pass a .NET
			// array directly.
			global::System.IntPtr native_payload = JNIEnv.NewArray (payload);
			try {
				const string __id = "([BI)V";
				// The argument slots must follow the order of the "([BI)V" signature: the byte
				// array first, then the int qos.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_payload);
				__args [1] = new JniArgumentValue (qos);
				// Passing GetType() instead of this class means a managed subclass gets its own
				// matching Java peer class instantiated.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// TransferLocalRef lets the wrapper take over the new local reference, so it is
				// not deleted separately.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Copying the Java array back into payload makes any in-place changes the Java
				// constructor made visible to the caller. The local ref is freed only when an
				// array was created from a non-null payload.
				if (payload != null) {
					JNIEnv.CopyArray (native_payload, payload);
					JNIEnv.DeleteLocalRef (native_payload);
				}
				// Keeps payload reachable until after the copy-back, so the collector cannot
				// reclaim it while the Java side is still working on its contents.
				global::System.GC.KeepAlive (payload);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='GwMqcpRenewRsp']/constructor[@name='GwMqcpRenewRsp' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;ZI)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1806:DoNotIgnoreMethodResults", MessageId = "global::Java.Interop.JniPeerMembers.InstanceMethods.StartCreateInstance(System.String, System.Type, Java.Interop.JniArgumentValue*)", Justification = "Result stored in IJavaPeerable.")]
		public unsafe GwMqcpRenewRsp (string? id, bool ack, int qos) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// native_id is released in the finally block whether or not construction throws.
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

		static Delegate? cb_getInvalidUser;
#pragma warning disable 0169
		/// <summary>
		/// Creates the JNI callback delegate on first use and caches it in a static field, so every
		/// later registration reuses one instance.
		/// </summary>
		static Delegate GetGetInvalidUserHandler ()
		{
			if (cb_getInvalidUser == null)
				cb_getInvalidUser = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetInvalidUser);
			return cb_getInvalidUser;
		}

		static bool n_GetInvalidUser (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JNI reference belongs to the Java caller; the managed
			// lookup must not free it.
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp.GwMqcpRenewRsp> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.InvalidUser;
		}
#pragma warning restore 0169

		public virtual unsafe bool InvalidUser {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='GwMqcpRenewRsp']/method[@name='getInvalidUser' and count(parameter)=0]"
			[Register ("getInvalidUser", "()Z", "GetGetInvalidUserHandler")]
			get {
				const string __id = "getInvalidUser.()Z";
				try {
					// InvokeVirtual calls Java virtually for a plain wrapper. When 'this' is a
					// managed subclass it calls non-virtually, so a base call from an override
					// does not loop back into that override.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getRenewWindow;
#pragma warning disable 0169
		static Delegate GetGetRenewWindowHandler ()
		{
			if (cb_getRenewWindow == null)
				cb_getRenewWindow = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRenewWindow);
			return cb_getRenewWindow;
		}

		static IntPtr n_GetRenewWindow (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp.GwMqcpRenewRsp> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The managed Integer is turned into a fresh local JNI reference, which the Java
			// caller receives and owns.
			return JNIEnv.ToLocalJniHandle (__this.RenewWindow);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Integer? RenewWindow {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='GwMqcpRenewRsp']/method[@name='getRenewWindow' and count(parameter)=0]"
			[Register ("getRenewWindow", "()Ljava/lang/Integer;", "GetGetRenewWindowHandler")]
			get {
				const string __id = "getRenewWindow.()Ljava/lang/Integer;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The result is a boxed Java Integer and may be null. TransferLocalRef hands
					// the returned local reference to the wrapper.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getClientCert;
#pragma warning disable 0169
		static Delegate GetGetClientCertHandler ()
		{
			if (cb_getClientCert == null)
				cb_getClientCert = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetClientCert);
			return cb_getClientCert;
		}

		static IntPtr n_GetClientCert (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp.GwMqcpRenewRsp> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The managed result is copied into a new Java byte[] to return to the Java caller.
			return JNIEnv.NewArray (__this.GetClientCert ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='GwMqcpRenewRsp']/method[@name='getClientCert' and count(parameter)=0]"
		[Register ("getClientCert", "()[B", "GetGetClientCertHandler")]
		public virtual unsafe byte[]? GetClientCert ()
		{
			const string __id = "getClientCert.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java array is copied into a managed byte[] and its local reference is
				// released. Changing the returned array does not change the Java object.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate? cb_getIntermediateCert;
#pragma warning disable 0169
		static Delegate GetGetIntermediateCertHandler ()
		{
			if (cb_getIntermediateCert == null)
				cb_getIntermediateCert = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIntermediateCert);
			return cb_getIntermediateCert;
		}

		static IntPtr n_GetIntermediateCert (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp.GwMqcpRenewRsp> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetIntermediateCert ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='GwMqcpRenewRsp']/method[@name='getIntermediateCert' and count(parameter)=0]"
		[Register ("getIntermediateCert", "()[B", "GetGetIntermediateCertHandler")]
		public virtual unsafe byte[]? GetIntermediateCert ()
		{
			const string __id = "getIntermediateCert.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate? cb_parseRenewData_arrayB;
#pragma warning disable 0169
		static Delegate GetParseRenewData_arrayBHandler ()
		{
			if (cb_parseRenewData_arrayB == null)
				cb_parseRenewData_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ParseRenewData_arrayB);
			return cb_parseRenewData_arrayB;
		}

		static void n_ParseRenewData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_payload)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp.GwMqcpRenewRsp> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The managed override works on a copy of the Java array. Copying it back afterwards
			// lets edits the override makes in place reach the Java caller; with a null array
			// there is nothing to copy.
			var payload = (byte[]?) JNIEnv.GetArray (native_payload, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.ParseRenewData (payload);
			if (payload != null)
				JNIEnv.CopyArray (payload, native_payload);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='GwMqcpRenewRsp']/method[@name='parseRenewData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("parseRenewData", "([B)V", "GetParseRenewData_arrayBHandler")]
		public virtual unsafe void ParseRenewData (byte[]? payload)
		{
			const string __id = "parseRenewData.([B)V";
			// Mirrors the callback path: the payload is copied to Java, parsed there, and copied
			// back so any changes the Java method makes to the array show up in the caller's
			// payload.
			IntPtr native_payload = JNIEnv.NewArray (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_payload);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (payload != null) {
					JNIEnv.CopyArray (native_payload, payload);
					JNIEnv.DeleteLocalRef (native_payload);
				}
				global::System.GC.KeepAlive (payload);
			}
		}

		static Delegate? cb_setAck_Z;
#pragma warning disable 0169
		static Delegate GetSetAck_ZHandler ()
		{
			if (cb_setAck_Z == null)
				cb_setAck_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAck_Z);
			return cb_setAck_Z;
		}

		static void n_SetAck_Z (IntPtr jnienv, IntPtr native__this, bool ack)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp.GwMqcpRenewRsp> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetAck (ack);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='GwMqcpRenewRsp']/method[@name='setAck' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAck", "(Z)V", "GetSetAck_ZHandler")]
		public virtual unsafe void SetAck (bool ack)
		{
			const string __id = "setAck.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (ack);
			// Only the flag crosses the boundary; nothing comes back, so callers must read state
			// through the other members to see the effect.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Binds this managed type to the Java class by its JNI name. Every "name.signature" key
		/// used above is resolved against that class, so a key that does not match a Java method
		/// fails only when the call is made.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/mqcp/GwMqcpRenewRsp", typeof (GwMqcpRenewRsp));
	}
}
