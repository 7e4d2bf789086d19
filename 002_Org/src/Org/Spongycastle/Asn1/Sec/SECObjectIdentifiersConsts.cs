/*
 * Binds the Java interface org/spongycastle/asn1/sec/SECObjectIdentifiers for Xamarin.Android. The
 * invoker wraps a Java object handle: its constructor checks the handle's Java type, then keeps a
 * global reference to the object's class. ThresholdClass returns that reference, and Dispose
 * releases it.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Org.Spongycastle.Asn1.Sec
{
    /// <summary>
    /// Wrapper to make Sec.SECObjectIdentifiers available
    /// </summary>
    [global::Android.Runtime.Register("org/spongycastle/asn1/sec/SECObjectIdentifiers", DoNotGenerateAcw = true)]
    [Obsolete("Use the 'SECObjectIdentifiers' type. This type will be removed in a future release.", true)]
    public abstract class SECObjectIdentifiersConsts : SECObjectIdentifiers
    {
        /// <summary>
        /// A private constructor on an abstract class means no instances, and no subclasses outside
        /// this class body.
        /// </summary>
        private SECObjectIdentifiersConsts()
        { }
    }

    [global::Android.Runtime.Register("org/spongycastle/asn1/sec/SECObjectIdentifiers", DoNotGenerateAcw = true)]
    internal class ISECObjectIdentifiersInvoker : global::Java.Lang.Object, ISECObjectIdentifiers
    {
        /// <summary>
        /// All invokers share one members object, looked up by the JNI type name; java_class_ref
        /// reads its class handle.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/asn1/sec/SECObjectIdentifiers", typeof(ISECObjectIdentifiersInvoker));

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        IntPtr class_ref;

        public new static ISECObjectIdentifiers GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<ISECObjectIdentifiers>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            // Validate runs before the base constructor, so a handle of the wrong Java type throws
            // InvalidCastException before the wrapper takes the handle.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "org.spongycastle.asn1.sec.SECObjectIdentifiers"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
            {
                // Only a nonzero reference is deleted; zeroing it afterwards makes a second
                // Dispose skip the delete.
                JNIEnv.DeleteGlobalRef(this.class_ref);
            }

            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public ISECObjectIdentifiersInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // The local class reference is made global so it outlives the current JNI frame, then
            // the local one is freed.
            IntPtr local_ref = JNIEnv.GetObjectClass(this.Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }
    }
}
