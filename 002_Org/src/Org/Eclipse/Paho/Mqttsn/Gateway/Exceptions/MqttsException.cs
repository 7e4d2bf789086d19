/*
 * Wraps a Java exception class so that managed code can create it and catch it as a
 * Java.Lang.Exception. Each public constructor picks a Java constructor by its JNI signature: no
 * arguments, a message string, or a cause. It builds the Java object through the shared _members
 * table. The protected constructor wraps an existing Java exception object that the runtime hands
 * over.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Org.Eclipse.Paho.Mqttsn.Gateway.Exceptions {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.exceptions']/class[@name='MqttsException']"
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/exceptions/MqttsException", DoNotGenerateAcw=true)]
	public partial class MqttsException : global::Java.Lang.Exception {

		/// <summary>
		/// Resolves this Java exception class once and caches its constructor IDs for every
		/// instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/exceptions/MqttsException", typeof (MqttsException));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the inherited exception machinery at this class's member table instead of
		/// Java.Lang.Exception's.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1027:MembersMustExistWithCorrectOverloads", Justification = "Required to implement interface")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used with ThresholdType to choose non-virtual calls into inherited Throwable methods
		/// when the object is a managed subclass.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1027:MembersMustExistWithCorrectOverloads", Justification = "Required to implement interface")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1027:MembersMustExistWithCorrectOverloads", Justification = "Required to implement interface")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime put a managed wrapper around a Java object of this class that already
		/// exists.
		/// </summary>
		protected MqttsException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.exceptions']/class[@name='MqttsException']/constructor[@name='MqttsException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MqttsException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime has already bound a Java object to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			try {
				// There are no arguments, so both creation steps receive null as the argument
				// pointer.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.exceptions']/class[@name='MqttsException']/constructor[@name='MqttsException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe MqttsException (string? s) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Ljava/lang/String;)V";

			// Converts the message to a Java string local reference before the try, so the finally
			// block always has the reference to delete.
			var native_s = JNIEnv.NewString (s);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_s);
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The wrapper takes ownership of the new exception's local reference.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// JNI local references are limited per frame, so the string reference is released
				// whether construction succeeded or threw. The Java object keeps its own reference
				// if it holds on to the message.
				JNIEnv.DeleteLocalRef (native_s);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.exceptions']/class[@name='MqttsException']/constructor[@name='MqttsException' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register (".ctor", "(Ljava/lang/Throwable;)V", "")]
		public unsafe MqttsException (global::Java.Lang.Throwable? cause) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Ljava/lang/Throwable;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cause is an existing wrapper, so its reference is passed as is and no new
				// one is created.
				__args [0] = new JniArgumentValue (cause);
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Unlike the string case, nothing is deleted here. The cause wrapper is only kept
				// alive until the Java constructor has returned.
				global::System.GC.KeepAlive (cause);
			}
		}

	}
}
