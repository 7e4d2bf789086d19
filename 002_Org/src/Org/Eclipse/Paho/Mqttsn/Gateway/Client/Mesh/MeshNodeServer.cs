/*
 * Wraps a Java class that runs a Bluetooth mesh node so that .NET code can create it, read its
 * state and call its methods through JNI. Calls into Java go through _members, which resolves each
 * Java member from a name-and-signature key such as "getMtu.()I" and marshals the arguments. Calls
 * the other way happen when Java invokes a virtual method that a managed subclass overrides: they
 * arrive at a static n_ method whose delegate is built once by its Get...Handler and kept in a cb_
 * field, and that method rewraps the Java arguments and calls the override. Byte arrays are copied
 * across before a call and copied back after it, so the caller sees changes made on the other
 * side. Local references made for arguments are released in finally blocks, and GC.KeepAlive holds
 * passed wrappers until Java has returned.
 */
using Android.Runtime;
using Java.Interop;
using Java.Util;
using Org.Eclipse.Paho.Mqttsn.Gateway.Client.Adapter;
using Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble;
using System;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh {
    /// <summary>
    /// Ties this managed type to its Java class name in the runtime type registry. DoNotGenerateAcw
    /// stops a Java wrapper class from being produced for this type itself, since the Java class
    /// already exists. A managed subclass still gets a wrapper, and that wrapper is how Java
    /// reaches the overrides through the n_ methods. Because the class implements the mesh-manager,
    /// BLE-manager and movement callback interfaces, an instance can be handed to those components
    /// as their listener.
    /// </summary>
    [global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/client/mesh/MeshNodeServer", DoNotGenerateAcw=true)]
    public class MeshNodeServer : global::Java.Lang.Object, global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble.IBleMeshManagerCallbacks, global::NO.Obnodor.Android.Ble.IBleManagerCallbacks, global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble.IBleMovementCallback {
		/// <summary>
		/// Member cache for the Java class, shared by every instance. Each call, field access and
		/// constructor call here looks up its JNI ID by a "name.signature" key, and the cache keeps
		/// that ID so the JNI lookup happens only on the first use. typeof(MeshNodeServer) records
		/// which managed type is the direct peer, and that is what the virtual-versus-non-virtual
		/// choice below compares against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/client/mesh/MeshNodeServer", typeof (MeshNodeServer));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the cached peer type. _members owns it, so
		/// callers may use it but must never delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands base-class code in Java.Lang.Object this class's member cache, so its lookups
		/// resolve against MeshNodeServer and not against a parent class. The two attributes only
		/// hide the member from debugger views and editor completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle used by the older call path to choose how a virtual call is made. If
		/// the instance's runtime type equals ThresholdType, the call is virtual. Otherwise it is
		/// made non-virtually against this class, so that a managed override calling base reaches
		/// the Java method and not itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass. For an instance of a managed subclass,
		/// GetType() differs from this value, and that difference is what selects the non-virtual
		/// path.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, such as one returned from
		/// a Java call. The transfer value says whether the wrapper takes over the given reference
		/// (TransferLocalRef, TransferGlobalRef) or only borrows it (DoNotTransfer), in which case
		/// it creates its own reference.
		/// </summary>
		protected MeshNodeServer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cache for the delegate Java uses to reach a managed override of Device. It starts null
		/// and is filled on the first request; later requests reuse the same delegate.
		/// </summary>
		static Delegate? cb_getDevice;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of Device's Register attribute. The runtime calls it while
		/// registering native methods for a managed subclass that overrides Device, and binds the
		/// returned delegate to Java's getDevice.
		/// </summary>
		static Delegate GetGetDeviceHandler ()
		{
			// CreateDelegate wraps n_GetDevice so that an uncaught managed exception goes to the
			// runtime's unhandled-exception handling and does not unwind through native frames. In
			// the delegate type name _JniMarshal_PP_L, the two Ps are the environment and this
			// pointers, and the L after the underscore is an object return.
			if (cb_getDevice == null)
				cb_getDevice = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDevice);
			return cb_getDevice;
		}

		/// <summary>
		/// Runs when Java calls getDevice on an object whose managed type overrides Device. Java
		/// still owns native__this, so it is wrapped with DoNotTransfer; for a live peer, GetObject
		/// returns the existing managed object and does not create a new wrapper.
		/// </summary>
		static IntPtr n_GetDevice (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java expects a reference it can own, so the managed result is turned into a new
			// local reference. A null Device yields IntPtr.Zero, which Java reads as null. The JNI
			// frame of this native call frees that reference when the call returns.
			return JNIEnv.ToLocalJniHandle (__this.Device);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='getDevice' and count(parameter)=0]"
		[Register ("getDevice", "()Lorg/eclipse/paho/mqttsn/gateway/client/adapter/ExtendedBluetoothDevice;", "GetGetDeviceHandler")]
		public virtual unsafe global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Adapter.ExtendedBluetoothDevice? Device {
			get {
				// Lookup key: the method name, a dot, then the JNI signature. "()" means no
				// parameters, and the L...; class name after it is the return type.
				const string __id = "getDevice.()Lorg/eclipse/paho/mqttsn/gateway/client/adapter/ExtendedBluetoothDevice;";
				// Calls getDevice on the Java object, with null for the arguments pointer to match
				// the empty parameter list. If this object is a managed subclass, the call is made
				// non-virtually against MeshNodeServer's own Java method, so an override of Device
				// that reads base.Device does not recurse into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is handed over with TransferLocalRef: the wrapper
				// takes ownership, so no separate delete is needed here. A null Java result gives
				// null.
				return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Adapter.ExtendedBluetoothDevice> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the isNetworkID callback path. It is filled lazily on the first
		/// request, as cb_getDevice is.
		/// </summary>
		static Delegate? cb_isNetworkID;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate that the runtime binds to Java's isNetworkID when a managed
		/// subclass overrides IsNetworkID. _JniMarshal_PP_Z takes only the environment and this
		/// pointers and returns a JNI boolean.
		/// </summary>
		static Delegate GetIsNetworkIDHandler ()
		{
			if (cb_isNetworkID == null)
				cb_isNetworkID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsNetworkID);
			return cb_isNetworkID;
		}

		/// <summary>
		/// Java-side entry for isNetworkID. It finds the managed peer of the Java object and
		/// returns the overriding property's value as the JNI boolean result.
		/// </summary>
		static bool n_IsNetworkID (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsNetworkID;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='isNetworkID' and count(parameter)=0]"
		[Register ("isNetworkID", "()Z", "GetIsNetworkIDHandler")]
		public virtual unsafe bool IsNetworkID {
			get {
				// Signature "()Z" means no parameters and a boolean return. The key must match the
				// Java declaration exactly, because the lookup is by name and signature; a wrong
				// key fails at the first call, not at build time.
				const string __id = "isNetworkID.()Z";
				// The boolean comes back as a plain value, so unlike Device there is no reference
				// to take over or release.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for isNetworkReady. It stays null until a managed subclass that overrides
		/// IsNetworkReady is registered.
		/// </summary>
		static Delegate? cb_isNetworkReady;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute of IsNetworkReady; it returns the cached
		/// delegate and creates it on the first call.
		/// </summary>
		static Delegate GetIsNetworkReadyHandler ()
		{
			if (cb_isNetworkReady == null)
				cb_isNetworkReady = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsNetworkReady);
			return cb_isNetworkReady;
		}

		/// <summary>
		/// Called from Java when isNetworkReady runs on a managed subclass. It returns that
		/// subclass's IsNetworkReady value to Java.
		/// </summary>
		static bool n_IsNetworkReady (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsNetworkReady;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='isNetworkReady' and count(parameter)=0]"
		[Register ("isNetworkReady", "()Z", "GetIsNetworkReadyHandler")]
		public virtual unsafe bool IsNetworkReady {
			get {
				// Has the same no-argument boolean shape as isNetworkID; only the method name in
				// the key differs, so the two resolve to separate Java methods.
				const string __id = "isNetworkReady.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the isReady callback, used only once an override of IsReady is
		/// registered.
		/// </summary>
		static Delegate? cb_isReady;
#pragma warning disable 0169
		/// <summary>
		/// Creates the isReady entry-point delegate on first use and returns the cached one after
		/// that.
		/// </summary>
		static Delegate GetIsReadyHandler ()
		{
			if (cb_isReady == null)
				cb_isReady = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsReady);
			return cb_isReady;
		}

		/// <summary>
		/// Java entry point for isReady. The Java this pointer is only borrowed and is never
		/// released here.
		/// </summary>
		static bool n_IsReady (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsReady;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='isReady' and count(parameter)=0]"
		[Register ("isReady", "()Z", "GetIsReadyHandler")]
		public virtual unsafe bool IsReady {
			get {
				// Key "isReady.()Z": a no-argument method returning a boolean, resolved on the
				// first read and cached by _members after that.
				const string __id = "isReady.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for isUnusable, built on demand like the other cb_ fields.
		/// </summary>
		static Delegate? cb_isUnusable;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate that binds Java's isUnusable to n_IsUnusable, creating it if the
		/// cache is still null.
		/// </summary>
		static Delegate GetIsUnusableHandler ()
		{
			if (cb_isUnusable == null)
				cb_isUnusable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUnusable);
			return cb_isUnusable;
		}

		/// <summary>
		/// Runs when Java asks a managed subclass for isUnusable, and passes back the override's
		/// boolean.
		/// </summary>
		static bool n_IsUnusable (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsUnusable;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='isUnusable' and count(parameter)=0]"
		[Register ("isUnusable", "()Z", "GetIsUnusableHandler")]
		public virtual unsafe bool IsUnusable {
			get {
				const string __id = "isUnusable.()Z";
				// Each read of IsUnusable makes a fresh JNI call; the managed side stores no
				// value, so a change on the Java side shows up on the next read.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for getMtu.
		/// </summary>
		static Delegate? cb_getMtu;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_I returns a 32-bit int; the delegate is made once and then reused.
		/// </summary>
		static Delegate GetGetMtuHandler ()
		{
			if (cb_getMtu == null)
				cb_getMtu = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMtu);
			return cb_getMtu;
		}

		/// <summary>
		/// Java entry for getMtu on a managed subclass. It returns the override's Mtu unchanged as
		/// the Java int result.
		/// </summary>
		static int n_GetMtu (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Mtu;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='getMtu' and count(parameter)=0]"
		[Register ("getMtu", "()I", "GetGetMtuHandler")]
		public virtual unsafe int Mtu {
			get {
				// Signature "()I" returns a Java int, which maps one-to-one onto a C# int with no
				// conversion.
				const string __id = "getMtu.()I";
				// Every read of Mtu goes to Java; the managed side keeps no cached value.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='bytesToHex' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("bytesToHex", "([B)Ljava/lang/String;", "")]
		public static unsafe string BytesToHex (byte[] bytes)
		{
			// A static Java method, so the Register attribute names no handler: it cannot be
			// overridden and has no Java-to-managed path. The managed array is copied into a new
			// Java byte[] of the same length, so a 4-byte input becomes a 4-element Java array,
			// and Java receives that array's local reference.
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			try {
				// One argument slot allocated on the stack. It is valid only inside this frame,
				// which lasts until the Java call returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_bytes);
				// StaticMethods is used because there is no instance. The call goes straight to
				// the Java class with signature "([B)Ljava/lang/String;", a byte array in and a
				// String out.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("bytesToHex.([B)Ljava/lang/String;", __args);
				// The returned String reference is taken over with TransferLocalRef, converted to
				// a managed string and released as part of that conversion.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Runs only when an array was passed. Java may have changed its elements, so they
				// are copied back into the caller's array, and then the local reference is freed
				// without waiting for the native frame to end.
				if (bytes != null) {
					JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
				// Keeps the caller's array reachable until the copy-back above has finished.
				GC.KeepAlive (bytes);
			}
		}

		/// <summary>
		/// Delegate cache for clearExtendedMeshNode.
		/// </summary>
		static Delegate? cb_clearExtendedMeshNode;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_V takes no arguments beyond the two pointers and returns nothing. The
		/// delegate is built on first request.
		/// </summary>
		static Delegate GetClearExtendedMeshNodeHandler ()
		{
			if (cb_clearExtendedMeshNode == null)
				cb_clearExtendedMeshNode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearExtendedMeshNode);
			return cb_clearExtendedMeshNode;
		}

		/// <summary>
		/// Java entry point for clearExtendedMeshNode. It calls the managed override, which has no
		/// result to marshal back.
		/// </summary>
		static void n_ClearExtendedMeshNode (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearExtendedMeshNode ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='clearExtendedMeshNode' and count(parameter)=0]"
		[Register ("clearExtendedMeshNode", "()V", "GetClearExtendedMeshNodeHandler")]
		public virtual unsafe void ClearExtendedMeshNode ()
		{
			// Signature "()V": no parameters and a void return.
			const string __id = "clearExtendedMeshNode.()V";
			// Any effect of this call is on Java-side state; nothing is marshalled back, and there
			// are no arguments to release.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for deviceUpdate.
		/// </summary>
		static Delegate? cb_deviceUpdate;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the object-returning delegate for deviceUpdate; _JniMarshal_PP_L matches a
		/// method with no arguments that returns a reference.
		/// </summary>
		static Delegate GetDeviceUpdateHandler ()
		{
			if (cb_deviceUpdate == null)
				cb_deviceUpdate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_DeviceUpdate);
			return cb_deviceUpdate;
		}

		/// <summary>
		/// Runs when Java calls deviceUpdate on a managed subclass. The string the override returns
		/// must become a Java String before it can go back.
		/// </summary>
		static IntPtr n_DeviceUpdate (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString copies the managed string into a new Java String local reference for Java
			// to return. A null string becomes a null reference.
			return JNIEnv.NewString (__this.DeviceUpdate ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='deviceUpdate' and count(parameter)=0]"
		[Register ("deviceUpdate", "()Ljava/lang/String;", "GetDeviceUpdateHandler")]
		public virtual unsafe string? DeviceUpdate ()
		{
			const string __id = "deviceUpdate.()Ljava/lang/String;";
			// Calls deviceUpdate, which takes no arguments and returns a java.lang.String.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The String reference is owned on return and freed once it has been converted. A null
			// result stays null, matching the string? return type.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for identifyNode, which takes an ExtendedBluetoothDevice.
		/// </summary>
		static Delegate? cb_identifyNode_Lorg_eclipse_paho_mqttsn_gateway_client_adapter_ExtendedBluetoothDevice_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_V takes one object argument after the two pointers and returns nothing;
		/// the handler creates that delegate once.
		/// </summary>
		static Delegate GetIdentifyNode_Lorg_eclipse_paho_mqttsn_gateway_client_adapter_ExtendedBluetoothDevice_Handler ()
		{
			if (cb_identifyNode_Lorg_eclipse_paho_mqttsn_gateway_client_adapter_ExtendedBluetoothDevice_ == null)
				cb_identifyNode_Lorg_eclipse_paho_mqttsn_gateway_client_adapter_ExtendedBluetoothDevice_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_IdentifyNode_Lorg_eclipse_paho_mqttsn_gateway_client_adapter_ExtendedBluetoothDevice_);
			return cb_identifyNode_Lorg_eclipse_paho_mqttsn_gateway_client_adapter_ExtendedBluetoothDevice_;
		}

		/// <summary>
		/// Called from Java for identifyNode. Both the Java this and the device argument are
		/// wrapped without taking their references, because Java owns them for the length of the
		/// call.
		/// </summary>
		static void n_IdentifyNode_Lorg_eclipse_paho_mqttsn_gateway_client_adapter_ExtendedBluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Adapter.ExtendedBluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Adapter.ExtendedBluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			__this.IdentifyNode (device);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='identifyNode' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.client.adapter.ExtendedBluetoothDevice']]"
		[Register ("identifyNode", "(Lorg/eclipse/paho/mqttsn/gateway/client/adapter/ExtendedBluetoothDevice;)V", "GetIdentifyNode_Lorg_eclipse_paho_mqttsn_gateway_client_adapter_ExtendedBluetoothDevice_Handler")]
		public virtual unsafe void IdentifyNode (global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Adapter.ExtendedBluetoothDevice? device)
		{
			// The signature spells out the argument's full Java class name, so this key picks the
			// overload that takes an ExtendedBluetoothDevice.
			const string __id = "identifyNode.(Lorg/eclipse/paho/mqttsn/gateway/client/adapter/ExtendedBluetoothDevice;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null device is passed as IntPtr.Zero, which Java receives as null. Otherwise
				// the wrapper's existing handle is passed directly, and no new reference is
				// created.
				__args [0] = new JniArgumentValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The handle passed above belongs to device. Keeping device reachable until this
				// point stops it from being collected and finalized, which would release that
				// handle, while Java is still using it.
				GC.KeepAlive (device);
			}
		}

		/// <summary>
		/// Delegate cache for identifyNodeByDeviceAddress.
		/// </summary>
		static Delegate? cb_identifyNodeByDeviceAddress_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the single-object-argument delegate for identifyNodeByDeviceAddress on first
		/// use.
		/// </summary>
		static Delegate GetIdentifyNodeByDeviceAddress_Ljava_lang_String_Handler ()
		{
			if (cb_identifyNodeByDeviceAddress_Ljava_lang_String_ == null)
				cb_identifyNodeByDeviceAddress_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_IdentifyNodeByDeviceAddress_Ljava_lang_String_);
			return cb_identifyNodeByDeviceAddress_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for identifyNodeByDeviceAddress. The Java string argument is read
		/// without taking ownership of its reference.
		/// </summary>
		static void n_IdentifyNodeByDeviceAddress_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_deviceAddress)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java String into a managed string; the Java reference stays with its
			// owner, and a null reference gives null.
			string? deviceAddress = JNIEnv.GetString (native_deviceAddress, JniHandleOwnership.DoNotTransfer);
			__this.IdentifyNodeByDeviceAddress (deviceAddress);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='identifyNodeByDeviceAddress' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("identifyNodeByDeviceAddress", "(Ljava/lang/String;)V", "GetIdentifyNodeByDeviceAddress_Ljava_lang_String_Handler")]
		public virtual unsafe void IdentifyNodeByDeviceAddress (string? deviceAddress)
		{
			const string __id = "identifyNodeByDeviceAddress.(Ljava/lang/String;)V";
			// Creates a new Java String holding a copy of the text as a local reference, before
			// the try, so that the finally block always has a value to delete.
			IntPtr native_deviceAddress = JNIEnv.NewString (deviceAddress);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_deviceAddress);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the String reference whether or not the Java call threw, so a failure does
				// not leave entries in the local reference table.
				JNIEnv.DeleteLocalRef (native_deviceAddress);
			}
		}

		/// <summary>
		/// Delegate cache for loadNodes.
		/// </summary>
		static Delegate? cb_loadNodes;
#pragma warning disable 0169
		/// <summary>
		/// Builds the no-argument, void delegate for loadNodes the first time it is asked for.
		/// </summary>
		static Delegate GetLoadNodesHandler ()
		{
			if (cb_loadNodes == null)
				cb_loadNodes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LoadNodes);
			return cb_loadNodes;
		}

		/// <summary>
		/// Java entry for loadNodes on a managed subclass; it only forwards to the override.
		/// </summary>
		static void n_LoadNodes (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LoadNodes ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='loadNodes' and count(parameter)=0]"
		[Register ("loadNodes", "()V", "GetLoadNodesHandler")]
		public virtual unsafe void LoadNodes ()
		{
			const string __id = "loadNodes.()V";
			// No arguments and no result, so there are no references to manage around the call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for matchFinderIBeacon, which takes a scanner ScanResult and returns a
		/// boolean.
		/// </summary>
		static Delegate? cb_matchFinderIBeacon_Lno_obnodor_android_support_v18_scanner_ScanResult_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_Z takes one object argument and returns a boolean. The delegate is
		/// created once and then reused.
		/// </summary>
		static Delegate GetMatchFinderIBeacon_Lno_obnodor_android_support_v18_scanner_ScanResult_Handler ()
		{
			if (cb_matchFinderIBeacon_Lno_obnodor_android_support_v18_scanner_ScanResult_ == null)
				cb_matchFinderIBeacon_Lno_obnodor_android_support_v18_scanner_ScanResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_MatchFinderIBeacon_Lno_obnodor_android_support_v18_scanner_ScanResult_);
			return cb_matchFinderIBeacon_Lno_obnodor_android_support_v18_scanner_ScanResult_;
		}

		/// <summary>
		/// Runs when Java asks a managed subclass whether a scan result matches. The ScanResult is
		/// wrapped with a borrowed reference, and the override's answer becomes the JNI boolean
		/// result.
		/// </summary>
		static bool n_MatchFinderIBeacon_Lno_obnodor_android_support_v18_scanner_ScanResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::NO.Obnodor.Android.Support.V18.Scanner.ScanResult? result = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Support.V18.Scanner.ScanResult> (native_result, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.MatchFinderIBeacon (result);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='matchFinderIBeacon' and count(parameter)=1 and parameter[1][@type='no.obnodor.android.support.v18.scanner.ScanResult']]"
		[Register ("matchFinderIBeacon", "(Lno/obnodor/android/support/v18/scanner/ScanResult;)Z", "GetMatchFinderIBeacon_Lno_obnodor_android_support_v18_scanner_ScanResult_Handler")]
		public virtual unsafe bool MatchFinderIBeacon (global::NO.Obnodor.Android.Support.V18.Scanner.ScanResult? result)
		{
			// Signature: one ScanResult object in and a boolean ("Z") out.
			const string __id = "matchFinderIBeacon.(Lno/obnodor/android/support/v18/scanner/ScanResult;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The scan result's own handle is passed, or IntPtr.Zero when result is null.
				__args [0] = new JniArgumentValue (result == null ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				// The boolean is returned from inside the try, so the finally block's KeepAlive
				// still runs after the call and before the method exits.
				return __rm;
			} finally {
				// Keeps result alive until Java has finished with the handle it was given.
				GC.KeepAlive (result);
			}
		}

		/// <summary>
		/// Delegate cache for matchFinderNodeId.
		/// </summary>
		static Delegate? cb_matchFinderNodeId_Lno_obnodor_android_support_v18_scanner_ScanResult_;
#pragma warning disable 0169
		/// <summary>
		/// Provides the boolean-returning delegate for matchFinderNodeId and creates it on first
		/// use.
		/// </summary>
		static Delegate GetMatchFinderNodeId_Lno_obnodor_android_support_v18_scanner_ScanResult_Handler ()
		{
			if (cb_matchFinderNodeId_Lno_obnodor_android_support_v18_scanner_ScanResult_ == null)
				cb_matchFinderNodeId_Lno_obnodor_android_support_v18_scanner_ScanResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_MatchFinderNodeId_Lno_obnodor_android_support_v18_scanner_ScanResult_);
			return cb_matchFinderNodeId_Lno_obnodor_android_support_v18_scanner_ScanResult_;
		}

		/// <summary>
		/// Java entry for matchFinderNodeId. It wraps the borrowed ScanResult reference and returns
		/// the override's boolean.
		/// </summary>
		static bool n_MatchFinderNodeId_Lno_obnodor_android_support_v18_scanner_ScanResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::NO.Obnodor.Android.Support.V18.Scanner.ScanResult? result = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Support.V18.Scanner.ScanResult> (native_result, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.MatchFinderNodeId (result);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='matchFinderNodeId' and count(parameter)=1 and parameter[1][@type='no.obnodor.android.support.v18.scanner.ScanResult']]"
		[Register ("matchFinderNodeId", "(Lno/obnodor/android/support/v18/scanner/ScanResult;)Z", "GetMatchFinderNodeId_Lno_obnodor_android_support_v18_scanner_ScanResult_Handler")]
		public virtual unsafe bool MatchFinderNodeId (global::NO.Obnodor.Android.Support.V18.Scanner.ScanResult? result)
		{
			// Same argument and return shape as matchFinderIBeacon; only the method name differs,
			// so the two keys resolve to different Java methods.
			const string __id = "matchFinderNodeId.(Lno/obnodor/android/support/v18/scanner/ScanResult;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (result == null ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				// Calls the Java method virtually when this object's type is MeshNodeServer
				// itself, and non-virtually against this class when it is a managed subclass.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// result stays reachable until the Java method that received its handle has
				// returned.
				GC.KeepAlive (result);
			}
		}

		/// <summary>
		/// Delegate cache for onBonded, which receives an android.bluetooth.BluetoothDevice.
		/// </summary>
		static Delegate? cb_onBonded_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the one-object, void delegate that Java's onBonded is bound to when a subclass
		/// overrides OnBonded.
		/// </summary>
		static Delegate GetOnBonded_Landroid_bluetooth_BluetoothDevice_Handler ()
		{
			if (cb_onBonded_Landroid_bluetooth_BluetoothDevice_ == null)
				cb_onBonded_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnBonded_Landroid_bluetooth_BluetoothDevice_);
			return cb_onBonded_Landroid_bluetooth_BluetoothDevice_;
		}

		/// <summary>
		/// Runs when Java reports bonding to a managed subclass. The platform BluetoothDevice
		/// reference is borrowed and wrapped for the override.
		/// </summary>
		static void n_OnBonded_Landroid_bluetooth_BluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBonded (device);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onBonded' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
		[Register ("onBonded", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnBonded_Landroid_bluetooth_BluetoothDevice_Handler")]
		public virtual unsafe void OnBonded (global::Android.Bluetooth.BluetoothDevice? device)
		{
			// The signature uses the platform class android/bluetooth/BluetoothDevice, not
			// ExtendedBluetoothDevice as identifyNode does.
			const string __id = "onBonded.(Landroid/bluetooth/BluetoothDevice;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the device's existing handle, or IntPtr.Zero for null, without creating a
				// reference that would need deleting.
				__args [0] = new JniArgumentValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds device until the Java call has returned.
				GC.KeepAlive (device);
			}
		}

		/// <summary>
		/// Delegate cache for onBondingFailed.
		/// </summary>
		static Delegate? cb_onBondingFailed_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the onBondingFailed delegate, which has the same shape as onBonded's.
		/// </summary>
		static Delegate GetOnBondingFailed_Landroid_bluetooth_BluetoothDevice_Handler ()
		{
			if (cb_onBondingFailed_Landroid_bluetooth_BluetoothDevice_ == null)
				cb_onBondingFailed_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnBondingFailed_Landroid_bluetooth_BluetoothDevice_);
			return cb_onBondingFailed_Landroid_bluetooth_BluetoothDevice_;
		}

		/// <summary>
		/// Java entry for onBondingFailed. It wraps the device and forwards it to the managed
		/// override.
		/// </summary>
		static void n_OnBondingFailed_Landroid_bluetooth_BluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBondingFailed (device);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onBondingFailed' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
		[Register ("onBondingFailed", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnBondingFailed_Landroid_bluetooth_BluetoothDevice_Handler")]
		public virtual unsafe void OnBondingFailed (global::Android.Bluetooth.BluetoothDevice? device)
		{
			// Key for onBondingFailed, which takes one BluetoothDevice and returns void.
			const string __id = "onBondingFailed.(Landroid/bluetooth/BluetoothDevice;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Stops device from being collected while its handle is in use by Java.
				GC.KeepAlive (device);
			}
		}

		/// <summary>
		/// Delegate cache for onBondingRequired.
		/// </summary>
		static Delegate? cb_onBondingRequired_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the onBondingRequired delegate and builds it only when the cache is empty.
		/// </summary>
		static Delegate GetOnBondingRequired_Landroid_bluetooth_BluetoothDevice_Handler ()
		{
			if (cb_onBondingRequired_Landroid_bluetooth_BluetoothDevice_ == null)
				cb_onBondingRequired_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnBondingRequired_Landroid_bluetooth_BluetoothDevice_);
			return cb_onBondingRequired_Landroid_bluetooth_BluetoothDevice_;
		}

		/// <summary>
		/// Called from Java for onBondingRequired on a managed subclass, with the device wrapped
		/// from a borrowed reference.
		/// </summary>
		static void n_OnBondingRequired_Landroid_bluetooth_BluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBondingRequired (device);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onBondingRequired' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
		[Register ("onBondingRequired", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnBondingRequired_Landroid_bluetooth_BluetoothDevice_Handler")]
		public virtual unsafe void OnBondingRequired (global::Android.Bluetooth.BluetoothDevice? device)
		{
			// Key for onBondingRequired: one BluetoothDevice argument, no result.
			const string __id = "onBondingRequired.(Landroid/bluetooth/BluetoothDevice;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// device is kept reachable until after the Java call.
				GC.KeepAlive (device);
			}
		}

		/// <summary>
		/// Delegate cache for onDataReceived, which takes a device, an int and a byte array.
		/// </summary>
		static Delegate? cb_onDataReceived_Landroid_bluetooth_BluetoothDevice_IarrayB;
#pragma warning disable 0169
		static Delegate GetOnDataReceived_Landroid_bluetooth_BluetoothDevice_IarrayBHandler ()
		{
			if (cb_onDataReceived_Landroid_bluetooth_BluetoothDevice_IarrayB == null)
				cb_onDataReceived_Landroid_bluetooth_BluetoothDevice_IarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_OnDataReceived_Landroid_bluetooth_BluetoothDevice_IarrayB);
			return cb_onDataReceived_Landroid_bluetooth_BluetoothDevice_IarrayB;
		}

		/// <summary>
		/// Java entry for onDataReceived when a managed subclass overrides it. Three arguments
		/// arrive: the device reference, mtu as a plain int, and the pdu array reference.
		/// </summary>
		static void n_OnDataReceived_Landroid_bluetooth_BluetoothDevice_IarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_bluetoothDevice, int mtu, IntPtr native_pdu)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? bluetoothDevice = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_bluetoothDevice, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java array into a new managed byte[]; the override works on that
			// copy, not on Java's memory.
			byte[] pdu = (byte[]) JNIEnv.GetArray (native_pdu, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnDataReceived (bluetoothDevice, mtu, pdu);
			// After the override returns, its edits to the copy are written back into the Java
			// array, so Java sees any byte the handler changed. A null Java array gives a null
			// copy, and the write-back is skipped.
			if (pdu != null)
				JNIEnv.CopyArray (pdu, native_pdu);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onDataReceived' and count(parameter)=3 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("onDataReceived", "(Landroid/bluetooth/BluetoothDevice;I[B)V", "GetOnDataReceived_Landroid_bluetooth_BluetoothDevice_IarrayBHandler")]
		public virtual unsafe void OnDataReceived (global::Android.Bluetooth.BluetoothDevice? bluetoothDevice, int mtu, byte[] pdu)
		{
			const string __id = "onDataReceived.(Landroid/bluetooth/BluetoothDevice;I[B)V";
			// Copies pdu into a new Java array before the call. The length is kept, so a 20-byte
			// pdu becomes a 20-element Java byte[].
			IntPtr native_pdu = JNIEnv.NewArray (pdu);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (bluetoothDevice == null ? IntPtr.Zero : ((global::Java.Lang.Object) bluetoothDevice).Handle);
				// mtu goes across by value as a Java int.
				__args [1] = new JniArgumentValue (mtu);
				__args [2] = new JniArgumentValue (native_pdu);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// When a pdu was given, changes Java made to its array are copied back into pdu,
				// and then the local array reference is freed.
				if (pdu != null) {
					JNIEnv.CopyArray (native_pdu, pdu);
					JNIEnv.DeleteLocalRef (native_pdu);
				}
				// Both managed objects whose data Java used stay reachable until the copy-back and
				// cleanup are done.
				GC.KeepAlive (bluetoothDevice);
				GC.KeepAlive (pdu);
			}
		}

		/// <summary>
		/// Delegate cache for onDataSent, which has the same device, int and byte-array shape as
		/// onDataReceived.
		/// </summary>
		static Delegate? cb_onDataSent_Landroid_bluetooth_BluetoothDevice_IarrayB;
