/*
 * Exposes two static Java helpers that each take a byte array and return an int, plus a
 * no-argument constructor that creates a Java instance. Each helper copies the managed array into
 * a new Java byte array, calls the Java method, copies the Java array back into the caller's array
 * and frees the Java reference. Any change Java makes to the array contents therefore reaches the
 * caller.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace NO.Obnodor.Android.Meshprovisioner.Utils {
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/utils/ParseKeys", DoNotGenerateAcw=true)]
	public class ParseKeys : global::Java.Lang.Object {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the
		/// reference.
		/// </summary>
		protected ParseKeys (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='ParseKeys']/constructor[@name='ParseKeys' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ParseKeys () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			// No arguments are passed. The handle is bound by SetHandle before
			// FinishCreateInstance receives this.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='ParseKeys']/method[@name='getAppKeyIndexInt' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("getAppKeyIndexInt", "([B)I", "")]
		public static unsafe int GetAppKeyIndexInt (byte[] appKeyIndex)
		{
			// NewArray creates a Java byte array holding a copy of appKeyIndex.
			IntPtr native_appKeyIndex = JNIEnv.NewArray (appKeyIndex);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_appKeyIndex);
				return _members.StaticMethods.InvokeInt32Method ("getAppKeyIndexInt.([B)I", __args);
			} finally {
				// Copy-back and delete are skipped when the managed array is null, since there is
				// then nothing to copy into.
				if (appKeyIndex != null) {
					// Copies the Java array back, so the caller's byte[] ends up with whatever
					// contents Java left in it.
					JNIEnv.CopyArray (native_appKeyIndex, appKeyIndex);
					JNIEnv.DeleteLocalRef (native_appKeyIndex);
				}
				global::System.GC.KeepAlive (appKeyIndex);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='ParseKeys']/method[@name='getNetkeyIndexInt' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("getNetkeyIndexInt", "([B)I", "")]
		public static unsafe int GetNetkeyIndexInt (byte[] netKeyIndex)
		{
			// Same copy-in, call and copy-back sequence as GetAppKeyIndexInt, here for
			// getNetkeyIndexInt.
			IntPtr native_netKeyIndex = JNIEnv.NewArray (netKeyIndex);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_netKeyIndex);
				return _members.StaticMethods.InvokeInt32Method ("getNetkeyIndexInt.([B)I", __args);
			} finally {
				if (netKeyIndex != null) {
					JNIEnv.CopyArray (native_netKeyIndex, netKeyIndex);
					JNIEnv.DeleteLocalRef (native_netKeyIndex);
				}
				global::System.GC.KeepAlive (netKeyIndex);
			}
		}

		/// <summary>
		/// Shared JNI member table for the constructor and both static helpers.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/utils/ParseKeys", typeof (ParseKeys));
	}
}
