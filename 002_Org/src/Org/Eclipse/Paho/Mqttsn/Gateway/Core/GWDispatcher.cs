/*
 * Wraps a Java gateway dispatcher object so that C# code can drive it through JNI, and lets Java
 * call back into C#. Each public method packs its arguments into a stack array of
 * JniArgumentValue. It then invokes the Java method named by its signature string through the
 * shared _members table, and keeps the managed arguments alive until the call returns. Calls from
 * Java go the other way: the Register attribute on each method names a Get...Handler method, which
 * lazily creates a delegate to a static n_ method. That n_ method turns the raw JNI handles back
 * into managed objects and calls the virtual C# method, so an override in a subclass is the code
 * that runs. Instance returns the object that Java's static getInstance gives back, and the second
 * type wraps a Java enum with two activity-event constants.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Org.Eclipse.Paho.Mqttsn.Gateway.Messages;
using Org.Eclipse.Paho.Mqttsn.Gateway.Utils;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Core;

/// <summary>
/// Give a class representing a the logical core for the gateway
/// </summary>
[Register("org/eclipse/paho/mqttsn/gateway/core/GWDispatcher", DoNotGenerateAcw = true)]
public class GWDispatcher : Java.Lang.Object, Java.Lang.IRunnable, IOnHandlerEventListener
{
    /// <summary>
    /// Set the application context for the Thread
    /// </summary>
    [Register("initialize", "(Landroid/content/Context;)V", "GetInitialize_Landroid_content_Context_Handler")]
    public virtual unsafe void Initialize (Context? appContext)
    {
        // The id is the Java method name joined to its JNI descriptor. _members looks the method
        // up by this key, so it must match the Java declaration character for character.
        const string __id = "initialize.(Landroid/content/Context;)V";
        try {
            // stackalloc gives one slot per Java parameter in this call frame only, so passing the
            // argument array needs no heap allocation.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null context is passed as IntPtr.Zero, which Java receives as null. Otherwise the
            // cast to Java.Lang.Object exposes the peer handle that JNI needs.
            __args [0] = new JniArgumentValue (appContext == null ? IntPtr.Zero : ((Java.Lang.Object) appContext).Handle);
            // Calls the Java method on this object's Java peer, passing the argument array built
            // above.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        } finally {
            // The finally block keeps appContext reachable until the native call has used its raw
            // handle, even if the call throws. Without it, the wrapper could be collected while
            // Java is still using the handle.
            GC.KeepAlive (appContext);
        }
    }

    /// <summary>
    /// Takes a command event whose type is the nested Java enum ActivityEvent, which is why the
    /// descriptor spells the class name with $.
    /// </summary>
    [Register("onCommandEvent", "(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ActivityEvent;)V", "GetOnCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_Handler")]
    public virtual unsafe void OnCommandEvent (Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent? e)
    {
        const string __id = "onCommandEvent.(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ActivityEvent;)V";
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // Same null-to-IntPtr.Zero rule as Initialize: a null event reaches Java as a null
            // reference.
            __args [0] = new JniArgumentValue (e == null ? IntPtr.Zero : ((Java.Lang.Object) e).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        } finally {
            GC.KeepAlive (e);
        }
    }

    /// <summary>
    /// Takes a connection state value of the nested Java type ConnectState and forwards it
    /// unchanged to the Java implementation.
    /// </summary>
    [Register("onStatusEvent", "(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ConnectState;)V", "GetOnStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_Handler")]
    public virtual unsafe void OnStatusEvent (Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState? state)
    {
        const string __id = "onStatusEvent.(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ConnectState;)V";
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (state == null ? IntPtr.Zero : ((Java.Lang.Object) state).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        } finally {
            GC.KeepAlive (state);
        }
    }

    /// <summary>
    /// The descriptor lists Address first and MsgHandler second. The argument slots below must keep
    /// that order or Java will see the values in swapped positions.
    /// </summary>
    [Register("putHandler", "(Lorg/eclipse/paho/mqttsn/gateway/utils/Address;Lorg/eclipse/paho/mqttsn/gateway/core/MsgHandler;)V", "GetPutHandler_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_Lorg_eclipse_paho_mqttsn_gateway_core_MsgHandler_Handler")]
    public virtual unsafe void PutHandler (Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address? addr, Org.Eclipse.Paho.Mqttsn.Gateway.Core.MsgHandler? handler)
    {
        const string __id = "putHandler.(Lorg/eclipse/paho/mqttsn/gateway/utils/Address;Lorg/eclipse/paho/mqttsn/gateway/core/MsgHandler;)V";
        try {
            // Two slots, one for each Java parameter, filled in descriptor order.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (addr == null ? IntPtr.Zero : addr.Handle);
            __args [1] = new JniArgumentValue (handler == null ? IntPtr.Zero : handler.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        } finally {
            // Both arguments are kept alive, because either raw handle could otherwise become
            // invalid during the call.
            GC.KeepAlive (addr);
            GC.KeepAlive (handler);
        }
    }

    /// <summary>
    /// Add a message received from a transceiver to the dispatcher inbox.
    /// </summary>
    [Register("putMessage", "(Lorg/eclipse/paho/mqttsn/gateway/messages/Message;)V", "GetPutMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_Message_Handler")]
    public virtual unsafe void PutMessage (Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Message? msg)
    {
        // Passes the message handle straight to the Java putMessage; any queuing happens on the
        // Java side.
        const string __id = "putMessage.(Lorg/eclipse/paho/mqttsn/gateway/messages/Message;)V";
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (msg == null ? IntPtr.Zero : msg.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        } finally {
            GC.KeepAlive (msg);
        }
    }

    /// <summary>
    /// Registers a listener with the Java dispatcher. The parameter is an interface type, so
    /// reaching its handle needs a cast.
    /// </summary>
    [Register("registerListener", "(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener;)V", "GetRegisterListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_Handler")]
    public virtual unsafe void RegisterListener (Org.Eclipse.Paho.Mqttsn.Gateway.Core.IOnHandlerEventListener? listener)
    {
        const string __id = "registerListener.(Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener;)V";
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The explicit cast turns a null listener into null, and ?. with ?? then yields
            // IntPtr.Zero. A non-null listener that is not a Java.Lang.Object would throw
            // InvalidCastException at the cast, before any JNI call.
            __args [0] = new JniArgumentValue (((Java.Lang.Object) listener)?.Handle ?? IntPtr.Zero);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        } finally {
            GC.KeepAlive (listener);
        }
    }

    /// <summary>
    /// Remove the handler for a previously seen address
    /// </summary>
    [Register("removeHandler", "(Lorg/eclipse/paho/mqttsn/gateway/utils/Address;)V", "GetRemoveHandler_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_Handler")]
    public virtual unsafe void RemoveHandler (Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address? address)
    {
        // Passes the address to the Java removeHandler, which uses it to select the handler to
        // drop.
        const string __id = "removeHandler.(Lorg/eclipse/paho/mqttsn/gateway/utils/Address;)V";
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (address == null ? IntPtr.Zero : address.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        } finally {
            GC.KeepAlive (address);
        }
    }

    /// <summary>
    /// Run implements Java.Lang.IRunnable, so a Java Thread can be given this object as its task.
    /// </summary>
    [Register("run", "()V", "GetRunHandler")]
    public virtual unsafe void Run ()
    {
        const string __id = "run.()V";
        // A method with no parameters passes null in place of an argument array.
        _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
    }

    [Register("stopDispatch", "()V", "GetStopDispatchHandler")]
    public virtual unsafe void StopDispatch ()
    {
        // Forwards to the Java stopDispatch with no arguments; any effect on a running Run loop
        // happens in Java.
        const string __id = "stopDispatch.()V";
        _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
    }

    /// <summary>
    /// Holds the cached delegate for initialize. It stays null until Java first asks for the native
    /// callback.
    /// </summary>
    static Delegate? cb_initialize_Landroid_content_Context_;
    /// <summary>
    /// The method named in the Register attribute on Initialize. It creates the delegate once and
    /// reuses it afterwards. Because the static field holds the delegate, it is never collected
    /// while native code holds a pointer to it.
    /// </summary>
    private static Delegate GetInitialize_Landroid_content_Context_Handler()
    {
        if (cb_initialize_Landroid_content_Context_ is null)
        {
            // The cast to _JniMarshal_PPL_V fixes the callback shape: the JNI env pointer, the
            // this handle, one object handle, and a void return.
            cb_initialize_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_Initialize_Landroid_content_Context_);
        }

        return cb_initialize_Landroid_content_Context_;
    }

    /// <summary>
    /// Entry point from Java: jnienv is the JNI environment and native__this is the Java object
    /// that received the call.
    /// </summary>
    private static void n_Initialize_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_appContext)
    {
        // DoNotTransfer leaves the caller's local reference owned by the JNI frame. The ! assumes
        // the this handle always maps to a GWDispatcher wrapper.
        var __this = Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Core.GWDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // The argument handle is turned into a Context wrapper without taking ownership, just like
        // the this handle.
        var appContext = Java.Lang.Object.GetObject<Android.Content.Context>(native_appContext, JniHandleOwnership.DoNotTransfer)!;
        // Calling the virtual method means a subclass override runs. Otherwise the base method
        // calls back into Java.
        __this.Initialize(appContext);
    }

    /// <summary>
    /// Cached delegate for onCommandEvent, created on first request.
    /// </summary>
    static Delegate? cb_onCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_;
    private static Delegate GetOnCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_Handler()
    {
        if (cb_onCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_ is null)
        {
            // Same one-handle shape as initialize, because onCommandEvent also takes a single
            // object argument.
            cb_onCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_OnCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_);
        }

        return cb_onCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_;
    }

    private static void n_OnCommandEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ActivityEvent_(IntPtr jnienv, IntPtr native__this, IntPtr native_e)
    {
        var __this = Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Core.GWDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // Maps the Java enum handle to its managed wrapper OnHandlerEventListenerActivityEvent.
        var e = Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent>(native_e, JniHandleOwnership.DoNotTransfer)!;
        __this.OnCommandEvent(e);
    }

    /// <summary>
    /// Cached delegate for onStatusEvent, created on first request.
    /// </summary>
    static Delegate? cb_onStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_;
    private static Delegate GetOnStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_Handler()
    {
        if (cb_onStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_ is null)
        {
            cb_onStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_OnStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_);
        }

        return cb_onStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_;
    }

    private static void n_OnStatusEvent_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ConnectState_(IntPtr jnienv, IntPtr native__this, IntPtr native_state)
    {
        var __this = Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Core.GWDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // Maps the ConnectState handle to its managed wrapper before dispatch.
        var state = Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerConnectState>(native_state, JniHandleOwnership.DoNotTransfer)!;
        __this.OnStatusEvent(state);
    }

    /// <summary>
    /// Cached delegate for putHandler, the only callback here that carries two object arguments.
    /// </summary>
    static Delegate? cb_putHandler_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_Lorg_eclipse_paho_mqttsn_gateway_core_MsgHandler_;
    private static Delegate GetPutHandler_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_Lorg_eclipse_paho_mqttsn_gateway_core_MsgHandler_Handler()
    {
        if (cb_putHandler_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_Lorg_eclipse_paho_mqttsn_gateway_core_MsgHandler_ is null)
        {
            // _JniMarshal_PPLL_V adds a second object handle so that both the Address and the
            // MsgHandler reach the managed method.
            cb_putHandler_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_Lorg_eclipse_paho_mqttsn_gateway_core_MsgHandler_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V) n_PutHandler_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_Lorg_eclipse_paho_mqttsn_gateway_core_MsgHandler_);
        }

        return cb_putHandler_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_Lorg_eclipse_paho_mqttsn_gateway_core_MsgHandler_;
    }

    /// <summary>
    /// native_addr and native_handler arrive in the same order as the Java descriptor.
    /// </summary>
    private static void n_PutHandler_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_Lorg_eclipse_paho_mqttsn_gateway_core_MsgHandler_(IntPtr jnienv, IntPtr native__this, IntPtr native_addr, IntPtr native_handler)
    {
        var __this = Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Core.GWDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        var addr = Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address>(native_addr, JniHandleOwnership.DoNotTransfer)!;
        var handler = Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Core.MsgHandler>(native_handler, JniHandleOwnership.DoNotTransfer)!;
        // Arguments are forwarded in descriptor order: address first, handler second.
        __this.PutHandler(addr, handler);
    }

    /// <summary>
    /// Cached delegate for putMessage, created on first request.
    /// </summary>
    static Delegate? cb_putMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_Message_;
    private static Delegate GetPutMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_Message_Handler()
    {
        if (cb_putMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_Message_ is null)
        {
            cb_putMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_Message_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_PutMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_Message_);
        }

        return cb_putMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_Message_;
    }

    private static void n_PutMessage_Lorg_eclipse_paho_mqttsn_gateway_messages_Message_(IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
    {
        var __this = Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Core.GWDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        var msg = Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Message>(native_msg, JniHandleOwnership.DoNotTransfer)!;
        // Hands the wrapped message to the virtual PutMessage, so an override sees every message
        // Java delivers through this path.
        __this.PutMessage(msg);
    }

    /// <summary>
    /// Cached delegate for registerListener, created on first request.
    /// </summary>
    static Delegate? cb_registerListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_;
    private static Delegate GetRegisterListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_Handler()
    {
        if (cb_registerListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ is null)
        {
            cb_registerListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_RegisterListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_);
        }

        return cb_registerListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_;
    }

    private static void n_RegisterListener_Lorg_eclipse_paho_mqttsn_gateway_core_OnHandlerEventListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
    {
        var __this = Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Core.GWDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // The handle is resolved as the interface type IOnHandlerEventListener instead of a
        // concrete class.
        var listener = Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Core.IOnHandlerEventListener>(native_listener, JniHandleOwnership.DoNotTransfer)!;
        __this.RegisterListener(listener);
    }

    /// <summary>
    /// Cached delegate for removeHandler, created on first request.
    /// </summary>
    static Delegate? cb_removeHandler_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_;
    private static Delegate GetRemoveHandler_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_Handler()
    {
        if (cb_removeHandler_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_ is null)
        {
            cb_removeHandler_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_RemoveHandler_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_);
        }

        return cb_removeHandler_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_;
    }

    private static void n_RemoveHandler_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_(IntPtr jnienv, IntPtr native__this, IntPtr native_address)
    {
        var __this = Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Core.GWDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        var address = Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address>(native_address, JniHandleOwnership.DoNotTransfer)!;
        __this.RemoveHandler(address);
    }

    /// <summary>
    /// Cached delegate for run, created on first request.
    /// </summary>
    static Delegate? cb_run;
    private static Delegate GetRunHandler()
    {
        if (cb_run is null)
        {
            // _JniMarshal_PP_V carries only the env pointer and this handle, matching run's empty
            // parameter list.
            cb_run = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_Run);
        }

        return cb_run;
    }

    private static void n_Run(IntPtr jnienv, IntPtr native__this)
    {
        var __this = Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Core.GWDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        __this.Run();
    }

    /// <summary>
    /// Cached delegate for stopDispatch, created on first request.
    /// </summary>
    static Delegate? cb_stopDispatch;
    private static Delegate GetStopDispatchHandler()
    {
        if (cb_stopDispatch is null)
        {
            // Same no-argument shape as run.
            cb_stopDispatch = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_StopDispatch);
        }

        return cb_stopDispatch;
    }

    private static void n_StopDispatch(IntPtr jnienv, IntPtr native__this)
    {
        var __this = Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Core.GWDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        __this.StopDispatch();
    }

    /// <summary>
    /// One member table is shared by every instance and static call on this type. It is keyed by
    /// the Java class name, so each id string above is resolved against that class.
    /// </summary>
    private static readonly JniPeerMembers _members = new XAPeerMembers("org/eclipse/paho/mqttsn/gateway/core/GWDispatcher", typeof(GWDispatcher));

    /// <summary>
    /// Raw handle of the Java class, taken from the same member table.
    /// </summary>
    internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

    /// <summary>
    /// Returning this type's table makes the base Java.Lang.Object machinery resolve members
    /// against GWDispatcher's Java class.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
    /// <summary>
    /// Reports the Java class these members belong to, taken from the same table as class_ref.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override unsafe global::System.IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
    /// <summary>
    /// Reports the managed type tied to the member table, which is GWDispatcher.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override unsafe global::System.Type ThresholdType => _members.ManagedPeerType;

    /// <summary>
    /// Used when a wrapper is made for a Java object that already exists. transfer says whether
    /// this wrapper takes over the given reference.
    /// </summary>
    protected GWDispatcher(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }


    /// <summary>
    /// Builds a new Java GWDispatcher through its no-argument constructor and attaches it to this
    /// managed object.
    /// </summary>
    [Register(".ctor", "()V", "")]
    public unsafe GWDispatcher() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // A non-zero handle here means a Java peer is already attached. Creating another would
        // give one managed object two Java objects.
        if (Handle != IntPtr.Zero)
            return;

        const string __id = "()V";
        // Passing the runtime type instead of GWDispatcher lets a managed subclass be created with
        // its own matching Java type.
        var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object) this).GetType(), null);
        // TransferLocalRef hands the new local reference to this wrapper, which takes charge of it
        // from here.
        SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
        // Completes the two-step creation started above. Both steps must use the same constructor
        // id.
        _members.InstanceMethods.FinishCreateInstance(__id, this, null);
    }

    /// <summary>
    /// Get the GWDispatcher singleton instance
    /// </summary>
    public static unsafe Org.Eclipse.Paho.Mqttsn.Gateway.Core.GWDispatcher Instance {
        // Reads the static getInstance method. The value is whatever object the Java side returns,
        // and the ! assumes it is never null.
        [Register("getInstance", "()Lorg/eclipse/paho/mqttsn/gateway/core/GWDispatcher;", "")]
        get {
            const string __id = "getInstance.()Lorg/eclipse/paho/mqttsn/gateway/core/GWDispatcher;";
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
            // TransferLocalRef lets the wrapper take over the returned local reference, so none is
            // left behind by this getter.
            return global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Core.GWDispatcher>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

}

/// <java-name>org/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ActivityEvent</java-name>
[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ActivityEvent", DoNotGenerateAcw=true)]
public sealed class OnHandlerEventListenerActivityEvent : global::Java.Lang.Enum {


	/// <summary>
	/// Reads the Java enum constant SHUTDOWNGWCLIENT from its static field on each access.
	/// </summary>
	[global::Android.Runtime.Register ("SHUTDOWNGWCLIENT")]
	public static global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent Shutdowngwclient {
		get {
			// The id joins the field name to its type descriptor, which is the enum's own class.
			const string __id = "SHUTDOWNGWCLIENT.Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ActivityEvent;";
			var __rm = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Reads the Java enum constant SHUTDOWNSNCLIENT, in the same way as Shutdowngwclient.
	/// </summary>
	[global::Android.Runtime.Register ("SHUTDOWNSNCLIENT")]
	public static global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent Shutdownsnclient {
		get {
			const string __id = "SHUTDOWNSNCLIENT.Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ActivityEvent;";
			var __rm = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// A separate member table for the enum class, so field and method ids resolve against
	/// ActivityEvent and not GWDispatcher.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ActivityEvent", typeof (OnHandlerEventListenerActivityEvent));
	/// <summary>
	/// new hides the class_ref inherited from the base type, so this class reports its own Java
	/// class handle.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Lets the base machinery find this enum's member table.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		// Reports the enum's Java class, like class_ref.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		// Reports the managed type tied to the enum's member table.
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// The only constructor wraps an existing Java reference. Java enum constants cannot be created
	/// from outside, so values come only from the fields and methods here.
	/// </summary>
	internal OnHandlerEventListenerActivityEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/interface[@name='OnHandlerEventListener']/class[@name='OnHandlerEventListener$ActivityEvent']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("valueOf", "(Ljava/lang/String;)Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ActivityEvent;", "")]
	public static unsafe global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent ValueOf (string? name)
	{
		// Makes a Java string from name. Java's Enum.valueOf throws IllegalArgumentException for a
		// name that matches no constant and NullPointerException for null.
		IntPtr native_name = JNIEnv.NewString (name);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_name);
			const string __id = "valueOf.(Ljava/lang/String;)Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ActivityEvent;";
			// valueOf is static, so no instance is passed, only the one-slot argument array.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// The local reference to the string is freed in finally, whether valueOf returns or
			// throws.
			JNIEnv.DeleteLocalRef (native_name);
		}
	}


	// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.core']/interface[@name='OnHandlerEventListener']/class[@name='OnHandlerEventListener$ActivityEvent']/method[@name='values' and count(parameter)=0]"
	[Register ("values", "()[Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ActivityEvent;", "")]
	public static unsafe global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent[] Values ()
	{
		// Java's values() returns a new array of every constant on each call. Here it holds the
		// two constants exposed above.
		const string __id = "values.()[Lorg/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ActivityEvent;";
		var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
		// GetArray copies the Java array into a managed array of wrappers and takes over the
		// returned local reference.
		return (global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Eclipse.Paho.Mqttsn.Gateway.Core.OnHandlerEventListenerActivityEvent));
	}

}
