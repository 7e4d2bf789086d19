/*
 * Makes a Java broker connection class and its nested header holder usable from C# through JNI.
 * The bound constructors, properties and methods forward to the Java member named in their
 * Register attribute, and static connector methods route Java calls back into C# overrides. All
 * calls go through the shared static _members table, which resolves Java members by the
 * name-plus-signature strings written here, so any edited string must still match the Java class
 * exactly. Each forwarding method turns managed arguments into JNI values, makes the call, frees
 * the local references it created, and keeps managed arguments alive until the call returns. The
 * connector pairs (a cached static delegate plus an n_ method) let Java code reach a member
 * overridden in a C# subclass of TCPBrokerInterface.
 */
using Android.Bluetooth;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Security.Cert;
using Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt;
using Org.Eclipse.Paho.Mqttsn.Gateway.Utils;
using System;
using System.Collections.Generic;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp
{
	/// <summary>
	/// Ties this C# type to the named Java class; DoNotGenerateAcw means no new Java wrapper class
	/// is emitted, because the Java class already exists, so the name string must match it exactly.
	/// </summary>
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/broker/tcp/TCPBrokerInterface", DoNotGenerateAcw=true)]
	public class TCPBrokerInterface : global::Java.Lang.Object, global::Java.Lang.IRunnable, global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.IBrokerInterface {
		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared _members table rather than looked
		/// up on each access.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return  _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and C# type this
		/// binding stands for. When the runtime object's type differs, as with a C# subclass, calls
		/// into Java are made non-virtually, so a base call from an override reaches the Java code
		/// instead of looping back into the override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected TCPBrokerInterface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Builds the Java object through its BluetoothDevice constructor; a null device reaches
		/// Java as a null reference.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/bluetooth/BluetoothDevice;)V", "")]
		public unsafe TCPBrokerInterface (global::Android.Bluetooth.BluetoothDevice? device)
			: base (
				IntPtr.Zero,
				JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the runtime is building this object for a construction
			// that started on the Java side, so creating a second Java instance must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((device == null) ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				// StartCreateInstance and FinishCreateInstance together create and construct the
				// Java object for the type returned by GetType(), so a C# subclass gets a Java
				// object of its own class. SetHandle sits between them, so this wrapper owns the
				// reference before construction finishes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/bluetooth/BluetoothDevice;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/bluetooth/BluetoothDevice;)V", this, __args);
			} finally {
				// Keeps device reachable until the JNI call has used its handle; otherwise the
				// collector could release the wrapper, and with it the Java reference, while the
				// call is still running.
				global::System.GC.KeepAlive (device);
			}
		}

		/// <summary>
		/// Same creation sequence as the BluetoothDevice constructor, but with the Address
		/// constructor signature, which must stay in step with the Java class.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lorg/eclipse/paho/mqttsn/gateway/utils/Address;)V", "")]
		public unsafe TCPBrokerInterface (global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address? address)
			: base (
				IntPtr.Zero,
				JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((address == null) ? IntPtr.Zero : ((global::Java.Lang.Object) address).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/eclipse/paho/mqttsn/gateway/utils/Address;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/eclipse/paho/mqttsn/gateway/utils/Address;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (address);
			}
		}


		/// <summary>
		/// Each read calls Java getAddress and returns a C# wrapper for the result.
		/// TransferLocalRef hands the returned local reference to that wrapper, so no
		/// DeleteLocalRef is needed here.
		/// </summary>
		public virtual unsafe global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address Address {
			[global::Android.Runtime.Register ("getAddress", "()Lorg/eclipse/paho/mqttsn/gateway/utils/Address;", "GetGetAddressHandler")]
			get {
				const string __id = "getAddress.()Lorg/eclipse/paho/mqttsn/gateway/utils/Address;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Security.Cert.X509Certificate>? ClientCertList {
			[global::Android.Runtime.Register ("getClientCertList", "()Ljava/util/List;", "GetGetClientCertListHandler")]
			get {
				const string __id = "getClientCertList.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle wraps the returned java.util.List as an IList of certificates and
				// takes over the local reference.
				return global::Android.Runtime.JavaList<global::Java.Security.Cert.X509Certificate>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		public virtual unsafe string? ClientId {
			[global::Android.Runtime.Register ("getClientId", "()Ljava/lang/String;", "GetGetClientIdHandler")]
			get {
				const string __id = "getClientId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString converts the Java string to a C# string and, because of
				// TransferLocalRef, deletes the returned local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setClientId", "(Ljava/lang/String;)V", "GetSetClientId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setClientId.(Ljava/lang/String;)V";
				// NewString creates a JNI local reference that must be freed. The finally block
				// deletes it even if the Java setter throws, so repeated sets do not fill the
				// local reference table.
				IntPtr native_clientId = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_clientId);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_clientId);
				}
			}
		}


		/// <summary>
		/// A boolean crosses JNI by value, so neither accessor creates references that need
		/// freeing.
		/// </summary>
		public virtual unsafe bool InvalidUser {
			[global::Android.Runtime.Register ("getInvalidUser", "()Z", "GetGetInvalidUserHandler")]
			get {
				const string __id = "getInvalidUser.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setInvalidUser", "(Z)V", "GetSetInvalidUser_ZHandler")]
			set {
				const string __id = "setInvalidUser.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Connector for getAddress. The Register attribute on Address names GetGetAddressHandler,
		/// which the runtime calls when it registers Java callbacks for a C# subclass; the delegate
		/// is built once and kept in this static field.
		/// </summary>
		static Delegate? cb_getAddress;
#pragma warning disable 0169
		static Delegate GetGetAddressHandler ()
		{
			// CreateDelegate wraps n_GetAddress so that an exception thrown in C# is reported to
			// Java instead of crossing the JNI boundary unhandled; later requests reuse the cached
			// delegate.
			if (cb_getAddress == null)
				cb_getAddress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAddress);
			return cb_getAddress;
		}

		static IntPtr n_GetAddress (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the existing C# wrapper for the Java object using DoNotTransfer, because the
			// reference belongs to the calling JNI frame, then reads Address virtually so that an
			// override runs.
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle returns a new local reference, which Java receives as the method's
			// result.
			return JNIEnv.ToLocalJniHandle (__this.Address);
		}
#pragma warning restore 0169

		static Delegate? cb_getClientCertList;
#pragma warning disable 0169
		static Delegate GetGetClientCertListHandler ()
		{
			if (cb_getClientCertList == null)
				cb_getClientCertList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetClientCertList);
			return cb_getClientCertList;
		}

		static IntPtr n_GetClientCertList (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The C# list, possibly supplied by an override, is converted to a local Java list
			// reference that becomes Java's return value.
			return global::Android.Runtime.JavaList<global::Java.Security.Cert.X509Certificate>.ToLocalJniHandle (__this.ClientCertList);
		}