#pragma warning disable 0169
		/// <summary>
		/// Creates the onDataSent delegate, of type _JniMarshal_PPLIL_V, on first request.
		/// </summary>
		static Delegate GetOnDataSent_Landroid_bluetooth_BluetoothDevice_IarrayBHandler ()
		{
			if (cb_onDataSent_Landroid_bluetooth_BluetoothDevice_IarrayB == null)
				cb_onDataSent_Landroid_bluetooth_BluetoothDevice_IarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_OnDataSent_Landroid_bluetooth_BluetoothDevice_IarrayB);
			return cb_onDataSent_Landroid_bluetooth_BluetoothDevice_IarrayB;
		}

		/// <summary>
		/// Java entry for onDataSent. The device and pdu are wrapped or copied, and mtu arrives as
		/// a plain int.
		/// </summary>
		static void n_OnDataSent_Landroid_bluetooth_BluetoothDevice_IarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_device, int mtu, IntPtr native_pdu)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			// The managed pdu is a copy; writes to it reach Java only through the CopyArray after
			// the call.
			byte[] pdu = (byte[]) JNIEnv.GetArray (native_pdu, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnDataSent (device, mtu, pdu);
			// Copies the override's changes back into Java's array; this is skipped when Java
			// passed null.
			if (pdu != null)
				JNIEnv.CopyArray (pdu, native_pdu);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onDataSent' and count(parameter)=3 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("onDataSent", "(Landroid/bluetooth/BluetoothDevice;I[B)V", "GetOnDataSent_Landroid_bluetooth_BluetoothDevice_IarrayBHandler")]
		public virtual unsafe void OnDataSent (global::Android.Bluetooth.BluetoothDevice? device, int mtu, byte[] pdu)
		{
			const string __id = "onDataSent.(Landroid/bluetooth/BluetoothDevice;I[B)V";
			// The Java array is created before the try, so the finally block can always test pdu
			// and release the array.
			IntPtr native_pdu = JNIEnv.NewArray (pdu);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				__args [1] = new JniArgumentValue (mtu);
				__args [2] = new JniArgumentValue (native_pdu);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies back any changes Java made to the array, then frees its local reference;
				// both steps run only when pdu was not null.
				if (pdu != null) {
					JNIEnv.CopyArray (native_pdu, pdu);
					JNIEnv.DeleteLocalRef (native_pdu);
				}
				// Keeps device and pdu alive until the end of the marshalling.
				GC.KeepAlive (device);
				GC.KeepAlive (pdu);
			}
		}

		/// <summary>
		/// Delegate cache for onDeviceConnected.
		/// </summary>
		static Delegate? cb_onDeviceConnected_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the onDeviceConnected delegate, which takes one object argument and returns void.
		/// </summary>
		static Delegate GetOnDeviceConnected_Landroid_bluetooth_BluetoothDevice_Handler ()
		{
			if (cb_onDeviceConnected_Landroid_bluetooth_BluetoothDevice_ == null)
				cb_onDeviceConnected_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDeviceConnected_Landroid_bluetooth_BluetoothDevice_);
			return cb_onDeviceConnected_Landroid_bluetooth_BluetoothDevice_;
		}

		/// <summary>
		/// Java entry for onDeviceConnected on a managed subclass. The device reference is
		/// borrowed, not owned.
		/// </summary>
		static void n_OnDeviceConnected_Landroid_bluetooth_BluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDeviceConnected (device);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onDeviceConnected' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
		[Register ("onDeviceConnected", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnDeviceConnected_Landroid_bluetooth_BluetoothDevice_Handler")]
		public virtual unsafe void OnDeviceConnected (global::Android.Bluetooth.BluetoothDevice? device)
		{
			// Key for onDeviceConnected with a single BluetoothDevice parameter.
			const string __id = "onDeviceConnected.(Landroid/bluetooth/BluetoothDevice;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// device stays reachable while Java holds its handle.
				GC.KeepAlive (device);
			}
		}

		/// <summary>
		/// Delegate cache for onDeviceConnecting.
		/// </summary>
		static Delegate? cb_onDeviceConnecting_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the onDeviceConnecting delegate on first use.
		/// </summary>
		static Delegate GetOnDeviceConnecting_Landroid_bluetooth_BluetoothDevice_Handler ()
		{
			if (cb_onDeviceConnecting_Landroid_bluetooth_BluetoothDevice_ == null)
				cb_onDeviceConnecting_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDeviceConnecting_Landroid_bluetooth_BluetoothDevice_);
			return cb_onDeviceConnecting_Landroid_bluetooth_BluetoothDevice_;
		}

		/// <summary>
		/// Forwards Java's onDeviceConnecting to the managed override with the wrapped device.
		/// </summary>
		static void n_OnDeviceConnecting_Landroid_bluetooth_BluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDeviceConnecting (device);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onDeviceConnecting' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
		[Register ("onDeviceConnecting", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnDeviceConnecting_Landroid_bluetooth_BluetoothDevice_Handler")]
		public virtual unsafe void OnDeviceConnecting (global::Android.Bluetooth.BluetoothDevice? device)
		{
			// Key for onDeviceConnecting: one BluetoothDevice argument, void return.
			const string __id = "onDeviceConnecting.(Landroid/bluetooth/BluetoothDevice;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds device until the call is over.
				GC.KeepAlive (device);
			}
		}

		/// <summary>
		/// Delegate cache for onDeviceDisconnected.
		/// </summary>
		static Delegate? cb_onDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the onDeviceDisconnected delegate and creates it if needed.
		/// </summary>
		static Delegate GetOnDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_Handler ()
		{
			if (cb_onDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_ == null)
				cb_onDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_);
			return cb_onDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_;
		}

		/// <summary>
		/// Java entry for onDeviceDisconnected; the device is wrapped without taking its reference.
		/// </summary>
		static void n_OnDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDeviceDisconnected (device);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onDeviceDisconnected' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
		[Register ("onDeviceDisconnected", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_Handler")]
		public virtual unsafe void OnDeviceDisconnected (global::Android.Bluetooth.BluetoothDevice? device)
		{
			// Key for onDeviceDisconnected, one BluetoothDevice and no result.
			const string __id = "onDeviceDisconnected.(Landroid/bluetooth/BluetoothDevice;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// device is kept reachable for the length of the Java call.
				GC.KeepAlive (device);
			}
		}

		/// <summary>
		/// Delegate cache for onDeviceDisconnecting.
		/// </summary>
		static Delegate? cb_onDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the onDeviceDisconnecting delegate.
		/// </summary>
		static Delegate GetOnDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_Handler ()
		{
			if (cb_onDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_ == null)
				cb_onDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_);
			return cb_onDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_;
		}

		/// <summary>
		/// Forwards Java's onDeviceDisconnecting to the managed override.
		/// </summary>
		static void n_OnDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDeviceDisconnecting (device);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onDeviceDisconnecting' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
		[Register ("onDeviceDisconnecting", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnDeviceDisconnecting_Landroid_bluetooth_BluetoothDevice_Handler")]
		public virtual unsafe void OnDeviceDisconnecting (global::Android.Bluetooth.BluetoothDevice? device)
		{
			// Key for onDeviceDisconnecting with a single device parameter.
			const string __id = "onDeviceDisconnecting.(Landroid/bluetooth/BluetoothDevice;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps device alive until Java returns.
				GC.KeepAlive (device);
			}
		}

		/// <summary>
		/// Delegate cache for onDeviceNotSupported.
		/// </summary>
		static Delegate? cb_onDeviceNotSupported_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the onDeviceNotSupported delegate once and reuses it after that.
		/// </summary>
		static Delegate GetOnDeviceNotSupported_Landroid_bluetooth_BluetoothDevice_Handler ()
		{
			if (cb_onDeviceNotSupported_Landroid_bluetooth_BluetoothDevice_ == null)
				cb_onDeviceNotSupported_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDeviceNotSupported_Landroid_bluetooth_BluetoothDevice_);
			return cb_onDeviceNotSupported_Landroid_bluetooth_BluetoothDevice_;
		}

		/// <summary>
		/// Java entry for onDeviceNotSupported on a managed subclass.
		/// </summary>
		static void n_OnDeviceNotSupported_Landroid_bluetooth_BluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDeviceNotSupported (device);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onDeviceNotSupported' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
		[Register ("onDeviceNotSupported", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnDeviceNotSupported_Landroid_bluetooth_BluetoothDevice_Handler")]
		public virtual unsafe void OnDeviceNotSupported (global::Android.Bluetooth.BluetoothDevice? device)
		{
			// Key for onDeviceNotSupported: one BluetoothDevice, void return.
			const string __id = "onDeviceNotSupported.(Landroid/bluetooth/BluetoothDevice;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// device stays reachable while its handle is passed to Java.
				GC.KeepAlive (device);
			}
		}

		/// <summary>
		/// Delegate cache for onDeviceReady.
		/// </summary>
		static Delegate? cb_onDeviceReady_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the onDeviceReady delegate and creates it on the first call.
		/// </summary>
		static Delegate GetOnDeviceReady_Landroid_bluetooth_BluetoothDevice_Handler ()
		{
			if (cb_onDeviceReady_Landroid_bluetooth_BluetoothDevice_ == null)
				cb_onDeviceReady_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDeviceReady_Landroid_bluetooth_BluetoothDevice_);
			return cb_onDeviceReady_Landroid_bluetooth_BluetoothDevice_;
		}

		/// <summary>
		/// Forwards Java's onDeviceReady, with the borrowed device wrapped, to the managed
		/// override.
		/// </summary>
		static void n_OnDeviceReady_Landroid_bluetooth_BluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDeviceReady (device);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onDeviceReady' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
		[Register ("onDeviceReady", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnDeviceReady_Landroid_bluetooth_BluetoothDevice_Handler")]
		public virtual unsafe void OnDeviceReady (global::Android.Bluetooth.BluetoothDevice? device)
		{
			// Key for onDeviceReady with one BluetoothDevice argument.
			const string __id = "onDeviceReady.(Landroid/bluetooth/BluetoothDevice;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds device until the Java call completes.
				GC.KeepAlive (device);
			}
		}

		/// <summary>
		/// Delegate cache for onError, which takes a device, a message string and an int code.
		/// </summary>
		static Delegate? cb_onError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetOnError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_IHandler ()
		{
			if (cb_onError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I == null)
				cb_onError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_OnError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I);
			return cb_onError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I;
		}

		/// <summary>
		/// Java entry for onError on a managed subclass. The device is wrapped, the message is
		/// copied into a managed string, and errorCode arrives as a plain int.
		/// </summary>
		static void n_OnError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_device, IntPtr native_message, int errorCode)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java message into a managed string; the Java reference stays with its
			// owner, and a null message gives null.
			string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.OnError (device, message, errorCode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onError' and count(parameter)=3 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("onError", "(Landroid/bluetooth/BluetoothDevice;Ljava/lang/String;I)V", "GetOnError_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_IHandler")]
		public virtual unsafe void OnError (global::Android.Bluetooth.BluetoothDevice? device, string? message, int errorCode)
		{
			const string __id = "onError.(Landroid/bluetooth/BluetoothDevice;Ljava/lang/String;I)V";
			// The message is copied into a new Java String before the try, so the finally block
			// always has a reference to free. errorCode goes across as a plain int and needs no
			// cleanup.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				__args [1] = new JniArgumentValue (native_message);
				__args [2] = new JniArgumentValue (errorCode);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the message's local reference and keeps device reachable until the Java
				// call is done.
				JNIEnv.DeleteLocalRef (native_message);
				GC.KeepAlive (device);
			}
		}

		/// <summary>
		/// Delegate cache for onLinkLossOccurred.
		/// </summary>
		static Delegate? cb_onLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the onLinkLossOccurred delegate on first request.
		/// </summary>
		static Delegate GetOnLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_Handler ()
		{
			if (cb_onLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_ == null)
				cb_onLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_);
			return cb_onLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_;
		}

		/// <summary>
		/// Java entry for onLinkLossOccurred. The device reference is borrowed and wrapped.
		/// </summary>
		static void n_OnLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			__this.OnLinkLossOccurred (device);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onLinkLossOccurred' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
		[Register ("onLinkLossOccurred", "(Landroid/bluetooth/BluetoothDevice;)V", "GetOnLinkLossOccurred_Landroid_bluetooth_BluetoothDevice_Handler")]
		public virtual unsafe void OnLinkLossOccurred (global::Android.Bluetooth.BluetoothDevice? device)
		{
			// Key for onLinkLossOccurred: one BluetoothDevice, no result.
			const string __id = "onLinkLossOccurred.(Landroid/bluetooth/BluetoothDevice;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps device alive until Java is finished with its handle.
				GC.KeepAlive (device);
			}
		}

		/// <summary>
		/// Delegate cache for onMeshPduCreated, which takes only a byte array.
		/// </summary>
		static Delegate? cb_onMeshPduCreated_arrayB;
