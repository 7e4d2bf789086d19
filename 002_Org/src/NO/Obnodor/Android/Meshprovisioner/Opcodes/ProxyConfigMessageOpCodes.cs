/*
 * Defines four opcodes for proxy configuration messages as C# constants backed by Java fields,
 * plus the peer plumbing to wrap or create the Java class. The values are 0 to 3 with no gaps or
 * repeats: SetFilterType 0, AddAddress 1, RemoveAddress 2, FilterStatus 3, so they can index an
 * array of length 4 or serve as distinct switch cases.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Opcodes {
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/opcodes/ProxyConfigMessageOpCodes", DoNotGenerateAcw=true)]
	public partial class ProxyConfigMessageOpCodes : global::Java.Lang.Object {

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

		protected ProxyConfigMessageOpCodes (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// One shared peer-member table per type; its JNI name must match the Java class exactly
		/// for construction and lookups to succeed.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/opcodes/ProxyConfigMessageOpCodes", typeof (ProxyConfigMessageOpCodes));

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ProxyConfigMessageOpCodes']/field[@name='ADD_ADDRESS']"
		[Register ("ADD_ADDRESS")]
		public const int AddAddress = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ProxyConfigMessageOpCodes']/field[@name='FILTER_STATUS']"
		[Register ("FILTER_STATUS")]
		public const int FilterStatus = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ProxyConfigMessageOpCodes']/field[@name='REMOVE_ADDRESS']"
		[Register ("REMOVE_ADDRESS")]
		public const int RemoveAddress = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ProxyConfigMessageOpCodes']/field[@name='SET_FILTER_TYPE']"
		[Register ("SET_FILTER_TYPE")]
		public const int SetFilterType = (int) 0;

		/// <summary>
		/// Creates the Java object through its no-argument constructor; the constants are readable
		/// without any instance.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe ProxyConfigMessageOpCodes () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the Java side has already bound a handle, so that no second Java
			// object is made.
			if (Handle != IntPtr.Zero)
				return;


			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
