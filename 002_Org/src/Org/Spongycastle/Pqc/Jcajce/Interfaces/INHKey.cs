using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Pqc.Jcajce.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.pqc.jcajce.interfaces']/interface[@name='NHKey']"
	[Register ("org/spongycastle/pqc/jcajce/interfaces/NHKey", "", "Org.Spongycastle.Pqc.Jcajce.Interfaces.INHKeyInvoker")]
	public partial interface INHKey : IJavaObject, IJavaPeerable {
	}

	[global::Android.Runtime.Register ("org/spongycastle/pqc/jcajce/interfaces/NHKey", DoNotGenerateAcw=true)]
	internal class INHKeyInvoker : global::Java.Lang.Object, global::Org.Spongycastle.Pqc.Jcajce.Interfaces.INHKey {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/pqc/jcajce/interfaces/NHKey", typeof (INHKeyInvoker));
	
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
	
		public static global::Org.Spongycastle.Pqc.Jcajce.Interfaces.INHKey? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pqc.Jcajce.Interfaces.INHKey> (handle, transfer);
		}
	
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.spongycastle.pqc.jcajce.interfaces.NHKey"));
			return handle;
		}
	
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
	
		public INHKeyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