#pragma warning disable 0169
		static Delegate GetOnMeshPduCreated_arrayBHandler ()
		{
			// The delegate type _JniMarshal_PPL_V fits here because, at the JNI level, a byte
			// array is passed as an object reference.
			if (cb_onMeshPduCreated_arrayB == null)
				cb_onMeshPduCreated_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnMeshPduCreated_arrayB);
			return cb_onMeshPduCreated_arrayB;
		}

		/// <summary>
		/// Java entry for onMeshPduCreated. The Java array is copied into a managed byte[] for the
		/// override.
		/// </summary>
		static void n_OnMeshPduCreated_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_pdu)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] pdu = (byte[]) JNIEnv.GetArray (native_pdu, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnMeshPduCreated (pdu);
			// Writes the override's changes to the copy back into the Java array, unless Java
			// passed null.
			if (pdu != null)
				JNIEnv.CopyArray (pdu, native_pdu);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onMeshPduCreated' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("onMeshPduCreated", "([B)V", "GetOnMeshPduCreated_arrayBHandler")]
		public virtual unsafe void OnMeshPduCreated (byte[] pdu)
		{
			const string __id = "onMeshPduCreated.([B)V";
			// Copies pdu into a new Java byte[] of the same length; this is the only argument.
			IntPtr native_pdu = JNIEnv.NewArray (pdu);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pdu);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies back any changes Java made, then releases the Java array; both steps are
				// skipped for a null pdu.
				if (pdu != null) {
					JNIEnv.CopyArray (native_pdu, pdu);
					JNIEnv.DeleteLocalRef (native_pdu);
				}
				GC.KeepAlive (pdu);
			}
		}

		/// <summary>
		/// Delegate cache for onMessageDecryptionFailed, which takes two strings.
		/// </summary>
		static Delegate? cb_onMessageDecryptionFailed_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnMessageDecryptionFailed_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// _JniMarshal_PPLL_V: two object arguments, here two Strings, and a void return.
			if (cb_onMessageDecryptionFailed_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onMessageDecryptionFailed_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnMessageDecryptionFailed_Ljava_lang_String_Ljava_lang_String_);
			return cb_onMessageDecryptionFailed_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry for onMessageDecryptionFailed. Both strings are copied into managed strings
		/// and passed in order, meshLayer first.
		/// </summary>
		static void n_OnMessageDecryptionFailed_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_meshLayer, IntPtr native_errorMessage)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? meshLayer = JNIEnv.GetString (native_meshLayer, JniHandleOwnership.DoNotTransfer);
			string? errorMessage = JNIEnv.GetString (native_errorMessage, JniHandleOwnership.DoNotTransfer);
			__this.OnMessageDecryptionFailed (meshLayer, errorMessage);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onMessageDecryptionFailed' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("onMessageDecryptionFailed", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnMessageDecryptionFailed_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void OnMessageDecryptionFailed (string? meshLayer, string? errorMessage)
		{
			const string __id = "onMessageDecryptionFailed.(Ljava/lang/String;Ljava/lang/String;)V";
			// Each string becomes its own local Java String. Both are created before the try, so
			// the finally block can always delete both.
			IntPtr native_meshLayer = JNIEnv.NewString (meshLayer);
			IntPtr native_errorMessage = JNIEnv.NewString (errorMessage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_meshLayer);
				__args [1] = new JniArgumentValue (native_errorMessage);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes both String references, in creation order, whether the call succeeded or
				// threw.
				JNIEnv.DeleteLocalRef (native_meshLayer);
				JNIEnv.DeleteLocalRef (native_errorMessage);
			}
		}

		/// <summary>
		/// Delegate cache for onMovementDetected, which takes a single int.
		/// </summary>
		static Delegate? cb_onMovementDetected_I;
