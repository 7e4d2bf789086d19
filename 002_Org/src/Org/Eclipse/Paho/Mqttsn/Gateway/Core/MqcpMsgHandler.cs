/*
 * Exposes a Java handler class and its nested timer task to managed code over JNI. Managed calls
 * are forwarded to the Java method with the same signature, and Java calls managed overrides
 * through the static n_ callbacks. Each bound method has three parts: a delegate created on first
 * use and cached in a static cb_ field, a static n_ callback that finds the managed wrapper and
 * calls the virtual method, and the public method that packs its arguments into a JniArgumentValue
 * array and invokes Java by signature. Instances come from GetInstance, which calls Java's static
 * getInstance. String arguments become JNI local references that are deleted in finally blocks,
 * and GC.KeepAlive keeps argument wrappers reachable until each Java call returns.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp;
using Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt;


namespace Org.Eclipse.Paho.Mqttsn.Gateway.Core
{
    /// <summary>
    /// Register maps this type to the Java class name. DoNotGenerateAcw tells the build not to
    /// produce a Java wrapper class for it, so the existing Java class is used as the peer.
    /// </summary>
    [Register("org/eclipse/paho/mqttsn/gateway/core/MqcpMsgHandler", DoNotGenerateAcw = true)]
    public class MqcpMsgHandler : Java.Lang.Object
    {
        /// <summary>
        /// Binds the Java inner class MqcpMsgHandler$MqcpTimerTask as a subclass of
        /// java.util.TimerTask. Only its constructor and run are bound here.
        /// </summary>
        [Register("org/eclipse/paho/mqttsn/gateway/core/MqcpMsgHandler$MqcpTimerTask", DoNotGenerateAcw = true)]
        public class MqcpTimerTask : Java.Util.TimerTask
        {
            /// <summary>
            /// Holds the JNI class lookup and the method-ID cache for the inner class. Every
            /// constructor and run call in this nested type goes through it, keyed by
            /// "name.signature" strings.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("org/eclipse/paho/mqttsn/gateway/core/MqcpMsgHandler$MqcpTimerTask", typeof(MqcpTimerTask));

            /// <summary>
            /// Holds the callback delegate for run once GetRunHandler creates it. The static field
            /// keeps the delegate reachable for as long as Java may call into it.
            /// </summary>
            static Delegate cb_run;

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps a Java object that already exists. transfer says whether this wrapper takes
            /// over the JNI reference it is given. The runtime uses this constructor when Java
            /// hands back an instance.
            /// </summary>
            protected MqcpTimerTask(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Creates a new Java task bound to an owning handler, which the inner class
            /// constructor takes as its first parameter. The signature comes from the declaring
            /// type's JNI name, giving "(Lorg/eclipse/paho/mqttsn/gateway/core/MqcpMsgHandler;)V"
            /// to match the Register entry.
            /// </summary>
            [Register(".ctor", "(Lorg/eclipse/paho/mqttsn/gateway/core/MqcpMsgHandler;)V", "")]
            public unsafe MqcpTimerTask(MqcpMsgHandler __self) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                string signature = "(L" + JNIEnv.GetJniName(GetType().DeclaringType) + ";)V";
                // A nonzero Handle means a Java object is already attached to this wrapper.
                // Returning here stops a second Java instance from being created for the same
                // managed object.
                if (Handle != IntPtr.Zero)
                {
                    return;
                }
                try
                {
                    // One argument slot for the owner. A null owner is passed as IntPtr.Zero,
                    // which Java receives as null.
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(__self == null ? IntPtr.Zero : __self.Handle);
                    // The object is created in two steps. StartCreateInstance allocates the Java
                    // object, SetHandle gives this wrapper ownership of the returned local
                    // reference, and FinishCreateInstance then runs the Java constructor with the
                    // same arguments.
                    JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                    SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(signature, this, args);
                }
                finally
                {
                    // Keeps the owner wrapper reachable until the JNI calls that use its Handle
                    // have finished.
                    GC.KeepAlive(__self);
                }
            }

            /// <summary>
            /// Creates the delegate on the first request and returns the cached instance after
            /// that. The runtime obtains it through the name given as the third Register argument
            /// on Run.
            /// </summary>
            static Delegate GetRunHandler()
            {
                if (cb_run == null)
                {
                    cb_run = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Run));
                }
                return cb_run;
            }

            /// <summary>
            /// Entry point when Java calls run. It finds the managed wrapper for native__this
            /// without taking ownership of the reference and calls Run, so a managed override gets
            /// the call.
            /// </summary>
            static void n_Run(IntPtr jnienv, IntPtr native__this)
            {
                Java.Lang.Object.GetObject<MqcpTimerTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Run();
            }

            [Register("run", "()V", "GetRunHandler")]
            public override unsafe void Run()
            {
                // Invokes run virtually, so Java dispatches to the most derived Java
                // implementation. null is passed because run takes no arguments.
                _members.InstanceMethods.InvokeVirtualVoidMethod("run.()V", this, null);
            }
        }

        /// <summary>
        /// Member cache for the outer class, used by GetInstance and by every instance method
        /// below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("org/eclipse/paho/mqttsn/gateway/core/MqcpMsgHandler", typeof(MqcpMsgHandler));

        /// <summary>
        /// One cached delegate per overridable method. Each field is filled the first time its
        /// Get...Handler method is called and reused afterwards.
        /// </summary>
        static Delegate cb_handleMqcpMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_;
        static Delegate cb_handleSubAck_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttSuback_;
        static Delegate cb_initSubscribeComplete;
        static Delegate cb_initialize;
        static Delegate cb_scheduleMqcpDataMessage;
        static Delegate cb_sendBufferedMqttMessage;
        static Delegate cb_sendGwHouseholdAck_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_IJ;
        static Delegate cb_sendGwProvisionMessage_Ljava_lang_String_IB;
        static Delegate cb_sendMqcpCertRenew;
        static Delegate cb_sendMqcpDataMessage;
        static Delegate cb_subscribeTopics;

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java handler reference. The runtime uses this when a JNI call such as
        /// getInstance returns a handler object.
        /// </summary>
        protected MqcpMsgHandler(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Static factory that forwards to Java's getInstance. The argument order must follow the
        /// JNI signature exactly: handler, id string, broker interface, context.
        /// </summary>
        [Register("getInstance", "(Lorg/eclipse/paho/mqttsn/gateway/core/GatewayMsgHandler;Ljava/lang/String;Lorg/eclipse/paho/mqttsn/gateway/broker/tcp/TCPBrokerInterface;Landroid/content/Context;)Lorg/eclipse/paho/mqttsn/gateway/core/MqcpMsgHandler;", "")]
        public static unsafe MqcpMsgHandler GetInstance(GatewayMsgHandler gwMsgHander, string id, TCPBrokerInterface brokerInterface, Context appContext)
        {
            // Converts id to a Java string before the call. The local reference is released in the
            // finally block.
            IntPtr nativeId = JNIEnv.NewString(id);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                // Each wrapper argument is passed by its Handle, and null becomes IntPtr.Zero.
                // Four slots match the four parameters in the signature.
                args[0] = new JniArgumentValue(gwMsgHander == null ? IntPtr.Zero : gwMsgHander.Handle);
                args[1] = new JniArgumentValue(nativeId);
                args[2] = new JniArgumentValue(brokerInterface == null ? IntPtr.Zero : brokerInterface.Handle);
                args[3] = new JniArgumentValue(appContext == null ? IntPtr.Zero : appContext.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("getInstance.(Lorg/eclipse/paho/mqttsn/gateway/core/GatewayMsgHandler;Ljava/lang/String;Lorg/eclipse/paho/mqttsn/gateway/broker/tcp/TCPBrokerInterface;Landroid/content/Context;)Lorg/eclipse/paho/mqttsn/gateway/core/MqcpMsgHandler;", args);
                // TransferLocalRef hands the returned local reference to the wrapper, so it is not
                // deleted separately here.
                return Java.Lang.Object.GetObject<MqcpMsgHandler>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deletes the id string's local reference, because JNI local references stay alive
                // until released or until the native frame returns. The KeepAlive calls keep the
                // argument wrappers reachable until this point.
                JNIEnv.DeleteLocalRef(nativeId);
                GC.KeepAlive(gwMsgHander);
                GC.KeepAlive(brokerInterface);
                GC.KeepAlive(appContext);
            }
        }

        static Delegate GetHandleMqcpMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_Handler()
        {
            if (cb_handleMqcpMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ == null)
            {
                cb_handleMqcpMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_HandleMqcpMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_));
            }
            return cb_handleMqcpMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_;
        }

        /// <summary>
        /// Java entry for handleMqcpMsg. Both pointers are wrapped with DoNotTransfer because Java
        /// still owns those references, and the managed bool result goes back to Java as its
        /// boolean return.
        /// </summary>
        static bool n_HandleMqcpMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_(IntPtr jnienv, IntPtr native__this, IntPtr native_recvMqttMsg)
        {
            MqcpMsgHandler handler = Java.Lang.Object.GetObject<MqcpMsgHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            MqttMessage recvMqttMsg = Java.Lang.Object.GetObject<MqttMessage>(native_recvMqttMsg, JniHandleOwnership.DoNotTransfer);
            return handler.HandleMqcpMsg(recvMqttMsg);
        }

        /// <summary>
        /// Java decides the boolean result. An override in a managed subclass is reached from Java
        /// through the n_ callback above.
        /// </summary>
        [Register("handleMqcpMsg", "(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttMessage;)Z", "GetHandleMqcpMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_Handler")]
        public virtual unsafe bool HandleMqcpMsg(MqttMessage recvMqttMsg)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(recvMqttMsg == null ? IntPtr.Zero : recvMqttMsg.Handle);
                // The method string joins the name and the JNI signature with a dot, and the
                // member cache uses it to find the method ID.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("handleMqcpMsg.(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttMessage;)Z", this, args);
            }
            finally
            {
                // Keeps recvMqttMsg reachable until the Java call has returned, because only its
                // raw Handle was passed.
                GC.KeepAlive(recvMqttMsg);
            }
        }

        static Delegate GetHandleSubAck_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttSuback_Handler()
        {
            if (cb_handleSubAck_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttSuback_ == null)
            {
                cb_handleSubAck_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttSuback_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_HandleSubAck_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttSuback_));
            }
            return cb_handleSubAck_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttSuback_;
        }

        /// <summary>
        /// Java entry for handleSubAck. It wraps the subscription response without taking ownership
        /// and forwards it to the virtual method.
        /// </summary>
        static void n_HandleSubAck_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttSuback_(IntPtr jnienv, IntPtr native__this, IntPtr native_subResp)
        {
            MqcpMsgHandler handler = Java.Lang.Object.GetObject<MqcpMsgHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            MqttSuback subResp = Java.Lang.Object.GetObject<MqttSuback>(native_subResp, JniHandleOwnership.DoNotTransfer);
            handler.HandleSubAck(subResp);
        }

        /// <summary>
        /// Forwards a subscription response object to Java. A null subResp is passed as a Java
        /// null.
        /// </summary>
        [Register("handleSubAck", "(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttSuback;)V", "GetHandleSubAck_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttSuback_Handler")]
        public virtual unsafe void HandleSubAck(MqttSuback subResp)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(subResp == null ? IntPtr.Zero : subResp.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("handleSubAck.(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttSuback;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(subResp);
            }
        }

        static Delegate GetInitSubscribeCompleteHandler()
        {
            if (cb_initSubscribeComplete == null)
            {
                cb_initSubscribeComplete = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_InitSubscribeComplete));
            }
            return cb_initSubscribeComplete;
        }

        /// <summary>
        /// Java entry for initSubscribeComplete. It has no parameters beyond the environment and
        /// this pointers.
        /// </summary>
        static void n_InitSubscribeComplete(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<MqcpMsgHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).InitSubscribeComplete();
        }

        [Register("initSubscribeComplete", "()V", "GetInitSubscribeCompleteHandler")]
        public virtual unsafe void InitSubscribeComplete()
        {
            // No arguments, so the argument pointer is null.
            _members.InstanceMethods.InvokeVirtualVoidMethod("initSubscribeComplete.()V", this, null);
        }

        static Delegate GetInitializeHandler()
        {
            if (cb_initialize == null)
            {
                cb_initialize = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Initialize));
            }
            return cb_initialize;
        }

        /// <summary>
        /// Java entry for initialize. It finds the managed peer and calls Initialize on it.
        /// </summary>
        static void n_Initialize(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<MqcpMsgHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Initialize();
        }

        [Register("initialize", "()V", "GetInitializeHandler")]
        public virtual unsafe void Initialize()
        {
            // Calls Java's initialize on this handler. What it sets up is decided entirely on the
            // Java side.
            _members.InstanceMethods.InvokeVirtualVoidMethod("initialize.()V", this, null);
        }

        static Delegate GetScheduleMqcpDataMessageHandler()
        {
            if (cb_scheduleMqcpDataMessage == null)
            {
                cb_scheduleMqcpDataMessage = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_ScheduleMqcpDataMessage));
            }
            return cb_scheduleMqcpDataMessage;
        }

        /// <summary>
        /// Java entry for scheduleMqcpDataMessage. The name suggests it works with MqcpTimerTask,
        /// but nothing shown here links the two.
        /// </summary>
        static void n_ScheduleMqcpDataMessage(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<MqcpMsgHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ScheduleMqcpDataMessage();
        }

        [Register("scheduleMqcpDataMessage", "()V", "GetScheduleMqcpDataMessageHandler")]
        public virtual unsafe void ScheduleMqcpDataMessage()
        {
            // A parameterless void call. Any scheduling state lives in the Java object, not in
            // this wrapper.
            _members.InstanceMethods.InvokeVirtualVoidMethod("scheduleMqcpDataMessage.()V", this, null);
        }

        static Delegate GetSendBufferedMqttMessageHandler()
        {
            if (cb_sendBufferedMqttMessage == null)
            {
                cb_sendBufferedMqttMessage = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_SendBufferedMqttMessage));
            }
            return cb_sendBufferedMqttMessage;
        }

        /// <summary>
        /// Java entry for sendBufferedMqttMessage.
        /// </summary>
        static void n_SendBufferedMqttMessage(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<MqcpMsgHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SendBufferedMqttMessage();
        }

        [Register("sendBufferedMqttMessage", "()V", "GetSendBufferedMqttMessageHandler")]
        public virtual unsafe void SendBufferedMqttMessage()
        {
            // No arguments are passed. Whatever buffer is sent belongs to the Java object.
            _members.InstanceMethods.InvokeVirtualVoidMethod("sendBufferedMqttMessage.()V", this, null);
        }

        /// <summary>
        /// The delegate type's letters follow the parameters: P, P for the environment and this
        /// pointers, then L, I, L, L, I, J for String, int, String, String, int, long, and V for a
        /// void return.
        /// </summary>
        static Delegate GetSendGwHouseholdAck_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_IJHandler()
        {
            if (cb_sendGwHouseholdAck_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_IJ == null)
            {
                cb_sendGwHouseholdAck_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_IJ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLILLIJ_V(n_SendGwHouseholdAck_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_IJ));
            }
            return cb_sendGwHouseholdAck_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_IJ;
        }

        /// <summary>
        /// The three string references are read with DoNotTransfer because Java keeps ownership of
        /// them. The int and long values arrive directly as CLR values.
        /// </summary>
        static void n_SendGwHouseholdAck_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_IJ(IntPtr jnienv, IntPtr native__this, IntPtr native_deviceId, int gatewayAddress, IntPtr native_deviceMacAddress, IntPtr native_deviceKey, int deviceAddress, long timestamp)
        {
            MqcpMsgHandler handler = Java.Lang.Object.GetObject<MqcpMsgHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string deviceId = JNIEnv.GetString(native_deviceId, JniHandleOwnership.DoNotTransfer);
            string deviceMacAddress = JNIEnv.GetString(native_deviceMacAddress, JniHandleOwnership.DoNotTransfer);
            string deviceKey = JNIEnv.GetString(native_deviceKey, JniHandleOwnership.DoNotTransfer);
            handler.SendGwHouseholdAck(deviceId, gatewayAddress, deviceMacAddress, deviceKey, deviceAddress, timestamp);
        }

        /// <summary>
        /// Sends a household acknowledgement with six values. The args array below must keep the
        /// order String, int, String, String, int, long from the signature, or Java would read the
        /// wrong type in each slot.
        /// </summary>
        [Register("sendGwHouseholdAck", "(Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;IJ)V", "GetSendGwHouseholdAck_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_IJHandler")]
        public virtual unsafe void SendGwHouseholdAck(string deviceId, int gatewayAddress, string deviceMacAddress, string deviceKey, int deviceAddress, long timestamp)
        {
            // Three Java strings are created up front, before the try block, so that the finally
            // block can delete all three.
            IntPtr nativeDeviceId = JNIEnv.NewString(deviceId);
            IntPtr nativeDeviceMacAddress = JNIEnv.NewString(deviceMacAddress);
            IntPtr nativeDeviceKey = JNIEnv.NewString(deviceKey);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[6];
                args[0] = new JniArgumentValue(nativeDeviceId);
                args[1] = new JniArgumentValue(gatewayAddress);
                args[2] = new JniArgumentValue(nativeDeviceMacAddress);
                args[3] = new JniArgumentValue(nativeDeviceKey);
                args[4] = new JniArgumentValue(deviceAddress);
                // timestamp is a 64-bit long, the J in the signature. The two int addresses fill
                // slots 1 and 4.
                args[5] = new JniArgumentValue(timestamp);
                _members.InstanceMethods.InvokeVirtualVoidMethod("sendGwHouseholdAck.(Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;IJ)V", this, args);
            }
            finally
            {
                // Releases each local reference created above. Without this, repeated calls would
                // keep building up local references until the native frame returns.
                JNIEnv.DeleteLocalRef(nativeDeviceId);
                JNIEnv.DeleteLocalRef(nativeDeviceMacAddress);
                JNIEnv.DeleteLocalRef(nativeDeviceKey);
            }
        }

        static Delegate GetSendGwProvisionMessage_Ljava_lang_String_IBHandler()
        {
            if (cb_sendGwProvisionMessage_Ljava_lang_String_IB == null)
            {
                cb_sendGwProvisionMessage_Ljava_lang_String_IB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIB_V(n_SendGwProvisionMessage_Ljava_lang_String_IB));
            }
            return cb_sendGwProvisionMessage_Ljava_lang_String_IB;
        }

        /// <summary>
        /// flag is an sbyte because Java's byte is signed, covering -128 to 127. It appears as B in
        /// the signature.
        /// </summary>
        static void n_SendGwProvisionMessage_Ljava_lang_String_IB(IntPtr jnienv, IntPtr native__this, IntPtr native_deviceId, int gatewayAddress, sbyte flag)
        {
            MqcpMsgHandler handler = Java.Lang.Object.GetObject<MqcpMsgHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string deviceId = JNIEnv.GetString(native_deviceId, JniHandleOwnership.DoNotTransfer);
            handler.SendGwProvisionMessage(deviceId, gatewayAddress, flag);
        }

        /// <summary>
        /// Sends a provisioning message for a device. A flag of 200, for example, cannot be passed;
        /// it must fit the signed range, so 200 has to be given as -56.
        /// </summary>
        [Register("sendGwProvisionMessage", "(Ljava/lang/String;IB)V", "GetSendGwProvisionMessage_Ljava_lang_String_IBHandler")]
        public virtual unsafe void SendGwProvisionMessage(string deviceId, int gatewayAddress, sbyte flag)
        {
            IntPtr nativeDeviceId = JNIEnv.NewString(deviceId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(nativeDeviceId);
                args[1] = new JniArgumentValue(gatewayAddress);
                args[2] = new JniArgumentValue(flag);
                _members.InstanceMethods.InvokeVirtualVoidMethod("sendGwProvisionMessage.(Ljava/lang/String;IB)V", this, args);
            }
            finally
            {
                // Only deviceId needs releasing, because the int and byte values are passed by
                // value.
                JNIEnv.DeleteLocalRef(nativeDeviceId);
            }
        }

        static Delegate GetSendMqcpCertRenewHandler()
        {
            if (cb_sendMqcpCertRenew == null)
            {
                cb_sendMqcpCertRenew = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_SendMqcpCertRenew));
            }
            return cb_sendMqcpCertRenew;
        }

        /// <summary>
        /// Java entry for sendMqcpCertRenew. It forwards the call to the managed virtual method.
        /// </summary>
        static void n_SendMqcpCertRenew(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<MqcpMsgHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SendMqcpCertRenew();
        }

        [Register("sendMqcpCertRenew", "()V", "GetSendMqcpCertRenewHandler")]
        public virtual unsafe void SendMqcpCertRenew()
        {
            // Invokes the Java method with no arguments. Any renewal data comes from state held in
            // the Java object.
            _members.InstanceMethods.InvokeVirtualVoidMethod("sendMqcpCertRenew.()V", this, null);
        }

        static Delegate GetSendMqcpDataMessageHandler()
        {
            if (cb_sendMqcpDataMessage == null)
            {
                cb_sendMqcpDataMessage = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_SendMqcpDataMessage));
            }
            return cb_sendMqcpDataMessage;
        }

        /// <summary>
        /// Java entry for sendMqcpDataMessage.
        /// </summary>
        static void n_SendMqcpDataMessage(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<MqcpMsgHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SendMqcpDataMessage();
        }

        [Register("sendMqcpDataMessage", "()V", "GetSendMqcpDataMessageHandler")]
        public virtual unsafe void SendMqcpDataMessage()
        {
            // Sends through the Java implementation. Managed overrides are reached only when Java
            // calls through the registered handler.
            _members.InstanceMethods.InvokeVirtualVoidMethod("sendMqcpDataMessage.()V", this, null);
        }

        static Delegate GetSubscribeTopicsHandler()
        {
            if (cb_subscribeTopics == null)
            {
                cb_subscribeTopics = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_SubscribeTopics));
            }
            return cb_subscribeTopics;
        }

        /// <summary>
        /// Java entry for subscribeTopics.
        /// </summary>
        static void n_SubscribeTopics(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<MqcpMsgHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SubscribeTopics();
        }

        [Register("subscribeTopics", "()V", "GetSubscribeTopicsHandler")]
        public virtual unsafe void SubscribeTopics()
        {
            // Asks the Java object to subscribe. The broker's replies reach Java's handleSubAck,
            // and a managed override of HandleSubAck receives them through its callback.
            _members.InstanceMethods.InvokeVirtualVoidMethod("subscribeTopics.()V", this, null);
        }
    }
}
