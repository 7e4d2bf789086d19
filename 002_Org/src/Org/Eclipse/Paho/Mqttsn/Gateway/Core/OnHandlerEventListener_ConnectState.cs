/*
 * Wraps a Java enum of connection states used by the listener's status callback. Each named
 * constant is read from the Java class's static field on every access, and ValueOf and Values
 * forward to the enum's static methods. All of these go through one shared peer-member table keyed
 * by the Java class name. Instances come only from Java references, through the internal handle
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='OnHandlerEventListener.ConnectState']"
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ConnectState", DoNotGenerateAcw=true)]
	public sealed class OnHandlerEventListenerConnectState : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='OnHandlerEventListener.ConnectState']/field[@name='CONNECTED']"
		[Register ("CONNECTED")]
		public static global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState Connected {
			// Each read fetches the static field again; TransferLocalRef hands the returned local
			// reference to the wrapper, so the caller does not release it.
			get  {
				return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState> (_members.StaticFields.GetObjectValue ("CONNECTED.Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ConnectState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='OnHandlerEventListener.ConnectState']/field[@name='CONNECTING']"
		[Register ("CONNECTING")]
		public static global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState Connecting {
			// Same field read as Connected, for CONNECTING; the descriptor string must match the
			// Java field's name and type exactly.
			get  {
				return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState> (_members.StaticFields.GetObjectValue ("CONNECTING.Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ConnectState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='OnHandlerEventListener.ConnectState']/field[@name='INIT']"
		[Register ("INIT")]
		public static global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState Init {
			// Same pattern, reading the INIT field.
			get  {
				return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState> (_members.StaticFields.GetObjectValue ("INIT.Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ConnectState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='OnHandlerEventListener.ConnectState']/field[@name='NOT_CONNECTED']"
		[Register ("NOT_CONNECTED")]
		public static global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState NotConnected {
			// Same pattern, reading the NOT_CONNECTED field.
			get  {
				return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState> (_members.StaticFields.GetObjectValue ("NOT_CONNECTED.Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ConnectState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='OnHandlerEventListener.ConnectState']/field[@name='STOPPED']"
		[Register ("STOPPED")]
		public static global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState Stopped {
			// Same pattern, reading the STOPPED field.
			get  {
				return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState> (_members.StaticFields.GetObjectValue ("STOPPED.Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ConnectState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static peer-member table for the enum class, used for static field reads, static method
		/// calls and the JniPeerMembers override.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ConnectState", typeof (OnHandlerEventListenerConnectState));

		/// <summary>
		/// Handle of the enum's Java class; it is internal so other bindings in the assembly can
		/// use it.
		/// </summary>
		internal static IntPtr class_ref {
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
			// Returns the enum's class from the shared table, not a per-instance class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java reference is wrapped, as in the getters and methods here; with no
		/// public constructor, values come only from Java.
		/// </summary>
		internal OnHandlerEventListenerConnectState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='OnHandlerEventListener.ConnectState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ConnectState;", "")]
		public static unsafe global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState ValueOf (string? name)
		{
			// The name becomes a Java string local reference, and the finally block releases it
			// whether or not valueOf throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's valueOf matches the exact constant name. ValueOf("CONNECTED") yields the
				// same constant as Connected, while "connected" makes the Java side throw
				// IllegalArgumentException, and a null name throws NullPointerException.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ConnectState;", __args);
				// The returned local reference is handed to the wrapper with TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/class[@name='OnHandlerEventListener.ConnectState']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ConnectState;", "")]
		public static unsafe global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState?[] Values ()
		 {
			const string __id = "values.()[Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ConnectState;";
			// values() takes no arguments, so null is passed as the argument pointer.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray turns the Java array into a managed array of the given element type and,
			// with TransferLocalRef, takes over the array reference; Java returns the constants in
			// declaration order.
			return (global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState?[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState));
		}
	}
}
