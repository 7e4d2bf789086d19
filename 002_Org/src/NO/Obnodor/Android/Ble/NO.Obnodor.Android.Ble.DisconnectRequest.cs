/*
 * Exposes a Java disconnect request to managed code as a TimeoutableRequest subclass that adds no
 * members of its own, so all its behaviour comes from its base classes.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Ble {
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='DisconnectRequest']"
	[global::Android.Runtime.Register ("no/obnodor/android/ble/DisconnectRequest", DoNotGenerateAcw=true)]
	public class DisconnectRequest : global::NO.Obnodor.Android.Ble.TimeoutableRequest {
		/// <summary>
		/// Ties this wrapper to its own Java class. JniPeerMembers, class_ref, ThresholdClass and
		/// ThresholdType all report from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/ble/DisconnectRequest", typeof (DisconnectRequest));

		internal static new IntPtr class_ref {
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

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected, so only subclasses can wrap an existing Java object. The transfer argument
		/// decides who owns the given reference.
		/// </summary>
		protected DisconnectRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
