/*
 * Wraps a Java ReliableWriteRequest, a RequestQueue subclass, and adds a way to create one from C#
 * and to abort it. The constructor allocates the Java object over JNI and attaches its handle.
 * Abort forwards to the Java method with no arguments.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Ble {
	[global::Android.Runtime.Register ("no/obnodor/android/ble/ReliableWriteRequest", DoNotGenerateAcw=true)]
	public sealed partial class ReliableWriteRequest : global::NO.Obnodor.Android.Ble.RequestQueue {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:Use automatically implemented properties", Justification="Required to differentiate property override implementation in source.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:Use automatically implemented properties", Justification="Required to differentiate property override implementation in source.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:Use automatically implemented properties", Justification="Required to differentiate property override implementation in source.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer decides ownership of the
		/// reference.
		/// </summary>
		internal ReliableWriteRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The base call starts with no Java object (IntPtr.Zero, DoNotTransfer); the body creates
		/// the Java instance.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ReliableWriteRequest () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, no new Java object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// StartCreateInstance allocates the Java object for the no-argument constructor.
			// SetHandle takes ownership of that local reference before FinishCreateInstance runs,
			// so the peer already has its handle when construction completes.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("abort", "()V", "")]
		public unsafe void Abort ()
		{
			const string __id = "abort.()V";
			// Java abort takes no arguments, so null is passed in place of an argument array.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Member table tying this type to the Java class, used by the constructor, Abort and the
		/// handle properties.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/ble/ReliableWriteRequest", typeof (ReliableWriteRequest));
	}
}
