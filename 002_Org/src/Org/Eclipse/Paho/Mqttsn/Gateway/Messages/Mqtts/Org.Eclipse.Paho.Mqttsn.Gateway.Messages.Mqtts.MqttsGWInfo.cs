using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsGWInfo']"
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsGWInfo", DoNotGenerateAcw=true)]
	public class MqttsGWInfo : global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage {
		/// <summary>
		/// Binds this wrapper to the Java class by its JNI name. Every field and method lookup
		/// below resolves against that class, so the string must match the Java type exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsGWInfo", typeof (MqttsGWInfo));

		/// <summary>
		/// Hides the base class_ref so code in this class gets the MqttsGWInfo class handle, not
		/// the MqttsMessage one.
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

		protected MqttsGWInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_setGwAddress_I;
#pragma warning disable 0169
		/// <summary>
		/// Created once and then cached. The runtime finds this method through the name in the
		/// Register attribute on SetGwAddress, so the two names must stay in step.
		/// </summary>
		static Delegate GetSetGwAddress_IHandler ()
		{
			if (cb_setGwAddress_I == null)
				cb_setGwAddress_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetGwAddress_I);
			return cb_setGwAddress_I;
		}

		/// <summary>
		/// Runs when Java calls setGwAddress on an object whose managed type overrides
		/// SetGwAddress. DoNotTransfer means Java still owns native__this.
		/// </summary>
		static void n_SetGwAddress_I (IntPtr jnienv, IntPtr native__this, int gwAddress)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsGWInfo __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsGWInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetGwAddress (gwAddress);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsGWInfo']/constructor[@name='MqttsGWInfo' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe MqttsGWInfo (global::Android.Content.Context? ctx) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the runtime builds this peer around an existing Java
			// object. Creating a second Java instance here would leave it unused.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((ctx == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ctx).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// Must come between Start and Finish, so the Java constructor runs with the
				// managed peer already attached.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Only the raw handle of ctx went to Java, so the managed object is kept alive
				// until the Java constructor has returned.
				global::System.GC.KeepAlive (ctx);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsGWInfo']/constructor[@name='MqttsGWInfo' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe MqttsGWInfo (byte[]? data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// Copies back any bytes the Java constructor changed. For null no Java array was
				// made, so there is nothing to copy or release.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsGWInfo']/method[@name='setGwAddress' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setGwAddress", "(I)V", "GetSetGwAddress_IHandler")]
		public virtual unsafe void SetGwAddress (int gwAddress)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (gwAddress);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setGwAddress.(I)V", this, __args);
		}

	}
}
