/*
 * Wraps a Java class with the same JNI name so managed code can hold its instances. Every member
 * lookup goes through one static peer-member table, and no constructor here creates a new Java
 * object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Data {
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/data/ApplicationKeyDao_MeshNetworkDbSync_Impl", DoNotGenerateAcw=true)]
	public sealed partial class ApplicationKeyDao_MeshNetworkDbSync_Impl : global::Java.Lang.Object {

		internal static IntPtr class_ref {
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
		/// Adopts a Java object that already exists; transfer decides whether this wrapper takes
		/// over the incoming reference or leaves it with the caller.
		/// </summary>
		internal ApplicationKeyDao_MeshNetworkDbSync_Impl (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The JNI name string must match the Java class exactly, or type and member lookups fail
		/// at runtime.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/data/ApplicationKeyDao_MeshNetworkDbSync_Impl", typeof (ApplicationKeyDao_MeshNetworkDbSync_Impl));
	}
}
