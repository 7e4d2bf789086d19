/*
 * Wraps a Java message object so .NET code on Android can build it and read or write its fields.
 * Calls go both ways through JNI. Managed constructors, property accessors and methods forward
 * through the shared _members table to the Java object this instance holds. Each n_ static method
 * is the reverse path: Java calls it, and it finds the managed wrapper and runs the managed
 * member, so managed overrides take effect. The delegate for each n_ method is made on first
 * request by the handler method named in the member's Register attribute. Strings and arrays are
 * copied into JNI local references for each call and released afterwards; byte arrays are also
 * copied back.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsSuback']"
	[global::Android.Runtime.RegisterAttribute("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsSuback", DoNotGenerateAcw=true)]
	public class MqttsSuback : global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsMessage
	{
		/// <summary>
		/// Shared by every instance. It ties the JNI class name to this managed type and caches the
		/// constructor and method lookups that all calls below use by their "name.signature" keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/mqtts/MqttsSuback", typeof (MqttsSuback));

		/// <summary>
		/// Hides the base type's member of the same name, so code here gets the handle of this Java
		/// class rather than the parent message class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the interop layer this level's member table, so calls made through base-class code
		/// still resolve against this Java class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType below, names the Java class and managed type this level
		/// declares. The interop layer compares them with the instance's actual type when it
		/// chooses how to dispatch a call.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. transfer says whether
		/// this wrapper takes over the JNI reference it is given.
		/// </summary>
		protected MqttsSuback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsSuback']/constructor[@name='MqttsSuback' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MqttsSuback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, for example by a derived
			// type's constructor, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// The JNI signature of the Java no-argument constructor. It is also the key for the
			// cached constructor lookup.
			const string __id = "()V";
			// Creating the instance is split into start and finish steps. SetHandle runs between
			// them so the managed wrapper is bound to the new Java object before the Java
			// constructor body runs.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// TransferLocalRef hands the local reference from the start step to this wrapper,
			// which then owns it.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsSuback']/constructor[@name='MqttsSuback' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe MqttsSuback (byte[] data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as in the parameterless constructor: a peer that is already attached is
			// kept.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed bytes into a new Java byte array held by a local reference. Java
			// sees this copy, not the managed array.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				// One argument slot on the stack, holding the Java array reference for the "([B)V"
				// constructor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				const string __id = "([B)V";
				var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			// The copy back runs after the constructor, so any change the Java side made to its
			// array shows in data. The local reference is deleted only on this non-null path.
			if (data != null) {
				JNIEnv.CopyArray (native_data, data);
				JNIEnv.DeleteLocalRef (native_data);
			}
			// Keeps data reachable until the native call and the copy back have both finished.
			GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getGrantedQoS path. It stays null until the
		/// handler below first runs.
		/// </summary>
		static Delegate? cb_getGrantedQoS;
#pragma warning disable 0169
		/// <summary>
		/// Named in the GrantedQoS getter's Register attribute. The runtime calls it to obtain the
		/// delegate it binds to the Java native method, and it builds that delegate once and reuses
		/// it afterwards.
		/// </summary>
		static Delegate GetGetGrantedQoSHandler ()
		{
			if (cb_getGrantedQoS == null)
				cb_getGrantedQoS = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetGrantedQoS);
			return cb_getGrantedQoS;
		}

		/// <summary>
		/// Entry point from Java. It maps the Java this reference to its managed wrapper without
		/// taking ownership of the reference, then reads the managed property, so a managed
		/// override of GrantedQoS answers the Java caller.
		/// </summary>
		static int n_GetGrantedQoS (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GrantedQoS;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setter direction of GrantedQoS. It follows the same build-once
		/// rule as the getter's cache.
		/// </summary>
		static Delegate? cb_setGrantedQoS_I;
#pragma warning disable 0169
		static Delegate GetSetGrantedQoS_IHandler ()
		{
			if (cb_setGrantedQoS_I == null)
				cb_setGrantedQoS_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetGrantedQoS_I);
			return cb_setGrantedQoS_I;
		}

		/// <summary>
		/// Java's int arrives already as a C# int, so it is assigned straight to the managed
		/// property, which may be overridden.
		/// </summary>
		static void n_SetGrantedQoS_I (IntPtr jnienv, IntPtr native__this, int grantedQoS)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.GrantedQoS = grantedQoS;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter each make one virtual call on the Java object; no value is kept on
		/// the managed side. Reading right after a write returns whatever the Java getter computes,
		/// not necessarily the value just set.
		/// </summary>
		public virtual unsafe int GrantedQoS {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsSuback']/method[@name='getGrantedQoS' and count(parameter)=0]"
			[Register ("getGrantedQoS", "()I", "GetGetGrantedQoSHandler")]
			get {
				const string __id = "getGrantedQoS.()I";
				try {
					// A virtual invoke, so a Java subclass's override of getGrantedQoS is
					// honoured.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsSuback']/method[@name='setGrantedQoS' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setGrantedQoS", "(I)V", "GetSetGrantedQoS_IHandler")]
			set {
				const string __id = "setGrantedQoS.(I)V";
				try {
					// The value is packed into a one-slot argument block on the stack; ints need
					// no JNI reference and so need no cleanup.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getMsgId;
#pragma warning disable 0169
		static Delegate GetGetMsgIdHandler ()
		{
			if (cb_getMsgId == null)
				cb_getMsgId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMsgId);
			return cb_getMsgId;
		}

		/// <summary>
		/// Java-side callback for getMsgId. It forwards to the managed MsgId, so an override there
		/// is what Java reads.
		/// </summary>
		static int n_GetMsgId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MsgId;
		}
#pragma warning restore 0169

		static Delegate? cb_setMsgId_I;
#pragma warning disable 0169
		static Delegate GetSetMsgId_IHandler ()
		{
			if (cb_setMsgId_I == null)
				cb_setMsgId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMsgId_I);
			return cb_setMsgId_I;
		}

		/// <summary>
		/// Java-side callback for setMsgId. It writes through the managed property, which in turn
		/// calls back into Java unless overridden.
		/// </summary>
		static void n_SetMsgId_I (IntPtr jnienv, IntPtr native__this, int msgId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MsgId = msgId;
		}
#pragma warning restore 0169

		/// <summary>
		/// MsgId is an int on both sides and goes through the same one-call-per-access pattern as
		/// GrantedQoS.
		/// </summary>
		public virtual unsafe int MsgId {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsSuback']/method[@name='getMsgId' and count(parameter)=0]"
			[Register ("getMsgId", "()I", "GetGetMsgIdHandler")]
			get {
				const string __id = "getMsgId.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsSuback']/method[@name='setMsgId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setMsgId", "(I)V", "GetSetMsgId_IHandler")]
			set {
				const string __id = "setMsgId.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getPredefinedTopicId;
#pragma warning disable 0169
		static Delegate GetGetPredefinedTopicIdHandler ()
		{
			if (cb_getPredefinedTopicId == null)
				cb_getPredefinedTopicId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPredefinedTopicId);
			return cb_getPredefinedTopicId;
		}

		/// <summary>
		/// Returns the managed PredefinedTopicId to a Java caller; the int is passed back by value.
		/// </summary>
		static int n_GetPredefinedTopicId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PredefinedTopicId;
		}
#pragma warning restore 0169

		static Delegate? cb_setPredefinedTopicId_I;
#pragma warning disable 0169
		static Delegate GetSetPredefinedTopicId_IHandler ()
		{
			if (cb_setPredefinedTopicId_I == null)
				cb_setPredefinedTopicId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPredefinedTopicId_I);
			return cb_setPredefinedTopicId_I;
		}

		static void n_SetPredefinedTopicId_I (IntPtr jnienv, IntPtr native__this, int predefinedTopicId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PredefinedTopicId = predefinedTopicId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read and write is a separate JNI call against the Java getter or setter of
		/// PredefinedTopicId.
		/// </summary>
		public virtual unsafe int PredefinedTopicId {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsSuback']/method[@name='getPredefinedTopicId' and count(parameter)=0]"
			[Register ("getPredefinedTopicId", "()I", "GetGetPredefinedTopicIdHandler")]
			get {
				const string __id = "getPredefinedTopicId.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsSuback']/method[@name='setPredefinedTopicId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setPredefinedTopicId", "(I)V", "GetSetPredefinedTopicId_IHandler")]
			set {
				const string __id = "setPredefinedTopicId.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getReturnCode;
#pragma warning disable 0169
		static Delegate GetGetReturnCodeHandler ()
		{
			if (cb_getReturnCode == null)
				cb_getReturnCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReturnCode);
			return cb_getReturnCode;
		}

		/// <summary>
		/// Callback for getReturnCode from Java. It resolves the wrapper without owning the
		/// reference and reads the managed property.
		/// </summary>
		static int n_GetReturnCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReturnCode;
		}
#pragma warning restore 0169

		static Delegate? cb_setReturnCode_I;
#pragma warning disable 0169
		static Delegate GetSetReturnCode_IHandler ()
		{
			if (cb_setReturnCode_I == null)
				cb_setReturnCode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetReturnCode_I);
			return cb_setReturnCode_I;
		}

		static void n_SetReturnCode_I (IntPtr jnienv, IntPtr native__this, int returnCode)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReturnCode = returnCode;
		}
#pragma warning restore 0169

		/// <summary>
		/// ReturnCode is forwarded to Java as a plain int. Nothing on this side checks its range.
		/// </summary>
		public virtual unsafe int ReturnCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsSuback']/method[@name='getReturnCode' and count(parameter)=0]"
			[Register ("getReturnCode", "()I", "GetGetReturnCodeHandler")]
			get {
				const string __id = "getReturnCode.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsSuback']/method[@name='setReturnCode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setReturnCode", "(I)V", "GetSetReturnCode_IHandler")]
			set {
				const string __id = "setReturnCode.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getShortTopicName;
#pragma warning disable 0169
		static Delegate GetGetShortTopicNameHandler ()
		{
			if (cb_getShortTopicName == null)
				cb_getShortTopicName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetShortTopicName);
			return cb_getShortTopicName;
		}

		/// <summary>
		/// A string result must go back to Java as a Java object, so the managed string is
		/// converted into a new Java string reference that becomes the return value.
		/// </summary>
		static IntPtr n_GetShortTopicName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ShortTopicName);
		}
#pragma warning restore 0169

		static Delegate? cb_setShortTopicName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetShortTopicName_Ljava_lang_String_Handler ()
		{
			if (cb_setShortTopicName_Ljava_lang_String_ == null)
				cb_setShortTopicName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetShortTopicName_Ljava_lang_String_);
			return cb_setShortTopicName_Ljava_lang_String_;
		}

		/// <summary>
		/// Java passes its string as a reference it still owns.
		/// </summary>
		static void n_SetShortTopicName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_shortTopicName)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer converts the Java string to a managed string but leaves the caller's
			// reference alone; freeing it here would break the Java caller.
			var shortTopicName = JNIEnv.GetString (native_shortTopicName, JniHandleOwnership.DoNotTransfer);
			__this.ShortTopicName = shortTopicName;
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java String maps to a nullable managed string, so null may be read or written.
		/// </summary>
		public virtual unsafe string? ShortTopicName {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsSuback']/method[@name='getShortTopicName' and count(parameter)=0]"
			[Register ("getShortTopicName", "()Ljava/lang/String;", "GetGetShortTopicNameHandler")]
			get {
				const string __id = "getShortTopicName.()Ljava/lang/String;";
				try {
					// The Java getter's result comes back as a local reference that must be
					// released.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef reads the characters into a managed string and frees that
					// local reference in the same step.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsSuback']/method[@name='setShortTopicName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setShortTopicName", "(Ljava/lang/String;)V", "GetSetShortTopicName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setShortTopicName.(Ljava/lang/String;)V";
				// A new Java string is made for each set; it lives only for this call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Runs even if the Java setter throws, so the local reference never leaks. JNI
					// allows only a limited number of local references at once.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate? cb_getTopicId;
#pragma warning disable 0169
		static Delegate GetGetTopicIdHandler ()
		{
			if (cb_getTopicId == null)
				cb_getTopicId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTopicId);
			return cb_getTopicId;
		}

		/// <summary>
		/// Callback for getTopicId from Java, answered by the managed TopicId.
		/// </summary>
		static int n_GetTopicId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TopicId;
		}
#pragma warning restore 0169

		static Delegate? cb_setTopicId_I;
#pragma warning disable 0169
		static Delegate GetSetTopicId_IHandler ()
		{
			if (cb_setTopicId_I == null)
				cb_setTopicId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTopicId_I);
			return cb_setTopicId_I;
		}

		static void n_SetTopicId_I (IntPtr jnienv, IntPtr native__this, int topicId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TopicId = topicId;
		}
#pragma warning restore 0169

		/// <summary>
		/// TopicId keeps no managed copy; every access goes to the Java object.
		/// </summary>
		public virtual unsafe int TopicId {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsSuback']/method[@name='getTopicId' and count(parameter)=0]"
			[Register ("getTopicId", "()I", "GetGetTopicIdHandler")]
			get {
				const string __id = "getTopicId.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsSuback']/method[@name='setTopicId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTopicId", "(I)V", "GetSetTopicId_IHandler")]
			set {
				const string __id = "setTopicId.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getTopicIdType;
#pragma warning disable 0169
		static Delegate GetGetTopicIdTypeHandler ()
		{
			if (cb_getTopicIdType == null)
				cb_getTopicIdType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTopicIdType);
			return cb_getTopicIdType;
		}

		/// <summary>
		/// Callback for getTopicIdType. It returns whatever the managed TopicIdType reports.
		/// </summary>
		static int n_GetTopicIdType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TopicIdType;
		}
#pragma warning restore 0169

		static Delegate? cb_setTopicIdType_I;
#pragma warning disable 0169
		static Delegate GetSetTopicIdType_IHandler ()
		{
			if (cb_setTopicIdType_I == null)
				cb_setTopicIdType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTopicIdType_I);
			return cb_setTopicIdType_I;
		}

		static void n_SetTopicIdType_I (IntPtr jnienv, IntPtr native__this, int topicIdType)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TopicIdType = topicIdType;
		}
#pragma warning restore 0169

		/// <summary>
		/// TopicIdType is a bare int in both directions; no enumeration or range check is applied
		/// here.
		/// </summary>
		public virtual unsafe int TopicIdType {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsSuback']/method[@name='getTopicIdType' and count(parameter)=0]"
			[Register ("getTopicIdType", "()I", "GetGetTopicIdTypeHandler")]
			get {
				const string __id = "getTopicIdType.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsSuback']/method[@name='setTopicIdType' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTopicIdType", "(I)V", "GetSetTopicIdType_IHandler")]
			set {
				const string __id = "setTopicIdType.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getByteTopicId. This member is a method pair rather
		/// than a property, but it uses the same lazy caching.
		/// </summary>
		static Delegate? cb_getByteTopicId;
#pragma warning disable 0169
		static Delegate GetGetByteTopicIdHandler ()
		{
			if (cb_getByteTopicId == null)
				cb_getByteTopicId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetByteTopicId);
			return cb_getByteTopicId;
		}

		/// <summary>
		/// Calls the managed GetByteTopicId and copies its result into a new Java byte array
		/// returned to the caller.
		/// </summary>
		static IntPtr n_GetByteTopicId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetByteTopicId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsSuback']/method[@name='getByteTopicId' and count(parameter)=0]"
		[Register ("getByteTopicId", "()[B", "GetGetByteTopicIdHandler")]
		public virtual unsafe byte[] GetByteTopicId ()
		{
			const string __id = "getByteTopicId.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetArray copies the Java bytes into a new managed array and frees the local
				// reference. The cast permits a null result when Java returns null.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate? cb_setByteTopicId_arrayB;
#pragma warning disable 0169
		static Delegate GetSetByteTopicId_arrayBHandler ()
		{
			if (cb_setByteTopicId_arrayB == null)
				cb_setByteTopicId_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetByteTopicId_arrayB);
			return cb_setByteTopicId_arrayB;
		}

		/// <summary>
		/// Java passes its array reference, and the caller keeps ownership of it.
		/// </summary>
		static void n_SetByteTopicId_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_byteTopicId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtts.MqttsSuback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java bytes are copied into a managed array before the managed method runs.
			var byteTopicId = (byte[]?) JNIEnv.GetArray (native_byteTopicId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetByteTopicId (byteTopicId);
			// After the managed call, the managed array is written back into the caller's Java
			// array, so edits made by a managed override are visible to Java. A null array skips
			// the copy.
			if (byteTopicId != null)
				JNIEnv.CopyArray (byteTopicId, native_byteTopicId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqtts']/class[@name='MqttsSuback']/method[@name='setByteTopicId' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setByteTopicId", "([B)V", "GetSetByteTopicId_arrayBHandler")]
		public virtual unsafe void SetByteTopicId (byte[]? byteTopicId)
		{
			const string __id = "setByteTopicId.([B)V";
			// A fresh Java copy of the bytes; the Java setter receives this copy, not the managed
			// array.
			IntPtr native_byteTopicId = JNIEnv.NewArray (byteTopicId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_byteTopicId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// When byteTopicId is non-null, the Java array's contents are copied back and the
				// local reference is deleted. Both happen in finally, so they also run if the
				// setter throws.
				if (byteTopicId != null) {
					JNIEnv.CopyArray (native_byteTopicId, byteTopicId);
					JNIEnv.DeleteLocalRef (native_byteTopicId);
				}
				// Prevents the managed array from being collected before the native call and the
				// copy back have finished.
				GC.KeepAlive (byteTopicId);
			}
		}
	}
}
