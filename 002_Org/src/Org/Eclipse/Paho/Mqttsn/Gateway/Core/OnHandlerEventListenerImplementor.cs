/*
 * Adapts .NET events to the Java listener. The implementor's constructor creates a Java object,
 * and that object's onCommandEvent and onStatusEvent calls reach the managed methods here. Those
 * methods re-raise each call as an EventHandler invocation that carries the stored sender and an
 * args object wrapping the Java value.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Org.Eclipse.Paho.Mqttsn.Gateway.Core {
	/// <summary>
	/// Carries the command event passed by Java, unchanged, to subscribers.
	/// </summary>
	public class CommandEventEventArgs : global::System.EventArgs {
		global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent? p0;
		public CommandEventEventArgs (global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent? p0)
		{
			this.p0 = p0;
		}
		public global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent? P0 {
			get { return p0; }
		}
	}

	public class StatusEventEventArgs : global::System.EventArgs {
		global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState? p0;
		public StatusEventEventArgs (global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState? p0)
		{
			this.p0 = p0;
		}
		public global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState? P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Peer whose Java counterpart is the registered mono class; it forwards each callback to
	/// whichever handler field is set at that moment.
	/// </summary>
	[global::Android.Runtime.Register ("mono/org/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListenerImplementor")]
	internal sealed class IOnHandlerEventListenerImplementor : global::Java.Lang.Object, IOnHandlerEventListener {

		/// <summary>
		/// Object passed as sender to every handler; it is fixed at construction.
		/// </summary>
		object sender;

		public EventHandler<CommandEventEventArgs>? OnCommandEventHandler;
		public EventHandler<StatusEventEventArgs>? OnStatusEventHandler;

		/// <summary>
		/// Creates the Java peer through the runtime's two-step instance creation, with both steps
		/// using the no-argument "()V" signature.
		/// </summary>
		public IOnHandlerEventListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/org/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnCommandEvent (global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent? p0)
		{
			// Copying the field first means a handler removed on another thread between the null
			// check and the call cannot cause a NullReferenceException; when no handler is set,
			// the event is dropped.
			var __h = OnCommandEventHandler;
			if (__h != null)
				__h (sender, new global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.CommandEventEventArgs (p0));
		}

		public void OnStatusEvent (global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState? p0)
		{
			var __h = OnStatusEventHandler;
			if (__h != null)
				__h (sender, new global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.StatusEventEventArgs (p0));
		}

		/// <summary>
		/// True only when neither handler is set, which lets a caller tell that the listener has no
		/// subscriber left.
		/// </summary>
		internal static bool __IsEmpty (IOnHandlerEventListenerImplementor value)
		{
			return
				value.OnCommandEventHandler == null &&
				value.OnStatusEventHandler == null;
		}
	}
}
