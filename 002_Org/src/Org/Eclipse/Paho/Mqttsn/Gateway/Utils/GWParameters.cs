/*
 * Gives .NET code access to the static settings of a Java gateway-parameters class by forwarding
 * each property read, property write and static method call through JNI. Each accessor names a
 * Java method by a name-and-signature string, puts its arguments into a JniArgumentValue buffer on
 * the stack, invokes the static method through the shared _members table and converts the result
 * back. Strings, arrays and Java objects need local references created, released or kept alive
 * around the call, while primitives pass straight through. The properties are static, so they act
 * on class-level Java state shared by all callers in the process rather than on a GWParameters
 * instance.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Util;
using Org.Json;
using Android.Content;
using Java.Net;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Utils
{
    // Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']"
    [global::Android.Runtime.Register("org/eclipse/paho/mqttsn/gateway/utils/GWParameters", DoNotGenerateAcw = true)]
    public class GWParameters : global::Java.Lang.Object
    {
        /// <summary>
        /// Shared lookup table for this binding: it ties the Java class name to the managed type
        /// and resolves id strings such as "getUdpPort.()I" to Java methods. The static accessors,
        /// the public constructor and the overrides below all go through this one field, so its
        /// class name must match the Register attribute on the class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("org/eclipse/paho/mqttsn/gateway/utils/GWParameters", typeof(GWParameters));

        /// <summary>
        /// JNI handle of the Java class, read from the peer type that _members resolved;
        /// ThresholdClass returns it.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                // Returns the handle without creating a new global or local reference, so callers
                // must not delete it.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the base Java.Lang.Object the same _members table, so inherited code that calls
        /// Java methods resolves them against this Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report this binding's Java class and managed type;
        /// because they come from class_ref and _members, a managed subclass still reports this
        /// class here rather than its own.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return class_ref;
            }
        }

        /// <summary>
        /// ManagedPeerType is the typeof(GWParameters) passed when _members was built.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java object: the runtime passes its reference and a JniHandleOwnership
        /// that says whether this wrapper takes over the reference or leaves it with the caller.
        /// The body is empty, so no Java constructor runs on this path.
        /// </summary>
        protected GWParameters(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object through its no-argument constructor. The base call starts with
        /// a zero handle so that the steps below can attach the new Java object.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public unsafe GWParameters() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle here means the base constructor has already bound this wrapper to
            // a Java object, as happens when the object is created from the Java side; the
            // constructor then stops instead of creating a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // The id carries only the constructor signature: ()V, meaning no arguments and the
            // void return that JNI gives every constructor.
            const string __id = "()V";
            try
            {
                // Passing GetType() rather than typeof(GWParameters) lets a managed subclass be
                // created as the Java class registered for that subclass instead of this one.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), null);
                // The handle is stored before FinishCreateInstance, so the wrapper is already tied
                // to the Java object when its constructor runs; TransferLocalRef makes the wrapper
                // take over the local reference returned by StartCreateInstance.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes creation by running the Java constructor, with no arguments, on the
                // object bound above.
                _members.InstanceMethods.FinishCreateInstance(__id, this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// A C# const, so its value is compiled into every assembly that reads Maxserial; reading
        /// it makes no JNI call, and a different value in the Java class would not be seen here.
        /// </summary>
        [global::Android.Runtime.Register("MAXSERIAL")]
        public const int Maxserial = (int)999999;

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='AdvPeriod']"
        public static unsafe long AdvPeriod
        {
            // Each property maps to a Java static getter and setter named by these Register
            // attributes. The id string is the method name, a dot and the JNI signature; here ()J
            // means no arguments and a Java long, which InvokeInt64Method returns as a C# long.
            [global::Android.Runtime.Register("getAdvPeriod", "()J", "")]
            get
            {
                const string __id = "getAdvPeriod.()J";
                // The getter takes no parameters, so a null argument pointer is passed instead of
                // a buffer.
                return _members.StaticMethods.InvokeInt64Method(__id, null);
            }
            [global::Android.Runtime.Register("setAdvPeriod", "(J)V", "")]
            set
            {
                const string __id = "setAdvPeriod.(J)V";
                // One stack slot holds the single argument; stackalloc keeps it off the heap and
                // it is freed when the accessor returns, which is after the Java call has
                // finished.
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                // Signature (J)V: the Java setter takes a long and returns nothing, so the void
                // invoke is used and no result is converted.
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='BrokerTcpPort']"
        public static unsafe int BrokerTcpPort
        {
            [global::Android.Runtime.Register("getBrokerTcpPort", "()I", "")]
            get
            {
                const string __id = "getBrokerTcpPort.()I";
                return _members.StaticMethods.InvokeInt32Method(__id, null);
            }
            [global::Android.Runtime.Register("setBrokerTcpPort", "(I)V", "")]
            set
            {
                // A Java exception thrown by the setter is raised in .NET from InvokeVoidMethod;
                // no local reference is held, so nothing needs cleaning up on that path.
                const string __id = "setBrokerTcpPort.(I)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='BrokerURL']"
        public static unsafe string BrokerURL
        {
            // Signature ()Ljava/lang/String;: no arguments and a java.lang.String result, which
            // comes back as an object handle rather than a primitive.
            [global::Android.Runtime.Register("getBrokerURL", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getBrokerURL.()Ljava/lang/String;";
                // GetString copies the Java String into a .NET string and, with TransferLocalRef,
                // releases the local reference, so repeated reads do not fill the JNI local
                // reference table; a Java null yields null.
                return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod(__id, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setBrokerURL", "(Ljava/lang/String;)V", "")]
            set
            {
                const string __id = "setBrokerURL.(Ljava/lang/String;)V";
                // NewString copies the .NET string into a new Java String held as a local
                // reference, which has to be released once the call is done.
                var native_value = JNIEnv.NewString(value);
                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    // Only the handle is placed in the slot; the Java setter receives the Java
                    // String created above, not the .NET string.
                    __args[0] = new JniArgumentValue(native_value);
                    _members.StaticMethods.InvokeVoidMethod(__id, __args);
                }
                finally
                {
                    // Runs even when the setter throws, so the local reference from NewString is
                    // released on every path.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='BtScanOffDuration']"
        public static unsafe int BtScanOffDuration
        {
            // Int accessor with the same marshalling as BrokerTcpPort. No range check is made
            // here: a negative or zero value reaches the Java setter unchanged.
            [global::Android.Runtime.Register("getBtScanOffDuration", "()I", "")]
            get
            {
                const string __id = "getBtScanOffDuration.()I";
                return _members.StaticMethods.InvokeInt32Method(__id, null);
            }
            [global::Android.Runtime.Register("setBtScanOffDuration", "(I)V", "")]
            set
            {
                // Signature (I)V: one Java int argument and a void result.
                const string __id = "setBtScanOffDuration.(I)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='BtScanOnDuration']"
        public static unsafe int BtScanOnDuration
        {
            // Paired by name with BtScanOffDuration, but the two are written by separate Java
            // calls, so setting both is not atomic and a reader between the two writes can see one
            // old and one new value.
            [global::Android.Runtime.Register("getBtScanOnDuration", "()I", "")]
            get
            {
                const string __id = "getBtScanOnDuration.()I";
                return _members.StaticMethods.InvokeInt32Method(__id, null);
            }
            [global::Android.Runtime.Register("setBtScanOnDuration", "(I)V", "")]
            set
            {
                const string __id = "setBtScanOnDuration.(I)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='CkeckingPeriod']"
        public static unsafe long CkeckingPeriod
        {
            // Long-valued like AdvPeriod, with ()J on read and (J)V on write; a C# long covers the
            // full Java long range, so no value is narrowed in either direction.
            [global::Android.Runtime.Register("getCkeckingPeriod", "()J", "")]
            get
            {
                const string __id = "getCkeckingPeriod.()J";
                return _members.StaticMethods.InvokeInt64Method(__id, null);
            }
            [global::Android.Runtime.Register("setCkeckingPeriod", "(J)V", "")]
            set
            {
                const string __id = "setCkeckingPeriod.(J)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='CleanSession']"
        public static unsafe bool CleanSession
        {
            // Boolean getters here use the is-prefixed Java method with signature ()Z;
            // InvokeBooleanMethod turns the JNI jboolean into a C# bool.
            [global::Android.Runtime.Register("isCleanSession", "()Z", "")]
            get
            {
                const string __id = "isCleanSession.()Z";
                return _members.StaticMethods.InvokeBooleanMethod(__id, null);
            }
            [global::Android.Runtime.Register("setCleanSession", "(Z)V", "")]
            set
            {
                // Signature (Z)V: the bool is packed into the argument slot as a jboolean.
                const string __id = "setCleanSession.(Z)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='ClientIntString']"
        public static unsafe string ClientIntString
        {
            // String property marshalled like BrokerURL; each read returns a fresh .NET copy, so
            // comparing two reads with == compares their content, not the Java object.
            [global::Android.Runtime.Register("getClientIntString", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getClientIntString.()Ljava/lang/String;";
                return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod(__id, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setClientIntString", "(Ljava/lang/String;)V", "")]
            set
            {
                const string __id = "setClientIntString.(Ljava/lang/String;)V";
                // The Java String made here lives only for this call; the finally block deletes
                // its local reference whether or not the setter throws.
                var native_value = JNIEnv.NewString(value);
                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.StaticMethods.InvokeVoidMethod(__id, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='ClientInterfaces']"
        public static unsafe global::Java.Util.Vector ClientInterfaces
        {
            // Read-only here: only a getter is registered. Writing a vector goes through the
            // separate static method SetClientInterfacesVector, which has its own Java name.
            [global::Android.Runtime.Register("getClientInterfaces", "()Ljava/util/Vector;", "")]
            get
            {
                const string __id = "getClientInterfaces.()Ljava/util/Vector;";
                // GetObject wraps the returned java.util.Vector handle in a Java.Util.Vector and
                // takes over the local reference; a Java null gives null.
                return global::Java.Lang.Object.GetObject<global::Java.Util.Vector>(_members.StaticMethods.InvokeObjectMethod(__id, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='ConnectRetryPeriod']"
        public static unsafe int ConnectRetryPeriod
        {
            // Int accessor; the getter returns the Java int as is, and the setter passes the C#
            // int through one stack slot with signature (I)V.
            [global::Android.Runtime.Register("getConnectRetryPeriod", "()I", "")]
            get
            {
                const string __id = "getConnectRetryPeriod.()I";
                return _members.StaticMethods.InvokeInt32Method(__id, null);
            }
            [global::Android.Runtime.Register("setConnectRetryPeriod", "(I)V", "")]
            set
            {
                const string __id = "setConnectRetryPeriod.(I)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='Console']"
        public static unsafe bool Console
        {
            // Read-only boolean whose Java getter has a get prefix rather than is; the signature
            // ()Z is what makes InvokeBooleanMethod the right call. No setter is bound for this
            // property.
            [global::Android.Runtime.Register("getConsole", "()Z", "")]
            get
            {
                const string __id = "getConsole.()Z";
                return _members.StaticMethods.InvokeBooleanMethod(__id, null);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='CustomConfigAvailable']"
        public static unsafe bool CustomConfigAvailable
        {
            // Boolean property with both directions bound, using isCustomConfigAvailable to read
            // and setCustomConfigAvailable to write.
            [global::Android.Runtime.Register("isCustomConfigAvailable", "()Z", "")]
            get
            {
                const string __id = "isCustomConfigAvailable.()Z";
                return _members.StaticMethods.InvokeBooleanMethod(__id, null);
            }
            [global::Android.Runtime.Register("setCustomConfigAvailable", "(Z)V", "")]
            set
            {
                const string __id = "setCustomConfigAvailable.(Z)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='Finder']"
        public static unsafe global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.MeshDevice Finder
        {
            // The return type in the signature names the Java class MeshDevice, so the result is a
            // Java object handle that has to be wrapped.
            [global::Android.Runtime.Register("getFinder", "()Lorg/eclipse/paho/mqttsn/gateway/utils/MeshDevice;", "")]
            get
            {
                const string __id = "getFinder.()Lorg/eclipse/paho/mqttsn/gateway/utils/MeshDevice;";
                // GetObject returns a MeshDevice wrapper for the Java object, or null when Java
                // returns null; the TransferLocalRef flag hands the local reference to that
                // wrapper.
                return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.MeshDevice>(_members.StaticMethods.InvokeObjectMethod(__id, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setFinder", "(Lorg/eclipse/paho/mqttsn/gateway/utils/MeshDevice;)V", "")]
            set
            {
                const string __id = "setFinder.(Lorg/eclipse/paho/mqttsn/gateway/utils/MeshDevice;)V";
                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    // A null value is sent as a zero handle, which Java receives as null;
                    // otherwise the wrapper's existing handle is passed without creating a new
                    // reference.
                    __args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.StaticMethods.InvokeVoidMethod(__id, __args);
                }
                finally
                {
                    // Keeps the managed wrapper reachable until the call has finished, so the
                    // garbage collector cannot finalize it and release its handle while Java is
                    // still reading the argument.
                    GC.KeepAlive(value);
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='ForwarderTimeout']"
        public static unsafe long ForwarderTimeout
        {
            // Long-valued timeout property; the JNI signatures ()J and (J)V carry the full 64-bit
            // value, so for example 60000 is read back unchanged.
            [global::Android.Runtime.Register("getForwarderTimeout", "()J", "")]
            get
            {
                const string __id = "getForwarderTimeout.()J";
                return _members.StaticMethods.InvokeInt64Method(__id, null);
            }
            [global::Android.Runtime.Register("setForwarderTimeout", "(J)V", "")]
            set
            {
                const string __id = "setForwarderTimeout.(J)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='GatewayAddress']"
        public static unsafe global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.GatewayAddress GatewayAddress
        {
            // Object-valued like Finder: the getter wraps the returned Java object in a
            // GatewayAddress, and a Java null gives null.
            [global::Android.Runtime.Register("getGatewayAddress", "()Lorg/eclipse/paho/mqttsn/gateway/utils/GatewayAddress;", "")]
            get
            {
                const string __id = "getGatewayAddress.()Lorg/eclipse/paho/mqttsn/gateway/utils/GatewayAddress;";
                return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.GatewayAddress>(_members.StaticMethods.InvokeObjectMethod(__id, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setGatewayAddress", "(Lorg/eclipse/paho/mqttsn/gateway/utils/GatewayAddress;)V", "")]
            set
            {
                const string __id = "setGatewayAddress.(Lorg/eclipse/paho/mqttsn/gateway/utils/GatewayAddress;)V";
                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    // The setter takes a reference to the caller's Java object, not a copy;
                    // passing null clears the value on the Java side to null, since the zero
                    // handle is sent unchanged.
                    __args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.StaticMethods.InvokeVoidMethod(__id, __args);
                }
                finally
                {
                    // Holds the GatewayAddress wrapper alive until InvokeVoidMethod returns, for
                    // the same reason as in the Finder setter.
                    GC.KeepAlive(value);
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='GatewayURL']"
        public static unsafe string GatewayURL
        {
            // String property; the getter returns a .NET copy of the Java String and releases the
            // local reference in the same step.
            [global::Android.Runtime.Register("getGatewayURL", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getGatewayURL.()Ljava/lang/String;";
                return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod(__id, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setGatewayURL", "(Ljava/lang/String;)V", "")]
            set
            {
                const string __id = "setGatewayURL.(Ljava/lang/String;)V";
                // Each write creates one Java String and deletes its local reference in the
                // finally block below, so a setter called in a loop does not accumulate local
                // references.
                var native_value = JNIEnv.NewString(value);
                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.StaticMethods.InvokeVoidMethod(__id, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='GwId']"
        public static unsafe string GwId
        {
            // String getter and setter with the same lifetime handling as GatewayURL: one local
            // reference per call, always released before the accessor returns.
            [global::Android.Runtime.Register("getGwId", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getGwId.()Ljava/lang/String;";
                return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod(__id, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setGwId", "(Ljava/lang/String;)V", "")]
            set
            {
                const string __id = "setGwId.(Ljava/lang/String;)V";
                var native_value = JNIEnv.NewString(value);
                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.StaticMethods.InvokeVoidMethod(__id, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='HandlerTimeout']"
        public static unsafe long HandlerTimeout
        {
            // Long-valued property read with InvokeInt64Method and written with (J)V.
            [global::Android.Runtime.Register("getHandlerTimeout", "()J", "")]
            get
            {
                const string __id = "getHandlerTimeout.()J";
                return _members.StaticMethods.InvokeInt64Method(__id, null);
            }
            [global::Android.Runtime.Register("setHandlerTimeout", "(J)V", "")]
            set
            {
                const string __id = "setHandlerTimeout.(J)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='IpAddress']"
        public static unsafe global::Java.Net.InetAddress IpAddress
        {
            // InetAddress is a Java type wrapped here by Java.Net.InetAddress; the getter wraps
            // whatever the Java getter returns, or gives null for a Java null.
            [global::Android.Runtime.Register("getIpAddress", "()Ljava/net/InetAddress;", "")]
            get
            {
                const string __id = "getIpAddress.()Ljava/net/InetAddress;";
                return global::Java.Lang.Object.GetObject<global::Java.Net.InetAddress>(_members.StaticMethods.InvokeObjectMethod(__id, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setIpAddress", "(Ljava/net/InetAddress;)V", "")]
            set
            {
                const string __id = "setIpAddress.(Ljava/net/InetAddress;)V";
                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    // The wrapper's handle is passed, so the Java setter receives the same Java
                    // object the caller holds, not a copy of its address bytes.
                    __args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.StaticMethods.InvokeVoidMethod(__id, __args);
                }
                finally
                {
                    // Keeps the InetAddress wrapper reachable until the Java call returns.
                    GC.KeepAlive(value);
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='KeepAlivePeriod']"
        public static unsafe int KeepAlivePeriod
        {
            [global::Android.Runtime.Register("getKeepAlivePeriod", "()I", "")]
            get
            {
                const string __id = "getKeepAlivePeriod.()I";
                return _members.StaticMethods.InvokeInt32Method(__id, null);
            }
            [global::Android.Runtime.Register("setKeepAlivePeriod", "(I)V", "")]
            set
            {
                const string __id = "setKeepAlivePeriod.(I)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='Level']"
        public static unsafe int Level
        {
            // Read-only int: only getLevel is registered for this property. SetLogLevel further
            // down is a separate static method with its own Java name.
            [global::Android.Runtime.Register("getLevel", "()I", "")]
            get
            {
                const string __id = "getLevel.()I";
                return _members.StaticMethods.InvokeInt32Method(__id, null);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='MaxMqttsLength']"
        public static unsafe int MaxMqttsLength
        {
            // MaxMqttsLength and MinMqttsLength are written by separate calls and nothing here
            // checks that the minimum stays at or below the maximum.
            [global::Android.Runtime.Register("getMaxMqttsLength", "()I", "")]
            get
            {
                const string __id = "getMaxMqttsLength.()I";
                return _members.StaticMethods.InvokeInt32Method(__id, null);
            }
            [global::Android.Runtime.Register("setMaxMqttsLength", "(I)V", "")]
            set
            {
                const string __id = "setMaxMqttsLength.(I)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='MaxRetries']"
        public static unsafe int MaxRetries
        {
            [global::Android.Runtime.Register("getMaxRetries", "()I", "")]
            get
            {
                const string __id = "getMaxRetries.()I";
                return _members.StaticMethods.InvokeInt32Method(__id, null);
            }
            [global::Android.Runtime.Register("setMaxRetries", "(I)V", "")]
            set
            {
                const string __id = "setMaxRetries.(I)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='MeshAddress']"
        public static unsafe int MeshAddress
        {
            // Int accessor with no check on the value; any int, including zero or a negative
            // number, is passed to the Java setter as given.
            [global::Android.Runtime.Register("getMeshAddress", "()I", "")]
            get
            {
                const string __id = "getMeshAddress.()I";
                return _members.StaticMethods.InvokeInt32Method(__id, null);
            }
            [global::Android.Runtime.Register("setMeshAddress", "(I)V", "")]
            set
            {
                const string __id = "setMeshAddress.(I)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='MinMqttsLength']"
        public static unsafe int MinMqttsLength
        {
            // Int accessor; see the note on MaxMqttsLength about the two lengths being written
            // independently.
            [global::Android.Runtime.Register("getMinMqttsLength", "()I", "")]
            get
            {
                const string __id = "getMinMqttsLength.()I";
                return _members.StaticMethods.InvokeInt32Method(__id, null);
            }
            [global::Android.Runtime.Register("setMinMqttsLength", "(I)V", "")]
            set
            {
                const string __id = "setMinMqttsLength.(I)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='NetworkKey']"
        public static unsafe string NetworkKey
        {
            // String property; every read crosses JNI and builds a new .NET string from the Java
            // one.
            [global::Android.Runtime.Register("getNetworkKey", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getNetworkKey.()Ljava/lang/String;";
                return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod(__id, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setNetworkKey", "(Ljava/lang/String;)V", "")]
            set
            {
                const string __id = "setNetworkKey.(Ljava/lang/String;)V";
                // The Java copy of the value exists only as this local reference until the setter
                // returns and the finally block deletes it.
                var native_value = JNIEnv.NewString(value);
                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.StaticMethods.InvokeVoidMethod(__id, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='Password']"
        public static unsafe string Password
        {
            // String property with the same marshalling as NetworkKey: a copy on read, and one
            // local reference on write that the finally block releases.
            [global::Android.Runtime.Register("getPassword", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getPassword.()Ljava/lang/String;";
                return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod(__id, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setPassword", "(Ljava/lang/String;)V", "")]
            set
            {
                const string __id = "setPassword.(Ljava/lang/String;)V";
                var native_value = JNIEnv.NewString(value);
                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.StaticMethods.InvokeVoidMethod(__id, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='PasswordFlag']"
        public static unsafe bool PasswordFlag
        {
            // Boolean property read with isPasswordFlag and written with setPasswordFlag, both
            // using Z in their signatures.
            [global::Android.Runtime.Register("isPasswordFlag", "()Z", "")]
            get
            {
                const string __id = "isPasswordFlag.()Z";
                return _members.StaticMethods.InvokeBooleanMethod(__id, null);
            }
            [global::Android.Runtime.Register("setPasswordFlag", "(Z)V", "")]
            set
            {
                const string __id = "setPasswordFlag.(Z)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='PredefTopicIdTable']"
        public static unsafe global::Java.Util.Hashtable PredefTopicIdTable
        {
            // Returns the Java Hashtable wrapped as Java.Util.Hashtable; keys and values stay Java
            // objects and are not converted to .NET types.
            [global::Android.Runtime.Register("getPredefTopicIdTable", "()Ljava/util/Hashtable;", "")]
            get
            {
                const string __id = "getPredefTopicIdTable.()Ljava/util/Hashtable;";
                return global::Java.Lang.Object.GetObject<global::Java.Util.Hashtable>(_members.StaticMethods.InvokeObjectMethod(__id, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setPredefTopicIdTable", "(Ljava/util/Hashtable;)V", "")]
            set
            {
                const string __id = "setPredefTopicIdTable.(Ljava/util/Hashtable;)V";
                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    // The table is passed by handle, so Java receives the caller's Hashtable
                    // object itself; a null table becomes a Java null.
                    __args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.StaticMethods.InvokeVoidMethod(__id, __args);
                }
                finally
                {
                    // Keeps the Hashtable wrapper alive until the setter has returned.
                    GC.KeepAlive(value);
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='PredfTopicIdSize']"
        public static unsafe int PredfTopicIdSize
        {
            [global::Android.Runtime.Register("getPredfTopicIdSize", "()I", "")]
            get
            {
                const string __id = "getPredfTopicIdSize.()I";
                return _members.StaticMethods.InvokeInt32Method(__id, null);
            }
            [global::Android.Runtime.Register("setPredfTopicIdSize", "(I)V", "")]
            set
            {
                const string __id = "setPredfTopicIdSize.(I)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='ProtocolName']"
        public static unsafe string ProtocolName
        {
            // String property; the JNI signatures ()Ljava/lang/String; and (Ljava/lang/String;)V
            // both name java.lang.String, so both directions convert between .NET and Java
            // strings.
            [global::Android.Runtime.Register("getProtocolName", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getProtocolName.()Ljava/lang/String;";
                return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod(__id, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setProtocolName", "(Ljava/lang/String;)V", "")]
            set
            {
                const string __id = "setProtocolName.(Ljava/lang/String;)V";
                // Creates the Java String for this call; its local reference is deleted in the
                // finally block even if setProtocolName throws.
                var native_value = JNIEnv.NewString(value);
                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.StaticMethods.InvokeVoidMethod(__id, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='ProtocolVersion']"
        public static unsafe int ProtocolVersion
        {
            // Int accessor; the C# int and the Java int are both 32-bit, so values pass without
            // conversion.
            [global::Android.Runtime.Register("getProtocolVersion", "()I", "")]
            get
            {
                const string __id = "getProtocolVersion.()I";
                return _members.StaticMethods.InvokeInt32Method(__id, null);
            }
            [global::Android.Runtime.Register("setProtocolVersion", "(I)V", "")]
            set
            {
                const string __id = "setProtocolVersion.(I)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='RenewWindow']"
        public static unsafe int RenewWindow
        {
            // Int accessor with no check on its value.
            [global::Android.Runtime.Register("getRenewWindow", "()I", "")]
            get
            {
                const string __id = "getRenewWindow.()I";
                return _members.StaticMethods.InvokeInt32Method(__id, null);
            }
            [global::Android.Runtime.Register("setRenewWindow", "(I)V", "")]
            set
            {
                const string __id = "setRenewWindow.(I)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='Retain']"
        public static unsafe bool Retain
        {
            // Boolean property bound to isRetain and setRetain.
            [global::Android.Runtime.Register("isRetain", "()Z", "")]
            get
            {
                const string __id = "isRetain.()Z";
                return _members.StaticMethods.InvokeBooleanMethod(__id, null);
            }
            [global::Android.Runtime.Register("setRetain", "(Z)V", "")]
            set
            {
                const string __id = "setRetain.(Z)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='SnUuidFilter']"
        public static unsafe string SnUuidFilter
        {
            // Read-only string: only getSnUuidFilter is registered, so there is no managed way
            // here to change it.
            [global::Android.Runtime.Register("getSnUuidFilter", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getSnUuidFilter.()Ljava/lang/String;";
                // GetString converts the result and releases its local reference; a Java null
                // gives a null string.
                return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod(__id, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='UdpPort']"
        public static unsafe int UdpPort
        {
            // Int accessor; no range check is made, so a value outside 0 to 65535 still reaches
            // the Java setter unchanged.
            [global::Android.Runtime.Register("getUdpPort", "()I", "")]
            get
            {
                const string __id = "getUdpPort.()I";
                return _members.StaticMethods.InvokeInt32Method(__id, null);
            }
            [global::Android.Runtime.Register("setUdpPort", "(I)V", "")]
            set
            {
                const string __id = "setUdpPort.(I)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='UserName']"
        public static unsafe string UserName
        {
            // String property with the usual copy on read and a temporary Java String on write.
            [global::Android.Runtime.Register("getUserName", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getUserName.()Ljava/lang/String;";
                return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod(__id, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setUserName", "(Ljava/lang/String;)V", "")]
            set
            {
                const string __id = "setUserName.(Ljava/lang/String;)V";
                // The Java String is released in the finally block after setUserName returns or
                // throws.
                var native_value = JNIEnv.NewString(value);
                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.StaticMethods.InvokeVoidMethod(__id, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='UserNameFlag']"
        public static unsafe bool UserNameFlag
        {
            // Boolean property bound to isUserNameFlag and setUserNameFlag; it is written by its
            // own call, separate from UserName.
            [global::Android.Runtime.Register("isUserNameFlag", "()Z", "")]
            get
            {
                const string __id = "isUserNameFlag.()Z";
                return _members.StaticMethods.InvokeBooleanMethod(__id, null);
            }
            [global::Android.Runtime.Register("setUserNameFlag", "(Z)V", "")]
            set
            {
                const string __id = "setUserNameFlag.(Z)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='WaitingTime']"
        public static unsafe int WaitingTime
        {
            [global::Android.Runtime.Register("getWaitingTime", "()I", "")]
            get
            {
                const string __id = "getWaitingTime.()I";
                return _members.StaticMethods.InvokeInt32Method(__id, null);
            }
            [global::Android.Runtime.Register("setWaitingTime", "(I)V", "")]
            set
            {
                const string __id = "setWaitingTime.(I)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='WillFlag']"
        public static unsafe bool WillFlag
        {
            // Boolean property bound to isWillFlag and setWillFlag.
            [global::Android.Runtime.Register("isWillFlag", "()Z", "")]
            get
            {
                const string __id = "isWillFlag.()Z";
                return _members.StaticMethods.InvokeBooleanMethod(__id, null);
            }
            [global::Android.Runtime.Register("setWillFlag", "(Z)V", "")]
            set
            {
                const string __id = "setWillFlag.(Z)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='WillQoS']"
        public static unsafe int WillQoS
        {
            // Int accessor; any int is forwarded as given, with no limit on its value checked
            // here.
            [global::Android.Runtime.Register("getWillQoS", "()I", "")]
            get
            {
                const string __id = "getWillQoS.()I";
                return _members.StaticMethods.InvokeInt32Method(__id, null);
            }
            [global::Android.Runtime.Register("setWillQoS", "(I)V", "")]
            set
            {
                const string __id = "setWillQoS.(I)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/field[@name='WillTopic']"
        public static unsafe string WillTopic
        {
            // String property; reads return a .NET copy and writes pass a temporary Java String.
            [global::Android.Runtime.Register("getWillTopic", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getWillTopic.()Ljava/lang/String;";
                return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod(__id, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setWillTopic", "(Ljava/lang/String;)V", "")]
            set
            {
                const string __id = "setWillTopic.(Ljava/lang/String;)V";
                // The local reference made here is deleted in the finally block below once
                // setWillTopic has returned.
                var native_value = JNIEnv.NewString(value);
                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.StaticMethods.InvokeVoidMethod(__id, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/method[@name='configFinder' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONObject']]"
        [global::Android.Runtime.Register("configFinder", "(Landroid/content/Context;Lorg/json/JSONObject;)Z", "")]
        public static unsafe bool ConfigFinder(global::Android.Content.Context ctx, global::Org.Json.JSONObject device)
        {
            // Signature (Landroid/content/Context;Lorg/json/JSONObject;)Z: two object arguments
            // and a Java boolean result.
            const string __id = "configFinder.(Landroid/content/Context;Lorg/json/JSONObject;)Z";
            try
            {
                // Two stack slots, one per argument, filled in the order the signature lists them:
                // Context first, then JSONObject.
                var __args = stackalloc JniArgumentValue[2];
                // Each null argument becomes a zero handle, which Java receives as null; non-null
                // wrappers pass their existing handles.
                __args[0] = new JniArgumentValue(ctx == null ? IntPtr.Zero : ((global::Java.Lang.Object)ctx).Handle);
                __args[1] = new JniArgumentValue(device == null ? IntPtr.Zero : ((global::Java.Lang.Object)device).Handle);
                // The boolean is read into a local and returned from inside the try, so the
                // finally block runs after the Java call and before the caller sees the result.
                var __rm = _members.StaticMethods.InvokeBooleanMethod(__id, __args);
                return __rm;
            }
            finally
            {
                // Both wrappers are kept reachable until the Java call has returned, so neither
                // handle can be released while Java still reads its argument.
                GC.KeepAlive(ctx);
                GC.KeepAlive(device);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/method[@name='getAppKeys' and count(parameter)=0]"
        [global::Android.Runtime.Register("getAppKeys", "()[Ljava/lang/String;", "")]
        public static unsafe string[] GetAppKeys()
        {
            // Signature ()[Ljava/lang/String; returns a Java array of Strings as a single object
            // handle.
            const string __id = "getAppKeys.()[Ljava/lang/String;";
            try
            {
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                // GetArray copies the Java array into a new string[] and releases the local
                // reference; changing the returned array does not change the Java array, and a
                // Java null gives null.
                return (string[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(string));
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/method[@name='getCert' and count(parameter)=0]"
        [global::Android.Runtime.Register("getCert", "()[B", "")]
        public static unsafe byte[] GetCert()
        {
            // Signature ()[B: a Java byte array returned as one object handle.
            const string __id = "getCert.()[B";
            try
            {
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                // GetArray copies the bytes into a new managed byte[], so for example writing a
                // value into its first element leaves the Java-side array as it was.
                return (byte[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/method[@name='getClientCert' and count(parameter)=0]"
        [global::Android.Runtime.Register("getClientCert", "()[B", "")]
        public static unsafe byte[] GetClientCert()
        {
            // Same byte-array marshalling as GetCert: the result is a managed copy made from the
            // Java array, and the local reference is released by GetArray.
            const string __id = "getClientCert.()[B";
            try
            {
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                return (byte[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/method[@name='getDeviceList' and count(parameter)=0]"
        [global::Android.Runtime.Register("getDeviceList", "()[Lorg/eclipse/paho/mqttsn/gateway/utils/MeshDevice;", "")]
        public static unsafe global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.MeshDevice[] GetDeviceList()
        {
            // Signature ()[Lorg/eclipse/paho/mqttsn/gateway/utils/MeshDevice; returns a Java array
            // of MeshDevice objects.
            const string __id = "getDeviceList.()[Lorg/eclipse/paho/mqttsn/gateway/utils/MeshDevice;";
            try
            {
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                // GetArray builds a new MeshDevice[] whose elements wrap the Java objects in the
                // array; the array itself is a copy, but each element refers to the same Java
                // object.
                return (global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.MeshDevice[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.MeshDevice));
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/method[@name='getKey' and count(parameter)=0]"
        [global::Android.Runtime.Register("getKey", "()[B", "")]
        public static unsafe byte[] GetKey()
        {
            // Byte-array getter marshalled like GetCert: a fresh managed copy on each call.
            const string __id = "getKey.()[B";
            try
            {
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                return (byte[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/method[@name='getWillMessage' and count(parameter)=0]"
        [global::Android.Runtime.Register("getWillMessage", "()[B", "")]
        public static unsafe byte[] GetWillMessage()
        {
            // Byte-array getter; each call crosses JNI and returns a new managed array.
            const string __id = "getWillMessage.()[B";
            try
            {
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                return (byte[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/method[@name='gethouseholdId' and count(parameter)=0]"
        [global::Android.Runtime.Register("gethouseholdId", "()Ljava/lang/String;", "")]
        public static unsafe string GethouseholdId()
        {
            // Signature ()Ljava/lang/String; with the string result returned through a local kept
            // in the try block.
            const string __id = "gethouseholdId.()Ljava/lang/String;";
            try
            {
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                // GetString copies the Java String into a .NET string and releases its local
                // reference.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/method[@name='initFromConfig' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONObject']]"
        [global::Android.Runtime.Register("initFromConfig", "(Landroid/content/Context;Lorg/json/JSONObject;)V", "")]
        public static unsafe void InitFromConfig(global::Android.Content.Context ctx, global::Org.Json.JSONObject newConfig)
        {
            // Signature (Landroid/content/Context;Lorg/json/JSONObject;)V: the same two argument
            // types as ConfigFinder, but no result.
            const string __id = "initFromConfig.(Landroid/content/Context;Lorg/json/JSONObject;)V";
            try
            {
                // Arguments go into two stack slots in signature order; swapping them would hand
                // Java a Context where it expects a JSONObject.
                var __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(ctx == null ? IntPtr.Zero : ((global::Java.Lang.Object)ctx).Handle);
                __args[1] = new JniArgumentValue(newConfig == null ? IntPtr.Zero : ((global::Java.Lang.Object)newConfig).Handle);
                // Void invoke: a Java exception from initFromConfig is raised in .NET here, and
                // the finally block below still runs.
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                // Keeps both wrappers alive until the Java call returns.
                GC.KeepAlive(ctx);
                GC.KeepAlive(newConfig);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/method[@name='readGatewayConfigParams' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
        [global::Android.Runtime.Register("readGatewayConfigParams", "(Lorg/json/JSONObject;)V", "")]
        public static unsafe void ReadGatewayConfigParams(global::Org.Json.JSONObject newConfig)
        {
            // Signature (Lorg/json/JSONObject;)V: one JSONObject argument and no result; unlike
            // InitFromConfig it takes no Context.
            const string __id = "readGatewayConfigParams.(Lorg/json/JSONObject;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                // A null JSONObject is passed as a zero handle, which Java receives as null.
                __args[0] = new JniArgumentValue(newConfig == null ? IntPtr.Zero : ((global::Java.Lang.Object)newConfig).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                // Keeps the JSONObject wrapper reachable until the call has returned.
                GC.KeepAlive(newConfig);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/method[@name='setAppKeyList' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
        [global::Android.Runtime.Register("setAppKeyList", "([Ljava/lang/String;)V", "")]
        public static unsafe void SetAppKeyList(string[] appKeyList)
        {
            // Signature ([Ljava/lang/String;)V: one Java String array argument.
            const string __id = "setAppKeyList.([Ljava/lang/String;)V";
            // NewArray copies the managed strings into a new Java String array held as a local
            // reference; this happens before the try, so the finally block only handles the array
            // once it exists.
            var native_appKeyList = JNIEnv.NewArray(appKeyList);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_appKeyList);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                // For a null appKeyList the copy-back and the delete are both skipped.
                if (appKeyList != null)
                {
                    // Copies the Java array back into appKeyList, so if the Java method replaces
                    // element 0 of the array it receives, appKeyList[0] holds the new string after
                    // the call.
                    JNIEnv.CopyArray(native_appKeyList, appKeyList);
                    // Releases the local reference to the Java array once its contents have been
                    // copied back.
                    JNIEnv.DeleteLocalRef(native_appKeyList);
                }

                // Keeps the managed array reachable until the finally block has finished with it.
                GC.KeepAlive(appKeyList);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/method[@name='setCert' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [global::Android.Runtime.Register("setCert", "([B)V", "")]
        public static unsafe void SetCert(byte[] cert)
        {
            // Signature ([B)V: one Java byte array argument and no result.
            const string __id = "setCert.([B)V";
            // NewArray copies the bytes into a new Java byte array; the Java method works on that
            // copy, not on the managed array.
            var native_cert = JNIEnv.NewArray(cert);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_cert);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                // When cert is null the copy-back and delete below are skipped.
                if (cert != null)
                {
                    // Copies the Java array's bytes back into cert, so a change the Java method
                    // made to the array it received shows up in the caller's array after the call.
                    JNIEnv.CopyArray(native_cert, cert);
                    // Deletes the local reference after the copy-back; reversing these two lines
                    // would copy from a released reference.
                    JNIEnv.DeleteLocalRef(native_cert);
                }

                GC.KeepAlive(cert);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/method[@name='setClientCert' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [global::Android.Runtime.Register("setClientCert", "([B)V", "")]
        public static unsafe void SetClientCert(byte[] cert)
        {
            // Marshalled like SetCert: one byte array, copied to Java before the call and copied
            // back after it.
            const string __id = "setClientCert.([B)V";
            var native_cert = JNIEnv.NewArray(cert);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_cert);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                // The copy-back and delete happen only for a non-null cert.
                if (cert != null)
                {
                    // Any change made on the Java side to the passed array is copied back into
                    // cert before the local reference is deleted.
                    JNIEnv.CopyArray(native_cert, cert);
                    JNIEnv.DeleteLocalRef(native_cert);
                }

                GC.KeepAlive(cert);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/method[@name='setClientInterfacesVector' and count(parameter)=1 and parameter[1][@type='java.util.Vector']]"
        [global::Android.Runtime.Register("setClientInterfacesVector", "(Ljava/util/Vector;)V", "")]
        public static unsafe void SetClientInterfacesVector(global::Java.Util.Vector clientInterfacesVector)
        {
            // Signature (Ljava/util/Vector;)V: the vector is passed by handle, so Java receives
            // the caller's Vector object itself rather than a copy.
            const string __id = "setClientInterfacesVector.(Ljava/util/Vector;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                // A null vector is sent as a zero handle, which Java receives as null.
                __args[0] = new JniArgumentValue(clientInterfacesVector == null ? IntPtr.Zero : ((global::Java.Lang.Object)clientInterfacesVector).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                // Keeps the Vector wrapper alive until the Java call has returned.
                GC.KeepAlive(clientInterfacesVector);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/method[@name='setDeviceList' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.utils.MeshDevice[]']]"
        [global::Android.Runtime.Register("setDeviceList", "([Lorg/eclipse/paho/mqttsn/gateway/utils/MeshDevice;)V", "")]
        public static unsafe void SetDeviceList(global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.MeshDevice[] deviceList)
        {
            // Signature ([Lorg/eclipse/paho/mqttsn/gateway/utils/MeshDevice;)V: one Java array of
            // MeshDevice objects.
            const string __id = "setDeviceList.([Lorg/eclipse/paho/mqttsn/gateway/utils/MeshDevice;)V";
            // The generic NewArray builds a Java MeshDevice array and fills it with each element's
            // handle; the elements are not copied, only the array that holds them.
            var native_deviceList = JNIEnv.NewArray<global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.MeshDevice>(deviceList);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_deviceList);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                // The copy-back and delete are skipped for a null deviceList.
                if (deviceList != null)
                {
                    // Writes the Java array's elements back into deviceList as MeshDevice
                    // wrappers, so if Java replaces an element, deviceList holds the replacement
                    // after the call.
                    JNIEnv.CopyArray<global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.MeshDevice>(native_deviceList, deviceList);
                    JNIEnv.DeleteLocalRef(native_deviceList);
                }

                // Keeps the managed array, and through it its elements, reachable until the
                // finally block is done.
                GC.KeepAlive(deviceList);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/method[@name='setDeviceListLoaded' and count(parameter)=0]"
        [global::Android.Runtime.Register("setDeviceListLoaded", "()Z", "")]
        public static unsafe bool SetDeviceListLoaded()
        {
            // Signature ()Z: no arguments and a Java boolean result, even though the name begins
            // with set.
            const string __id = "setDeviceListLoaded.()Z";
            try
            {
                // The result is returned from inside the try; the Java call happens on each
                // invocation, with nothing cached on the managed side.
                var __rm = _members.StaticMethods.InvokeBooleanMethod(__id, null);
                return __rm;
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/method[@name='setHouseholdId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("setHouseholdId", "(Ljava/lang/String;)V", "")]
        public static unsafe void SetHouseholdId(string householdId)
        {
            // Signature (Ljava/lang/String;)V: one Java String argument.
            const string __id = "setHouseholdId.(Ljava/lang/String;)V";
            // NewString makes a Java copy of householdId as a local reference, created before the
            // try so the finally block deletes a reference that exists.
            var native_householdId = JNIEnv.NewString(householdId);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_householdId);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                // Releases the Java String whether setHouseholdId returned or threw.
                JNIEnv.DeleteLocalRef(native_householdId);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/method[@name='setKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [global::Android.Runtime.Register("setKey", "([B)V", "")]
        public static unsafe void SetKey(byte[] key)
        {
            // Byte-array setter marshalled like SetCert: copy to a new Java array, call, copy
            // back, then delete the local reference.
            const string __id = "setKey.([B)V";
            var native_key = JNIEnv.NewArray(key);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_key);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                // Copy-back and delete happen only when key is not null.
                if (key != null)
                {
                    // Copies any change the Java method made to its array back into key.
                    JNIEnv.CopyArray(native_key, key);
                    JNIEnv.DeleteLocalRef(native_key);
                }

                GC.KeepAlive(key);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/method[@name='setLogConsole' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [global::Android.Runtime.Register("setLogConsole", "(Z)V", "")]
        public static unsafe void SetLogConsole(bool logConsole)
        {
            // Signature (Z)V; with only a primitive argument there is no local reference to
            // release, so no try/finally surrounds the call.
            const string __id = "setLogConsole.(Z)V";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(logConsole);
            _members.StaticMethods.InvokeVoidMethod(__id, __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/method[@name='setLogLevel' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("setLogLevel", "(I)V", "")]
        public static unsafe void SetLogLevel(int logLevel)
        {
            // Signature (I)V; the int goes through one stack slot and nothing needs cleanup
            // afterward.
            const string __id = "setLogLevel.(I)V";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(logLevel);
            _members.StaticMethods.InvokeVoidMethod(__id, __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.utils']/class[@name='GWParameters']/method[@name='setWillMessage' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [global::Android.Runtime.Register("setWillMessage", "([B)V", "")]
        public static unsafe void SetWillMessage(byte[] willMessage)
        {
            // Byte-array setter: the bytes are copied into a new Java array before the call.
            const string __id = "setWillMessage.([B)V";
            var native_willMessage = JNIEnv.NewArray(willMessage);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_willMessage);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                // Copy-back and delete are skipped when willMessage is null.
                if (willMessage != null)
                {
                    // Copies the Java array back into willMessage, so the caller's array reflects
                    // any change the Java method made to it.
                    JNIEnv.CopyArray(native_willMessage, willMessage);
                    JNIEnv.DeleteLocalRef(native_willMessage);
                }

                // Keeps willMessage reachable until the copy-back and delete above have run.
                GC.KeepAlive(willMessage);
            }
        }
    }
}
