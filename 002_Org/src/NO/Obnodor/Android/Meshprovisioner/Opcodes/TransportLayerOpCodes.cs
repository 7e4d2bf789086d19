/*
 * Exposes one transport-layer opcode, SarAckOpcode with value 0, as a C# constant backed by a Java
 * field, alongside the peer plumbing for wrapping or creating the Java class. Being const, the
 * value is baked into callers when they are compiled.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Opcodes {
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/opcodes/TransportLayerOpCodes", DoNotGenerateAcw=true)]
	public partial class TransportLayerOpCodes : global::Java.Lang.Object {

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

		protected TransportLayerOpCodes (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Shared by every instance; the constant below is a compile-time literal and never reads
		/// from this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/opcodes/TransportLayerOpCodes", typeof (TransportLayerOpCodes));

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='TransportLayerOpCodes']/field[@name='SAR_ACK_OPCODE']"
		[Register ("SAR_ACK_OPCODE")]
		public const int SarAckOpcode = (int) 0;

		/// <summary>
		/// Builds the Java object with its no-argument constructor, binding the handle before
		/// construction is finished.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe TransportLayerOpCodes () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An existing handle means this wrapper is already bound, so creation is skipped.
			if (Handle != IntPtr.Zero)
				return;


			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
