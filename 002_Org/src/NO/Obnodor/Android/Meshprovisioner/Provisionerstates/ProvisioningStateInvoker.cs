/*
 * Wraps a Java ProvisioningState object whose concrete Java class has no managed type of its own,
 * so C# code can still use the abstract ProvisioningState. Each override forwards to Java through
 * the shared static _members table. Every call uses abstract (virtual) invocation, so the
 * implementation in the Java object's own subclass runs. ParseData copies the managed bytes into a
 * new Java array, calls Java, copies any changes back, and then frees that array's local
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Provisionerstates
{
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState", DoNotGenerateAcw=true)]
	internal class ProvisioningStateInvoker : ProvisioningState {
		/// <summary>
		/// The runtime uses this constructor to bind an existing Java instance. transfer tells the
		/// base how to treat ownership of the incoming reference.
		/// </summary>
		public ProvisioningStateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState']/method[@name='executeSend' and count(parameter)=0]"
		[Register ("executeSend", "()V", "GetExecuteSendHandler")]
		public override unsafe void ExecuteSend ()
		{
			// The id is the Java method name, a dot, and its JNI signature. "()V" means no
			// parameters and no result.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("executeSend.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState']/method[@name='getState' and count(parameter)=0]"
		[Register ("getState", "()Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;", "GetGetStateHandler")]
		public override unsafe global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State GetState ()
		{
			// Java returns a local reference. TransferLocalRef hands ownership of it to GetObject,
			// so this method deletes no reference itself.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getState.()Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState']/method[@name='parseData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("parseData", "([B)Z", "GetParseData_arrayBHandler")]
		public override unsafe bool ParseData (byte[] p0)
		{
			var native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The signature "([B)Z" means one byte[] parameter and a boolean result.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("parseData.([B)Z", this, __args);
			} finally {
				// When p0 is null, both the copy-back and the delete are skipped. Otherwise,
				// changes Java made to its array are copied into p0 before the local reference is
				// released.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the Java call and the copy-back have finished.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// A single static lookup table is shared by every invoker instance. It ties the Java class
		/// name to this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState", typeof (ProvisioningStateInvoker));
	}
}
