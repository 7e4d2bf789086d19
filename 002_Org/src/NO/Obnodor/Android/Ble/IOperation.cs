using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Ble {
	// Metadata.xml XPath interface reference: path="/api/package[@name='no.obnodor.android.ble']/interface[@name='Operation']"
	[Register ("no/obnodor/android/ble/Operation", "", "NO.Obnodor.Android.Ble.IOperationInvoker")]
	public partial interface IOperation : IJavaObject, IJavaPeerable {
	}

	[global::Android.Runtime.Register ("no/obnodor/android/ble/Operation", DoNotGenerateAcw=true)]
	internal class IOperationInvoker : global::Java.Lang.Object, global::NO.Obnodor.Android.Ble.IOperation {
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/ble/Operation", typeof (IOperationInvoker));
	
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
	
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
	
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	
		IntPtr class_ref;
	
		public static global::NO.Obnodor.Android.Ble.IOperation? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.IOperation> (handle, transfer);
		}
	
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "no.obnodor.android.ble.Operation"));
			return handle;
		}
	
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
	
		public IOperationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