#pragma warning disable 0169
		static Delegate GetOnMovementDetected_IHandler ()
		{
			// _JniMarshal_PPI_V: one int argument, void return.
			if (cb_onMovementDetected_I == null)
				cb_onMovementDetected_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnMovementDetected_I);
			return cb_onMovementDetected_I;
		}

		/// <summary>
		/// Java entry for onMovementDetected. progress arrives as a plain int and goes straight to
		/// the override.
		/// </summary>
		static void n_OnMovementDetected_I (IntPtr jnienv, IntPtr native__this, int progress)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMovementDetected (progress);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onMovementDetected' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onMovementDetected", "(I)V", "GetOnMovementDetected_IHandler")]
		public virtual unsafe void OnMovementDetected (int progress)
		{
			const string __id = "onMovementDetected.(I)V";
			// An int needs no reference, so there is nothing to release, which is why there is no
			// try/finally here.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (progress);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for onNetworkImportFailed.
		/// </summary>
		static Delegate? cb_onNetworkImportFailed_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnNetworkImportFailed_Ljava_lang_String_Handler ()
		{
			// Creates the one-string, void delegate for onNetworkImportFailed on first use.
			if (cb_onNetworkImportFailed_Ljava_lang_String_ == null)
				cb_onNetworkImportFailed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnNetworkImportFailed_Ljava_lang_String_);
			return cb_onNetworkImportFailed_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry for onNetworkImportFailed. The error string is copied into managed memory
		/// before the override runs.
		/// </summary>
		static void n_OnNetworkImportFailed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? error = JNIEnv.GetString (native_error, JniHandleOwnership.DoNotTransfer);
			__this.OnNetworkImportFailed (error);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onNetworkImportFailed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onNetworkImportFailed", "(Ljava/lang/String;)V", "GetOnNetworkImportFailed_Ljava_lang_String_Handler")]
		public virtual unsafe void OnNetworkImportFailed (string? error)
		{
			const string __id = "onNetworkImportFailed.(Ljava/lang/String;)V";
			// Makes a local Java String from error; a null error is passed to Java as a null
			// reference.
			IntPtr native_error = JNIEnv.NewString (error);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_error);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the String reference after the call, even when Java throws.
				JNIEnv.DeleteLocalRef (native_error);
			}
		}

		/// <summary>
		/// Delegate cache for onNetworkLoadFailed.
		/// </summary>
		static Delegate? cb_onNetworkLoadFailed_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnNetworkLoadFailed_Ljava_lang_String_Handler ()
		{
			// Lazily creates the onNetworkLoadFailed delegate, which has the same shape as
			// onNetworkImportFailed's.
			if (cb_onNetworkLoadFailed_Ljava_lang_String_ == null)
				cb_onNetworkLoadFailed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnNetworkLoadFailed_Ljava_lang_String_);
			return cb_onNetworkLoadFailed_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards Java's onNetworkLoadFailed and its copied error string to the managed override.
		/// </summary>
		static void n_OnNetworkLoadFailed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? error = JNIEnv.GetString (native_error, JniHandleOwnership.DoNotTransfer);
			__this.OnNetworkLoadFailed (error);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onNetworkLoadFailed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onNetworkLoadFailed", "(Ljava/lang/String;)V", "GetOnNetworkLoadFailed_Ljava_lang_String_Handler")]
		public virtual unsafe void OnNetworkLoadFailed (string? error)
		{
			const string __id = "onNetworkLoadFailed.(Ljava/lang/String;)V";
			// The error text is copied into a new Java String local reference for the duration of
			// the call.
			IntPtr native_error = JNIEnv.NewString (error);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_error);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the String reference so repeated failures do not fill the local
				// reference table.
				JNIEnv.DeleteLocalRef (native_error);
			}
		}

		/// <summary>
		/// Delegate cache for onProvisioningFailed, which takes a node, a state object and a byte
		/// array.
		/// </summary>
		static Delegate? cb_onProvisioningFailed_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_Lno_obnodor_android_meshprovisioner_provisionerstates_ProvisioningState_States_arrayB;
