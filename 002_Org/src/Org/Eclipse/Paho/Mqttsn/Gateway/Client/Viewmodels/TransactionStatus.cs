/*
 * Wraps a Java TransactionStatus object, which is built from an int element address and a boolean
 * incomplete-timer flag. The public constructor creates the Java instance with both values. The
 * two properties read them back with virtual JNI calls through the static _members table. The n_
 * methods let Java read the values from a managed peer through the same getters.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Client.Viewmodels {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.viewmodels']/class[@name='TransactionStatus']"
	[Register ("org/eclipse/paho/mqttsn/gateway/client/viewmodels/TransactionStatus", DoNotGenerateAcw=true)]
	public class TransactionStatus : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle taken from _members. The new modifier hides the base type's class_ref.
		/// </summary>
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
		/// Wraps an existing Java reference without creating a new Java object.
		/// </summary>
		protected TransactionStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.viewmodels']/class[@name='TransactionStatus']/constructor[@name='TransactionStatus' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(IZ)V", "")]
		public unsafe TransactionStatus (int elementAddress, bool hasIncompleteTimerExpired) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this wrapper. Returning
			// early keeps a second Java instance from being created and replacing it.
			if (Handle != IntPtr.Zero)
				return;

			// (IZ)V is the JNI descriptor for an int and a boolean returning void, which selects
			// the two-argument Java constructor.
			const string __id = "(IZ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (elementAddress);
			__args [1] = new JniArgumentValue (hasIncompleteTimerExpired);
			// The Java object is created for this instance's runtime type, so a managed subclass
			// gets its own Java type. SetHandle must run before FinishCreateInstance, which
			// completes creation on this instance's handle.
			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		static Delegate cb_getElementAddress;
#pragma warning disable 0169
		static Delegate GetGetElementAddressHandler ()
		{
			if (cb_getElementAddress == null)
				cb_getElementAddress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetElementAddress);
			return cb_getElementAddress;
		}

		/// <summary>
		/// Java-to-managed getElementAddress, returning the managed peer's int unchanged.
		/// </summary>
		static int n_GetElementAddress (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Viewmodels.TransactionStatus __this = global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Client.Viewmodels.TransactionStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ElementAddress;
		}
#pragma warning restore 0169

		static Delegate cb_isIncompleteTimerExpired;
#pragma warning disable 0169
		static Delegate GetIsIncompleteTimerExpiredHandler ()
		{
			if (cb_isIncompleteTimerExpired == null)
				cb_isIncompleteTimerExpired = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsIncompleteTimerExpired);
			return cb_isIncompleteTimerExpired;
		}

		/// <summary>
		/// Java-to-managed isIncompleteTimerExpired, returning the managed bool as a JNI boolean.
		/// </summary>
		static bool n_IsIncompleteTimerExpired (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Viewmodels.TransactionStatus __this = global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Client.Viewmodels.TransactionStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsIncompleteTimerExpired;
		}
#pragma warning restore 0169

		public virtual unsafe int ElementAddress {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.viewmodels']/class[@name='TransactionStatus']/method[@name='getElementAddress' and count(parameter)=0]"
			[Register ("getElementAddress", "()I", "GetGetElementAddressHandler")]
			get {
				const string __id = "getElementAddress.()I";
				
				// Calls getElementAddress() virtually, so an overriding Java subclass supplies the
				// value.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		public virtual unsafe bool IsIncompleteTimerExpired {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.viewmodels']/class[@name='TransactionStatus']/method[@name='isIncompleteTimerExpired' and count(parameter)=0]"
			[Register ("isIncompleteTimerExpired", "()Z", "GetIsIncompleteTimerExpiredHandler")]
			get {
				const string __id = "isIncompleteTimerExpired.()Z";
				
				// Calls isIncompleteTimerExpired() with descriptor ()Z, meaning no arguments and a
				// boolean return.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Static table that binds the Java class name to this type. It is used by the constructor,
		/// both properties, class_ref and ThresholdClass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/client/viewmodels/TransactionStatus", typeof (TransactionStatus));
	}
}
