/*
 * Exposes a Java message class to managed code through JNI. Each property accessor and each
 * byte-array method looks up a Java method by name and signature in the shared _members table and
 * invokes it on the Java object behind Handle. The reverse path lets Java calls reach managed
 * overrides. A Register attribute names a handler getter, which lazily builds and caches a
 * delegate around a static n_ method. That method finds the managed peer for the incoming Java
 * pointer and forwards to the virtual member. Strings and byte arrays cross as new Java local
 * references that are released after the call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts;

[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsSubscribe", DoNotGenerateAcw=true)]
public partial class MqttsSubscribe : global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage {
	/// <summary>
	/// JNI handle of the Java class, read from _members. The new modifier hides the base class
	/// member of the same name, so lookups through this type use this class rather than
	/// MqttsMessage's.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Returns this type's member table, so base-class code that invokes Java methods resolves them
	/// against this Java class.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Together with ThresholdType below, identifies the Java class and managed type this binding
	/// belongs to.
	/// </summary>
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
	/// Wraps a Java object that already exists. The transfer argument says whether this wrapper
	/// takes ownership of javaReference; this is the form used when Java hands such an object to
	/// managed code.
	/// </summary>
	protected MqttsSubscribe (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Maps to the Java no-argument constructor, whose JNI signature is ()V.
	/// </summary>
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe MqttsSubscribe () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		const string __id = "()V";

		// A non-zero Handle means this wrapper is already bound to a Java object, so no second
		// Java instance is created.
		if (Handle != IntPtr.Zero)
			return;

		// These three steps must run in this order. Create the Java instance for the runtime type,
		// bind it and take ownership of the returned local reference, then finish construction
		// with the same signature.
		var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance (__id, this, null);
	}

	/// <summary>
	/// Maps to the Java constructor taking a byte array. The Java side receives a copy of data, and
	/// afterwards any changes it made are copied back into data.
	/// </summary>
	[global::Android.Runtime.Register (".ctor", "([B)V", "")]
	public unsafe MqttsSubscribe (byte[]? data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		const string __id = "([B)V";

		if (Handle != IntPtr.Zero)
			return;

		// Copies data into a new Java array, which is the only array the Java constructor ever
		// sees.
		var native_data = JNIEnv.NewArray (data);
		try {
			// One argument slot for the ([B)V signature. The stack memory is only valid while this
			// method runs, which covers the whole call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_data);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		} finally {
			// Runs even if construction throws. Java-side edits are copied back into data and the
			// local reference is freed; with null data nothing is copied or deleted.
			if (data != null) {
				JNIEnv.CopyArray (native_data, data);
				JNIEnv.DeleteLocalRef (native_data);
			}
			// Keeps data reachable until the copy-back above has finished.
			global::System.GC.KeepAlive (data);
		}
	}

	/// <summary>
	/// Caches the delegate behind the isDup handler so it is built at most once and then shared by
	/// every instance.
	/// </summary>
	static Delegate? cb_isDup;
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern",
	    Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	static Delegate? GetIsDupHandler ()
	{
		// Built on first request; later calls return the cached delegate.
		if (cb_isDup == null)
			cb_isDup = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsDup));
		return cb_isDup;
	}

	/// <summary>
	/// Entry point for Java calls to isDup. GetObject finds the managed peer without taking
	/// ownership of the incoming reference, then reads Dup, which reaches any managed override.
	/// </summary>
	static bool n_IsDup (IntPtr jnienv, IntPtr native__this)
		=> GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Dup;

	static Delegate? cb_setDup_Z;
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern",
	    Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	static Delegate? GetSetDup_ZHandler ()
	{
		if (cb_setDup_Z == null)
			cb_setDup_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetDup_Z));
		return cb_setDup_Z;
	}

	/// <summary>
	/// Setter counterpart of n_IsDup: forwards the Java boolean to the Dup setter of the managed
	/// peer.
	/// </summary>
	static void n_SetDup_Z (IntPtr jnienv, IntPtr native__this, bool dup)
		=> global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Dup = dup;

	/// <summary>
	/// Each accessor's Register attribute names the Java method, its JNI signature and the handler
	/// getter used for the Java-to-managed path. The getter calls isDup with no arguments and
	/// returns its Z result as bool.
	/// </summary>
	public virtual unsafe bool Dup {
		[global::Android.Runtime.Register ("isDup", "()Z", "GetIsDupHandler")]
		get {
			const string __id = "isDup.()Z";
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
		[global::Android.Runtime.Register ("setDup", "(Z)V", "GetSetDup_ZHandler")]
		set {
			// Passes value as the single boolean argument of setDup.
			const string __id = "setDup.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}

	/// <summary>
	/// Caches the delegate behind the getMsgId handler; it is built once and reused.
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
	/// Java-to-managed path for getMsgId: finds the managed peer for native__this and returns its
	/// MsgId.
	/// </summary>
	static int n_GetMsgId (IntPtr jnienv, IntPtr native__this)
		=> GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).MsgId;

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
	/// Java-to-managed path for setMsgId: writes msgId through the managed peer's MsgId setter.
	/// </summary>
	static void n_SetMsgId_I (IntPtr jnienv, IntPtr native__this, int msgId)
		=> global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).MsgId = msgId;

	/// <summary>
	/// Reads and writes go straight to the Java getMsgId and setMsgId methods, so no value is
	/// stored on the managed side.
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
			// The int is passed by value as the one argument of the (I)V signature.
			const string __id = "setMsgId.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}

	/// <summary>
	/// Caches the delegate for the getPredefinedTopicId handler.
	/// </summary>
	static Delegate? cb_getPredefinedTopicId;
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern",
	    Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	static Delegate? GetGetPredefinedTopicIdHandler ()
	{
		if (cb_getPredefinedTopicId == null)
			cb_getPredefinedTopicId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetPredefinedTopicId));
		return cb_getPredefinedTopicId;
	}

	/// <summary>
	/// Forwards a Java getPredefinedTopicId call to the managed peer's property.
	/// </summary>
	static int n_GetPredefinedTopicId (IntPtr jnienv, IntPtr native__this)
		=> GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PredefinedTopicId;

	static Delegate? cb_setPredefinedTopicId_I;
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern",
	    Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	static Delegate? GetSetPredefinedTopicId_IHandler ()
	{
		if (cb_setPredefinedTopicId_I == null)
			cb_setPredefinedTopicId_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetPredefinedTopicId_I));
		return cb_setPredefinedTopicId_I;
	}

	/// <summary>
	/// Forwards a Java setPredefinedTopicId call to the managed peer's setter.
	/// </summary>
	static void n_SetPredefinedTopicId_I (IntPtr jnienv, IntPtr native__this, int predefinedTopicId)
		=> global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PredefinedTopicId = predefinedTopicId;

	/// <summary>
	/// Int property backed by the Java getPredefinedTopicId and setPredefinedTopicId methods.
	/// </summary>
	public virtual unsafe int PredefinedTopicId {
		[global::Android.Runtime.Register ("getPredefinedTopicId", "()I", "GetGetPredefinedTopicIdHandler")]
		get {
			const string __id = "getPredefinedTopicId.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
		[global::Android.Runtime.Register ("setPredefinedTopicId", "(I)V", "GetSetPredefinedTopicId_IHandler")]
		set {
			const string __id = "setPredefinedTopicId.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}

	/// <summary>
	/// Caches the delegate for the getQos handler.
	/// </summary>
	static Delegate? cb_getQos;
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern",
	    Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	static Delegate? GetGetQosHandler ()
	{
		if (cb_getQos == null)
			cb_getQos = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetQos));
		return cb_getQos;
	}

	/// <summary>
	/// Forwards a Java getQos call to the managed peer's Qos.
	/// </summary>
	static int n_GetQos (IntPtr jnienv, IntPtr native__this)
		=> GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Qos;

	static Delegate? cb_setQos_I;
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern",
	    Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	static Delegate? GetSetQos_IHandler ()
	{
		if (cb_setQos_I == null)
			cb_setQos_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetQos_I));
		return cb_setQos_I;
	}

	/// <summary>
	/// Forwards a Java setQos call to the managed peer's Qos setter.
	/// </summary>
	static void n_SetQos_I (IntPtr jnienv, IntPtr native__this, int qos)
		=> global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Qos = qos;

	/// <summary>
	/// Int property backed by the Java getQos and setQos methods; the value is passed through
	/// without range checks here.
	/// </summary>
	public virtual unsafe int Qos {
		[global::Android.Runtime.Register ("getQos", "()I", "GetGetQosHandler")]
		get {
			const string __id = "getQos.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
		[global::Android.Runtime.Register ("setQos", "(I)V", "GetSetQos_IHandler")]
		set {
			const string __id = "setQos.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}

	/// <summary>
	/// Caches the delegate for the getShortTopicName handler.
	/// </summary>
	static Delegate? cb_getShortTopicName;
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern",
	    Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	static Delegate? GetGetShortTopicNameHandler ()
	{
		if (cb_getShortTopicName == null)
			cb_getShortTopicName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetShortTopicName));
		return cb_getShortTopicName;
	}

	/// <summary>
	/// Reads the managed peer's ShortTopicName and returns it to Java as a newly created Java
	/// string.
	/// </summary>
	static IntPtr n_GetShortTopicName (IntPtr jnienv, IntPtr native__this)
		=> JNIEnv.NewString (GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShortTopicName);

	static Delegate? cb_setShortTopicName_Ljava_lang_String_;
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern",
	    Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	static Delegate? GetSetShortTopicName_Ljava_lang_String_Handler ()
	{
		if (cb_setShortTopicName_Ljava_lang_String_ == null)
			cb_setShortTopicName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetShortTopicName_Ljava_lang_String_));
		return cb_setShortTopicName_Ljava_lang_String_;
	}

	/// <summary>
	/// GetString with DoNotTransfer reads the Java string without freeing the caller's reference.
	/// The ! only silences the nullability check; it does not reject null.
	/// </summary>
	static void n_SetShortTopicName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_shortTopicName)
		=> global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShortTopicName = JNIEnv.GetString (native_shortTopicName, JniHandleOwnership.DoNotTransfer)!;

	/// <summary>
	/// String property backed by the Java getShortTopicName and setShortTopicName methods.
	/// </summary>
	public virtual unsafe string? ShortTopicName {
		[global::Android.Runtime.Register ("getShortTopicName", "()Ljava/lang/String;", "GetGetShortTopicNameHandler")]
		get {
			const string __id = "getShortTopicName.()Ljava/lang/String;";
			// InvokeVirtualObjectMethod returns a local reference. TransferLocalRef lets GetString
			// free it after converting to a managed string.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
		[global::Android.Runtime.Register ("setShortTopicName", "(Ljava/lang/String;)V", "GetSetShortTopicName_Ljava_lang_String_Handler")]
		set {
			const string __id = "setShortTopicName.(Ljava/lang/String;)V";
			// Creates a Java copy of value; the finally block deletes it even if the Java call
			// throws.
			var native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Caches the delegate for the getTopicIdType handler.
	/// </summary>
	static Delegate? cb_getTopicIdType;
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern",
	    Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	static Delegate? GetGetTopicIdTypeHandler ()
	{
		if (cb_getTopicIdType == null)
			cb_getTopicIdType = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetTopicIdType));
		return cb_getTopicIdType;
	}

	/// <summary>
	/// Forwards a Java getTopicIdType call to the managed peer's property.
	/// </summary>
	static int n_GetTopicIdType (IntPtr jnienv, IntPtr native__this)
		=> GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).TopicIdType;

	static Delegate? cb_setTopicIdType_I;
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern",
	    Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	static Delegate? GetSetTopicIdType_IHandler ()
	{
		if (cb_setTopicIdType_I == null)
			cb_setTopicIdType_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetTopicIdType_I));
		return cb_setTopicIdType_I;
	}

	/// <summary>
	/// Forwards a Java setTopicIdType call to the managed peer's setter.
	/// </summary>
	static void n_SetTopicIdType_I (IntPtr jnienv, IntPtr native__this, int topicIdType)
		=> global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).TopicIdType = topicIdType;

	/// <summary>
	/// Int property backed by the Java getTopicIdType and setTopicIdType methods.
	/// </summary>
	public virtual unsafe int TopicIdType {
		[global::Android.Runtime.Register ("getTopicIdType", "()I", "GetGetTopicIdTypeHandler")]
		get {
			const string __id = "getTopicIdType.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
		[global::Android.Runtime.Register ("setTopicIdType", "(I)V", "GetSetTopicIdType_IHandler")]
		set {
			const string __id = "setTopicIdType.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}

	/// <summary>
	/// Caches the delegate for the getTopicName handler.
	/// </summary>
	static Delegate? cb_getTopicName;
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern",
	    Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	static Delegate? GetGetTopicNameHandler ()
	{
		if (cb_getTopicName == null)
			cb_getTopicName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetTopicName));
		return cb_getTopicName;
	}

	/// <summary>
	/// Returns the managed peer's TopicName to Java as a new Java string.
	/// </summary>
	static IntPtr n_GetTopicName (IntPtr jnienv, IntPtr native__this)
		=> JNIEnv.NewString (GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).TopicName);

	static Delegate? cb_setTopicName_Ljava_lang_String_;
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern",
	    Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	static Delegate? GetSetTopicName_Ljava_lang_String_Handler ()
	{
		if (cb_setTopicName_Ljava_lang_String_ == null)
			cb_setTopicName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetTopicName_Ljava_lang_String_));
		return cb_setTopicName_Ljava_lang_String_;
	}

	/// <summary>
	/// Converts the Java string without taking ownership of it and assigns it through the managed
	/// setter.
	/// </summary>
	static void n_SetTopicName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_topicName)
		=> global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).TopicName = JNIEnv.GetString (native_topicName, JniHandleOwnership.DoNotTransfer)!;

	/// <summary>
	/// String property backed by the Java getTopicName and setTopicName methods. It marshals the
	/// same way as ShortTopicName: the getter takes over the returned reference, and the setter
	/// frees its temporary string in finally.
	/// </summary>
	public virtual unsafe string? TopicName {
		[global::Android.Runtime.Register ("getTopicName", "()Ljava/lang/String;", "GetGetTopicNameHandler")]
		get {
			const string __id = "getTopicName.()Ljava/lang/String;";
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
		[global::Android.Runtime.Register ("setTopicName", "(Ljava/lang/String;)V", "GetSetTopicName_Ljava_lang_String_Handler")]
		set {
			const string __id = "setTopicName.(Ljava/lang/String;)V";
			var native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Caches the delegate for the getByteTopicId handler.
	/// </summary>
	static Delegate? cb_getByteTopicId;
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern",
	    Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	static Delegate? GetGetByteTopicIdHandler ()
	{
		if (cb_getByteTopicId == null)
			cb_getByteTopicId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetByteTopicId));
		return cb_getByteTopicId;
	}

	/// <summary>
	/// Calls the managed GetByteTopicId, which a subclass may override, and hands Java a new Java
	/// array copied from the result.
	/// </summary>
	static IntPtr n_GetByteTopicId (IntPtr jnienv, IntPtr native__this)
		=> JNIEnv.NewArray (GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetByteTopicId ());

	/// <summary>
	/// Member table for this Java class. Every property, method and constructor in this type
	/// resolves its Java method through it by name plus signature.
	/// </summary>
	static readonly JniPeerMembers _members =  new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsSubscribe", typeof (MqttsSubscribe));

	/// <summary>
	/// Returns a managed copy of the Java array. Edits to the returned array do not reach the Java
	/// object; call SetByteTopicId to store them.
	/// </summary>
	[global::Android.Runtime.Register ("getByteTopicId", "()[B", "GetGetByteTopicIdHandler")]
	public virtual unsafe byte[]? GetByteTopicId ()
	{
		const string __id = "getByteTopicId.()[B";
		return (byte[]?) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
	}

	/// <summary>
	/// Caches the delegate for the setByteTopicId handler.
	/// </summary>
	static Delegate? cb_setByteTopicId_arrayB;
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern",
	    Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Unable to be statically determined at Mono.Android build time; needs better tooling.")]
	static Delegate? GetSetByteTopicId_arrayBHandler ()
	{
		if (cb_setByteTopicId_arrayB == null)
			cb_setByteTopicId_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetByteTopicId_arrayB));
		return cb_setByteTopicId_arrayB;
	}

	/// <summary>
	/// Copies the Java array into a managed one and calls SetByteTopicId, which a subclass may
	/// override. It then copies any edits back, so the Java caller sees in-place changes to its own
	/// array.
	/// </summary>
	static void n_SetByteTopicId_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_byteTopicId)
	{
		var __this = global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSubscribe>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var byteTopicId = (byte[]?) JNIEnv.GetArray (native_byteTopicId, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.SetByteTopicId (byteTopicId);
		if (byteTopicId != null)
			JNIEnv.CopyArray (byteTopicId, native_byteTopicId);
	}

	/// <summary>
	/// Sends a Java copy of byteTopicId to setByteTopicId. It uses the same copy-in, copy-back and
	/// cleanup sequence as the byte-array constructor.
	/// </summary>
	[global::Android.Runtime.Register ("setByteTopicId", "([B)V", "GetSetByteTopicId_arrayBHandler")]
	public virtual unsafe void SetByteTopicId (byte[]? byteTopicId)
	{
		const string __id = "setByteTopicId.([B)V";
		var native_byteTopicId = JNIEnv.NewArray (byteTopicId);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_byteTopicId);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Runs even if the Java call throws. Java-side edits are copied back into byteTopicId
			// and the temporary array is freed, but only when the argument was not null.
			if (byteTopicId != null) {
				JNIEnv.CopyArray (native_byteTopicId, byteTopicId);
				JNIEnv.DeleteLocalRef (native_byteTopicId);
			}
			// Keeps byteTopicId reachable until the copy-back has finished.
			global::System.GC.KeepAlive (byteTopicId);
		}
	}

}
