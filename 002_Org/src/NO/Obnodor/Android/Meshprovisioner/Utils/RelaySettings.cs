/*
 * Exposes a Java RelaySettings class to managed code, and lets Java call back into managed
 * subclasses that override its members. Managed calls go through the shared static _members table.
 * It resolves each Java method or field from a name-plus-JNI-descriptor string and invokes it on
 * the Java peer held in Handle. For the reverse direction, each Register attribute names a
 * Get...Handler method that lazily builds a cb_ delegate around an n_ method; the n_ method finds
 * the managed peer for the incoming Java reference and calls its virtual member. Constructors
 * first create the Java object, bind its handle to this instance and only then finish creation.
 * The nested invoker wraps Java objects of the RelayState type through raw JNIEnv calls, caching a
 * class reference and method IDs per instance.
 */
using Android.OS;
using Android.Runtime;
using System;
using System.ComponentModel;
using System.Diagnostics;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Utils
{
    [Register("no/obnodor/android/meshprovisioner/utils/RelaySettings", DoNotGenerateAcw = true)]
    public partial class RelaySettings : Java.Lang.Object, IParcelable
    {
        /// <summary>
        /// The Register names tie these constants to Java static fields of the same name; as C#
        /// consts their values are copied into calling code at build time rather than read from
        /// Java.
        /// </summary>
        [Register("RELAY_FEATURE_DISABLED")]
        public const int RelayFeatureDisabled = 0;
        [Register("RELAY_FEATURE_ENABLED")]
        public const int RelayFeatureEnabled = 1;
        [Register("RELAY_FEATURE_NOT_SUPPORTED")]
        public const int RelayFeatureNotSupported = 2;

        /// <summary>
        /// Keyed by the Java class path and this managed type; every instance call, static call and
        /// field read in the class resolves its Java member through this one shared table.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("no/obnodor/android/meshprovisioner/utils/RelaySettings", typeof(RelaySettings));

        /// <summary>
        /// Each cb_ field stays null until its Get...Handler method first runs, then holds that
        /// delegate for every later request.
        /// </summary>
        private static Delegate cb_getRelayIntervalSteps;
        private static Delegate cb_getRelayTransmitCount;
        private static Delegate cb_getRetransmissionIntervals;
        private static Delegate cb_getTotalTransmissionsCount;
        private static Delegate cb_describeContents;
        private static Delegate cb_writeToParcel_Landroid_os_Parcel_I;

        [Register("CREATOR")]
        public static IParcelableCreator Creator
        {
            get
            {
                // The id is the field name plus its JNI type descriptor, so the lookup fails if
                // either part differs from the Java declaration.
                const string fieldId = "CREATOR.Landroid/os/Parcelable$Creator;";
                JniObjectReference value = _members.StaticFields.GetObjectValue(fieldId);
                // The static field is read from Java on every access; TransferLocalRef lets the
                // returned wrapper take over, and then release, the local reference that
                // GetObjectValue produced.
                return Java.Lang.Object.GetObject<IParcelableCreator>(value.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same class handle as ThresholdClass; it points at the RelaySettings class itself, not at
        /// the runtime class of any one instance.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether this wrapper takes over
        /// the given reference or leaves ownership with the caller.
        /// </summary>
        protected RelaySettings(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/os/Parcel;)V", "")]
        protected unsafe RelaySettings(Parcel @in) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/os/Parcel;)V";

            // Handle is already set when the Java object was created first and this managed peer
            // is being attached to it, so creating a second Java object must be skipped.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null Parcel is passed to Java as a null reference rather than failing here.
                args[0] = new JniArgumentValue(@in == null ? IntPtr.Zero : @in.Handle);
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                // The handle has to be bound between the start and finish calls, so the new Java
                // object is linked to this managed instance before its creation completes.
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Only the raw Handle went into args, so the Parcel wrapper must stay reachable
                // until the JNI call returns, or its reference could be released mid-call.
                GC.KeepAlive(@in);
            }
        }

        /// <summary>
        /// Both ints go to Java unchanged; this code does no range check on either value.
        /// </summary>
        [Register(".ctor", "(II)V", "")]
        public unsafe RelaySettings(int relayTransmitCount, int relayIntervalSteps) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(II)V";

            if (Handle != IntPtr.Zero)
                return;

            // No KeepAlive is needed here because both arguments are plain ints, with no wrapper
            // whose handle could be collected.
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(relayTransmitCount);
            args[1] = new JniArgumentValue(relayIntervalSteps);
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }

        /// <summary>
        /// The Register attribute on the getter below names this method; wrapping with
        /// JNINativeWrapper keeps managed exceptions from unwinding straight into Java frames.
        /// </summary>
        private static Delegate GetGetRelayIntervalStepsHandler()
        {
            if (cb_getRelayIntervalSteps == null)
                cb_getRelayIntervalSteps = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetRelayIntervalSteps));
            return cb_getRelayIntervalSteps;
        }

        /// <summary>
        /// Java calls this for an object whose class is a managed subclass; DoNotTransfer leaves
        /// the JNI-owned reference alone, and calling the virtual property runs any managed
        /// override.
        /// </summary>
        private static int n_GetRelayIntervalSteps(IntPtr jnienv, IntPtr native__this)
        {
            RelaySettings self = Java.Lang.Object.GetObject<RelaySettings>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.RelayIntervalSteps;
        }

        public virtual unsafe int RelayIntervalSteps
        {
            [Register("getRelayIntervalSteps", "()I", "GetGetRelayIntervalStepsHandler")]
            get
            {
                const string methodId = "getRelayIntervalSteps.()I";
                // The id "getRelayIntervalSteps.()I" means no parameters and an int result, so
                // args is null; the value comes entirely from the Java object.
                return _members.InstanceMethods.InvokeVirtualInt32Method(methodId, this, null);
            }
        }

        private static Delegate GetGetRelayTransmitCountHandler()
        {
            // Same lazy caching as the interval-steps handler, backed by its own field.
            if (cb_getRelayTransmitCount == null)
                cb_getRelayTransmitCount = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetRelayTransmitCount));
            return cb_getRelayTransmitCount;
        }

        private static int n_GetRelayTransmitCount(IntPtr jnienv, IntPtr native__this)
        {
            // Looks up the existing managed peer rather than creating one, then defers to the
            // virtual property.
            RelaySettings self = Java.Lang.Object.GetObject<RelaySettings>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.RelayTransmitCount;
        }

        public virtual unsafe int RelayTransmitCount
        {
            [Register("getRelayTransmitCount", "()I", "GetGetRelayTransmitCountHandler")]
            get
            {
                const string methodId = "getRelayTransmitCount.()I";
                // Reads the count from the Java object on each access; nothing is cached on the
                // managed side.
                return _members.InstanceMethods.InvokeVirtualInt32Method(methodId, this, null);
            }
        }

        private static Delegate GetGetRetransmissionIntervalsHandler()
        {
            // The built delegate is cached in cb_getRetransmissionIntervals, which is only ever
            // written while it is still null.
            if (cb_getRetransmissionIntervals == null)
                cb_getRetransmissionIntervals = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetRetransmissionIntervals));
            return cb_getRetransmissionIntervals;
        }

        private static int n_GetRetransmissionIntervals(IntPtr jnienv, IntPtr native__this)
        {
            // Routes a Java call into the managed RetransmissionIntervals property, which a
            // subclass may override.
            RelaySettings self = Java.Lang.Object.GetObject<RelaySettings>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.RetransmissionIntervals;
        }

        public virtual unsafe int RetransmissionIntervals
        {
            [Register("getRetransmissionIntervals", "()I", "GetGetRetransmissionIntervalsHandler")]
            get
            {
                const string methodId = "getRetransmissionIntervals.()I";
                // Returns whatever int Java's getRetransmissionIntervals produces; no derivation
                // happens in managed code.
                return _members.InstanceMethods.InvokeVirtualInt32Method(methodId, this, null);
            }
        }

        private static Delegate GetGetTotalTransmissionsCountHandler()
        {
            // Built on the first request and reused by every later one.
            if (cb_getTotalTransmissionsCount == null)
                cb_getTotalTransmissionsCount = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetTotalTransmissionsCount));
            return cb_getTotalTransmissionsCount;
        }

        private static int n_GetTotalTransmissionsCount(IntPtr jnienv, IntPtr native__this)
        {
            // Entry point for Java calls on managed subclasses; it dispatches to the possibly
            // overridden property.
            RelaySettings self = Java.Lang.Object.GetObject<RelaySettings>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.TotalTransmissionsCount;
        }

        public virtual unsafe int TotalTransmissionsCount
        {
            [Register("getTotalTransmissionsCount", "()I", "GetGetTotalTransmissionsCountHandler")]
            get
            {
                const string methodId = "getTotalTransmissionsCount.()I";
                // The total is computed on the Java side; this getter only forwards the call and
                // returns the int.
                return _members.InstanceMethods.InvokeVirtualInt32Method(methodId, this, null);
            }
        }

        private static Delegate GetDescribeContentsHandler()
        {
            // Part of the Parcelable callback path; it is built once and then reused.
            if (cb_describeContents == null)
                cb_describeContents = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_DescribeContents));
            return cb_describeContents;
        }

        private static int n_DescribeContents(IntPtr jnienv, IntPtr native__this)
        {
            RelaySettings self = Java.Lang.Object.GetObject<RelaySettings>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Lets a managed override of DescribeContents answer when Java asks this object
            // directly.
            return self.DescribeContents();
        }

        [Register("describeContents", "()I", "GetDescribeContentsHandler")]
        public virtual unsafe int DescribeContents()
        {
            const string methodId = "describeContents.()I";
            // Parcelable member forwarded unchanged to Java's describeContents.
            return _members.InstanceMethods.InvokeVirtualInt32Method(methodId, this, null);
        }

        [Register("isRelaySupported", "(I)Z", "")]
        public static unsafe bool IsRelaySupported(int relay)
        {
            // Goes through StaticMethods, so no Java instance or handle is needed; the int reaches
            // Java unchanged, and the result is whatever Java decides.
            const string methodId = "isRelaySupported.(I)Z";
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(relay);
            return _members.StaticMethods.InvokeBooleanMethod(methodId, args);
        }

        private static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler()
        {
            // This handler uses a marshal type that takes an extra object reference and an int,
            // matching writeToParcel's parameters.
            if (cb_writeToParcel_Landroid_os_Parcel_I == null)
                cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_V(n_WriteToParcel_Landroid_os_Parcel_I));
            return cb_writeToParcel_Landroid_os_Parcel_I;
        }

        private static void n_WriteToParcel_Landroid_os_Parcel_I(IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
        {
            RelaySettings self = Java.Lang.Object.GetObject<RelaySettings>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer because the Parcel reference belongs to the Java caller; the wrapper
            // must not release it.
            Parcel dest = Java.Lang.Object.GetObject<Parcel>(native_dest, JniHandleOwnership.DoNotTransfer);
            // The int is cast without checking, so unknown bits survive as an unnamed enum value.
            ParcelableWriteFlags flags = (ParcelableWriteFlags)native_flags;
            self.WriteToParcel(dest, flags);
        }

        [Register("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
        public virtual unsafe void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
        {
            const string methodId = "writeToParcel.(Landroid/os/Parcel;I)V";
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // A null dest becomes a null Java reference, and flags travel back to Java as
                // their raw int.
                args[0] = new JniArgumentValue(dest == null ? IntPtr.Zero : dest.Handle);
                args[1] = new JniArgumentValue((int)flags);
                _members.InstanceMethods.InvokeVirtualVoidMethod(methodId, this, args);
            }
            finally
            {
                // Keeps dest alive until Java has finished writing, because only its handle was
                // passed.
                GC.KeepAlive(dest);
            }
        }

        /// <summary>
        /// Managed view of a Java object of the RelayState type; it reaches annotationType, equals,
        /// hashCode and toString through raw JNIEnv calls instead of the shared member table.
        /// </summary>
        [Register("no/obnodor/android/meshprovisioner/utils/RelaySettings$RelayState", DoNotGenerateAcw = true)]
        internal class IRelayStateInvoker : Java.Lang.Object, IRelayState
        {
            private static readonly JniPeerMembers _members = new XAPeerMembers("no/obnodor/android/meshprovisioner/utils/RelaySettings$RelayState", typeof(IRelayStateInvoker));

            /// <summary>
            /// A per-instance global reference to the wrapped object's own runtime class; it is
            /// created in the constructor and deleted in Dispose.
            /// </summary>
            private IntPtr class_ref;

            private static Delegate cb_annotationType;
            /// <summary>
            /// Each id_ field caches a method ID looked up against class_ref on first use; zero
            /// means not yet looked up.
            /// </summary>
            private IntPtr id_annotationType;
            private static Delegate cb_equals_Ljava_lang_Object_;
            private IntPtr id_equals_Ljava_lang_Object_;
            private static Delegate cb_hashCode;
            private IntPtr id_hashCode;
            private static Delegate cb_toString;
            private IntPtr id_toString;

            private static IntPtr java_class_ref
            {
                // Refers to the RelayState type itself; Validate uses it to check incoming
                // handles.
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                // Unlike the outer class, this returns the wrapped object's actual class instead
                // of the shared type reference.
                get { return class_ref; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            public static IRelayState GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                // Returns the managed wrapper for the handle, with transfer deciding who owns the
                // reference.
                return Java.Lang.Object.GetObject<IRelayState>(handle, transfer);
            }

            private static IntPtr Validate(IntPtr handle)
            {
                // Runs before the base constructor stores the handle, so an object of the wrong
                // type is rejected with an InvalidCastException that names its real Java class.
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'no.obnodor.android.meshprovisioner.utils.RelaySettings.RelayState'.");
                return handle;
            }

            protected override void Dispose(bool disposing)
            {
                // Deleting the global reference only when it is non-zero, then zeroing it, means a
                // repeated Dispose does not delete it twice.
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            public IRelayStateInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                // GetObjectClass yields a local reference that is only valid in the current JNI
                // frame, so it is promoted to a global one and the local is freed.
                IntPtr localRef = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(localRef);
                JNIEnv.DeleteLocalRef(localRef);
            }

            private static Delegate GetAnnotationTypeHandler()
            {
                if (cb_annotationType == null)
                    cb_annotationType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_AnnotationType));
                return cb_annotationType;
            }

            private static IntPtr n_AnnotationType(IntPtr jnienv, IntPtr native__this)
            {
                IRelayState self = Java.Lang.Object.GetObject<IRelayState>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // ToLocalJniHandle hands Java a fresh local reference to the returned Class.
                return JNIEnv.ToLocalJniHandle(self.AnnotationType());
            }

            public Java.Lang.Class AnnotationType()
            {
                if (id_annotationType == IntPtr.Zero)
                    id_annotationType = JNIEnv.GetMethodID(class_ref, "annotationType", "()Ljava/lang/Class;");
                // TransferLocalRef gives the result's local reference to the Class wrapper.
                return Java.Lang.Object.GetObject<Java.Lang.Class>(JNIEnv.CallObjectMethod(Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
            }

            private static Delegate GetEquals_Ljava_lang_Object_Handler()
            {
                if (cb_equals_Ljava_lang_Object_ == null)
                    cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_Equals_Ljava_lang_Object_));
                return cb_equals_Ljava_lang_Object_;
            }

            private static bool n_Equals_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
            {
                IRelayState self = Java.Lang.Object.GetObject<IRelayState>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The argument is wrapped without taking ownership; a null reference yields a null
                // obj.
                Java.Lang.Object obj = Java.Lang.Object.GetObject<Java.Lang.Object>(native_obj, JniHandleOwnership.DoNotTransfer);
                return self.Equals(obj);
            }

            public unsafe bool Equals(Java.Lang.Object obj)
            {
                if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
                    id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID(class_ref, "equals", "(Ljava/lang/Object;)Z");
                JValue* args = stackalloc JValue[1];
                // A null obj is sent as a null reference, and Java's equals decides the result.
                args[0] = new JValue(obj == null ? IntPtr.Zero : obj.Handle);
                return JNIEnv.CallBooleanMethod(Handle, id_equals_Ljava_lang_Object_, args);
            }

            private static Delegate GetGetHashCodeHandler()
            {
                if (cb_hashCode == null)
                    cb_hashCode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetHashCode));
                return cb_hashCode;
            }

            private static int n_GetHashCode(IntPtr jnienv, IntPtr native__this)
            {
                IRelayState self = Java.Lang.Object.GetObject<IRelayState>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Answers Java's hashCode through the managed GetHashCode.
                return self.GetHashCode();
            }

            public int GetHashCode()
            {
                if (id_hashCode == IntPtr.Zero)
                    id_hashCode = JNIEnv.GetMethodID(class_ref, "hashCode", "()I");
                // Calls Java's hashCode on the wrapped object, using the lazily cached method ID.
                return JNIEnv.CallIntMethod(Handle, id_hashCode);
            }

            private static Delegate GetToStringHandler()
            {
                if (cb_toString == null)
                    cb_toString = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_ToString));
                return cb_toString;
            }

            private static IntPtr n_ToString(IntPtr jnienv, IntPtr native__this)
            {
                IRelayState self = Java.Lang.Object.GetObject<IRelayState>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // NewString builds a Java string from the managed result for Java to receive.
                return JNIEnv.NewString(self.ToString());
            }

            public string ToString()
            {
                if (id_toString == IntPtr.Zero)
                    id_toString = JNIEnv.GetMethodID(class_ref, "toString", "()Ljava/lang/String;");
                // GetString turns the returned Java string into a managed one and, through
                // TransferLocalRef, releases the local reference.
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_toString), JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
