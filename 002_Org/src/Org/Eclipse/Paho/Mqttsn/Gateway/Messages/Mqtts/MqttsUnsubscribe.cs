/*
 * Exposes a Java MQTT-SN unsubscribe message to .NET through JNI, so managed code can create one
 * and read or write its fields, such as the message id, topic names and topic id. Each public
 * property or method looks up its Java counterpart in the static _members table and invokes it
 * virtually on the Java peer. Strings and byte arrays are converted to and from JNI references on
 * the way. The static n_ callbacks handle the other direction: when Java calls one of these
 * methods on a managed subclass, the callback finds the managed peer and forwards the call to the
 * virtual member. Each callback delegate is built once, on first request, and kept in a static
 * field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts {
	/// <summary>
	/// <para>The MQTT-SN protocol unsubscribe control message.
	/// It extends MqttsMessage.</para>
	/// </summary>
	/// <java-name>
	/// org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsUnsubscribe
	/// </java-name>
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsUnsubscribe", DoNotGenerateAcw=true)]
	public class MqttsUnsubscribe : global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage {
		/// <summary>
		/// Hides the base class's class_ref with the JNI class handle that _members resolved for
		/// this Java class, so MqttsUnsubscribe.class_ref gives this class and not MqttsMessage.
		/// </summary>
		internal new static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the shared member table, which the base Java.Lang.Object machinery uses to find
		/// this class's Java methods; it is hidden from debuggers and editors.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base peer machinery the Java class and managed
		/// type of this binding layer, both taken from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object reference instead of creating a new one; transfer says
		/// whether this wrapper takes ownership of the reference, as when GetObject turns a Java
		/// instance into a managed peer.
		/// </summary>
		protected MqttsUnsubscribe (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsUnsubscribe']/constructor[@name='MqttsUnsubscribe' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MqttsUnsubscribe () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer is already attached to this instance, so
			// returning here stops a second Java object from being created.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference o;
			// Passing GetType() rather than this class creates the Java object for the runtime
			// type, which matters when a managed subclass has its own Java class; "()V" selects
			// the Java no-argument constructor.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be attached before FinishCreateInstance runs the Java constructor,
			// and TransferLocalRef hands the local reference to this wrapper, which takes
			// ownership of it.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsUnsubscribe']/constructor[@name='MqttsUnsubscribe' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe MqttsUnsubscribe (byte[] data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed bytes into a new Java byte[] local reference, passed as the only
			// constructor argument to match the "([B)V" signature.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				JniObjectReference o;
				o = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// After the constructor runs, any changes Java made to the array are copied back
				// into data and the local reference is released; this step is skipped when data is
				// null.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps the managed array reachable until the Java call and the copy-back have
				// finished.
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached delegate for the isDup callback, built by GetIsDupHandler, which the Register
		/// attribute on the Dup getter names.
		/// </summary>
		static Delegate cb_isDup;
#pragma warning disable 0169
		static Delegate GetIsDupHandler ()
		{
			// The null check builds the delegate only on the first request; later calls return the
			// same instance.
			if (cb_isDup == null)
				cb_isDup = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDup);
			return cb_isDup;
		}

		/// <summary>
		/// Entry point when Java calls isDup: it finds the managed peer for the Java this reference
		/// without taking ownership of it, then returns the virtual Dup property, so a managed
		/// override answers the Java call.
		/// </summary>
		static bool n_IsDup (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Dup;
		}
#pragma warning restore 0169

		static Delegate cb_setDup_Z;
#pragma warning disable 0169
		static Delegate GetSetDup_ZHandler ()
		{
			if (cb_setDup_Z == null)
				cb_setDup_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDup_Z);
			return cb_setDup_Z;
		}

		static void n_SetDup_Z (IntPtr jnienv, IntPtr native__this, bool dup)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Dup = dup;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and writes the Java object's duplicate flag through isDup and setDup; both
		/// accessors dispatch virtually, so an override in a Java subclass is used.
		/// </summary>
		public virtual unsafe bool Dup {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsUnsubscribe']/method[@name='isDup' and count(parameter)=0]"
			[Register ("isDup", "()Z", "GetIsDupHandler")]
			get {
				// The id joins the Java method name and its JNI signature; _members uses it to
				// find the Java method to invoke.
				const string __id = "isDup.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setDup", "(Z)V", "GetSetDup_ZHandler")]
			set {
				const string __id = "setDup.(Z)V";
				// The single boolean argument goes into a stack-allocated JNI argument array that
				// lasts only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// The message id callbacks follow the same pattern as the isDup pair, with an int return
		/// value or argument instead of the boolean.
		/// </summary>
		static Delegate cb_getMsgId;
#pragma warning disable 0169
		static Delegate GetGetMsgIdHandler ()
		{
			if (cb_getMsgId == null)
				cb_getMsgId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMsgId);
			return cb_getMsgId;
		}

		static int n_GetMsgId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MsgId;
		}
#pragma warning restore 0169

		static Delegate cb_setMsgId_I;
#pragma warning disable 0169
		static Delegate GetSetMsgId_IHandler ()
		{
			if (cb_setMsgId_I == null)
				cb_setMsgId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMsgId_I);
			return cb_setMsgId_I;
		}

		static void n_SetMsgId_I (IntPtr jnienv, IntPtr native__this, int msgId)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MsgId = msgId;
		}
#pragma warning restore 0169

		/// <summary>
		/// The message id as stored by the Java object; the setter passes the full int to setMsgId
		/// with no range check here.
		/// </summary>
		public virtual unsafe int MsgId {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsUnsubscribe']/method[@name='getMsgId' and count(parameter)=0]"
			[Register ("getMsgId", "()I", "GetGetMsgIdHandler")]
			get {
				const string __id = "getMsgId.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setMsgId", "(I)V", "GetSetMsgId_IHandler")]
			set {
				const string __id = "setMsgId.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Predefined topic id callbacks; a Java call to setPredefinedTopicId reaches the managed
		/// PredefinedTopicId setter through n_SetPredefinedTopicId_I.
		/// </summary>
		static Delegate cb_getPredefinedTopicId;
#pragma warning disable 0169
		static Delegate GetGetPredefinedTopicIdHandler ()
		{
			if (cb_getPredefinedTopicId == null)
				cb_getPredefinedTopicId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPredefinedTopicId);
			return cb_getPredefinedTopicId;
		}

		static int n_GetPredefinedTopicId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PredefinedTopicId;
		}
#pragma warning restore 0169

		static Delegate cb_setPredefinedTopicId_I;
#pragma warning disable 0169
		static Delegate GetSetPredefinedTopicId_IHandler ()
		{
			if (cb_setPredefinedTopicId_I == null)
				cb_setPredefinedTopicId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPredefinedTopicId_I);
			return cb_setPredefinedTopicId_I;
		}

		static void n_SetPredefinedTopicId_I (IntPtr jnienv, IntPtr native__this, int predefineTopicId)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PredefinedTopicId = predefineTopicId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Predefined topic id of the Java object, read with getPredefinedTopicId and written with
		/// setPredefinedTopicId, both as int.
		/// </summary>
		public virtual unsafe int PredefinedTopicId {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsUnsubscribe']/method[@name='getPredefinedTopicId' and count(parameter)=0]"
			[Register ("getPredefinedTopicId", "()I", "GetGetPredefinedTopicIdHandler")]
			get {
				const string __id = "getPredefinedTopicId.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setPredefinedTopicId", "(I)V", "GetSetPredefinedTopicId_IHandler")]
			set {
				const string __id = "setPredefinedTopicId.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// The string callbacks differ from the int ones because strings cross JNI as references
		/// that must be created or converted.
		/// </summary>
		static Delegate cb_getShortTopicName;
#pragma warning disable 0169
		static Delegate GetGetShortTopicNameHandler ()
		{
			if (cb_getShortTopicName == null)
				cb_getShortTopicName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetShortTopicName);
			return cb_getShortTopicName;
		}

		static IntPtr n_GetShortTopicName (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed string into a new Java string local reference, which becomes
			// the value returned to the Java caller.
			return JNIEnv.NewString (__this.ShortTopicName);
		}
#pragma warning restore 0169

		static Delegate cb_setShortTopicName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetShortTopicName_Ljava_lang_String_Handler ()
		{
			if (cb_setShortTopicName_Ljava_lang_String_ == null)
				cb_setShortTopicName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetShortTopicName_Ljava_lang_String_);
			return cb_setShortTopicName_Ljava_lang_String_;
		}

		static void n_SetShortTopicName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_shortTopicName)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the Java string without taking ownership of native_shortTopicName, because
			// that reference belongs to the Java caller.
			string? shortTopicName = JNIEnv.GetString (native_shortTopicName, JniHandleOwnership.DoNotTransfer);
			__this.ShortTopicName = shortTopicName!;
		}
#pragma warning restore 0169

		public virtual unsafe string ShortTopicName {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsUnsubscribe']/method[@name='getShortTopicName' and count(parameter)=0]"
			[Register ("getShortTopicName", "()Ljava/lang/String;", "GetGetShortTopicNameHandler")]
			get {
				const string __id = "getShortTopicName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets GetString release the local reference returned by
					// getShortTopicName once it has been converted to a managed string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
			[Register ("setShortTopicName", "(Ljava/lang/String;)V", "GetSetShortTopicName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setShortTopicName.(Ljava/lang/String;)V";
				// A new Java string local reference is made for the call and released in the
				// finally block, even if setShortTopicName throws.
				IntPtr native_value = JNIEnv.NewString (value);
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
		/// Topic id type callbacks use the same int pattern as the message id ones.
		/// </summary>
		static Delegate cb_getTopicIdType;
#pragma warning disable 0169
		static Delegate GetGetTopicIdTypeHandler ()
		{
			if (cb_getTopicIdType == null)
				cb_getTopicIdType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTopicIdType);
			return cb_getTopicIdType;
		}

		static int n_GetTopicIdType (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TopicIdType;
		}
#pragma warning restore 0169

		static Delegate cb_setTopicIdType_I;
#pragma warning disable 0169
		static Delegate GetSetTopicIdType_IHandler ()
		{
			if (cb_setTopicIdType_I == null)
				cb_setTopicIdType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTopicIdType_I);
			return cb_setTopicIdType_I;
		}

		static void n_SetTopicIdType_I (IntPtr jnienv, IntPtr native__this, int topicIdType)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TopicIdType = topicIdType;
		}
#pragma warning restore 0169

		/// <summary>
		/// The topic id type as held by the Java object, passed as a plain int.
		/// </summary>
		public virtual unsafe int TopicIdType {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsUnsubscribe']/method[@name='getTopicIdType' and count(parameter)=0]"
			[Register ("getTopicIdType", "()I", "GetGetTopicIdTypeHandler")]
			get {
				const string __id = "getTopicIdType.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setTopicIdType", "(I)V", "GetSetTopicIdType_IHandler")]
			set {
				const string __id = "setTopicIdType.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Topic name callbacks, converted in the same way as the short topic name ones.
		/// </summary>
		static Delegate cb_getTopicName;
#pragma warning disable 0169
		static Delegate GetGetTopicNameHandler ()
		{
			if (cb_getTopicName == null)
				cb_getTopicName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTopicName);
			return cb_getTopicName;
		}

		static IntPtr n_GetTopicName (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.TopicName);
		}
#pragma warning restore 0169

		static Delegate cb_setTopicName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTopicName_Ljava_lang_String_Handler ()
		{
			if (cb_setTopicName_Ljava_lang_String_ == null)
				cb_setTopicName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTopicName_Ljava_lang_String_);
			return cb_setTopicName_Ljava_lang_String_;
		}

		static void n_SetTopicName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_topicName)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? topicName = JNIEnv.GetString (native_topicName, JniHandleOwnership.DoNotTransfer);
			__this.TopicName = topicName!;
		}
#pragma warning restore 0169

		public virtual unsafe string TopicName {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsUnsubscribe']/method[@name='getTopicName' and count(parameter)=0]"
			[Register ("getTopicName", "()Ljava/lang/String;", "GetGetTopicNameHandler")]
			get {
				const string __id = "getTopicName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Same ownership hand-off as the short topic name getter: the returned local
					// reference is released after conversion.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
			[Register ("setTopicName", "(Ljava/lang/String;)V", "GetSetTopicName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTopicName.(Ljava/lang/String;)V";
				// The Java string is created before the try, so the finally block always has a
				// reference to delete.
				IntPtr native_value = JNIEnv.NewString (value);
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
		/// Byte topic id callbacks pass a byte[] rather than a scalar, so each direction needs an
		/// array conversion.
		/// </summary>
		static Delegate cb_getByteTopicId;
#pragma warning disable 0169
		static Delegate GetGetByteTopicIdHandler ()
		{
			if (cb_getByteTopicId == null)
				cb_getByteTopicId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetByteTopicId);
			return cb_getByteTopicId;
		}

		static IntPtr n_GetByteTopicId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual GetByteTopicId so that a managed override supplies the bytes, then
			// returns them to Java as a new Java byte array.
			return JNIEnv.NewArray (__this.GetByteTopicId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsUnsubscribe']/method[@name='getByteTopicId' and count(parameter)=0]"
		[Register ("getByteTopicId", "()[B", "GetGetByteTopicIdHandler")]
		public virtual unsafe byte[] GetByteTopicId ()
		{
			const string __id = "getByteTopicId.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the Java byte[] returned by getByteTopicId into a new managed array and
				// releases the local reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_setByteTopicId_arrayB;
#pragma warning disable 0169
		static Delegate GetSetByteTopicId_arrayBHandler ()
		{
			if (cb_setByteTopicId_arrayB == null)
				cb_setByteTopicId_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetByteTopicId_arrayB);
			return cb_setByteTopicId_arrayB;
		}

		static void n_SetByteTopicId_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_byteTopicId)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsUnsubscribe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed array is a copy of the Java argument, made without taking ownership of
			// the caller's reference.
			byte[] byteTopicId = (byte[]) JNIEnv.GetArray (native_byteTopicId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetByteTopicId (byteTopicId);
			// After the managed setter runs, any changes it made to the copy are written back into
			// the caller's Java array; this is skipped when the conversion produced null.
			if (byteTopicId != null)
				JNIEnv.CopyArray (byteTopicId, native_byteTopicId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsUnsubscribe']/method[@name='setByteTopicId' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setByteTopicId", "([B)V", "GetSetByteTopicId_arrayBHandler")]
		public virtual unsafe void SetByteTopicId (byte[] byteTopicId)
		{
			const string __id = "setByteTopicId.([B)V";
			// The managed bytes are copied into a new Java array before the call, because the Java
			// method takes a Java array.
			IntPtr native_byteTopicId = JNIEnv.NewArray (byteTopicId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_byteTopicId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies back changes Java made to the array and frees the local reference, but
				// only for a non-null argument.
				if (byteTopicId != null) {
					JNIEnv.CopyArray (native_byteTopicId, byteTopicId);
					JNIEnv.DeleteLocalRef (native_byteTopicId);
				}
				global::System.GC.KeepAlive (byteTopicId);
			}
		}

		/// <summary>
		/// Binds this wrapper to the Java class by its JNI name; every constructor and public
		/// member above finds its Java counterpart through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsUnsubscribe", typeof (MqttsUnsubscribe));
	}
}
