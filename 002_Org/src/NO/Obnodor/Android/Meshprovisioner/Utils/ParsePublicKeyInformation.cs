/*
 * Exposes one static Java method that takes an int and returns a string, plus a no-argument
 * constructor that creates a Java instance. Both go through the shared _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace NO.Obnodor.Android.Meshprovisioner.Utils {
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/utils/ParsePublicKeyInformation", DoNotGenerateAcw=true)]
	public class ParsePublicKeyInformation : global::Java.Lang.Object {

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
		protected ParsePublicKeyInformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='ParsePublicKeyInformation']/constructor[@name='ParsePublicKeyInformation' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ParsePublicKeyInformation () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			// The handle must be bound by SetHandle before FinishCreateInstance is called with
			// this.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='ParsePublicKeyInformation']/method[@name='parsePublicKeyInformation' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("parsePublicKeyInformation", "(I)Ljava/lang/String;", "")]
		public static unsafe string InvokeParsePublicKeyInformation (int type)
		{
			// On the C# side this method is named InvokeParsePublicKeyInformation, because C# does
			// not allow a member to share its enclosing class's name. The Java name in the key
			// stays parsePublicKeyInformation.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (type);
			// The int is passed to Java unchanged. GetString converts the returned Java string and
			// releases its local reference.
			return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("parsePublicKeyInformation.(I)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Shared JNI member table for the constructor and the static method.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/utils/ParsePublicKeyInformation", typeof (ParsePublicKeyInformation));
	}
}
