/*
 * Wraps a Java ProvisionerProgress object, exposing its four getters (message text, resource id,
 * state object and received status) as read-only virtual properties. Each property calls the
 * matching Java getter virtually through the static _members table, keyed by a "name.descriptor"
 * string. The n_ methods work the other way: when Java calls a getter on an object with a managed
 * peer, they fetch that peer and convert its property value into a JNI return value. No public
 * constructor is shown, so instances come from existing Java handles.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Client.Viewmodels {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.viewmodels']/class[@name='ProvisionerProgress']"
	[Register ("org/eclipse/paho/mqttsn/gateway/client/viewmodels/ProvisionerProgress", DoNotGenerateAcw=true)]
	public class ProvisionerProgress : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle taken from _members. The new modifier hides the base type's class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer decides whether this wrapper takes over
		/// that reference.
		/// </summary>
		protected ProvisionerProgress (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegate cache for getMessage, built once by GetGetMessageHandler.
		/// </summary>
		static Delegate cb_getMessage;
#pragma warning disable 0169
		static Delegate GetGetMessageHandler ()
		{
			if (cb_getMessage == null)
				cb_getMessage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMessage);
			return cb_getMessage;
		}

		/// <summary>
		/// Java-to-managed getMessage. It returns a new local Java string built from the managed
		/// Message value, which JNI hands back to the Java caller.
		/// </summary>
		static IntPtr n_GetMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Viewmodels.ProvisionerProgress __this = global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Client.Viewmodels.ProvisionerProgress> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Message);
		}
#pragma warning restore 0169

		static Delegate cb_getResId;
#pragma warning disable 0169
		static Delegate GetGetResIdHandler ()
		{
			if (cb_getResId == null)
				cb_getResId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetResId);
			return cb_getResId;
		}

		/// <summary>
		/// Java-to-managed getResId. The int return value needs no conversion.
		/// </summary>
		static int n_GetResId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Viewmodels.ProvisionerProgress __this = global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Client.Viewmodels.ProvisionerProgress> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResId;
		}
#pragma warning restore 0169

		static Delegate cb_getState;
#pragma warning disable 0169
		static Delegate GetGetStateHandler ()
		{
			if (cb_getState == null)
				cb_getState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetState);
			return cb_getState;
		}

		/// <summary>
		/// Java-to-managed getState. It returns a local JNI reference to the state object's Java
		/// peer.
		/// </summary>
		static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Viewmodels.ProvisionerProgress __this = global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Client.Viewmodels.ProvisionerProgress> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.State);
		}
#pragma warning restore 0169

		static Delegate cb_getStatusReceived;
#pragma warning disable 0169
		static Delegate GetGetStatusReceivedHandler ()
		{
			if (cb_getStatusReceived == null)
				cb_getStatusReceived = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStatusReceived);
			return cb_getStatusReceived;
		}

		/// <summary>
		/// Java-to-managed getStatusReceived, returning the int unchanged.
		/// </summary>
		static int n_GetStatusReceived (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Viewmodels.ProvisionerProgress __this = global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Client.Viewmodels.ProvisionerProgress> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StatusReceived;
		}
#pragma warning restore 0169

		public virtual unsafe string Message {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.viewmodels']/class[@name='ProvisionerProgress']/method[@name='getMessage' and count(parameter)=0]"
			[Register ("getMessage", "()Ljava/lang/String;", "GetGetMessageHandler")]
			get {
				const string __id = "getMessage.()Ljava/lang/String;";
				
				// A null argument pointer means the Java getter takes no arguments. The result is
				// a local reference to a Java string.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes GetString convert the Java string to a .NET string and
				// release the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Reads the Java getResId() int directly, with no object conversion.
		/// </summary>
		public virtual unsafe int ResId {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.viewmodels']/class[@name='ProvisionerProgress']/method[@name='getResId' and count(parameter)=0]"
			[Register ("getResId", "()I", "GetGetResIdHandler")]
			get {
				const string __id = "getResId.()I";
				
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		public virtual unsafe global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Utils.ProvisionerStates State {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.viewmodels']/class[@name='ProvisionerProgress']/method[@name='getState' and count(parameter)=0]"
			[Register ("getState", "()Lorg/eclipse/paho/mqttsn/gateway/client/utils/ProvisionerStates;", "GetGetStateHandler")]
			get {
				// The key pairs the Java method name with its JNI descriptor, which returns a
				// ProvisionerStates object.
				const string __id = "getState.()Lorg/eclipse/paho/mqttsn/gateway/client/utils/ProvisionerStates;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject with TransferLocalRef takes over the returned local reference and
				// returns the matching managed ProvisionerStates wrapper.
				return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Utils.ProvisionerStates> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe int StatusReceived {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.viewmodels']/class[@name='ProvisionerProgress']/method[@name='getStatusReceived' and count(parameter)=0]"
			[Register ("getStatusReceived", "()I", "GetGetStatusReceivedHandler")]
			get {
				const string __id = "getStatusReceived.()I";
				
				// The Java getStatusReceived() int is returned as is.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Static table that binds the Java class name to this type. class_ref, ThresholdClass and
		/// every property call go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/client/viewmodels/ProvisionerProgress", typeof (ProvisionerProgress));
	}
}
