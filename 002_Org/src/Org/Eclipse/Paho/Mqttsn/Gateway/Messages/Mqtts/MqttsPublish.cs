/*
 * Gives .NET code access to a Java MQTT-SN publish message: its Dup and Retain flags, Qos, MsgId,
 * the topic in three forms (ShortTopicName, TopicId with TopicIdType, and a byte topic id) and the
 * payload bytes. Each accessor looks up a Java method by name and JNI signature in the shared
 * _members table and invokes it on this object's handle, so the values live in the Java object
 * rather than in managed fields. Strings and byte arrays are copied across the boundary on every
 * call, and the temporary Java references are freed afterwards. Each Java method also has a static
 * n_ callback and a handler that caches its delegate, which lets Java calls reach managed
 * overrides.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Text;
namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts
{
	/// <java-name>
	/// org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsPublish
	/// </java-name>
	[Register ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsPublish", DoNotGenerateAcw = true)]
	public class MqttsPublish : global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage
	{
		/// <summary>
		/// Every Java lookup in this class goes through this table, so its class name must match
		/// the one in the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsPublish", typeof (MqttsPublish));

		/// <summary>
		/// Holds one cached delegate per Java getter or setter. Each starts null, is filled the
		/// first time its Get...Handler runs, and the same instance is returned after that.
		/// </summary>
		static Delegate cb_isDup;
		static Delegate cb_setDup_Z;
		static Delegate cb_getMsgId;
		static Delegate cb_setMsgId_I;
		static Delegate cb_getQos;
		static Delegate cb_setQos_I;
		static Delegate cb_isRetain;
		static Delegate cb_setRetain_Z;
		static Delegate cb_getShortTopicName;
		static Delegate cb_setShortTopicName_Ljava_lang_String_;
		static Delegate cb_getTopicId;
		static Delegate cb_setTopicId_I;
		static Delegate cb_getTopicIdType;
		static Delegate cb_setTopicIdType_I;
		static Delegate cb_getByteTopicId;
		static Delegate cb_getData;
		static Delegate cb_setByteTopicId_arrayB;
		static Delegate cb_setData_arrayB;

		/// <summary>
		/// This is the raw handle of the Java class, the same value that ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether the wrapper owns the
		/// reference it is given.
		/// </summary>
		protected MqttsPublish (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe MqttsPublish ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this instance, so
			// construction stops here rather than making a second one.
			if (Handle != IntPtr.Zero)
				return;
			// StartCreateInstance and FinishCreateInstance use the same "()V" signature and must
			// both run. SetHandle between them binds the new local reference to this managed
			// object and takes ownership of it.
			JniObjectReference __rm = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Register (".ctor", "([B)V", "")]
		public unsafe MqttsPublish (byte[] data)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			// The Java constructor receives a new Java array holding a copy of data, not the
			// managed array itself.
			IntPtr native_data = JNIEnv.NewArray (data);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				JniObjectReference __rm = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			}
			finally
			{
				// Copies back whatever the Java constructor wrote into its array, then frees the
				// local reference; a null data has nothing to copy or free. KeepAlive holds data
				// until this point.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Java asks for this handler by the name given in the Register attribute on the Dup
		/// getter; the delegate wraps n_IsDup for native calls.
		/// </summary>
		static Delegate GetIsDupHandler ()
		{
			if (cb_isDup == null)
				cb_isDup = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsDup));
			return cb_isDup;
		}

		/// <summary>
		/// Called from Java: finds the managed peer without taking over the handle, then reads Dup
		/// through the virtual property, so a managed override supplies the answer.
		/// </summary>
		static bool n_IsDup (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<MqttsPublish> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Dup;
		}

		static Delegate GetSetDup_ZHandler ()
		{
			if (cb_setDup_Z == null)
				cb_setDup_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetDup_Z));
			return cb_setDup_Z;
		}

		static void n_SetDup_Z (IntPtr jnienv, IntPtr native__this, bool dup)
		{
			Java.Lang.Object.GetObject<MqttsPublish> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Dup = dup;
		}

		/// <java-name>
		/// isDup
		/// </java-name>
		public virtual unsafe bool Dup {
			[Register ("isDup", "()Z", "GetIsDupHandler")]
			get {
				// "isDup.()Z" joins the Java name with its JNI signature: no arguments, boolean
				// result.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isDup.()Z", this, null);
			}
			[Register ("setDup", "(Z)V", "GetSetDup_ZHandler")]
			set {
				// The single argument sits in a stack buffer that lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDup.(Z)V", this, __args);
			}
		}

		static Delegate GetGetMsgIdHandler ()
		{
			if (cb_getMsgId == null)
				cb_getMsgId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetMsgId));
			return cb_getMsgId;
		}

		static int n_GetMsgId (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<MqttsPublish> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MsgId;
		}

		static Delegate GetSetMsgId_IHandler ()
		{
			if (cb_setMsgId_I == null)
				cb_setMsgId_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetMsgId_I));
			return cb_setMsgId_I;
		}

		static void n_SetMsgId_I (IntPtr jnienv, IntPtr native__this, int msgId)
		{
			Java.Lang.Object.GetObject<MqttsPublish> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MsgId = msgId;
		}

		/// <java-name>
		/// getMsgId
		/// </java-name>
		public virtual unsafe int MsgId {
			[Register ("getMsgId", "()I", "GetGetMsgIdHandler")]
			get {
				// "()I" means no arguments and an int result.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getMsgId.()I", this, null);
			}
			[Register ("setMsgId", "(I)V", "GetSetMsgId_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMsgId.(I)V", this, __args);
			}
		}

		static Delegate GetGetQosHandler ()
		{
			if (cb_getQos == null)
				cb_getQos = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetQos));
			return cb_getQos;
		}

		static int n_GetQos (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<MqttsPublish> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Qos;
		}

		static Delegate GetSetQos_IHandler ()
		{
			if (cb_setQos_I == null)
				cb_setQos_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetQos_I));
			return cb_setQos_I;
		}

		static void n_SetQos_I (IntPtr jnienv, IntPtr native__this, int qos)
		{
			Java.Lang.Object.GetObject<MqttsPublish> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Qos = qos;
		}

		/// <java-name>
		/// getQos
		/// </java-name>
		public virtual unsafe int Qos {
			[Register ("getQos", "()I", "GetGetQosHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getQos.()I", this, null);
			}
			[Register ("setQos", "(I)V", "GetSetQos_IHandler")]
			set {
				// Qos is passed through as a plain int, and no range check is made on this side
				// before setQos receives it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setQos.(I)V", this, __args);
			}
		}

		static Delegate GetIsRetainHandler ()
		{
			if (cb_isRetain == null)
				cb_isRetain = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsRetain));
			return cb_isRetain;
		}

		static bool n_IsRetain (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<MqttsPublish> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Retain;
		}

		static Delegate GetSetRetain_ZHandler ()
		{
			if (cb_setRetain_Z == null)
				cb_setRetain_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetRetain_Z));
			return cb_setRetain_Z;
		}

		static void n_SetRetain_Z (IntPtr jnienv, IntPtr native__this, bool retain)
		{
			Java.Lang.Object.GetObject<MqttsPublish> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Retain = retain;
		}

		/// <java-name>
		/// isRetain
		/// </java-name>
		public virtual unsafe bool Retain {
			[Register ("isRetain", "()Z", "GetIsRetainHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isRetain.()Z", this, null);
			}
			[Register ("setRetain", "(Z)V", "GetSetRetain_ZHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setRetain.(Z)V", this, __args);
			}
		}

		static Delegate GetGetShortTopicNameHandler ()
		{
			if (cb_getShortTopicName == null)
				cb_getShortTopicName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetShortTopicName));
			return cb_getShortTopicName;
		}

		static IntPtr n_GetShortTopicName (IntPtr jnienv, IntPtr native__this)
		{
			// Converts the managed string into a new Java string, and the local reference is
			// handed back to the Java caller.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<MqttsPublish> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShortTopicName);
		}

		static Delegate GetSetShortTopicName_Ljava_lang_String_Handler ()
		{
			if (cb_setShortTopicName_Ljava_lang_String_ == null)
				cb_setShortTopicName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetShortTopicName_Ljava_lang_String_));
			return cb_setShortTopicName_Ljava_lang_String_;
		}

		static void n_SetShortTopicName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_shortTopicName)
		{
			MqttsPublish __this = Java.Lang.Object.GetObject<MqttsPublish> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is read into a managed copy with DoNotTransfer, so the caller's
			// reference is left for Java to release.
			string shortTopicName = JNIEnv.GetString (native_shortTopicName, JniHandleOwnership.DoNotTransfer);
			__this.ShortTopicName = shortTopicName;
		}

		/// <java-name>
		/// getShortTopicName
		/// </java-name>
		public virtual unsafe string ShortTopicName {
			[Register ("getShortTopicName", "()Ljava/lang/String;", "GetGetShortTopicNameHandler")]
			get {
				// The returned local reference is turned into a managed string and released
				// through TransferLocalRef; a null Java string comes back as null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getShortTopicName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setShortTopicName", "(Ljava/lang/String;)V", "GetSetShortTopicName_Ljava_lang_String_Handler")]
			set {
				// The temporary Java string is deleted in finally, so it is freed even if
				// setShortTopicName throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setShortTopicName.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetTopicIdHandler ()
		{
			if (cb_getTopicId == null)
				cb_getTopicId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetTopicId));
			return cb_getTopicId;
		}

		static int n_GetTopicId (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<MqttsPublish> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TopicId;
		}

		static Delegate GetSetTopicId_IHandler ()
		{
			if (cb_setTopicId_I == null)
				cb_setTopicId_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetTopicId_I));
			return cb_setTopicId_I;
		}

		static void n_SetTopicId_I (IntPtr jnienv, IntPtr native__this, int topicId)
		{
			Java.Lang.Object.GetObject<MqttsPublish> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TopicId = topicId;
		}

		/// <java-name>
		/// getTopicId
		/// </java-name>
		public virtual unsafe int TopicId {
			[Register ("getTopicId", "()I", "GetGetTopicIdHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTopicId.()I", this, null);
			}
			[Register ("setTopicId", "(I)V", "GetSetTopicId_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTopicId.(I)V", this, __args);
			}
		}

		static Delegate GetGetTopicIdTypeHandler ()
		{
			if (cb_getTopicIdType == null)
				cb_getTopicIdType = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetTopicIdType));
			return cb_getTopicIdType;
		}

		static int n_GetTopicIdType (IntPtr jnienv, IntPtr native__this)
		{
			// Reads the virtual TopicIdType of the managed peer, so a managed override decides the
			// value Java sees.
			return Java.Lang.Object.GetObject<MqttsPublish> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TopicIdType;
		}

		static Delegate GetSetTopicIdType_IHandler ()
		{
			if (cb_setTopicIdType_I == null)
				cb_setTopicIdType_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetTopicIdType_I));
			return cb_setTopicIdType_I;
		}

		static void n_SetTopicIdType_I (IntPtr jnienv, IntPtr native__this, int topicIdType)
		{
			Java.Lang.Object.GetObject<MqttsPublish> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TopicIdType = topicIdType;
		}

		/// <java-name>
		/// getTopicIdType
		/// </java-name>
		public virtual unsafe int TopicIdType {
			[Register ("getTopicIdType", "()I", "GetGetTopicIdTypeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTopicIdType.()I", this, null);
			}
			[Register ("setTopicIdType", "(I)V", "GetSetTopicIdType_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTopicIdType.(I)V", this, __args);
			}
		}

		static Delegate GetGetByteTopicIdHandler ()
		{
			if (cb_getByteTopicId == null)
				cb_getByteTopicId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetByteTopicId));
			return cb_getByteTopicId;
		}

		static IntPtr n_GetByteTopicId (IntPtr jnienv, IntPtr native__this)
		{
			// The managed result is copied into a new Java array for the caller, so later changes
			// to the managed array do not reach Java.
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<MqttsPublish> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetByteTopicId ());
		}

		/// <java-name>
		/// getByteTopicId
		/// </java-name>
		[Register ("getByteTopicId", "()[B", "GetGetByteTopicIdHandler")]
		public virtual unsafe byte[] GetByteTopicId ()
		{
			// Each call copies the Java array into a fresh managed array and releases the local
			// reference. Editing the result therefore leaves the message unchanged until it is
			// passed back through SetByteTopicId.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getByteTopicId.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetData));
			return cb_getData;
		}

		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<MqttsPublish> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetData ());
		}

		/// <java-name>
		/// getData
		/// </java-name>
		[Register ("getData", "()[B", "GetGetDataHandler")]
		public virtual unsafe byte[] GetData ()
		{
			// The same copy rule applies as in GetByteTopicId: the payload returned is a snapshot
			// of the Java bytes.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getData.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate GetSetByteTopicId_arrayBHandler ()
		{
			if (cb_setByteTopicId_arrayB == null)
				cb_setByteTopicId_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetByteTopicId_arrayB));
			return cb_setByteTopicId_arrayB;
		}

		static void n_SetByteTopicId_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_byteTopicId)
		{
			MqttsPublish __this = Java.Lang.Object.GetObject<MqttsPublish> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a managed copy of Java's array and calls the virtual setter with it.
			// Afterwards the copy is written back into Java's array, so the Java caller sees any
			// changes a managed override made to the bytes. A null array skips the copy back.
			byte[] byteTopicId = (byte[]) JNIEnv.GetArray (native_byteTopicId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetByteTopicId (byteTopicId);
			if (byteTopicId != null)
				JNIEnv.CopyArray (byteTopicId, native_byteTopicId);
		}

		/// <java-name>
		/// setByteTopicId
		/// </java-name>
		[Register ("setByteTopicId", "([B)V", "GetSetByteTopicId_arrayBHandler")]
		public virtual unsafe void SetByteTopicId (byte[] byteTopicId)
		{
			// Java receives a copy. The finally block writes the Java array back into byteTopicId
			// and then frees it, so the caller's array shows any changes Java made. Null input
			// skips both steps.
			IntPtr native_byteTopicId = JNIEnv.NewArray (byteTopicId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_byteTopicId);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setByteTopicId.([B)V", this, __args);
			} finally {
				if (byteTopicId != null) {
					JNIEnv.CopyArray (native_byteTopicId, byteTopicId);
					JNIEnv.DeleteLocalRef (native_byteTopicId);
				}
				GC.KeepAlive (byteTopicId);
			}
		}

		static Delegate GetSetData_arrayBHandler ()
		{
			if (cb_setData_arrayB == null)
				cb_setData_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetData_arrayB));
			return cb_setData_arrayB;
		}

		static void n_SetData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			MqttsPublish __this = Java.Lang.Object.GetObject<MqttsPublish> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Mirrors n_SetByteTopicId_arrayB for the payload: a managed copy goes in, and it is
			// written back afterwards unless it is null.
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetData (data);
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
		}

		/// <java-name>
		/// setData
		/// </java-name>
		[Register ("setData", "([B)V", "GetSetData_arrayBHandler")]
		public virtual unsafe void SetData (byte[] data)
		{
			// As in SetByteTopicId, the payload goes to Java as a copy and is copied back into
			// data in the finally block; KeepAlive holds data until then.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setData.([B)V", this, __args);
			} finally {
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}
	}
}