#pragma warning restore 0169

		static Delegate? cb_getClientId;
#pragma warning disable 0169
		static Delegate GetGetClientIdHandler ()
		{
			if (cb_getClientId == null)
				cb_getClientId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetClientId);
			return cb_getClientId;
		}

		static IntPtr n_GetClientId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString creates the local reference returned to Java; it is not deleted here
			// because Java takes it as the result.
			return JNIEnv.NewString (__this.ClientId);
		}
#pragma warning restore 0169

		static Delegate? cb_setClientId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetClientId_Ljava_lang_String_Handler ()
		{
			if (cb_setClientId_Ljava_lang_String_ == null)
				cb_setClientId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetClientId_Ljava_lang_String_);
			return cb_setClientId_Ljava_lang_String_;
		}

		static void n_SetClientId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clientId)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming Java string is only read, with DoNotTransfer, since the Java caller
			// still owns that reference.
			string? clientId = JNIEnv.GetString (native_clientId, JniHandleOwnership.DoNotTransfer);
			__this.ClientId = clientId;
		}
#pragma warning restore 0169

		static Delegate? cb_getInvalidUser;
#pragma warning disable 0169
		static Delegate GetGetInvalidUserHandler ()
		{
			if (cb_getInvalidUser == null)
				cb_getInvalidUser = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetInvalidUser);
			return cb_getInvalidUser;
		}

		/// <summary>
		/// Java's boolean arrives here and leaves as a C# bool, so an override of InvalidUser sees
		/// and returns plain values.
		/// </summary>
		static bool n_GetInvalidUser (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.InvalidUser;
		}
#pragma warning restore 0169

		static Delegate? cb_setInvalidUser_Z;
#pragma warning disable 0169
		static Delegate GetSetInvalidUser_ZHandler ()
		{
			if (cb_setInvalidUser_Z == null)
				cb_setInvalidUser_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetInvalidUser_Z);
			return cb_setInvalidUser_Z;
		}

		static void n_SetInvalidUser_Z (IntPtr jnienv, IntPtr native__this, bool i)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InvalidUser = i;
		}
#pragma warning restore 0169

		/// <summary>
		/// Connector for checkStreamOut, built and cached the same way as the property connectors
		/// above.
		/// </summary>
		static Delegate? cb_checkStreamOut;
