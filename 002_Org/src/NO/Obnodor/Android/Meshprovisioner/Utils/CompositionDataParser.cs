/*
 * Exposes the static formatting methods of a Java helper class to managed code. Each Format*
 * method puts an int and a bool into a two-slot JNI argument buffer. It then calls the static Java
 * method with the same name and signature through the shared _members table and turns the returned
 * Java string into a managed string. The formatting itself happens on the Java side, and none of
 * these methods needs an instance. The public constructor exists only to create a Java-side object
 * of this class.
 */
using Android.Runtime;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System;
using Java.Interop;


namespace NO.Obnodor.Android.Meshprovisioner.Utils
{

	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/utils/CompositionDataParser", DoNotGenerateAcw=true)]
	public class CompositionDataParser : global::Java.Lang.Object {
		/// <summary>
		/// Per-class lookup table that ties this type to its Java class path. Every call below
		/// finds its Java method through this table, so the path string must match the Java class
		/// exactly or every call fails at runtime.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/utils/CompositionDataParser", typeof (CompositionDataParser));

		/// <summary>
		/// Raw JNI handle of the Java class, read from _members; ThresholdClass returns the same
		/// value.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the runtime the shared _members table, so instance calls on this peer resolve
			// against this Java class.
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer says whether this peer
		/// takes ownership of javaReference or only borrows it.
		/// </summary>
		protected CompositionDataParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe CompositionDataParser () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this peer, so creating
			// a second one here would leave one of them unused.
			if (Handle != IntPtr.Zero)
				return;

			// Creation is split in two so that SetHandle can run between the steps, which means
			// the peer already holds its Java reference when FinishCreateInstance completes the
			// no-argument constructor.
			var reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef makes this peer take over the local reference returned by
			// StartCreateInstance.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Register ("formatCompanyIdentifier", "(IZ)Ljava/lang/String;", "")]
		public static unsafe string FormatCompanyIdentifier (int companyIdentifier, bool add0x)
		{
			// The arguments live on the stack only for this call, and their order must follow the
			// (IZ) signature: int first, then boolean. For FormatCompanyIdentifier(5, true), slot
			// 0 holds 5 and slot 1 holds true.
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (companyIdentifier);
			args [1] = new JniArgumentValue (add0x);
			// The lookup key is the method name plus its JNI signature; if either differs from the
			// Java method, the call fails at runtime.
			var result = _members.StaticMethods.InvokeObjectMethod ("formatCompanyIdentifier.(IZ)Ljava/lang/String;", args);
			// The local string reference is converted and released here, so no Java reference
			// outlives the call.
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("formatFeatures", "(IZ)Ljava/lang/String;", "")]
		public static unsafe string FormatFeatures (int features, bool add0x)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (features);
			args [1] = new JniArgumentValue (add0x);
			var result = _members.StaticMethods.InvokeObjectMethod ("formatFeatures.(IZ)Ljava/lang/String;", args);
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("formatModelIdentifier", "(IZ)Ljava/lang/String;", "")]
		public static unsafe string FormatModelIdentifier (int modelId, bool add0x)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (modelId);
			args [1] = new JniArgumentValue (add0x);
			var result = _members.StaticMethods.InvokeObjectMethod ("formatModelIdentifier.(IZ)Ljava/lang/String;", args);
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("formatProductIdentifier", "(IZ)Ljava/lang/String;", "")]
		public static unsafe string FormatProductIdentifier (int productIdentifier, bool add0x)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (productIdentifier);
			args [1] = new JniArgumentValue (add0x);
			var result = _members.StaticMethods.InvokeObjectMethod ("formatProductIdentifier.(IZ)Ljava/lang/String;", args);
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("formatReplayProtectionCount", "(IZ)Ljava/lang/String;", "")]
		public static unsafe string FormatReplayProtectionCount (int replayProtectionCount, bool add0x)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (replayProtectionCount);
			args [1] = new JniArgumentValue (add0x);
			var result = _members.StaticMethods.InvokeObjectMethod ("formatReplayProtectionCount.(IZ)Ljava/lang/String;", args);
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("formatVersionIdentifier", "(IZ)Ljava/lang/String;", "")]
		public static unsafe string FormatVersionIdentifier (int versionIdentifier, bool add0x)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (versionIdentifier);
			args [1] = new JniArgumentValue (add0x);
			var result = _members.StaticMethods.InvokeObjectMethod ("formatVersionIdentifier.(IZ)Ljava/lang/String;", args);
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