#pragma warning disable 0169
		static Delegate GetOnProvisioningFailed_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_Lno_obnodor_android_meshprovisioner_provisionerstates_ProvisioningState_States_arrayBHandler ()
		{
			// _JniMarshal_PPLLL_V: three object arguments, since the node, the state and the byte
			// array are all references at the JNI level.
			if (cb_onProvisioningFailed_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_Lno_obnodor_android_meshprovisioner_provisionerstates_ProvisioningState_States_arrayB == null)
				cb_onProvisioningFailed_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_Lno_obnodor_android_meshprovisioner_provisionerstates_ProvisioningState_States_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnProvisioningFailed_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_Lno_obnodor_android_meshprovisioner_provisionerstates_ProvisioningState_States_arrayB);
			return cb_onProvisioningFailed_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_Lno_obnodor_android_meshprovisioner_provisionerstates_ProvisioningState_States_arrayB;
		}

		/// <summary>
		/// Java entry for onProvisioningFailed on a managed subclass. The node and state are
		/// wrapped from borrowed references, and the data array is copied.
		/// </summary>
		static void n_OnProvisioningFailed_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_Lno_obnodor_android_meshprovisioner_provisionerstates_ProvisioningState_States_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_meshNode, IntPtr native_state, IntPtr native_data)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.UnprovisionedMeshNode? meshNode = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.UnprovisionedMeshNode> (native_meshNode, JniHandleOwnership.DoNotTransfer)!;
			// The state is a Java object too, so it is wrapped like any other reference and not
			// converted to a managed enum value.
			global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States? state = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (native_state, JniHandleOwnership.DoNotTransfer)!;
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnProvisioningFailed (meshNode, state, data);
			// Copies the override's changes to data back into the Java array, unless Java passed
			// null.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onProvisioningFailed' and count(parameter)=3 and parameter[1][@type='no.obnodor.android.meshprovisioner.provisionerstates.UnprovisionedMeshNode'] and parameter[2][@type='no.obnodor.android.meshprovisioner.provisionerstates.ProvisioningState.States'] and parameter[3][@type='byte[]']]"
		[Register ("onProvisioningFailed", "(Lno/obnodor/android/meshprovisioner/provisionerstates/UnprovisionedMeshNode;Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;[B)V", "GetOnProvisioningFailed_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_Lno_obnodor_android_meshprovisioner_provisionerstates_ProvisioningState_States_arrayBHandler")]
		public virtual unsafe void OnProvisioningFailed (global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.UnprovisionedMeshNode? meshNode, global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States? state, byte[] data)
		{
			// In the signature, ProvisioningState$States names a nested Java class; JNI separates
			// a nested class from its outer class with a dollar sign.
			const string __id = "onProvisioningFailed.(Lno/obnodor/android/meshprovisioner/provisionerstates/UnprovisionedMeshNode;Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;[B)V";
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (meshNode == null ? IntPtr.Zero : ((global::Java.Lang.Object) meshNode).Handle);
				// A null state is sent as IntPtr.Zero; otherwise its existing handle is passed.
				__args [1] = new JniArgumentValue (state == null ? IntPtr.Zero : ((global::Java.Lang.Object) state).Handle);
				__args [2] = new JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// When data was given, Java's changes are copied back into it and the local array
				// reference is freed.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// All three managed objects passed to Java stay reachable until this cleanup has
				// finished.
				GC.KeepAlive (meshNode);
				GC.KeepAlive (state);
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Delegate cache for onProvisioningStateChanged, which has the same three-argument shape
		/// as onProvisioningFailed.
		/// </summary>
		static Delegate? cb_onProvisioningStateChanged_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_Lno_obnodor_android_meshprovisioner_provisionerstates_ProvisioningState_States_arrayB;
#pragma warning disable 0169
		static Delegate GetOnProvisioningStateChanged_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_Lno_obnodor_android_meshprovisioner_provisionerstates_ProvisioningState_States_arrayBHandler ()
		{
			// Builds the onProvisioningStateChanged delegate when it is first requested.
			if (cb_onProvisioningStateChanged_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_Lno_obnodor_android_meshprovisioner_provisionerstates_ProvisioningState_States_arrayB == null)
				cb_onProvisioningStateChanged_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_Lno_obnodor_android_meshprovisioner_provisionerstates_ProvisioningState_States_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnProvisioningStateChanged_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_Lno_obnodor_android_meshprovisioner_provisionerstates_ProvisioningState_States_arrayB);
			return cb_onProvisioningStateChanged_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_Lno_obnodor_android_meshprovisioner_provisionerstates_ProvisioningState_States_arrayB;
		}

		/// <summary>
		/// Java entry for onProvisioningStateChanged. The node and state are wrapped, and the data
		/// array is copied for the override.
		/// </summary>
		static void n_OnProvisioningStateChanged_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_Lno_obnodor_android_meshprovisioner_provisionerstates_ProvisioningState_States_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_meshNode, IntPtr native_state, IntPtr native_data)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.UnprovisionedMeshNode? meshNode = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.UnprovisionedMeshNode> (native_meshNode, JniHandleOwnership.DoNotTransfer)!;
			global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States? state = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (native_state, JniHandleOwnership.DoNotTransfer)!;
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnProvisioningStateChanged (meshNode, state, data);
			// Writes changes to data back into the Java array after the override returns; this is
			// skipped for null.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onProvisioningStateChanged' and count(parameter)=3 and parameter[1][@type='no.obnodor.android.meshprovisioner.provisionerstates.UnprovisionedMeshNode'] and parameter[2][@type='no.obnodor.android.meshprovisioner.provisionerstates.ProvisioningState.States'] and parameter[3][@type='byte[]']]"
		[Register ("onProvisioningStateChanged", "(Lno/obnodor/android/meshprovisioner/provisionerstates/UnprovisionedMeshNode;Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;[B)V", "GetOnProvisioningStateChanged_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_Lno_obnodor_android_meshprovisioner_provisionerstates_ProvisioningState_States_arrayBHandler")]
		public virtual unsafe void OnProvisioningStateChanged (global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.UnprovisionedMeshNode? meshNode, global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States? state, byte[] data)
		{
			const string __id = "onProvisioningStateChanged.(Lno/obnodor/android/meshprovisioner/provisionerstates/UnprovisionedMeshNode;Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;[B)V";
			// Copies data into a new Java byte[] before the call; a 16-byte array becomes a
			// 16-element Java array.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (meshNode == null ? IntPtr.Zero : ((global::Java.Lang.Object) meshNode).Handle);
				__args [1] = new JniArgumentValue (state == null ? IntPtr.Zero : ((global::Java.Lang.Object) state).Handle);
				__args [2] = new JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies back and frees the Java array only when data was supplied.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps meshNode, state and data alive until the call and the copy-back are done.
				GC.KeepAlive (meshNode);
				GC.KeepAlive (state);
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Delegate cache for onScanResult.
		/// </summary>
		static Delegate? cb_onScanResult_Lno_obnodor_android_support_v18_scanner_ScanResult_;
#pragma warning disable 0169
		static Delegate GetOnScanResult_Lno_obnodor_android_support_v18_scanner_ScanResult_Handler ()
		{
			// Creates the one-object, void delegate for onScanResult on first use.
			if (cb_onScanResult_Lno_obnodor_android_support_v18_scanner_ScanResult_ == null)
				cb_onScanResult_Lno_obnodor_android_support_v18_scanner_ScanResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnScanResult_Lno_obnodor_android_support_v18_scanner_ScanResult_);
			return cb_onScanResult_Lno_obnodor_android_support_v18_scanner_ScanResult_;
		}

		/// <summary>
		/// Java entry for onScanResult. The ScanResult reference is borrowed, wrapped and
		/// forwarded.
		/// </summary>
		static void n_OnScanResult_Lno_obnodor_android_support_v18_scanner_ScanResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::NO.Obnodor.Android.Support.V18.Scanner.ScanResult? result = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Support.V18.Scanner.ScanResult> (native_result, JniHandleOwnership.DoNotTransfer)!;
			__this.OnScanResult (result);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onScanResult' and count(parameter)=1 and parameter[1][@type='no.obnodor.android.support.v18.scanner.ScanResult']]"
		[Register ("onScanResult", "(Lno/obnodor/android/support/v18/scanner/ScanResult;)V", "GetOnScanResult_Lno_obnodor_android_support_v18_scanner_ScanResult_Handler")]
		public virtual unsafe void OnScanResult (global::NO.Obnodor.Android.Support.V18.Scanner.ScanResult? result)
		{
			// Key for onScanResult: one ScanResult argument, void return.
			const string __id = "onScanResult.(Lno/obnodor/android/support/v18/scanner/ScanResult;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (result == null ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds result until Java returns.
				GC.KeepAlive (result);
			}
		}

		/// <summary>
		/// Delegate cache for onServicesDiscovered, which takes a device and a boolean.
		/// </summary>
		static Delegate? cb_onServicesDiscovered_Landroid_bluetooth_BluetoothDevice_Z;
