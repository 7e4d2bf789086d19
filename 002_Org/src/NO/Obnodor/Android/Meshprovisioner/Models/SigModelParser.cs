/*
 * Mirrors a Java class's short constants as C# constants and lets managed code construct that
 * class. Reading a constant needs no Java call, while construction goes through the static
 * peer-member table shared by every instance. The four GENERIC values run 4096–4099
 * (0x1000–0x1003), well inside short's range; the two CONFIGURATION values are 0 and 1.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Models {
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/models/SigModelParser", DoNotGenerateAcw=true)]
	public partial class SigModelParser : global::Java.Lang.Object {

		/// <summary>
		/// Gives other code in this assembly the JNI class handle; it belongs to _members, so
		/// callers must not release it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Base-class code compares the runtime type with this to tell an instance of exactly this
		/// class from one of a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected, so only this class and its subclasses can wrap an existing Java reference
		/// with it.
		/// </summary>
		protected SigModelParser (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/models/SigModelParser", typeof (SigModelParser));

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.models']/class[@name='SigModelParser']/field[@name='CONFIGURATION_CLIENT']"
		[Register ("CONFIGURATION_CLIENT")]
		public const short ConfigurationClient = (short) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.models']/class[@name='SigModelParser']/field[@name='CONFIGURATION_SERVER']"
		[Register ("CONFIGURATION_SERVER")]
		public const short ConfigurationServer = (short) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.models']/class[@name='SigModelParser']/field[@name='GENERIC_LEVEL_CLIENT']"
		[Register ("GENERIC_LEVEL_CLIENT")]
		public const short GenericLevelClient = (short) 4099;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.models']/class[@name='SigModelParser']/field[@name='GENERIC_LEVEL_SERVER']"
		[Register ("GENERIC_LEVEL_SERVER")]
		public const short GenericLevelServer = (short) 4098;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.models']/class[@name='SigModelParser']/field[@name='GENERIC_ON_OFF_CLIENT']"
		[Register ("GENERIC_ON_OFF_CLIENT")]
		public const short GenericOnOffClient = (short) 4097;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.models']/class[@name='SigModelParser']/field[@name='GENERIC_ON_OFF_SERVER']"
		[Register ("GENERIC_ON_OFF_SERVER")]
		public const short GenericOnOffServer = (short) 4096;

		/// <summary>
		/// Creates a new Java instance through the Java no-argument constructor, whose JNI
		/// signature is "()V".
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe SigModelParser () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java side already bound this wrapper, so creating a
			// second Java object must be skipped.
			if (Handle != IntPtr.Zero)
				return;


			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef hands the returned local reference to the wrapper; SetHandle must
			// come before FinishCreateInstance so the peer is bound when construction completes.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
