/*
 * Wraps a Java gateway command message so .NET code can create it and read its command and found
 * flag through JNI. The five Cmd* constants copy the Java CMD_* fields as int values 1 to 5. Being
 * const, they are compiled into calling assemblies, so callers must rebuild to pick up any change.
 * One constructor takes an id with separate flag, qos, found and command values; the other takes
 * an id with a raw payload and qos. The Cmd and IsFound getters call the Java getters. Their
 * static handlers let Java reach overrides in managed subclasses.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='MqcpGwCmdExe']"
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/messages/mqcp/MqcpGwCmdExe", DoNotGenerateAcw=true)]
	public class MqcpGwCmdExe : global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp.MqcpMessage {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='MqcpGwCmdExe']/field[@name='CMD_CLEAN']"
		[Register ("CMD_CLEAN")]
		public const int CmdClean = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='MqcpGwCmdExe']/field[@name='CMD_RESET']"
		[Register ("CMD_RESET")]
		public const int CmdReset = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='MqcpGwCmdExe']/field[@name='CMD_RESTART']"
		[Register ("CMD_RESTART")]
		public const int CmdRestart = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='MqcpGwCmdExe']/field[@name='CMD_START']"
		[Register ("CMD_START")]
		public const int CmdStart = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='MqcpGwCmdExe']/field[@name='CMD_STOP']"
		[Register ("CMD_STOP")]
		public const int CmdStop = (int) 3;

		/// <summary>
		/// Declared before the members that use it. Static readonly fields are initialized before
		/// any instance is built or any static member runs, so the order has no effect.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/messages/mqcp/MqcpGwCmdExe", typeof (MqcpGwCmdExe));

		/// <summary>
		/// Hides the base class_ref so this type reports its own Java class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1502:AvoidExcessiveComplexity", Justification = "Auto-generated code.")]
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

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1502:AvoidExcessiveComplexity", Justification = "Auto-generated code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java instance; no new Java object is created.
		/// </summary>
		protected MqcpGwCmdExe (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='MqcpGwCmdExe']/constructor[@name='MqcpGwCmdExe' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte'] and parameter[3][@type='int'] and parameter[4][@type='boolean'] and parameter[5][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;BIZI)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1806:DoNotIgnoreMethodResults", MessageId = "global::Java.Interop.JniPeerMembers.InstanceMethods.StartCreateInstance(System.String, System.Type, Java.Interop.JniArgumentValue*)", Justification = "Result stored in IJavaPeerable.")]
		public unsafe MqcpGwCmdExe (string? id, sbyte flag, int qos, bool found, int cmd) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the base constructor already bound a Java instance to this
			// object.
			if (Handle != IntPtr.Zero)
				return;

			global::System.IntPtr native_id = JNIEnv.NewString (id);
			try {
				const string __id = "(Ljava/lang/String;BIZI)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_id);
				// C# sbyte matches Java's signed byte, so a flag byte of 0x80 must be passed as
				// -128. Passing a value above 127 needs an unchecked cast.
				__args [1] = new JniArgumentValue (flag);
				__args [2] = new JniArgumentValue (qos);
				// Slot order follows "(Ljava/lang/String;BIZI)V": id, flag, qos, found, then cmd.
				// Swapping qos and cmd would still compile, because both are int.
				__args [3] = new JniArgumentValue (found);
				__args [4] = new JniArgumentValue (cmd);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Only the string reference is freed; the primitive arguments hold no JNI
				// references.
				JNIEnv.DeleteLocalRef (native_id);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='MqcpGwCmdExe']/constructor[@name='MqcpGwCmdExe' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;[BI)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1806:DoNotIgnoreMethodResults", MessageId = "global::Java.Interop.JniPeerMembers.InstanceMethods.StartCreateInstance(System.String, System.Type, Java.Interop.JniArgumentValue*)", Justification = "Result stored in IJavaPeerable.")]
		public unsafe MqcpGwCmdExe (string? id, byte[]? payload, int qos) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			global::System.IntPtr native_id = JNIEnv.NewString (id);
			global::System.IntPtr native_payload = JNIEnv.NewArray (payload);
			try {
				// This signature picks the Java constructor that takes a String, a byte[] and an
				// int, unlike the one above.
				const string __id = "(Ljava/lang/String;[BI)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (native_payload);
				__args [2] = new JniArgumentValue (qos);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The id reference is always freed. The payload is copied back and freed only when
				// a non-null payload produced a Java array, so changes the Java constructor made
				// to it reach the caller's array.
				JNIEnv.DeleteLocalRef (native_id);
				if (payload != null) {
					JNIEnv.CopyArray (native_payload, payload);
					JNIEnv.DeleteLocalRef (native_payload);
				}
				// Keeps the managed payload alive until the copy-back has finished.
				global::System.GC.KeepAlive (payload);
			}
		}

		static Delegate? cb_getCmd;
#pragma warning disable 0169
		/// <summary>
		/// The callback delegate is built once and cached in a static field for every later
		/// registration.
		/// </summary>
		static Delegate GetGetCmdHandler ()
		{
			if (cb_getCmd == null)
				cb_getCmd = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCmd);
			return cb_getCmd;
		}

		static int n_GetCmd (IntPtr jnienv, IntPtr native__this)
		{
			// Java keeps ownership of native__this; the managed wrapper is only looked up.
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp.MqcpGwCmdExe> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Cmd;
		}
#pragma warning restore 0169

		public virtual unsafe int Cmd {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='MqcpGwCmdExe']/method[@name='getCmd' and count(parameter)=0]"
			[Register ("getCmd", "()I", "GetGetCmdHandler")]
			get {
				const string __id = "getCmd.()I";
				try {
					// Dispatches virtually for a plain wrapper and non-virtually for a managed
					// subclass, which keeps a base call from an override from recursing into it.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_isFound;
#pragma warning disable 0169
		static Delegate GetIsFoundHandler ()
		{
			if (cb_isFound == null)
				cb_isFound = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFound);
			return cb_isFound;
		}

		static bool n_IsFound (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqcp.MqcpGwCmdExe> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.IsFound;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsFound {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.messages.mqcp']/class[@name='MqcpGwCmdExe']/method[@name='isFound' and count(parameter)=0]"
			[Register ("isFound", "()Z", "GetIsFoundHandler")]
			get {
				const string __id = "isFound.()Z";
				try {
					// Returns the Java boolean as a C# bool, with the same dispatch rule as Cmd.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

	}
}