#pragma warning disable 0169
		static Delegate GetOnServicesDiscovered_Landroid_bluetooth_BluetoothDevice_ZHandler ()
		{
			// _JniMarshal_PPLZ_V: one object and one boolean argument, void return.
			if (cb_onServicesDiscovered_Landroid_bluetooth_BluetoothDevice_Z == null)
				cb_onServicesDiscovered_Landroid_bluetooth_BluetoothDevice_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_OnServicesDiscovered_Landroid_bluetooth_BluetoothDevice_Z);
			return cb_onServicesDiscovered_Landroid_bluetooth_BluetoothDevice_Z;
		}

		/// <summary>
		/// Java entry for onServicesDiscovered. The boolean arrives as a plain value beside the
		/// wrapped device.
		/// </summary>
		static void n_OnServicesDiscovered_Landroid_bluetooth_BluetoothDevice_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_device, bool optionalServicesFound)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			__this.OnServicesDiscovered (device, optionalServicesFound);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onServicesDiscovered' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='boolean']]"
		[Register ("onServicesDiscovered", "(Landroid/bluetooth/BluetoothDevice;Z)V", "GetOnServicesDiscovered_Landroid_bluetooth_BluetoothDevice_ZHandler")]
		public virtual unsafe void OnServicesDiscovered (global::Android.Bluetooth.BluetoothDevice? device, bool optionalServicesFound)
		{
			const string __id = "onServicesDiscovered.(Landroid/bluetooth/BluetoothDevice;Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				// The flag is passed by value as a JNI boolean, with no reference involved.
				__args [1] = new JniArgumentValue (optionalServicesFound);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only device needs KeepAlive; the boolean is a value copied into the argument
				// slot.
				GC.KeepAlive (device);
			}
		}

		/// <summary>
		/// Delegate cache for onTransactionFailed, which takes an int and a boolean.
		/// </summary>
		static Delegate? cb_onTransactionFailed_IZ;
