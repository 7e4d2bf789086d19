/*
 * Gives C# a peer for a Java exception class that extends ConnectionException, so the Java error
 * can be created, thrown and caught from managed code. The static member table resolves the Java
 * class once, and the properties and constructor all reach Java through it. The public constructor
 * builds a new Java object, while the protected one wraps a reference that already exists.
 */
using System;
using Android.Runtime;

namespace NO.Obnodor.Android.Ble.Exception
{
	[global::Android.Runtime.Register("no/obnodor/android/ble/exception/BluetoothDisabledException", DoNotGenerateAcw = true)]
	public class BluetoothDisabledException : global::NO.Obnodor.Android.Ble.Exception.ConnectionException
	{
		/// <summary>
		/// Keyed by this class's Java name and managed type; a subclass that shared its parent's
		/// table would resolve calls against the parent's Java class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("no/obnodor/android/ble/exception/BluetoothDisabledException", typeof(BluetoothDisabledException));

		/// <summary>
		/// Hides the inherited class_ref so it yields this Java class rather than
		/// ConnectionException's.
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

		protected BluetoothDisabledException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register(".ctor", "()V", "")]
		public unsafe BluetoothDisabledException() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";
			// A handle already set means this object is bound to a Java instance, so creating a
			// second one is skipped.
			if (Handle != IntPtr.Zero)
				return;
			var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
			// Takes ownership of the local reference from StartCreateInstance; this has to happen
			// before FinishCreateInstance runs the Java constructor.
			SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance(signature, this, null);
		}
	}
}
