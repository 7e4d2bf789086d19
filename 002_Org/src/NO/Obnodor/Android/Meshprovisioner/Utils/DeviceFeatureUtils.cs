/*
 * Gives managed code four static yes/no checks on an int. Each check passes the int to the static
 * Java method of the same name and returns its boolean answer. All four share one shape: a
 * one-slot argument buffer, a lookup by name and the (I)Z signature through _members, and a
 * primitive result with no object conversion. The public constructor creates a Java instance, but
 * none of the checks needs one.
 */
using Android.Runtime;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System;
using Java.Interop;


namespace NO.Obnodor.Android.Meshprovisioner.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='DeviceFeatureUtils']"
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/utils/DeviceFeatureUtils", DoNotGenerateAcw=true)]
	public class DeviceFeatureUtils : global::Java.Lang.Object {
		/// <summary>
		/// Ties this type to its Java class path. Every static check resolves its method through
		/// this table, so the path must match exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/utils/DeviceFeatureUtils", typeof (DeviceFeatureUtils));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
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
		/// Used when the runtime wraps an existing Java object; transfer sets ownership of
		/// javaReference.
		/// </summary>
		protected DeviceFeatureUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe DeviceFeatureUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached, so that no second object is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			var reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Register ("supportsFriendFeature", "(I)Z", "")]
		public static unsafe bool SupportsFriendFeature (int feature)
		{
			// One int slot for the (I)Z signature. The same feature value can be passed to each of
			// the four checks.
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (feature);
			// The boolean comes back as a primitive, so unlike string or array results there is no
			// local reference to release.
			return _members.StaticMethods.InvokeBooleanMethod ("supportsFriendFeature.(I)Z", args);
		}

		[Register ("supportsLowPowerFeature", "(I)Z", "")]
		public static unsafe bool SupportsLowPowerFeature (int feature)
		{
			// Same one-slot pattern; only the Java method name changes.
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (feature);
			return _members.StaticMethods.InvokeBooleanMethod ("supportsLowPowerFeature.(I)Z", args);
		}

		[Register ("supportsProxyFeature", "(I)Z", "")]
		public static unsafe bool SupportsProxyFeature (int feature)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (feature);
			return _members.StaticMethods.InvokeBooleanMethod ("supportsProxyFeature.(I)Z", args);
		}

		[Register ("supportsRelayFeature", "(I)Z", "")]
		public static unsafe bool SupportsRelayFeature (int feature)
		{
			// The last check repeats the pattern; a misspelled name or signature in the key would
			// fail only at runtime.
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (feature);
			return _members.StaticMethods.InvokeBooleanMethod ("supportsRelayFeature.(I)Z", args);
		}
	}
}