#pragma warning disable 0169
		static Delegate GetOnTransactionFailed_IZHandler ()
		{
			// _JniMarshal_PPIZ_V: int, then boolean, then void return.
			if (cb_onTransactionFailed_IZ == null)
				cb_onTransactionFailed_IZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZ_V) n_OnTransactionFailed_IZ);
			return cb_onTransactionFailed_IZ;
		}

		/// <summary>
		/// Java entry for onTransactionFailed. Both arguments are plain values, so nothing needs
		/// wrapping apart from the Java this.
		/// </summary>
		static void n_OnTransactionFailed_IZ (IntPtr jnienv, IntPtr native__this, int dst, bool hasIncompleteTimerExpired)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnTransactionFailed (dst, hasIncompleteTimerExpired);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onTransactionFailed' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[Register ("onTransactionFailed", "(IZ)V", "GetOnTransactionFailed_IZHandler")]
		public virtual unsafe void OnTransactionFailed (int dst, bool hasIncompleteTimerExpired)
		{
			const string __id = "onTransactionFailed.(IZ)V";
			// Two value arguments, dst and the flag, fill two stack slots. No references are
			// created, so there is no try/finally.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (dst);
			__args [1] = new JniArgumentValue (hasIncompleteTimerExpired);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for onUnknownPduReceived, which takes an int and a byte array.
		/// </summary>
		static Delegate? cb_onUnknownPduReceived_IarrayB;
#pragma warning disable 0169
		static Delegate GetOnUnknownPduReceived_IarrayBHandler ()
		{
			// _JniMarshal_PPIL_V: an int, then an object reference for the array, then void.
			if (cb_onUnknownPduReceived_IarrayB == null)
				cb_onUnknownPduReceived_IarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_OnUnknownPduReceived_IarrayB);
			return cb_onUnknownPduReceived_IarrayB;
		}

		/// <summary>
		/// Java entry for onUnknownPduReceived. src arrives as an int, and the payload is copied
		/// into a managed array.
		/// </summary>
		static void n_OnUnknownPduReceived_IarrayB (IntPtr jnienv, IntPtr native__this, int src, IntPtr native_accessPayload)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] accessPayload = (byte[]) JNIEnv.GetArray (native_accessPayload, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnUnknownPduReceived (src, accessPayload);
			// Sends the override's edits to the copied payload back into the Java array, unless
			// Java passed null.
			if (accessPayload != null)
				JNIEnv.CopyArray (accessPayload, native_accessPayload);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='onUnknownPduReceived' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[Register ("onUnknownPduReceived", "(I[B)V", "GetOnUnknownPduReceived_IarrayBHandler")]
		public virtual unsafe void OnUnknownPduReceived (int src, byte[] accessPayload)
		{
			const string __id = "onUnknownPduReceived.(I[B)V";
			// Copies accessPayload into a new Java byte[] before the call.
			IntPtr native_accessPayload = JNIEnv.NewArray (accessPayload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (src);
				__args [1] = new JniArgumentValue (native_accessPayload);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// When a payload was given, Java's changes are copied back and the local array
				// reference is freed.
				if (accessPayload != null) {
					JNIEnv.CopyArray (native_accessPayload, accessPayload);
					JNIEnv.DeleteLocalRef (native_accessPayload);
				}
				GC.KeepAlive (accessPayload);
			}
		}

		/// <summary>
		/// Delegate cache for provisionAuthorized, which takes a string and an int.
		/// </summary>
		static Delegate? cb_provisionAuthorized_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetProvisionAuthorized_Ljava_lang_String_IHandler ()
		{
			// _JniMarshal_PPLI_V: one object argument, here the String, then an int, with a void
			// return.
			if (cb_provisionAuthorized_Ljava_lang_String_I == null)
				cb_provisionAuthorized_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_ProvisionAuthorized_Ljava_lang_String_I);
			return cb_provisionAuthorized_Ljava_lang_String_I;
		}

		/// <summary>
		/// Java entry for provisionAuthorized. The string is copied into a managed string, and the
		/// int is passed as it arrived.
		/// </summary>
		static void n_ProvisionAuthorized_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_deviceIMEI, int deviceUnicastAddress)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? deviceIMEI = JNIEnv.GetString (native_deviceIMEI, JniHandleOwnership.DoNotTransfer);
			__this.ProvisionAuthorized (deviceIMEI, deviceUnicastAddress);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='provisionAuthorized' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("provisionAuthorized", "(Ljava/lang/String;I)V", "GetProvisionAuthorized_Ljava_lang_String_IHandler")]
		public virtual unsafe void ProvisionAuthorized (string? deviceIMEI, int deviceUnicastAddress)
		{
			const string __id = "provisionAuthorized.(Ljava/lang/String;I)V";
			// Creates a local Java String copy of deviceIMEI before the try, so that it is always
			// freed.
			IntPtr native_deviceIMEI = JNIEnv.NewString (deviceIMEI);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_deviceIMEI);
				// deviceUnicastAddress is passed by value as a Java int.
				__args [1] = new JniArgumentValue (deviceUnicastAddress);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the String reference once the call is over, whether or not it threw.
				JNIEnv.DeleteLocalRef (native_deviceIMEI);
			}
		}

		/// <summary>
		/// Delegate cache for resetMovement.
		/// </summary>
		static Delegate? cb_resetMovement;
#pragma warning disable 0169
		static Delegate GetResetMovementHandler ()
		{
			// Builds the no-argument, void delegate for resetMovement on first request.
			if (cb_resetMovement == null)
				cb_resetMovement = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResetMovement);
			return cb_resetMovement;
		}

		/// <summary>
		/// Java entry for resetMovement; it only forwards to the managed override.
		/// </summary>
		static void n_ResetMovement (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ResetMovement ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='resetMovement' and count(parameter)=0]"
		[Register ("resetMovement", "()V", "GetResetMovementHandler")]
		public virtual unsafe void ResetMovement ()
		{
			const string __id = "resetMovement.()V";
			// No arguments and no result, so nothing is marshalled either way.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for sendFinderConnected, which takes a single boolean.
		/// </summary>
		static Delegate? cb_sendFinderConnected_Z;
#pragma warning disable 0169
		static Delegate GetSendFinderConnected_ZHandler ()
		{
			// _JniMarshal_PPZ_V: one boolean argument, void return.
			if (cb_sendFinderConnected_Z == null)
				cb_sendFinderConnected_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SendFinderConnected_Z);
			return cb_sendFinderConnected_Z;
		}

		/// <summary>
		/// Java entry for sendFinderConnected. The flag is handed straight to the override.
		/// </summary>
		static void n_SendFinderConnected_Z (IntPtr jnienv, IntPtr native__this, bool isConnected)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SendFinderConnected (isConnected);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='sendFinderConnected' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("sendFinderConnected", "(Z)V", "GetSendFinderConnected_ZHandler")]
		public virtual unsafe void SendFinderConnected (bool isConnected)
		{
			const string __id = "sendFinderConnected.(Z)V";
			// A single value slot holds isConnected; no references are made, so there is no
			// cleanup.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isConnected);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for sendPdu, which takes only a byte array.
		/// </summary>
		static Delegate? cb_sendPdu_arrayB;
#pragma warning disable 0169
		static Delegate GetSendPdu_arrayBHandler ()
		{
			// Creates the sendPdu delegate, with the array passed as one object reference.
			if (cb_sendPdu_arrayB == null)
				cb_sendPdu_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendPdu_arrayB);
			return cb_sendPdu_arrayB;
		}

		/// <summary>
		/// Java entry for sendPdu. The Java array is copied into a managed byte[] for the override.
		/// </summary>
		static void n_SendPdu_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_pdu)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] pdu = (byte[]) JNIEnv.GetArray (native_pdu, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SendPdu (pdu);
			// Writes back changes the override made to its copy, unless Java passed null.
			if (pdu != null)
				JNIEnv.CopyArray (pdu, native_pdu);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='sendPdu' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("sendPdu", "([B)V", "GetSendPdu_arrayBHandler")]
		public virtual unsafe void SendPdu (byte[] pdu)
		{
			const string __id = "sendPdu.([B)V";
			// Copies pdu into a new Java byte[] of the same length for the call.
			IntPtr native_pdu = JNIEnv.NewArray (pdu);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pdu);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies any changes Java made back into pdu, then frees the local array
				// reference; both steps are skipped for null.
				if (pdu != null) {
					JNIEnv.CopyArray (native_pdu, pdu);
					JNIEnv.DeleteLocalRef (native_pdu);
				}
				GC.KeepAlive (pdu);
			}
		}

		/// <summary>
		/// Delegate cache for sendProvisioningPdu, which takes a node and a byte array.
		/// </summary>
		static Delegate? cb_sendProvisioningPdu_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_arrayB;
