/*
 * Stands in for a Java object that implements the OnMqcpMessages interface when no managed class
 * wraps it, forwarding the two response callbacks to Java. The constructor first checks that the
 * handle really implements the interface. It then keeps a global reference to the object's runtime
 * class, which is used to look up method IDs. Those IDs are fetched on first call and cached per
 * invoker. Dispose releases the class reference before the base object is disposed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/interface[@name='OnMqcpMessages']"
	[Register ("org/eclipse/paho/mqttsn/gateway/messages/mqcp/OnMqcpMessages", DoNotGenerateAcw=true)]
	internal class IOnMqcpMessagesInvoker : global::Java.Lang.Object, global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp.IOnMqcpMessages {

		/// <summary>
		/// A per-instance global reference to the object's concrete class, not the interface.
		/// Method IDs are resolved against it, and it must be released in Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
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
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp.IOnMqcpMessages? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp.IOnMqcpMessages> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle, so a handle that does not implement
		/// the interface fails with InvalidCastException naming both types.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (
						string.Format (
								"Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle),
								"org.eclipse.paho.mqttsn.gateway.messages.mqcp.OnMqcpMessages"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The field is zeroed after deletion so a second Dispose does not delete the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnMqcpMessagesInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that only lives for the current JNI frame.
			// It is promoted to a global reference for later calls, then the local one is freed.
			var c = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (c);
			JNIEnv.DeleteLocalRef (c);
		}

		static Delegate? cb_onPublishResponse_I;
#pragma warning disable 0169
		static Delegate GetOnPublishResponse_IHandler ()
		{
			if (cb_onPublishResponse_I == null)
				cb_onPublishResponse_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnPublishResponse_I);
			return cb_onPublishResponse_I;
		}

		static void n_OnPublishResponse_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Java calls this when a managed implementation of the interface receives
			// onPublishResponse. The managed target is looked up without taking over Java's
			// reference.
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp.IOnMqcpMessages> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPublishResponse (p0);
		}
#pragma warning restore 0169

		IntPtr id_onPublishResponse_I;
		public unsafe void OnPublishResponse (int p0)
		{
			// The method ID is looked up once on the first call and reused afterwards. It stays
			// valid as long as class_ref holds the class.
			if (id_onPublishResponse_I == IntPtr.Zero)
				id_onPublishResponse_I = JNIEnv.GetMethodID (class_ref, "onPublishResponse", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);

			// A plain virtual JNI call, so the Java object's own implementation of the interface
			// method runs.
			JNIEnv.CallVoidMethod (Handle, id_onPublishResponse_I, __args);
		}

		static Delegate? cb_onSubscribeResponse_I;
#pragma warning disable 0169
		static Delegate GetOnSubscribeResponse_IHandler ()
		{
			if (cb_onSubscribeResponse_I == null)
				cb_onSubscribeResponse_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnSubscribeResponse_I);
			return cb_onSubscribeResponse_I;
		}

		static void n_OnSubscribeResponse_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp.IOnMqcpMessages> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnSubscribeResponse (p0);
		}
#pragma warning restore 0169

		IntPtr id_onSubscribeResponse_I;
		public unsafe void OnSubscribeResponse (int p0)
		{
			if (id_onSubscribeResponse_I == IntPtr.Zero)
				id_onSubscribeResponse_I = JNIEnv.GetMethodID (class_ref, "onSubscribeResponse", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);

			JNIEnv.CallVoidMethod (Handle, id_onSubscribeResponse_I, __args);
		}

		/// <summary>
		/// Names the Java interface; java_class_ref resolves through this table and is what
		/// Validate tests instances against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/mqcp/OnMqcpMessages", typeof (IOnMqcpMessagesInvoker));
	}
}
