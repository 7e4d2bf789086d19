/*
 * Binds the Java class RFU to a managed type, and the only Java constructor shown here takes no
 * arguments. The public constructor creates a new Java instance and binds this object to it. The
 * protected constructor instead binds an already existing Java instance. Both rely on the shared
 * static _members table for class and method lookup.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Provisionerstates {

	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/provisionerstates/RFU", DoNotGenerateAcw=true)]
	public class RFU : global::Java.Lang.Object {

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}


		/// <summary>
		/// Gives the raw JNI class handle, read from _members on each access, to other code in this
		/// assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected RFU (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/provisionerstates/RFU", typeof (RFU));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='RFU']/constructor[@name='RFU' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RFU () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero when this object was bound to an existing Java instance
			// before the body ran. In that case no new Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Start allocates the Java object for the runtime type, which may be a managed
			// subclass. SetHandle then takes over the object's local reference, and only after
			// that can Finish run the Java "()V" constructor on it. Finish needs the handle, so
			// this order must stay.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
