/*
 * Wraps a Java ReadRssiRequest so C# code can attach an RSSI callback to it. A static _members
 * table ties the Java class to this type, and the properties report it to the base peer code. With
 * forwards the callback over JNI and wraps the returned reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Ble {
	[global::Android.Runtime.Register ("no/obnodor/android/ble/ReadRssiRequest", DoNotGenerateAcw=true)]
	public sealed partial class ReadRssiRequest : global::NO.Obnodor.Android.Ble.SimpleValueRequest, global::NO.Obnodor.Android.Ble.IOperation {
		/// <summary>
		/// Java class handle for ReadRssiRequest; it hides the base class_ref so lookups through
		/// this type use this class.
		/// </summary>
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

		/// <summary>
		/// Class handle and managed type reported to the base peer code, both taken from _members.
		/// </summary>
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
		/// Wraps an existing Java ReadRssiRequest. The transfer value decides whether this peer
		/// takes ownership of the reference.
		/// </summary>
		internal ReadRssiRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Sends the callback's handle, or IntPtr.Zero for null, to Java with, then wraps the
		/// returned local reference and takes ownership of it. The callback is kept alive until the
		/// call ends so its handle stays valid.
		/// </summary>
		[global::Android.Runtime.Register ("with", "(Lno/obnodor/android/ble/callback/RssiCallback;)Lno/obnodor/android/ble/ReadRssiRequest;", "")]
		public unsafe global::NO.Obnodor.Android.Ble.ReadRssiRequest With (global::NO.Obnodor.Android.Ble.Callback.IRssiCallback callback)
		{
			const string __id = "with.(Lno/obnodor/android/ble/callback/RssiCallback;)Lno/obnodor/android/ble/ReadRssiRequest;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __r = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ReadRssiRequest> (__r.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Member table for the Java ReadRssiRequest class. The With lookup and the handle
		/// properties above depend on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/ble/ReadRssiRequest", typeof (ReadRssiRequest));
	}
}
