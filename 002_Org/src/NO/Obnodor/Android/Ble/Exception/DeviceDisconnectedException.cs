/*
 * Gives C# a peer for a Java exception class that extends ConnectionException, so it can be caught
 * on its own or through the shared base. Its members resolve the Java class through a private
 * static member table, and the public constructor creates a new Java object while the protected
 * one wraps an existing reference.
 */
using System;
using Android.Runtime;

namespace NO.Obnodor.Android.Ble.Exception
{
	[global::Android.Runtime.Register("no/obnodor/android/ble/exception/DeviceDisconnectedException", DoNotGenerateAcw = true)]
	public class DeviceDisconnectedException : global::NO.Obnodor.Android.Ble.Exception.ConnectionException
	{
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("no/obnodor/android/ble/exception/DeviceDisconnectedException", typeof(DeviceDisconnectedException));

		/// <summary>
		/// Hides the base class_ref so callers get this Java class's handle, not the parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap a Java object it already holds; transfer decides whether this peer
		/// takes over and frees the incoming reference.
		/// </summary>
		protected DeviceDisconnectedException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register(".ctor", "()V", "")]
		public unsafe DeviceDisconnectedException() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";
			// Skips creation when the peer is already bound to a Java instance, which avoids
			// making a second Java object.
			if (Handle != IntPtr.Zero)
				return;
			var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
			SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
			// SetHandle above must run before this call, so the Java constructor completes on an
			// object already linked to this managed peer.
			_members.InstanceMethods.FinishCreateInstance(signature, this, null);
		}
	}
}
