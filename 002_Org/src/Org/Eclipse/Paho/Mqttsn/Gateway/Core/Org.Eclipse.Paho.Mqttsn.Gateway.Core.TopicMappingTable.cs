/*
 * Gives managed code access to the Java TopicMappingTable class, which maps integer topic ids to
 * topic-name strings. Each public method marshals its arguments to JNI values and calls the Java
 * method of the same name. The table itself lives in the Java object; this class keeps no instance
 * state of its own. The methods are virtual and each has a cached delegate and an n_ callback. A
 * managed subclass can therefore override a method, and Java calls on that object then reach the
 * override. Strings cross the boundary as Java string local references, which are created and
 * released around each call.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Org.Eclipse.Paho.Mqttsn.Gateway.Core {
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/core/TopicMappingTable", DoNotGenerateAcw=true)]
	public class TopicMappingTable : global::Java.Lang.Object {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "Targeting netstandard2.0.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "Targeting netstandard2.0.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "Targeting netstandard2.0.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The JNI calls below compare the instance's runtime type with this ManagedPeerType.
			// On a match the Java method is called virtually. For a managed subclass it is called
			// non-virtually on TopicMappingTable, so an override that calls base reaches the Java
			// body instead of looping back into itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this peer owns the given
		/// reference.
		/// </summary>
		protected TopicMappingTable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{ }

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/core/TopicMappingTable", typeof (TopicMappingTable));


		/// <summary>
		/// Creates a new Java TopicMappingTable with its no-argument constructor. If a handle is
		/// already attached, it returns without creating another.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TopicMappingTable () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {

				// GetType() makes a managed subclass allocate its own Java type, and SetHandle
				// attaches the reference before FinishCreateInstance runs the Java constructor.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='TopicMappingTable']/method[@name='assignTopicId' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("assignTopicId", "(ILjava/lang/String;)V", "GetAssignTopicId_ILjava_lang_String_Handler")]
		public virtual unsafe void AssignTopicId (int topicId, string? topicName)
		{
			// A new Java string local reference, created before the try so the finally block
			// always has a value to release.
			IntPtr native_topicName = global::Android.Runtime.JNIEnv.NewString (topicName);
			const string __id = "assignTopicId.(ILjava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slots follow the JNI signature "(ILjava/lang/String;)V". For AssignTopicId(5,
				// "a/b"), slot 0 holds the int 5 and slot 1 holds the handle of the Java copy of
				// "a/b".
				__args [0] = new JniArgumentValue (topicId);
				__args [1] = new JniArgumentValue (native_topicName);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the string in the finally block whether or not the Java call throws;
				// otherwise each call would leave a local reference behind until the thread
				// returns to Java.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_topicName);
			}
		}

		/// <summary>
		/// Delegate cached for the "(ILjava/lang/String;)V" callback, created the first time the
		/// runtime asks for it.
		/// </summary>
		static Delegate cb_assignTopicId_ILjava_lang_String_;
		static Delegate GetAssignTopicId_ILjava_lang_String_Handler ()
		{
			if (cb_assignTopicId_ILjava_lang_String_ == null)
				cb_assignTopicId_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_AssignTopicId_ILjava_lang_String_);
			return cb_assignTopicId_ILjava_lang_String_;
		}

		static void n_AssignTopicId_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int topicId, IntPtr native_topicName)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.TopicMappingTable __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.TopicMappingTable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string; the reference stays owned by the Java
			// caller.
			string? topicName = global::Android.Runtime.JNIEnv.GetString (native_topicName, JniHandleOwnership.DoNotTransfer);
			__this.AssignTopicId (topicId, topicName);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='TopicMappingTable']/method[@name='getTopicId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getTopicId", "(Ljava/lang/String;)I", "GetGetTopicId_Ljava_lang_String_Handler")]
		public virtual unsafe int GetTopicId (string? topicName)
		{
			IntPtr native_topicName = global::Android.Runtime.JNIEnv.NewString (topicName);
			const string __id = "getTopicId.(Ljava/lang/String;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_topicName);
				// The Java int result is returned unchanged, and the string argument is released
				// in the finally block.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_topicName);
			}
		}

		static Delegate cb_getTopicId_Ljava_lang_String_;
		static Delegate GetGetTopicId_Ljava_lang_String_Handler ()
		{
			if (cb_getTopicId_Ljava_lang_String_ == null)
				cb_getTopicId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetTopicId_Ljava_lang_String_);
			return cb_getTopicId_Ljava_lang_String_;
		}

		/// <summary>
		/// Java callback for a managed override of GetTopicId; the returned int goes straight back
		/// to Java.
		/// </summary>
		static int n_GetTopicId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_topicName)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.TopicMappingTable __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.TopicMappingTable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? topicName = global::Android.Runtime.JNIEnv.GetString (native_topicName, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetTopicId (topicName);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='TopicMappingTable']/method[@name='getTopicName' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getTopicName", "(I)Ljava/lang/String;", "GetGetTopicName_IHandler")]
		public virtual unsafe string? GetTopicName (int topicId)
		{
			const string __id = "getTopicName.(I)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (topicId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned Java string's local reference to GetString,
				// which converts it and releases it. That is why this method has no DeleteLocalRef
				// of its own.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_getTopicName_I;
		static Delegate GetGetTopicName_IHandler ()
		{
			if (cb_getTopicName_I == null)
				cb_getTopicName_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetTopicName_I);
			return cb_getTopicName_I;
		}

		static IntPtr n_GetTopicName_I (IntPtr jnienv, IntPtr native__this, int topicId)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.TopicMappingTable __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.TopicMappingTable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new Java string built from the override's result; the Java caller receives
			// that reference.
			return global::Android.Runtime.JNIEnv.NewString (__this.GetTopicName (topicId));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='TopicMappingTable']/method[@name='initialize' and count(parameter)=0]"
		[global::Android.Runtime.Register ("initialize", "()V", "GetInitializeHandler")]
		public virtual unsafe void Initialize ()
		{
			const string __id = "initialize.()V";
			try {
				// No parameters, so no argument buffer is built and null is passed instead.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_initialize;
		static Delegate GetInitializeHandler ()
		{
			if (cb_initialize == null)
				cb_initialize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Initialize);
			return cb_initialize;
		}

		static void n_Initialize (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.TopicMappingTable __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.TopicMappingTable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java callback that runs a managed override of Initialize; there is no argument to
			// wrap.
			__this.Initialize ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='TopicMappingTable']/method[@name='printContent' and count(parameter)=0]"
		[global::Android.Runtime.Register ("printContent", "()V", "GetPrintContentHandler")]
		public virtual unsafe void PrintContent ()
		{
			const string __id = "printContent.()V";
			try {
				// Like Initialize, this takes no arguments and calls the Java method of the same
				// name through the virtual-or-base rule described above.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_printContent;
		static Delegate GetPrintContentHandler ()
		{
			if (cb_printContent == null)
				cb_printContent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_PrintContent);
			return cb_printContent;
		}

		static void n_PrintContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.TopicMappingTable __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.TopicMappingTable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PrintContent ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='TopicMappingTable']/method[@name='removeTopicId' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("removeTopicId", "(I)V", "GetRemoveTopicId_IHandler")]
		public virtual unsafe void RemoveTopicId (int topicId)
		{
			// The int overload is told apart from RemoveTopicId(string) only by its JNI signature
			// "(I)V" versus "(Ljava/lang/String;)V". Each has its own id string, delegate and
			// callback.
			const string __id = "removeTopicId.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (topicId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_removeTopicId_I;
		static Delegate GetRemoveTopicId_IHandler ()
		{
			if (cb_removeTopicId_I == null)
				cb_removeTopicId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_RemoveTopicId_I);
			return cb_removeTopicId_I;
		}

		static void n_RemoveTopicId_I (IntPtr jnienv, IntPtr native__this, int topicId)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.TopicMappingTable __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.TopicMappingTable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveTopicId (topicId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='TopicMappingTable']/method[@name='removeTopicId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("removeTopicId", "(Ljava/lang/String;)V", "GetRemoveTopicId_Ljava_lang_String_Handler")]
		public virtual unsafe void RemoveTopicId (string? topicName)
		{
			// Same string handling as AssignTopicId: create the local reference here and release
			// it in the finally block.
			IntPtr native_topicName = global::Android.Runtime.JNIEnv.NewString (topicName);
			const string __id = "removeTopicId.(Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_topicName);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_topicName);
			}
		}

		/// <summary>
		/// Kept separate from cb_removeTopicId_I because each overload's callback has a different
		/// native parameter type.
		/// </summary>
		static Delegate cb_removeTopicId_Ljava_lang_String_;
		static Delegate GetRemoveTopicId_Ljava_lang_String_Handler ()
		{
			if (cb_removeTopicId_Ljava_lang_String_ == null)
				cb_removeTopicId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveTopicId_Ljava_lang_String_);
			return cb_removeTopicId_Ljava_lang_String_;
		}

		static void n_RemoveTopicId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_topicName)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.TopicMappingTable __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.TopicMappingTable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The string is copied without taking ownership before the managed override is called.
			string? topicName = global::Android.Runtime.JNIEnv.GetString (native_topicName, JniHandleOwnership.DoNotTransfer);
			__this.RemoveTopicId (topicName);
		}

	}
}
