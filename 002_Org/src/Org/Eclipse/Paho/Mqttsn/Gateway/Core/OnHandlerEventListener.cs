/*
 * Binds a Java listener interface with two one-argument callbacks, one carrying a command event
 * and one a connection state, so .NET code can implement it and also call Java implementations of
 * it. The invoker class wraps a Java object known only by its handle. It checks the handle's type,
 * keeps a global reference to the object's class, and on each managed call looks up the Java
 * method once and then invokes it over JNI. In the other direction, the Register attributes on the
 * interface methods name static handler getters in the invoker. The delegates those getters return
 * turn a Java call into a managed call on the peer object.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Org.Eclipse.Paho.Mqttsn.Gateway.Core {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/interface[@name='OnHandlerEventListener']"
	[Register ("org/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener", "", "Org.Eclipse.Paho.Mqttsn.Gateway.Core.IOnHandlerEventListenerInvoker")]
	public interface IOnHandlerEventListener : IJavaObject, IJavaPeerable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/interface[@name='OnHandlerEventListener']/method[@name='onCommandEvent' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.core.OnHandlerEventListener.ActivityEvent']]"
		[Register ("onCommandEvent", "(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ActivityEvent;)V", "GetOnCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_Handler:Org.Eclipse.Paho.Mqttsn.Gateway.Core.IOnHandlerEventListenerInvoker, MQTTSNGateway.Android")]
		void OnCommandEvent (global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent? p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/interface[@name='OnHandlerEventListener']/method[@name='onStatusEvent' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.core.OnHandlerEventListener.ConnectState']]"
		[Register ("onStatusEvent", "(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ConnectState;)V", "GetOnStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_Handler:Org.Eclipse.Paho.Mqttsn.Gateway.Core.IOnHandlerEventListenerInvoker, MQTTSNGateway.Android")]
		void OnStatusEvent (global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState? p0);
		
	}

	/// <summary>
	/// Wraps a Java object that implements the listener when no managed class owns it;
	/// DoNotGenerateAcw keeps any Java-side class from being produced for this wrapper.
	/// </summary>
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener", DoNotGenerateAcw=true)]
	internal class IOnHandlerEventListenerInvoker : global::Java.Lang.Object, IOnHandlerEventListener {
		/// <summary>
		/// Peer-member table keyed by the Java interface name; it is static, so all invokers share
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener", typeof (IOnHandlerEventListenerInvoker));

		static IntPtr java_class_ref {
			// Handle of the interface's Java class, used by Validate for the instance check.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the wrapped object's own runtime class, captured in the constructor, rather
			// than the interface class held in _members.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class; the constructor sets it,
		/// method-ID lookups use it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		public static new IOnHandlerEventListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// Resolves the handle to a managed IOnHandlerEventListener through the generic
			// Java.Lang.Object lookup; transfer states who owns the passed reference.
			return global::Java.Lang.Object.GetObject<IOnHandlerEventListener> (handle, transfer);
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the class reference only if one was taken, then zeroes it so a repeated
			// Dispose does not delete the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs as the base-constructor argument, so a handle of the wrong Java type
		/// throws before the wrapper takes ownership of it.
		/// </summary>
		public IOnHandlerEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame,
			// so it is promoted to a global reference for the wrapper's lifetime. The local one is
			// then deleted at once so the local reference table does not grow.
			IntPtr java_class = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (java_class);
			JNIEnv.DeleteLocalRef (java_class);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Example: a handle to a java.lang.String fails the instance check and throws
			// InvalidCastException naming java.lang.String and the listener interface.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.eclipse.paho.mqttsn.gateway.core.OnHandlerEventListener"));
			return handle;
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of onCommandEvent; it is created once and
		/// reused afterwards.
		/// </summary>
		static  Delegate? cb_onCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of IOnHandlerEventListener.OnCommandEvent; the runtime
		/// calls it when binding the Java method, and the null check makes later calls return the
		/// same delegate.
		/// </summary>
		static Delegate GetOnCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_Handler ()
		{
			if (cb_onCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_ == null)
				cb_onCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_);
			return cb_onCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_;
		}

		/// <summary>
		/// Runs when Java calls onCommandEvent on an object that has a managed peer. It maps the
		/// receiver and argument handles to managed objects and dispatches to the managed
		/// implementation, such as the implementor class.
		/// </summary>
		static void n_OnCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer is used because the JNI caller owns the incoming references, so the
			// wrappers must not delete them.
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.IOnHandlerEventListener __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.IOnHandlerEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent? p0 = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCommandEvent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance after the first lookup against class_ref.
		/// </summary>
		IntPtr id_onCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_;
		public unsafe void OnCommandEvent (global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent? p0)
		{
			// The name and signature must match the Java declaration exactly, or GetMethodID finds
			// no method.
			if (id_onCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_ == IntPtr.Zero)
				id_onCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_ = JNIEnv.GetMethodID (class_ref, "onCommandEvent", "(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ActivityEvent;)V");
			// One-element argument array on the stack; the Java call finishes before this method
			// returns.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Calls into Java on the wrapped object through Handle, using the method ID found on
			// its class.
			JNIEnv.CallVoidMethod (Handle, id_onCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_, __args);
		}

		static  Delegate? cb_onStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_;
#pragma warning disable 0169
		/// <summary>
		/// Same pattern as the command-event handler getter, for onStatusEvent with a ConnectState
		/// argument.
		/// </summary>
		static Delegate GetOnStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_Handler ()
		{
			if (cb_onStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_ == null)
				cb_onStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_);
			return cb_onStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_;
		}

		static void n_OnStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// As in the command path, the incoming references stay owned by the JNI caller.
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.IOnHandlerEventListener __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.IOnHandlerEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState? p0 = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnStatusEvent (p0);
		}
#pragma warning restore 0169

		IntPtr id_onStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_;
		public unsafe void OnStatusEvent (global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState? p0)
		{
			// Per-instance lazy lookup, as for onCommandEvent.
			if (id_onStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_ == IntPtr.Zero)
				id_onStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_ = JNIEnv.GetMethodID (class_ref, "onStatusEvent", "(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ConnectState;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_, __args);
		}

	}
}
