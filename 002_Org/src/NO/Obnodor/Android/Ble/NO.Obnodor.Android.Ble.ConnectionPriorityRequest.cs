/*
 * Exposes a Java connection-priority request to managed code as a sealed SimpleValueRequest that
 * also implements IOperation. It mirrors three Java priority constants as C# constants, which
 * compile into callers. Its one call, With, hands a callback object to the Java side and wraps the
 * request that Java returns. Only this assembly can create wrappers, through the internal handle
 * constructor.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Ble {
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='ConnectionPriorityRequest']"
	[global::Android.Runtime.Register ("no/obnodor/android/ble/ConnectionPriorityRequest", DoNotGenerateAcw=true)]
	public sealed class ConnectionPriorityRequest : global::NO.Obnodor.Android.Ble.SimpleValueRequest, global::NO.Obnodor.Android.Ble.IOperation {
		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='ConnectionPriorityRequest']/field[@name='CONNECTION_PRIORITY_BALANCED']"
		[Register ("CONNECTION_PRIORITY_BALANCED")]
		public const /* int32 */ int ConnectionPriorityBalanced = (int) 0;
		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='ConnectionPriorityRequest']/field[@name='CONNECTION_PRIORITY_HIGH']"
		[Register ("CONNECTION_PRIORITY_HIGH")]
		public const /* int32 */ int ConnectionPriorityHigh = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='ConnectionPriorityRequest']/field[@name='CONNECTION_PRIORITY_LOW_POWER']"
		[Register ("CONNECTION_PRIORITY_LOW_POWER")]
		public const /* int32 */ int ConnectionPriorityLowPower = (int) 2;

		/// <summary>
		/// Lookup table for the Java class named here. With resolves its Java method through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/ble/ConnectionPriorityRequest", typeof (ConnectionPriorityRequest));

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
		/// The constructor is internal and the class sealed, so managed code cannot subclass it.
		/// With's empty connector in its Register attribute means Java never calls back into a
		/// managed override.
		/// </summary>
		internal ConnectionPriorityRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='ConnectionPriorityRequest']/method[@name='with' and count(parameter)=1 and parameter[1][@type='no.obnodor.android.ble.callback.ConnectionPriorityCallback']]"
		[Register ("with", "(Lno/obnodor/android/ble/callback/ConnectionPriorityCallback;)Lno/obnodor/android/ble/ConnectionPriorityRequest;", "")]
		public unsafe global::NO.Obnodor.Android.Ble.ConnectionPriorityRequest With (global::NO.Obnodor.Android.Ble.Callback.IConnectionPriorityCallback? callback)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback becomes a null Java reference. Any other callback must be a
				// Java.Lang.Object subclass, or the cast throws InvalidCastException before Java
				// is called.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Abstract invocation always dispatches virtually in Java, unlike the
				// virtual-or-direct choice made in ConnectRequest.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("with.(Lno/obnodor/android/ble/callback/ConnectionPriorityCallback;)Lno/obnodor/android/ble/ConnectionPriorityRequest;", this, __args);
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ConnectionPriorityRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the callback's managed wrapper reachable until the Java call returns, so
				// its handle cannot be collected while Java is still using it.
				global::System.GC.KeepAlive (callback);
			}
		}

	}
}
