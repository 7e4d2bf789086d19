/*
 * Exposes a Java class to .NET through JNI, with a public no-argument constructor and a static
 * method that takes an int and returns the matching Java string as a managed string. Every call is
 * looked up through the shared _members table, which is keyed by the JNI class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Utils {

	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/utils/ParseStaticOutputOOBInformation", DoNotGenerateAcw=true)]
	public class ParseStaticOutputOOBInformation : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object already exists, so the managed peer adopts the given handle
		/// instead of creating a new instance.
		/// </summary>
		protected ParseStaticOutputOOBInformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ParseStaticOutputOOBInformation ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a peer exists, so returning here avoids creating
			// a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			var __rm = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		[global::Android.Runtime.Register ("parseStaticOOBActionInformation", "(I)Ljava/lang/String;", "")]
		public static unsafe string? ParseStaticOOBActionInformation (int type)
		{
			const string __id = "parseStaticOOBActionInformation.(I)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (type);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef lets the conversion release the returned local reference after
				// it reads the string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Resolves JNI class and member IDs by name and signature, and is shared by all members of
		/// the type.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("no/obnodor/android/meshprovisioner/utils/ParseStaticOutputOOBInformation", typeof (ParseStaticOutputOOBInformation));
	}
}