#pragma warning disable 0169
		static Delegate GetSendProvisioningPdu_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_arrayBHandler ()
		{
			// _JniMarshal_PPLL_V: two object arguments, the node and the array reference, and a
			// void return.
			if (cb_sendProvisioningPdu_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_arrayB == null)
				cb_sendProvisioningPdu_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SendProvisioningPdu_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_arrayB);
			return cb_sendProvisioningPdu_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_arrayB;
		}

		/// <summary>
		/// Java entry for sendProvisioningPdu. The node is wrapped from a borrowed reference, and
		/// the pdu is copied into managed memory.
		/// </summary>
		static void n_SendProvisioningPdu_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_meshNode, IntPtr native_pdu)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.UnprovisionedMeshNode? meshNode = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.UnprovisionedMeshNode> (native_meshNode, JniHandleOwnership.DoNotTransfer)!;
			byte[] pdu = (byte[]) JNIEnv.GetArray (native_pdu, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SendProvisioningPdu (meshNode, pdu);
			// Writes the override's changes back into the Java array when one was passed.
			if (pdu != null)
				JNIEnv.CopyArray (pdu, native_pdu);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='sendProvisioningPdu' and count(parameter)=2 and parameter[1][@type='no.obnodor.android.meshprovisioner.provisionerstates.UnprovisionedMeshNode'] and parameter[2][@type='byte[]']]"
		[Register ("sendProvisioningPdu", "(Lno/obnodor/android/meshprovisioner/provisionerstates/UnprovisionedMeshNode;[B)V", "GetSendProvisioningPdu_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_arrayBHandler")]
		public virtual unsafe void SendProvisioningPdu (global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.UnprovisionedMeshNode? meshNode, byte[] pdu)
		{
			const string __id = "sendProvisioningPdu.(Lno/obnodor/android/meshprovisioner/provisionerstates/UnprovisionedMeshNode;[B)V";
			// The array copy is made before the try; the node needs no new reference, because its
			// existing handle is used.
			IntPtr native_pdu = JNIEnv.NewArray (pdu);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (meshNode == null ? IntPtr.Zero : ((global::Java.Lang.Object) meshNode).Handle);
				__args [1] = new JniArgumentValue (native_pdu);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies back Java's changes to pdu and frees the array reference, only when pdu
				// was not null.
				if (pdu != null) {
					JNIEnv.CopyArray (native_pdu, pdu);
					JNIEnv.DeleteLocalRef (native_pdu);
				}
				// meshNode and pdu are both kept alive until the cleanup is complete.
				GC.KeepAlive (meshNode);
				GC.KeepAlive (pdu);
			}
		}

		/// <summary>
		/// Delegate cache for serviceMeshUUID, which takes a UUID and a device and returns a
		/// boolean.
		/// </summary>
		static Delegate? cb_serviceMeshUUID_Ljava_util_UUID_Lorg_eclipse_paho_mqttsn_gateway_client_adapter_ExtendedBluetoothDevice_;
#pragma warning disable 0169
		static Delegate GetServiceMeshUUID_Ljava_util_UUID_Lorg_eclipse_paho_mqttsn_gateway_client_adapter_ExtendedBluetoothDevice_Handler ()
		{
			// _JniMarshal_PPLL_Z: two object arguments and a boolean return.
			if (cb_serviceMeshUUID_Ljava_util_UUID_Lorg_eclipse_paho_mqttsn_gateway_client_adapter_ExtendedBluetoothDevice_ == null)
				cb_serviceMeshUUID_Ljava_util_UUID_Lorg_eclipse_paho_mqttsn_gateway_client_adapter_ExtendedBluetoothDevice_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_ServiceMeshUUID_Ljava_util_UUID_Lorg_eclipse_paho_mqttsn_gateway_client_adapter_ExtendedBluetoothDevice_);
			return cb_serviceMeshUUID_Ljava_util_UUID_Lorg_eclipse_paho_mqttsn_gateway_client_adapter_ExtendedBluetoothDevice_;
		}

		/// <summary>
		/// Java entry for serviceMeshUUID. The java.util.UUID and the device are wrapped from
		/// borrowed references, and the override's boolean is returned to Java.
		/// </summary>
		static bool n_ServiceMeshUUID_Ljava_util_UUID_Lorg_eclipse_paho_mqttsn_gateway_client_adapter_ExtendedBluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beaconUUID, IntPtr native_device)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID? beaconUUID = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_beaconUUID, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Adapter.ExtendedBluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Adapter.ExtendedBluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.ServiceMeshUUID (beaconUUID, device);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='serviceMeshUUID' and count(parameter)=2 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='org.eclipse.paho.mqttsn.gateway.client.adapter.ExtendedBluetoothDevice']]"
		[Register ("serviceMeshUUID", "(Ljava/util/UUID;Lorg/eclipse/paho/mqttsn/gateway/client/adapter/ExtendedBluetoothDevice;)Z", "GetServiceMeshUUID_Ljava_util_UUID_Lorg_eclipse_paho_mqttsn_gateway_client_adapter_ExtendedBluetoothDevice_Handler")]
		public virtual unsafe bool ServiceMeshUUID (global::Java.Util.UUID? beaconUUID, global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Adapter.ExtendedBluetoothDevice? device)
		{
			// The signature's two L...; entries give the argument order, UUID first and device
			// second, which the argument slots below must follow.
			const string __id = "serviceMeshUUID.(Ljava/util/UUID;Lorg/eclipse/paho/mqttsn/gateway/client/adapter/ExtendedBluetoothDevice;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Either argument may be null; each is sent as IntPtr.Zero in that case, or as its
				// existing handle otherwise.
				__args [0] = new JniArgumentValue (beaconUUID == null ? IntPtr.Zero : ((global::Java.Lang.Object) beaconUUID).Handle);
				__args [1] = new JniArgumentValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				// Returned from inside try so that both KeepAlive calls still run before the
				// method exits.
				return __rm;
			} finally {
				GC.KeepAlive (beaconUUID);
				GC.KeepAlive (device);
			}
		}

		/// <summary>
		/// Delegate cache for startProvisioning.
		/// </summary>
		static Delegate? cb_startProvisioning_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_;
#pragma warning disable 0169
		static Delegate GetStartProvisioning_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_Handler ()
		{
			// Lazily builds the one-object, void delegate for startProvisioning.
			if (cb_startProvisioning_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_ == null)
				cb_startProvisioning_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_StartProvisioning_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_);
			return cb_startProvisioning_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_;
		}

		/// <summary>
		/// Java entry for startProvisioning. The node is wrapped from a reference that Java still
		/// owns.
		/// </summary>
		static void n_StartProvisioning_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_node)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeServer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.UnprovisionedMeshNode? node = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.UnprovisionedMeshNode> (native_node, JniHandleOwnership.DoNotTransfer)!;
			__this.StartProvisioning (node);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/method[@name='startProvisioning' and count(parameter)=1 and parameter[1][@type='no.obnodor.android.meshprovisioner.provisionerstates.UnprovisionedMeshNode']]"
		[Register ("startProvisioning", "(Lno/obnodor/android/meshprovisioner/provisionerstates/UnprovisionedMeshNode;)V", "GetStartProvisioning_Lno_obnodor_android_meshprovisioner_provisionerstates_UnprovisionedMeshNode_Handler")]
		public virtual unsafe void StartProvisioning (global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.UnprovisionedMeshNode? node)
		{
			// Key for startProvisioning: one UnprovisionedMeshNode, no result.
			const string __id = "startProvisioning.(Lno/obnodor/android/meshprovisioner/provisionerstates/UnprovisionedMeshNode;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (node == null ? IntPtr.Zero : ((global::Java.Lang.Object) node).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// node stays reachable until Java has returned.
				GC.KeepAlive (node);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/field[@name='mBleMeshManager']"
		[Register ("mBleMeshManager")]
		public global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble.BleMeshManager MBleMeshManager {
			// Reads the Java instance field directly, not through a getter, using
			// "mBleMeshManager." plus its type descriptor as the key. Since this is a field, there
			// is no virtual dispatch, override or handler. GetObjectValue returns a new local
			// reference, which TransferLocalRef hands to the wrapper.
			get {
				const string __id = "mBleMeshManager.Lorg/eclipse/paho/mqttsn/gateway/client/ble/BleMeshManager;";
				return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Ble.BleMeshManager>(_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "mBleMeshManager.Lorg/eclipse/paho/mqttsn/gateway/client/ble/BleMeshManager;";
				// Makes a local reference to the new value's Java object. A null value gives
				// IntPtr.Zero, which stores null in the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// Stores the object in the Java field. The field then keeps the object
					// reachable on the Java side, so the temporary local reference can be freed at
					// once.
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Frees the temporary reference even if the store throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.eclipse.paho.mqttsn.gateway.client.mesh']/class[@name='MeshNodeServer']/constructor[@name='MeshNodeServer' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.eclipse.paho.mqttsn.gateway.client.mesh.MeshNodeControl'] and parameter[3][@type='boolean']]"
		[Register (".ctor", "(Landroid/content/Context;Lorg/eclipse/paho/mqttsn/gateway/client/mesh/MeshNodeControl;Z)V", "")]
		public unsafe MeshNodeServer (global::Android.Content.Context? context, global::Org.Eclipse.Paho.Mqttsn.Gateway.Client.Mesh.MeshNodeControl? control, bool isNetworkID) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Non-zero when the Java object was created first and the runtime is now building its
			// managed peer, for example when Java constructs an instance of a managed subclass.
			// The Java constructor has then already run and must not run again.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// context and control go across as their existing handles, or as IntPtr.Zero when
				// null; isNetworkID goes as a JNI boolean value.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (control == null ? IntPtr.Zero : ((global::Java.Lang.Object) control).Handle);
				__args [2] = new JniArgumentValue (isNetworkID);
				// StartCreateInstance is given GetType(), the runtime type, so a managed subclass
				// gets an instance of its own Java wrapper class and not of MeshNodeServer. For a
				// subclass, the Java object is only allocated at this step and its constructor has
				// not yet run.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lorg/eclipse/paho/mqttsn/gateway/client/mesh/MeshNodeControl;Z)V", GetType (), __args);
				// Binds this wrapper to the new Java object before the Java constructor runs, so
				// that calls the constructor makes into overridden methods can find this managed
				// object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same three arguments when StartCreateInstance
				// only allocated the object. For the plain MeshNodeServer type, the object was
				// already fully built in the first step.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lorg/eclipse/paho/mqttsn/gateway/client/mesh/MeshNodeControl;Z)V", this, __args);
			} finally {
				// context and control must stay alive until the Java constructor that received
				// their handles has finished.
				GC.KeepAlive (context);
				GC.KeepAlive (control);
			}
		}

	}
}