#pragma warning disable 0169
		static Delegate GetCheckStreamOutHandler ()
		{
			if (cb_checkStreamOut == null)
				cb_checkStreamOut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CheckStreamOut);
			return cb_checkStreamOut;
		}

		static bool n_CheckStreamOut (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CheckStreamOut ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java checkStreamOut and returns its boolean result unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("checkStreamOut", "()Z", "GetCheckStreamOutHandler")]
		public virtual unsafe bool CheckStreamOut ()
		{
			const string __id = "checkStreamOut.()Z";
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Connector for closeIOhandles; n_CloseIOhandles dispatches to the virtual CloseIOhandles
		/// so that a C# override runs when Java calls the method.
		/// </summary>
		static Delegate? cb_closeIOhandles;
#pragma warning disable 0169
		static Delegate GetCloseIOhandlesHandler ()
		{
			if (cb_closeIOhandles == null)
				cb_closeIOhandles = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CloseIOhandles);
			return cb_closeIOhandles;
		}

		static void n_CloseIOhandles (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CloseIOhandles ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards with no arguments or result; whatever closing work happens is done by the Java
		/// method.
		/// </summary>
		[global::Android.Runtime.Register ("closeIOhandles", "()V", "GetCloseIOhandlesHandler")]
		public virtual unsafe void CloseIOhandles ()
		{
			const string __id = "closeIOhandles.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for connectionRenew, following the same lazy-cached pattern.
		/// </summary>
		static Delegate? cb_connectionRenew;
#pragma warning disable 0169
		static Delegate GetConnectionRenewHandler ()
		{
			if (cb_connectionRenew == null)
				cb_connectionRenew = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ConnectionRenew);
			return cb_connectionRenew;
		}

		static void n_ConnectionRenew (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ConnectionRenew ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Argument-free forward to Java connectionRenew.
		/// </summary>
		[global::Android.Runtime.Register ("connectionRenew", "()V", "GetConnectionRenewHandler")]
		public virtual unsafe void ConnectionRenew ()
		{
			const string __id = "connectionRenew.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for disconnect, following the same pattern.
		/// </summary>
		static Delegate? cb_disconnect;
#pragma warning disable 0169
		static Delegate GetDisconnectHandler ()
		{
			if (cb_disconnect == null)
				cb_disconnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Disconnect);
			return cb_disconnect;
		}

		static void n_Disconnect (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Disconnect ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Argument-free forward to Java disconnect.
		/// </summary>
		[global::Android.Runtime.Register ("disconnect", "()V", "GetDisconnectHandler")]
		public virtual unsafe void Disconnect ()
		{
			const string __id = "disconnect.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for initSslSocket; its n_ method has to convert three byte arrays in both
		/// directions.
		/// </summary>
		static Delegate? cb_initSslSocket_arrayBarrayBarrayB;
#pragma warning disable 0169
		static Delegate GetInitSslSocket_arrayBarrayBarrayBHandler ()
		{
			if (cb_initSslSocket_arrayBarrayBarrayB == null)
				cb_initSslSocket_arrayBarrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_InitSslSocket_arrayBarrayBarrayB);
			return cb_initSslSocket_arrayBarrayBarrayB;
		}

		static void n_InitSslSocket_arrayBarrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_caCrtBytes, IntPtr native_clientCrtBytes, IntPtr native_clientKeyBytes)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Each Java byte array is copied into a new C# array so an override sees ordinary
			// byte[] values; the null checks below cover Java passing null.
			byte[]? caCrtBytes = (byte[]?) JNIEnv.GetArray (native_caCrtBytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? clientCrtBytes = (byte[]?) JNIEnv.GetArray (native_clientCrtBytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? clientKeyBytes = (byte[]?) JNIEnv.GetArray (native_clientKeyBytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.InitSslSocket (caCrtBytes, clientCrtBytes, clientKeyBytes);
			// After the override returns, the C# arrays are copied back into the Java arrays, so
			// any byte the override changed is visible to the Java caller; arrays that came in as
			// null are skipped.
			if (caCrtBytes != null)
				JNIEnv.CopyArray (caCrtBytes, native_caCrtBytes);
			if (clientCrtBytes != null)
				JNIEnv.CopyArray (clientCrtBytes, native_clientCrtBytes);
			if (clientKeyBytes != null)
				JNIEnv.CopyArray (clientKeyBytes, native_clientKeyBytes);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("initSslSocket", "([B[B[B)V", "GetInitSslSocket_arrayBarrayBarrayBHandler")]
		public virtual unsafe void InitSslSocket (byte[]? caCrtBytes, byte[]? clientCrtBytes, byte[]? clientKeyBytes)
		{
			const string __id = "initSslSocket.([B[B[B)V";
			// NewArray copies each managed array into a new Java array, so the Java method works
			// on copies of the caller's bytes.
			IntPtr native_caCrtBytes = JNIEnv.NewArray (caCrtBytes);
			IntPtr native_clientCrtBytes = JNIEnv.NewArray (clientCrtBytes);
			IntPtr native_clientKeyBytes = JNIEnv.NewArray (clientKeyBytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_caCrtBytes);
				__args [1] = new JniArgumentValue (native_clientCrtBytes);
				__args [2] = new JniArgumentValue (native_clientKeyBytes);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// After the call, each Java array's contents are copied back into the caller's
				// byte[] and then its local reference is freed. For example, if Java sets the
				// middle byte of a three-byte caCrtBytes to 7, caCrtBytes[1] reads 7 after return.
				// Null inputs skip both steps.
				if (caCrtBytes != null) {
					JNIEnv.CopyArray (native_caCrtBytes, caCrtBytes);
					JNIEnv.DeleteLocalRef (native_caCrtBytes);
				}
				if (clientCrtBytes != null) {
					JNIEnv.CopyArray (native_clientCrtBytes, clientCrtBytes);
					JNIEnv.DeleteLocalRef (native_clientCrtBytes);
				}
				if (clientKeyBytes != null) {
					JNIEnv.CopyArray (native_clientKeyBytes, clientKeyBytes);
					JNIEnv.DeleteLocalRef (native_clientKeyBytes);
				}
				global::System.GC.KeepAlive (caCrtBytes);
				global::System.GC.KeepAlive (clientCrtBytes);
				global::System.GC.KeepAlive (clientKeyBytes);
			}
		}

		/// <summary>
		/// Connector for initialize, following the same pattern.
		/// </summary>
		static Delegate? cb_initialize;
#pragma warning disable 0169
		static Delegate GetInitializeHandler ()
		{
			if (cb_initialize == null)
				cb_initialize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Initialize);
			return cb_initialize;
		}

		static void n_Initialize (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Initialize ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Argument-free forward to Java initialize.
		/// </summary>
		[global::Android.Runtime.Register ("initialize", "()V", "GetInitializeHandler")]
		public virtual unsafe void Initialize ()
		{
			const string __id = "initialize.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for readMsg, following the same pattern.
		/// </summary>
		static Delegate? cb_readMsg;
#pragma warning disable 0169
		static Delegate GetReadMsgHandler ()
		{
			if (cb_readMsg == null)
				cb_readMsg = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ReadMsg);
			return cb_readMsg;
		}

		static void n_ReadMsg (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadMsg ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Argument-free forward to Java readMsg; any data it reads stays on the Java side, since
		/// nothing is returned.
		/// </summary>
		[global::Android.Runtime.Register ("readMsg", "()V", "GetReadMsgHandler")]
		public virtual unsafe void ReadMsg ()
		{
			const string __id = "readMsg.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for run, so a C# override of Run is reached when Java invokes run on a
		/// subclass instance.
		/// </summary>
		static Delegate? cb_run;
#pragma warning disable 0169
		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Run);
			return cb_run;
		}

		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Run ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Run is the IRunnable member, which lets this object be passed wherever Java expects a
		/// Runnable; the call still goes to the Java run method.
		/// </summary>
		[global::Android.Runtime.Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			const string __id = "run.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for sendMsg, whose n_ method must wrap the incoming message object.
		/// </summary>
		static Delegate? cb_sendMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_;
#pragma warning disable 0169
		static Delegate GetSendMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_Handler ()
		{
			if (cb_sendMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ == null)
				cb_sendMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_);
			return cb_sendMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_;
		}

		static void n_SendMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java message without taking ownership of its reference; a null reference
			// yields a null message, which is passed on to the override.
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage? message = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage> (native_message, JniHandleOwnership.DoNotTransfer);
			__this.SendMsg (message);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("sendMsg", "(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttMessage;)V", "GetSendMsg_Lorg_eclipse_paho_mqttsn_gateway_messages_mqtt_MqttMessage_Handler")]
		public virtual unsafe void SendMsg (global::Org.Eclipse.Paho.Mqttsn.Gateway.Messages.Mqtt.MqttMessage? message)
		{
			const string __id = "sendMsg.(Lorg/eclipse/paho/mqttsn/gateway/messages/mqtt/MqttMessage;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null message is sent as a null reference; otherwise the message's own handle
				// is passed, so Java receives the same object, not a copy.
				__args [0] = new JniArgumentValue ((message == null) ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps message reachable until Java has finished with its handle.
				global::System.GC.KeepAlive (message);
			}
		}

		/// <summary>
		/// Connector for setRunning, taking a boolean argument.
		/// </summary>
		static Delegate? cb_setRunning_Z;
#pragma warning disable 0169
		static Delegate GetSetRunning_ZHandler ()
		{
			if (cb_setRunning_Z == null)
				cb_setRunning_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetRunning_Z);
			return cb_setRunning_Z;
		}

		static void n_SetRunning_Z (IntPtr jnienv, IntPtr native__this, bool running)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Broker.Tcp.TCPBrokerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetRunning (running);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setRunning", "(Z)V", "GetSetRunning_ZHandler")]
		public virtual unsafe void SetRunning (bool running)
		{
			const string __id = "setRunning.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes the flag by value to Java setRunning.
			__args [0] = new JniArgumentValue (running);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Member table created once for this type; it resolves Java members from the
		/// name-plus-signature strings used above. It is declared new so that each class, including
		/// MqttHeader, has a table of its own.
		/// </summary>
		static new readonly JniPeerMembers _members =  new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/broker/tcp/TCPBrokerInterface", typeof (TCPBrokerInterface));
		/// <summary>
		/// Compile-time constants mirroring Java fields: 5 here and 268435455 (2^28 − 1) below.
		/// Because they are const, their values are copied into calling C# code at build time and
		/// are never read from Java.
		/// </summary>
		[Register ("MAX_HDR_LENGTH")]
		public const int MaxHdrLength = 5;

		[Register ("MAX_MSG_LENGTH")]
		public const int MaxMsgLength = 268435455;

		/// <summary>
		/// Binding for the nested Java class TCPBrokerInterface$MqttHeader. Unlike the outer class,
		/// its members are Java fields, read and written directly through JNI without calling any
		/// Java methods.
		/// </summary>
		[Register ("org/eclipse/paho/mqttsn/gateway/broker/tcp/TCPBrokerInterface$MqttHeader", DoNotGenerateAcw=true)]
		public class MqttHeader : global::Java.Lang.Object {
			internal static new IntPtr class_ref {
				get {
					return  _members.JniPeerType.PeerReference.Handle;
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

			protected MqttHeader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe MqttHeader ()
				: base (
					IntPtr.Zero,
					JniHandleOwnership.DoNotTransfer)
			{
				// Same skip as in the outer constructors: a preset Handle means the runtime is
				// already wrapping an instance that Java created.
				if (Handle != IntPtr.Zero)
					return;

				// Uses the no-argument Java constructor, so header, headerLength and
				// remainingLength start with whatever values that constructor gives them.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// Separate member table bound to the nested Java class name, where $ separates the
			/// outer and nested names as in Java.
			/// </summary>
			static new readonly JniPeerMembers _members =  new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/broker/tcp/TCPBrokerInterface$MqttHeader", typeof (TCPBrokerInterface.MqttHeader));
			[Register ("header")]
			public global::System.Collections.Generic.IList<byte>? Header {
				get {
					// Each read fetches the Java byte[] field again and wraps it as an
					// IList<byte>; TransferLocalRef gives the fetched reference to that wrapper.
					var value = _members.InstanceFields.GetObjectValue ("header.[B", this);
					return JavaArray<byte>.FromJniHandle (value.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// The new value becomes a Java array local reference, is stored in the field,
					// and the local reference is then deleted. The field keeps its own reference,
					// so the deletion does not clear it.
					var native_val = JavaArray<byte>.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("header.[B", this, new JniObjectReference (native_val));
					} finally {
						JNIEnv.DeleteLocalRef (native_val);
					}
				}
			}

			[Register ("headerLength")]
			public int HeaderLength {
				get {
					const string __id = "headerLength.I";
					// Reads the Java int field on every access with no C# cache, so a value
					// written by Java code shows up on the next read.
					var __v = _members.InstanceFields.GetInt32Value (__id, this);
					return __v;
				}
				set {
					const string __id = "headerLength.I";
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			[Register ("remainingLength")]
			public int RemainingLength {
				get {
					const string __id = "remainingLength.I";
					// Same direct field access as HeaderLength: each get and set is one JNI field
					// operation on the Java object.
					var __v = _members.InstanceFields.GetInt32Value (__id, this);
					return __v;
				}
				set {
					const string __id = "remainingLength.I";
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

		}
	}
}
