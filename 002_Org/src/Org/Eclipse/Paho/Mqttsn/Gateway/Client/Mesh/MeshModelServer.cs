/*
 * Exposes a Java class to .NET code as a managed peer and forwards five void instance methods to
 * it over JNI. A managed call builds a name-plus-signature id, packs any argument into a stack
 * buffer and hands both to the shared peer-members object, which invokes the Java method on this
 * instance. In the other direction, each Register attribute names a handler getter that lazily
 * builds and caches a delegate to a static n_ method. When Java calls that method on an object
 * backed by a managed subclass, the n_ method finds the managed instance for the handle and calls
 * its virtual method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshModelServer']"
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/client/mesh/MeshModelServer", DoNotGenerateAcw=true)]
	public class MeshModelServer : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every instance: it resolves the Java class by this name and caches method ids,
		/// so each call below looks methods up through this one object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/client/mesh/MeshModelServer", typeof (MeshModelServer));

		/// <summary>
		/// Returns the JNI handle of the Java class that the shared members object resolved.
		/// </summary>
		internal static new IntPtr class_ref {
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
			// The runtime compares this class and type with the instance's actual type to choose
			// between a virtual and a non-virtual Java call, so an override that calls base does
			// not re-enter itself.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the runtime whether it takes over the
		/// given handle or must make its own reference.
		/// </summary>
		protected MeshModelServer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		static Delegate? cb_modelProcess_Z;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first request and returns the same one after that; the name
		/// matches the third argument of the Register attribute on ModelProcess.
		/// </summary>
		static Delegate GetModelProcess_ZHandler ()
		{
			if (cb_modelProcess_Z == null)
				cb_modelProcess_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_ModelProcess_Z);
			return cb_modelProcess_Z;
		}

		/// <summary>
		/// Java invokes this with a raw object handle. DoNotTransfer leaves that handle with the
		/// caller, and the lookup returns the managed instance whose override then runs.
		/// </summary>
		static void n_ModelProcess_Z (IntPtr jnienv, IntPtr native__this, bool delay)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshModelServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ModelProcess (delay);
		}
#pragma warning restore 0169

		[Register ("modelProcess", "(Z)V", "GetModelProcess_ZHandler")]
		public virtual unsafe void ModelProcess (bool delay)
		{
			// Java method name joined to its JNI descriptor: (Z)V is one boolean parameter and a
			// void return.
			const string __id = "modelProcess.(Z)V";

			// One slot for the single boolean argument, held on the stack only for the duration of
			// the call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (delay);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_onDeviceDisconnected;
#pragma warning disable 0169
		static Delegate GetOnDeviceDisconnectedHandler ()
		{
			if (cb_onDeviceDisconnected == null)
				cb_onDeviceDisconnected = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDeviceDisconnected);
			return cb_onDeviceDisconnected;
		}

		static void n_OnDeviceDisconnected (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshModelServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDeviceDisconnected ();
		}
#pragma warning restore 0169

		[Register ("onDeviceDisconnected", "()V", "GetOnDeviceDisconnectedHandler")]
		public virtual unsafe void OnDeviceDisconnected ()
		{
			const string __id = "onDeviceDisconnected.()V";

			// The method takes no parameters, so no argument buffer is passed.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_onDeviceReady;
#pragma warning disable 0169
		static Delegate GetOnDeviceReadyHandler ()
		{
			if (cb_onDeviceReady == null)
				cb_onDeviceReady = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDeviceReady);
			return cb_onDeviceReady;
		}

		static void n_OnDeviceReady (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshModelServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDeviceReady ();
		}
#pragma warning restore 0169

		[Register ("onDeviceReady", "()V", "GetOnDeviceReadyHandler")]
		public virtual unsafe void OnDeviceReady ()
		{
			const string __id = "onDeviceReady.()V";

			// Same no-argument dispatch as OnDeviceDisconnected, with a different method id.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_removeCallbacks;
#pragma warning disable 0169
		static Delegate GetRemoveCallbacksHandler ()
		{
			if (cb_removeCallbacks == null)
				cb_removeCallbacks = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemoveCallbacks);
			return cb_removeCallbacks;
		}

		static void n_RemoveCallbacks (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshModelServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveCallbacks ();
		}
#pragma warning restore 0169

		[Register ("removeCallbacks", "()V", "GetRemoveCallbacksHandler")]
		public virtual unsafe void RemoveCallbacks ()
		{
			const string __id = "removeCallbacks.()V";

			// Forwards to the Java removeCallbacks with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_setSetupProvisionedNode_Z;
#pragma warning disable 0169
		static Delegate GetSetSetupProvisionedNode_ZHandler ()
		{
			if (cb_setSetupProvisionedNode_Z == null)
				cb_setSetupProvisionedNode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSetupProvisionedNode_Z);
			return cb_setSetupProvisionedNode_Z;
		}

		static void n_SetSetupProvisionedNode_Z (IntPtr jnienv, IntPtr native__this, bool isSetup)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshModelServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetSetupProvisionedNode (isSetup);
		}
#pragma warning restore 0169

		[Register ("setSetupProvisionedNode", "(Z)V", "GetSetSetupProvisionedNode_ZHandler")]
		public virtual unsafe void SetSetupProvisionedNode (bool isSetup)
		{
			// Same (Z)V signature as modelProcess, so it reuses the one-boolean marshal delegate
			// type and argument layout.
			const string __id = "setSetupProvisionedNode.(Z)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isSetup);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}
}
