/*
 * Wraps a Java exception class that extends Java.Lang.Exception and is the base of
 * BluetoothDisabledException and DeviceDisconnectedException, so a catch of ConnectionException
 * also matches both. All its members reach Java through one static member table built from the
 * registered class name.
 */
using System;
using Android.Runtime;

namespace NO.Obnodor.Android.Ble.Exception
{
	[global::Android.Runtime.Register("no/obnodor/android/ble/exception/ConnectionException", DoNotGenerateAcw = true)]
	public class ConnectionException : global::Java.Lang.Exception
	{
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("no/obnodor/android/ble/exception/ConnectionException", typeof(ConnectionException));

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
			// With ThresholdType, marks the class this wrapper was made for; the runtime compares
			// it with the object's real type to pick a virtual or non-virtual Java call.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this peer takes over and
		/// later frees the incoming JNI reference.
		/// </summary>
		protected ConnectionException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register(".ctor", "()V", "")]
		public unsafe ConnectionException() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";
			if (Handle != IntPtr.Zero)
				return;
			// Passes the runtime type so a managed subclass gets a Java object of its own class,
			// not a plain ConnectionException.
			var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
			SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the no-argument constructor after SetHandle has bound the peer; args is null
			// because the ()V signature takes nothing.
			_members.InstanceMethods.FinishCreateInstance(signature, this, null);
		}
	}
}
