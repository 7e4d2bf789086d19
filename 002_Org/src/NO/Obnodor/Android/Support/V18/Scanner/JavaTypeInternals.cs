/*
 * Exposes a Java Bluetooth LE scanner library to .NET by wrapping its Java classes in managed peer
 * types that forward calls over JNI. BluetoothLeScannerCompat gets a scanner instance through a
 * static Java call, and its StartScan, StopScan and FlushPendingScanResults methods send filters,
 * settings and callbacks to the Java implementation. ScanCallbackInvoker is the managed type for
 * ScanCallback objects that come back from Java. PendingIntentReceiver wraps a Java broadcast
 * receiver and lets Java call a managed OnReceive override. Each type keeps a static
 * JniPeerMembers table that resolves Java method IDs from the "name.signature" strings passed at
 * each call.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace NO.Obnodor.Android.Support.V18.Scanner
{
    // Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.support.v18.scanner']/class[@name='BluetoothLeScannerCompat']"
    [global::Android.Runtime.Register ("no/obnodor/android/support/v18/scanner/BluetoothLeScannerCompat", DoNotGenerateAcw=true)]
    public abstract class BluetoothLeScannerCompat : global::Java.Lang.Object
    {
        /// <summary>
        /// Intent extra key for the callback type when results come through the PendingIntent
        /// overload of StartScan; the value is the same string the Android platform uses.
        /// </summary>
        [global::Android.Runtime.Register ("EXTRA_CALLBACK_TYPE")]
        public const string ExtraCallbackType = "android.bluetooth.le.extra.CALLBACK_TYPE";

        /// <summary>
        /// Intent extra key for the error code in a PendingIntent delivery.
        /// </summary>
        [global::Android.Runtime.Register ("EXTRA_ERROR_CODE")]
        public const string ExtraErrorCode = "android.bluetooth.le.extra.ERROR_CODE";

        /// <summary>
        /// Intent extra key for the list of scan results in a PendingIntent delivery.
        /// </summary>
        [global::Android.Runtime.Register ("EXTRA_LIST_SCAN_RESULT")]
        public const string ExtraListScanResult = "android.bluetooth.le.extra.LIST_SCAN_RESULT";

        /// <summary>
        /// Holds the JNI class reference and the cache of method IDs for the Java class. Every call
        /// in this type looks up its target here by the id string, so each id must match the Java
        /// signature exactly.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("no/obnodor/android/support/v18/scanner/BluetoothLeScannerCompat", typeof (BluetoothLeScannerCompat));

        /// <summary>
        /// Raw JNI class handle taken from the shared peer table, for internal code that needs the
        /// jclass directly.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, tells the Java.Lang.Object base which Java class and
        /// managed type this binding stands for. The runtime uses them when deciding how to
        /// dispatch calls on instances of managed subclasses.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps an existing Java object; transfer says whether this wrapper
        /// takes over the given JNI reference.
        /// </summary>
        protected BluetoothLeScannerCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Static accessor; each read makes a new JNI call, so callers wanting one instance should
        /// keep the result.
        /// </summary>
        public static unsafe BluetoothLeScannerCompat Scanner {
            [global::Android.Runtime.Register ("getScanner", "()Lno/obnodor/android/support/v18/scanner/BluetoothLeScannerCompat;", "")]
            get {
                const string id = "getScanner.()Lno/obnodor/android/support/v18/scanner/BluetoothLeScannerCompat;";
                // Passes null because getScanner takes no arguments; the id string alone selects
                // the static method.
                var result = _members.StaticMethods.InvokeObjectMethod (id, null);
                // TransferLocalRef hands the local reference from the call to the wrapper, which
                // then frees it. Reusing the handle after this would be invalid.
                return global::Java.Lang.Object.GetObject<BluetoothLeScannerCompat> (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Caches the native-callable delegate, so JNINativeWrapper.CreateDelegate runs at most
        /// once for this method.
        /// </summary>
        static Delegate cb_flushPendingScanResults_Lno_obnodor_android_support_v18_scanner_ScanCallback_;

        /// <summary>
        /// Named in the Register attribute of FlushPendingScanResults. The runtime calls it when it
        /// binds the Java method to a managed override and gets the cached delegate back.
        /// </summary>
        static Delegate GetFlushPendingScanResults_Lno_obnodor_android_support_v18_scanner_ScanCallback_Handler ()
        {
            if (cb_flushPendingScanResults_Lno_obnodor_android_support_v18_scanner_ScanCallback_ == null)
                cb_flushPendingScanResults_Lno_obnodor_android_support_v18_scanner_ScanCallback_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_FlushPendingScanResults_Lno_obnodor_android_support_v18_scanner_ScanCallback_));
            return cb_flushPendingScanResults_Lno_obnodor_android_support_v18_scanner_ScanCallback_;
        }

        /// <summary>
        /// Runs when Java calls flushPendingScanResults on an object backed by a managed subclass.
        /// It turns the raw JNI handles into managed peers, then dispatches to the override.
        /// </summary>
        static void n_FlushPendingScanResults_Lno_obnodor_android_support_v18_scanner_ScanCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer is used because the JNI call frame owns these references; the wrappers
            // must not free them.
            var scanner = global::Java.Lang.Object.GetObject<BluetoothLeScannerCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var callback = global::Java.Lang.Object.GetObject<ScanCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
            scanner.FlushPendingScanResults (callback);
        }

        /// <summary>
        /// Abstract, with no JNI body here; a managed subclass supplies the code, and Java reaches
        /// it through the handler named in this attribute.
        /// </summary>
        [global::Android.Runtime.Register ("flushPendingScanResults", "(Lno/obnodor/android/support/v18/scanner/ScanCallback;)V", "GetFlushPendingScanResults_Lno_obnodor_android_support_v18_scanner_ScanCallback_Handler")]
        public abstract void FlushPendingScanResults (ScanCallback p0);

        /// <summary>
        /// Scans with results delivered through callbackIntent rather than a callback object. This
        /// overload needs context, and stopping the scan goes through StopScan(Context,
        /// PendingIntent).
        /// </summary>
        [global::Android.Runtime.Register ("startScan", "(Ljava/util/List;Lno/obnodor/android/support/v18/scanner/ScanSettings;Landroid/content/Context;Landroid/app/PendingIntent;)V", "")]
        public unsafe void StartScan (IList<ScanFilter> filters, ScanSettings settings, global::Android.Content.Context context, global::Android.App.PendingIntent callbackIntent)
        {
            const string id = "startScan.(Ljava/util/List;Lno/obnodor/android/support/v18/scanner/ScanSettings;Landroid/content/Context;Landroid/app/PendingIntent;)V";
            // Copies the managed filter list into a new Java list and returns a local reference,
            // which the finally block deletes.
            IntPtr nativeFilters = global::Android.Runtime.JavaList<ScanFilter>.ToLocalJniHandle (filters);
            try {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [4];
                args [0] = new global::Java.Interop.JniArgumentValue (nativeFilters);
                // A null managed argument becomes IntPtr.Zero, which Java receives as null.
                // Whether null is accepted is up to the Java method.
                args [1] = new global::Java.Interop.JniArgumentValue ((settings == null) ? IntPtr.Zero : settings.Handle);
                args [2] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                args [3] = new global::Java.Interop.JniArgumentValue ((callbackIntent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callbackIntent).Handle);
                // Calls the Java method non-virtually, so the Java implementation on this class
                // runs even when the object is a managed subclass.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
            } finally {
                // Frees the temporary list reference after the call. Without this, repeated scans
                // would use up local reference slots in the current JNI frame.
                JNIEnv.DeleteLocalRef (nativeFilters);
                // Keeps each managed wrapper reachable until the call returns, so the garbage
                // collector cannot finalize it and release the Java object while its handle is
                // still in use.
                GC.KeepAlive (filters);
                GC.KeepAlive (settings);
                GC.KeepAlive (context);
                GC.KeepAlive (callbackIntent);
            }
        }

        /// <summary>
        /// Callback-based overload; the same callback instance must later go to
        /// StopScan(ScanCallback) to end the scan.
        /// </summary>
        [global::Android.Runtime.Register ("startScan", "(Ljava/util/List;Lno/obnodor/android/support/v18/scanner/ScanSettings;Lno/obnodor/android/support/v18/scanner/ScanCallback;)V", "")]
        public unsafe void StartScan (IList<ScanFilter> filters, ScanSettings settings, ScanCallback callback)
        {
            const string id = "startScan.(Ljava/util/List;Lno/obnodor/android/support/v18/scanner/ScanSettings;Lno/obnodor/android/support/v18/scanner/ScanCallback;)V";
            IntPtr nativeFilters = global::Android.Runtime.JavaList<ScanFilter>.ToLocalJniHandle (filters);
            try {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [3];
                args [0] = new global::Java.Interop.JniArgumentValue (nativeFilters);
                args [1] = new global::Java.Interop.JniArgumentValue ((settings == null) ? IntPtr.Zero : settings.Handle);
                args [2] = new global::Java.Interop.JniArgumentValue ((callback == null) ? IntPtr.Zero : callback.Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
            } finally {
                JNIEnv.DeleteLocalRef (nativeFilters);
                GC.KeepAlive (filters);
                GC.KeepAlive (settings);
                GC.KeepAlive (callback);
            }
        }

        /// <summary>
        /// Like the three-argument overload, but it also passes handler to the Java method; a null
        /// handler becomes a Java null.
        /// </summary>
        [global::Android.Runtime.Register ("startScan", "(Ljava/util/List;Lno/obnodor/android/support/v18/scanner/ScanSettings;Lno/obnodor/android/support/v18/scanner/ScanCallback;Landroid/os/Handler;)V", "")]
        public unsafe void StartScan (IList<ScanFilter> filters, ScanSettings settings, ScanCallback callback, global::Android.OS.Handler handler)
        {
            const string id = "startScan.(Ljava/util/List;Lno/obnodor/android/support/v18/scanner/ScanSettings;Lno/obnodor/android/support/v18/scanner/ScanCallback;Landroid/os/Handler;)V";
            IntPtr nativeFilters = global::Android.Runtime.JavaList<ScanFilter>.ToLocalJniHandle (filters);
            try {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [4];
                args [0] = new global::Java.Interop.JniArgumentValue (nativeFilters);
                args [1] = new global::Java.Interop.JniArgumentValue ((settings == null) ? IntPtr.Zero : settings.Handle);
                args [2] = new global::Java.Interop.JniArgumentValue ((callback == null) ? IntPtr.Zero : callback.Handle);
                args [3] = new global::Java.Interop.JniArgumentValue ((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
            } finally {
                JNIEnv.DeleteLocalRef (nativeFilters);
                GC.KeepAlive (filters);
                GC.KeepAlive (settings);
                GC.KeepAlive (callback);
                GC.KeepAlive (handler);
            }
        }

        /// <summary>
        /// Takes only the callback; no filters or settings are sent, so the Java side chooses what
        /// to use.
        /// </summary>
        [global::Android.Runtime.Register ("startScan", "(Lno/obnodor/android/support/v18/scanner/ScanCallback;)V", "")]
        public unsafe void StartScan (ScanCallback callback)
        {
            const string id = "startScan.(Lno/obnodor/android/support/v18/scanner/ScanCallback;)V";
            try {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
                args [0] = new global::Java.Interop.JniArgumentValue ((callback == null) ? IntPtr.Zero : callback.Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
            } finally {
                GC.KeepAlive (callback);
            }
        }

        /// <summary>
        /// Stops a scan started with a PendingIntent. context and callbackIntent are passed through
        /// to Java for it to identify which scan to stop.
        /// </summary>
        [global::Android.Runtime.Register ("stopScan", "(Landroid/content/Context;Landroid/app/PendingIntent;)V", "")]
        public unsafe void StopScan (global::Android.Content.Context context, global::Android.App.PendingIntent callbackIntent)
        {
            const string id = "stopScan.(Landroid/content/Context;Landroid/app/PendingIntent;)V";
            try {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [2];
                args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                args [1] = new global::Java.Interop.JniArgumentValue ((callbackIntent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callbackIntent).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
            } finally {
                GC.KeepAlive (context);
                GC.KeepAlive (callbackIntent);
            }
        }

        /// <summary>
        /// Stops a scan started with one of the callback overloads.
        /// </summary>
        [global::Android.Runtime.Register ("stopScan", "(Lno/obnodor/android/support/v18/scanner/ScanCallback;)V", "")]
        public unsafe void StopScan (ScanCallback callback)
        {
            const string id = "stopScan.(Lno/obnodor/android/support/v18/scanner/ScanCallback;)V";
            try {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
                args [0] = new global::Java.Interop.JniArgumentValue ((callback == null) ? IntPtr.Zero : callback.Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
            } finally {
                GC.KeepAlive (callback);
            }
        }
    }

    // Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.support.v18.scanner']/class[@name='ScanCallback']"
    [global::Android.Runtime.Register("no/obnodor/android/support/v18/scanner/ScanCallback", DoNotGenerateAcw=true)]
    internal class ScanCallbackInvoker : ScanCallback
    {
        /// <summary>
        /// Peer table for the invoker, keyed to the Java ScanCallback class but tied to this
        /// managed type. The runtime uses this type when it wraps a Java ScanCallback that has no
        /// other managed peer.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("no/obnodor/android/support/v18/scanner/ScanCallback", typeof (ScanCallbackInvoker));

        /// <summary>
        /// Used only to wrap existing Java objects; it never creates a Java instance itself.
        /// </summary>
        public ScanCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }
    }
}

namespace NO.Obnodor.Android.Support.V18.Scanner
{
    // Metadata.xml XPath reference: path="/api/package[@name='no.obnodor.android.support.v18.scanner']/class[@name='PendingIntentReceiver']"
    [global::Android.Runtime.Register ("no/obnodor/android/support/v18/scanner/PendingIntentReceiver", DoNotGenerateAcw=true)]
    public class PendingIntentReceiver : global::Android.Content.BroadcastReceiver
    {
        /// <summary>
        /// JNI class and method-ID cache for the Java receiver class, used by the constructor and
        /// by OnReceive.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("no/obnodor/android/support/v18/scanner/PendingIntentReceiver", typeof (PendingIntentReceiver));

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
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java receiver without creating a new Java object.
        /// </summary>
        protected PendingIntentReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java receiver through the no-argument Java constructor and binds it to
        /// this managed object.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe PendingIntentReceiver () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string id = "()V";

            // When a handle is already set, the Java object already exists, so a second one is not
            // created.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // Passing GetType() lets the runtime build the Java object for the actual managed
            // subclass, not always for the base class.
            var reference = _members.InstanceMethods.StartCreateInstance (id, GetType (), null);
            // Binds the new Java object to this wrapper, which takes over the local reference.
            SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor on the object allocated in the previous step; this step
            // must follow SetHandle because it uses this wrapper's handle.
            _members.InstanceMethods.FinishCreateInstance (id, this, null);
        }

        /// <summary>
        /// Caches the delegate Java uses to reach managed OnReceive overrides, so it is built only
        /// once.
        /// </summary>
        static Delegate cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;

        static Delegate GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler ()
        {
            if (cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ == null)
                cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnReceive_Landroid_content_Context_Landroid_content_Intent_));
            return cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
        }

        /// <summary>
        /// Entry point from Java for onReceive on a receiver with a managed subclass. It wraps the
        /// context and intent handles and calls the managed override.
        /// </summary>
        static void n_OnReceive_Landroid_content_Context_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_intent)
        {
            var receiver = global::Java.Lang.Object.GetObject<PendingIntentReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            var intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
            receiver.OnReceive (context, intent);
        }

        /// <summary>
        /// Default body that forwards to the Java onReceive; a managed subclass can override it,
        /// and Java reaches that override through the handler named here.
        /// </summary>
        [global::Android.Runtime.Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler")]
        public override unsafe void OnReceive (global::Android.Content.Context context, global::Android.Content.Intent intent)
        {
            const string id = "onReceive.(Landroid/content/Context;Landroid/content/Intent;)V";
            try {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [2];
                args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                args [1] = new global::Java.Interop.JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
                // Uses the virtual invocation helper, which checks the peer's runtime type to
                // choose virtual or non-virtual dispatch on the Java side.
                _members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
            } finally {
                GC.KeepAlive (context);
                GC.KeepAlive (intent);
            }
        }
    }
}
