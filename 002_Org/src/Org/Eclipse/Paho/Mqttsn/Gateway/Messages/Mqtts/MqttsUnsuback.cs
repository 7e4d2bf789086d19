/*
 * Binds a Java message class for managed code. Constructors create the Java object and bind its
 * handle, and MsgId reads and writes through the Java getMsgId and setMsgId methods resolved via
 * _members. For calls coming from Java, the Register attributes on MsgId name handler getters that
 * cache delegates around n_GetMsgId and n_SetMsgId_I. Those find the managed peer for a Java
 * pointer and forward to the virtual property.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts;

[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsUnsuback", DoNotGenerateAcw=true)]
public partial class MqttsUnsuback : global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage {
	/// <summary>
	/// JNI handle of this Java class; it hides the base class member of the same name.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Hands base-class code this type's member table, so Java calls resolve against this class.
	/// </summary>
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

	/// <summary>
	/// Wraps an existing Java object; transfer says whether this wrapper takes ownership of
	/// javaReference.
	/// </summary>
	protected MqttsUnsuback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe MqttsUnsuback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		const string __id = "()V";

		// Already bound to a Java object, so no second instance is created.
		if (Handle != IntPtr.Zero)
			return;

		// Create, bind, then finish: the order is required so the handle is set before the Java
		// constructor completes.
		var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance (__id, this, null);
	}

	/// <summary>
	/// The Java constructor sees a copy of data; its edits are copied back into data in the finally
	/// block.
	/// </summary>
	[global::Android.Runtime.Register (".ctor", "([B)V", "")]
	public unsafe MqttsUnsuback (byte[]? data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		const string __id = "([B)V";

		if (Handle != IntPtr.Zero)
			return;

		var native_data = JNIEnv.NewArray (data);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_data);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		} finally {
			// Runs even on failure. It copies back and frees the temporary array, and is skipped
			// when data is null.
			if (data != null) {
				JNIEnv.CopyArray (native_data, data);
				JNIEnv.DeleteLocalRef (native_data);
			}
			global::System.GC.KeepAlive (data);
		}
	}

	/// <summary>
	/// Caches the delegate for the getMsgId handler so it is built once.
	/// </summary>
	static Delegate? cb_getMsgId;
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern",
	    Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	static Delegate? GetGetMsgIdHandler ()
	{
		if (cb_getMsgId == null)
			cb_getMsgId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetMsgId));
		return cb_getMsgId;
	}

	/// <summary>
	/// Java-to-managed path: finds the managed peer without taking ownership of native__this and
	/// returns its MsgId.
	/// </summary>
	static int n_GetMsgId (IntPtr jnienv, IntPtr native__this)
		=> GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsuback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).MsgId;

	static Delegate? cb_setMsgId_I;
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern",
	    Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	static Delegate? GetSetMsgId_IHandler ()
	{
		if (cb_setMsgId_I == null)
			cb_setMsgId_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetMsgId_I));
		return cb_setMsgId_I;
	}

	/// <summary>
	/// Forwards a Java setMsgId call to the managed peer's MsgId setter.
	/// </summary>
	static void n_SetMsgId_I (IntPtr jnienv, IntPtr native__this, int msgId)
		=> global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsuback.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsuback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).MsgId = msgId;

	/// <summary>
	/// No value is kept on the managed side; both accessors call the Java methods each time.
	/// </summary>
	public virtual unsafe int MsgId {
		[global::Android.Runtime.Register ("getMsgId", "()I", "GetGetMsgIdHandler")]
		get {
			const string __id = "getMsgId.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
		[global::Android.Runtime.Register ("setMsgId", "(I)V", "GetSetMsgId_IHandler")]
		set {
			const string __id = "setMsgId.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}

	/// <summary>
	/// Member table that every Java call in this type resolves through, keyed by this Java class
	/// name.
	/// </summary>
	static readonly JniPeerMembers _members =  new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsUnsuback", typeof (MqttsUnsuback));
}
