/*
 * Exposes the Java TimerService class and its inner TimeoutTimerTask to C# through JNI, turning
 * managed calls into Java method calls and Java callbacks into managed calls. Outgoing calls go
 * through the shared static _members table: an id string made of the method name and its JNI
 * signature selects the Java method, arguments are packed into a stack array of JniArgumentValue,
 * and object arguments are passed as their JNI handles. Incoming calls go the other way: Java
 * reaches an n_ method through the connector name in a Register attribute. That method finds the
 * managed wrapper for the Java this pointer and calls the virtual C# member, so a managed override
 * runs. Register and Unregister come in BluetoothDevice and Address overloads, and
 * TimeoutTimerTask is built from either one plus an int type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Eclipse.Paho.Mqttsn.Gateway.Timer {
	/// <java-name>
	/// org/eclipse/paho/mqttsn/gateway/timer/TimerService
	/// </java-name>
	[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/timer/TimerService", DoNotGenerateAcw=true)]
	public partial class TimerService : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle for the Java TimerService class, read from the cached peer type in
		/// _members, so it stays valid for as long as the class is loaded and needs no lookup by
		/// name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the binding runtime reach the member table that resolves every id string in this
		/// class; it is hidden from the debugger and IntelliSense because it is plumbing, not API.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle this binding layer corresponds to; the base
		/// Java.Lang.Object uses it with ThresholdType to tell this layer apart from managed
		/// subclasses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass; for a subclass it still reports TimerService,
		/// because it comes from _members and not from GetType.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer says whether
		/// this wrapper takes over the given JNI reference or only borrows it.
		/// </summary>
		protected TimerService (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One static table per bound class, keyed by the JNI class name and the managed type; it
		/// caches method ids so that each "name.signature" string is resolved once and reused on
		/// later calls.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/timer/TimerService", typeof (TimerService));


		/// <java-name>
		/// org/eclipse/paho/mqttsn/gateway/timer/TimerService$TimeoutTimerTask
		/// </java-name>
		[global::Android.Runtime.Register ("org/eclipse/paho/mqttsn/gateway/timer/TimerService$TimeoutTimerTask", DoNotGenerateAcw=true)]
		public partial class TimeoutTimerTask : global::Java.Util.TimerTask {
			/// <summary>
			/// Same role as the outer class_ref, but for the nested Java class; the '$' in its name
			/// is the JVM form of an inner class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap an existing Java TimeoutTimerTask, for example one
			/// handed back from Java, without running the Java constructor again.
			/// </summary>
			protected TimeoutTimerTask (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Separate member table for the inner class: its method ids belong to a different Java
			/// class than the outer table's, so the two cannot be shared.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/eclipse/paho/mqttsn/gateway/timer/TimerService$TimeoutTimerTask", typeof (TimeoutTimerTask));

			/// <summary>
			/// Java inner-class constructors take the enclosing instance as a hidden first
			/// argument, which is why the Java signature starts with TimerService even though the
			/// Java source declares only device and type.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Lorg/eclipse/paho/mqttsn/gateway/timer/TimerService;Landroid/bluetooth/BluetoothDevice;I)V", "")]
			public unsafe TimeoutTimerTask (global::Org.Eclipse.Paho.Mqttsn.Gateway.Timer.TimerService? __self, global::Android.Bluetooth.BluetoothDevice? device, int type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Built at run time from the declaring type's JNI name. For TimeoutTimerTask that
				// type is TimerService, so the result is
				// "(Lorg/eclipse/paho/mqttsn/gateway/timer/TimerService;Landroid/bluetooth/BluetoothDevice;I)V",
				// matching the Register attribute above.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";Landroid/bluetooth/BluetoothDevice;I)V";

				// A nonzero handle here means the Java object already exists and this managed peer
				// is being attached to it, so creating a second Java instance must be skipped.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Three slots, in Java parameter order: enclosing instance, device, type. The
					// array lives on the stack and is only valid for the duration of this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					// A null enclosing instance or device is passed as IntPtr.Zero, which Java
					// sees as a null reference; nothing on this side rejects null.
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					__args [1] = new JniArgumentValue ((device == null) ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
					__args [2] = new JniArgumentValue (type);
					// Passing the runtime type rather than typeof(TimeoutTimerTask) lets a managed
					// subclass get the Java class generated for it instead of the bound one.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					// The handle must be set before FinishCreateInstance runs the Java
					// constructor, so that any callback into managed code during construction can
					// map the Java object back to this wrapper. TransferLocalRef hands the local
					// reference to the wrapper.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor selected by __id on the instance allocated by
					// StartCreateInstance, with the same argument array.
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps the managed wrappers reachable until the JNI call has returned, so the
					// handles copied into __args cannot be released mid-call by the garbage
					// collector.
					global::System.GC.KeepAlive (__self);
					global::System.GC.KeepAlive (device);
				}
			}

			/// <summary>
			/// Address overload of the inner constructor: same hidden enclosing-instance argument,
			/// with an Address in place of the BluetoothDevice.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Lorg/eclipse/paho/mqttsn/gateway/timer/TimerService;Lorg/eclipse/paho/mqttsn/gateway/utils/Address;I)V", "")]
			public unsafe TimeoutTimerTask (global::Org.Eclipse.Paho.Mqttsn.Gateway.Timer.TimerService? __self, global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address? addr, int type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Yields
				// "(Lorg/eclipse/paho/mqttsn/gateway/timer/TimerService;Lorg/eclipse/paho/mqttsn/gateway/utils/Address;I)V"
				// for TimeoutTimerTask; it must match the Register attribute, or the constructor
				// lookup fails.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";Lorg/eclipse/paho/mqttsn/gateway/utils/Address;I)V";

				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					__args [1] = new JniArgumentValue ((addr == null) ? IntPtr.Zero : ((global::Java.Lang.Object) addr).Handle);
					__args [2] = new JniArgumentValue (type);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (__self);
					global::System.GC.KeepAlive (addr);
				}
			}

			/// <summary>
			/// Cached JNI-callable delegate for getAddress; it is built on first request and then
			/// reused.
			/// </summary>
			static Delegate? cb_getAddress;
#pragma warning disable 0169
			static Delegate GetGetAddressHandler ()
			{
				if (cb_getAddress == null)
					cb_getAddress = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAddress);
				return cb_getAddress;
			}

			/// <summary>
			/// Entry point Java calls for getAddress on a managed subclass: it finds the wrapper
			/// for native__this and reads the virtual Address property, so the override is what
			/// runs.
			/// </summary>
			static IntPtr n_GetAddress (IntPtr jnienv, IntPtr native__this)
			{
				// The returned wrapper is converted to a new local JNI reference, which the JVM
				// frees when this native call returns; DoNotTransfer leaves Java's this reference
				// owned by Java.
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Timer.TimerService.TimeoutTimerTask> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Address);
			}
#pragma warning restore 0169

			/// <summary>
			/// Same lazy delegate cache as cb_getAddress, serving getDevice.
			/// </summary>
			static Delegate? cb_getDevice;
#pragma warning disable 0169
			static Delegate GetGetDeviceHandler ()
			{
				if (cb_getDevice == null)
					cb_getDevice = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDevice);
				return cb_getDevice;
			}

			/// <summary>
			/// Forwards Java's getDevice to the virtual Device property of the matching managed
			/// wrapper and returns it as a local reference.
			/// </summary>
			static IntPtr n_GetDevice (IntPtr jnienv, IntPtr native__this)
			{
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Timer.TimerService.TimeoutTimerTask> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Device);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate for getType; its marshal type is PP_I because the method returns an int,
			/// not an object.
			/// </summary>
			static Delegate? cb_getType;
#pragma warning disable 0169
			static Delegate GetGetTypeHandler ()
			{
				if (cb_getType == null)
					cb_getType = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetType);
				return cb_getType;
			}

			/// <summary>
			/// Returns the int straight from the virtual Type property; primitives need no handle
			/// conversion.
			/// </summary>
			static int n_GetType (IntPtr jnienv, IntPtr native__this)
			{
				return global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Timer.TimerService.TimeoutTimerTask> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Type;
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate for run, the method Java's timer thread invokes when the task fires.
			/// </summary>
			static Delegate? cb_run;
#pragma warning disable 0169
			static Delegate GetRunHandler ()
			{
				if (cb_run == null)
					cb_run = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Run);
				return cb_run;
			}

			/// <summary>
			/// Java's call to run on a managed subclass lands here and dispatches to the overridden
			/// Run, so the subclass's code runs on whatever thread Java used.
			/// </summary>
			static void n_Run (IntPtr jnienv, IntPtr native__this)
			{
				global::Java.Lang.Object.GetObject<Org.Eclipse.Paho.Mqttsn.Gateway.Timer.TimerService.TimeoutTimerTask> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Run ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/package[@name='org.eclipse.paho.mqttsn.gateway.timer']/class[@name='TimerService.TimeoutTimerTask']/method[@name='getAddress' and count(parameter)=0]"
			public virtual unsafe global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address? Address {
				// The third Register argument ties this getter to GetGetAddressHandler, which is
				// how Java calls reach an override.
				[global::Android.Runtime.Register ("getAddress", "()Lorg/eclipse/paho/mqttsn/gateway/utils/Address;", "GetGetAddressHandler")]
				get {
					const string __id = "getAddress.()Lorg/eclipse/paho/mqttsn/gateway/utils/Address;";
					// Virtual invocation: if the Java object is of a subclass that overrides
					// getAddress, Java runs that version. No arguments are passed, hence null.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands ownership of the returned local reference to the
					// wrapper, so no other code must release it.
					return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/package[@name='org.eclipse.paho.mqttsn.gateway.timer']/class[@name='TimerService.TimeoutTimerTask']/method[@name='getDevice' and count(parameter)=0]"
			public virtual unsafe global::Android.Bluetooth.BluetoothDevice? Device {
				[global::Android.Runtime.Register ("getDevice", "()Landroid/bluetooth/BluetoothDevice;", "GetGetDeviceHandler")]
				get {
					const string __id = "getDevice.()Landroid/bluetooth/BluetoothDevice;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/package[@name='org.eclipse.paho.mqttsn.gateway.timer']/class[@name='TimerService.TimeoutTimerTask']/method[@name='getType' and count(parameter)=0]"
			public virtual unsafe int Type {
				// Connector to GetGetTypeHandler, used for dispatch when a managed subclass
				// overrides Type.
				[global::Android.Runtime.Register ("getType", "()I", "GetGetTypeHandler")]
				get {
					const string __id = "getType.()I";
					// Int-returning JNI call, so the value comes back directly with no object
					// wrapping.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				}
			}

			/// <summary>
			/// Overrides java.util.TimerTask.run on the managed side; calling Run from C# invokes
			/// the Java run, not a managed body.
			/// </summary>
			[global::Android.Runtime.Register ("run", "()V", "GetRunHandler")]
			public override unsafe void Run ()
			{
				const string __id = "run.()V";
				// Virtual call so that the Java class's own run, or a subclass's override, decides
				// what happens when the task fires.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the register(BluetoothDevice, int, int) callback; the following six
		/// blocks follow the same lazy pattern, one per Register or Unregister overload.
		/// </summary>
		static Delegate? cb_register_Landroid_bluetooth_BluetoothDevice_II;
#pragma warning disable 0169
		static Delegate GetRegister_Landroid_bluetooth_BluetoothDevice_IIHandler ()
		{
			if (cb_register_Landroid_bluetooth_BluetoothDevice_II == null)
				cb_register_Landroid_bluetooth_BluetoothDevice_II = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_Register_Landroid_bluetooth_BluetoothDevice_II);
			return cb_register_Landroid_bluetooth_BluetoothDevice_II;
		}

		/// <summary>
		/// Java-to-managed path for register with a device: Java passes raw handles and ints, and
		/// this method turns them back into managed objects before calling the virtual Register.
		/// </summary>
		static void n_Register_Landroid_bluetooth_BluetoothDevice_II (IntPtr jnienv, IntPtr native__this, IntPtr native_device, int type, int timeout)
		{
			// Looks up, or creates, the managed wrapper for the Java TimerService that received
			// the call; the ! asserts that Java never invokes this with a null this.
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Timer.TimerService __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Timer.TimerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The device may be null, because Java may pass null and the parameter is nullable; it
			// is forwarded unchanged.
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually, so a managed subclass's Register override receives the call.
			__this.Register (device, type, timeout);
		}
#pragma warning restore 0169

		static Delegate? cb_register_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_II;
#pragma warning disable 0169
		static Delegate GetRegister_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_IIHandler ()
		{
			if (cb_register_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_II == null)
				cb_register_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_II = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_Register_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_II);
			return cb_register_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_II;
		}

		/// <summary>
		/// Same shape as the device callback, but it unwraps an Address and calls the
		/// three-argument Address overload.
		/// </summary>
		static void n_Register_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_II (IntPtr jnienv, IntPtr native__this, IntPtr native_address, int type, int timeout)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Timer.TimerService __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Timer.TimerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address? address = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address> (native_address, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Register (address, type, timeout);
		}
#pragma warning restore 0169

		static Delegate? cb_register_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_III;
#pragma warning disable 0169
		static Delegate GetRegister_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_IIIHandler ()
		{
			if (cb_register_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_III == null)
				cb_register_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_III = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIII_V) n_Register_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_III);
			return cb_register_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_III;
		}

		/// <summary>
		/// Four-argument variant; the ints arrive in signature order type, delays, timeout and are
		/// passed on in that same order.
		/// </summary>
		static void n_Register_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_III (IntPtr jnienv, IntPtr native__this, IntPtr native_address, int type, int delays, int timeout)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Timer.TimerService __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Timer.TimerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address? address = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address> (native_address, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Chooses the four-parameter Register overload; swapping delays and timeout here would
			// compile but pass the wrong values.
			__this.Register (address, type, delays, timeout);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate and callback for unregister(BluetoothDevice); one object argument, hence the
		/// PPL_V marshal type.
		/// </summary>
		static Delegate? cb_unregister_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable 0169
		static Delegate GetUnregister_Landroid_bluetooth_BluetoothDevice_Handler ()
		{
			if (cb_unregister_Landroid_bluetooth_BluetoothDevice_ == null)
				cb_unregister_Landroid_bluetooth_BluetoothDevice_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Unregister_Landroid_bluetooth_BluetoothDevice_);
			return cb_unregister_Landroid_bluetooth_BluetoothDevice_;
		}

		/// <summary>
		/// Unwraps the Java this and the device, then calls the one-argument Unregister so that an
		/// override sees the call.
		/// </summary>
		static void n_Unregister_Landroid_bluetooth_BluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Timer.TimerService __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Timer.TimerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Unregister (device);
		}
#pragma warning restore 0169

		static Delegate? cb_unregister_Landroid_bluetooth_BluetoothDevice_I;
#pragma warning disable 0169
		static Delegate GetUnregister_Landroid_bluetooth_BluetoothDevice_IHandler ()
		{
			if (cb_unregister_Landroid_bluetooth_BluetoothDevice_I == null)
				cb_unregister_Landroid_bluetooth_BluetoothDevice_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_Unregister_Landroid_bluetooth_BluetoothDevice_I);
			return cb_unregister_Landroid_bluetooth_BluetoothDevice_I;
		}

		/// <summary>
		/// Two-argument device variant: the extra int type is forwarded to Unregister(device,
		/// type).
		/// </summary>
		static void n_Unregister_Landroid_bluetooth_BluetoothDevice_I (IntPtr jnienv, IntPtr native__this, IntPtr native_device, int type)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Timer.TimerService __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Timer.TimerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Unregister (device, type);
		}
#pragma warning restore 0169

		/// <summary>
		/// Address counterpart of the one-argument unregister callback.
		/// </summary>
		static Delegate? cb_unregister_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_;
#pragma warning disable 0169
		static Delegate GetUnregister_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_Handler ()
		{
			if (cb_unregister_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_ == null)
				cb_unregister_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Unregister_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_);
			return cb_unregister_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_;
		}

		static void n_Unregister_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_ (IntPtr jnienv, IntPtr native__this, IntPtr native_address)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Timer.TimerService __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Timer.TimerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address? address = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address> (native_address, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Unregister (address);
		}
#pragma warning restore 0169

		/// <summary>
		/// Address counterpart of the two-argument unregister callback, forwarding the type value.
		/// </summary>
		static Delegate? cb_unregister_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_I;
#pragma warning disable 0169
		static Delegate GetUnregister_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_IHandler ()
		{
			if (cb_unregister_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_I == null)
				cb_unregister_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_Unregister_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_I);
			return cb_unregister_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_I;
		}

		static void n_Unregister_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_I (IntPtr jnienv, IntPtr native__this, IntPtr native_address, int type)
		{
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Timer.TimerService __this = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Timer.TimerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address? address = global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address> (native_address, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Unregister (address, type);
		}
#pragma warning restore 0169

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/package[@name='org.eclipse.paho.mqttsn.gateway.timer']/class[@name='TimerService']/constructor[@name='TimerService' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TimerService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Nonzero when the Java side created this object first and the runtime is attaching
			// the managed peer; then no new Java TimerService is constructed.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				// No constructor arguments, so null is passed for the argument array; GetType
				// makes a managed subclass allocate its own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='org.eclipse.paho.mqttsn.gateway.timer']/class[@name='TimerService']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Org.Eclipse.Paho.Mqttsn.Gateway.Timer.TimerService? Instance {
			// Static Java method, so it is looked up in StaticMethods rather than InstanceMethods
			// and has no receiver; there is no connector because static methods cannot be
			// overridden.
			[global::Android.Runtime.Register ("getInstance", "()Lorg/eclipse/paho/mqttsn/gateway/timer/TimerService;", "")]
			get {
				const string __id = "getInstance.()Lorg/eclipse/paho/mqttsn/gateway/timer/TimerService;";
				// Each read of Instance makes a new JNI call; the value is not cached on the C#
				// side.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Org.Eclipse.Paho.Mqttsn.Gateway.Timer.TimerService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='org.eclipse.paho.mqttsn.gateway.timer']/class[@name='TimerService']/method[@name='register' and count(parameter)=3 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("register", "(Landroid/bluetooth/BluetoothDevice;II)V", "GetRegister_Landroid_bluetooth_BluetoothDevice_IIHandler")]
		public virtual unsafe void Register (global::Android.Bluetooth.BluetoothDevice? device, int type, int timeout)
		{
			// The id must match the Register attribute's name and signature exactly, because
			// _members resolves the Java method from this string.
			const string __id = "register.(Landroid/bluetooth/BluetoothDevice;II)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Device handle goes first, matching the Java parameter order; null becomes a Java
				// null.
				__args [0] = new JniArgumentValue ((device == null) ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				__args [1] = new JniArgumentValue (type);
				__args [2] = new JniArgumentValue (timeout);
				// Virtual dispatch, so a Java or managed subclass override of register runs
				// instead of the base method.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the device wrapper alive until Java has finished using the raw handle in
				// __args.
				global::System.GC.KeepAlive (device);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='org.eclipse.paho.mqttsn.gateway.timer']/class[@name='TimerService']/method[@name='register' and count(parameter)=3 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.utils.Address'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("register", "(Lorg/eclipse/paho/mqttsn/gateway/utils/Address;II)V", "GetRegister_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_IIHandler")]
		public virtual unsafe void Register (global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address? address, int type, int timeout)
		{
			// Same call pattern as the device overload, but selects the register that takes an
			// Address.
			const string __id = "register.(Lorg/eclipse/paho/mqttsn/gateway/utils/Address;II)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((address == null) ? IntPtr.Zero : ((global::Java.Lang.Object) address).Handle);
				__args [1] = new JniArgumentValue (type);
				__args [2] = new JniArgumentValue (timeout);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (address);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='org.eclipse.paho.mqttsn.gateway.timer']/class[@name='TimerService']/method[@name='register' and count(parameter)=4 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.utils.Address'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("register", "(Lorg/eclipse/paho/mqttsn/gateway/utils/Address;III)V", "GetRegister_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_IIIHandler")]
		public virtual unsafe void Register (global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address? address, int type, int delays, int timeout)
		{
			// Four-parameter register; the signature
			// "(Lorg/eclipse/paho/mqttsn/gateway/utils/Address;III)V" needs exactly four argument
			// slots.
			const string __id = "register.(Lorg/eclipse/paho/mqttsn/gateway/utils/Address;III)V";
			try {
				// Slots hold address, type, delays, timeout in that order; a mismatch with the
				// signature would hand Java the wrong ints.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((address == null) ? IntPtr.Zero : ((global::Java.Lang.Object) address).Handle);
				__args [1] = new JniArgumentValue (type);
				__args [2] = new JniArgumentValue (delays);
				__args [3] = new JniArgumentValue (timeout);
				// Only the address needs GC.KeepAlive below, because the ints are copied by value
				// into __args.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (address);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='org.eclipse.paho.mqttsn.gateway.timer']/class[@name='TimerService']/method[@name='unregister' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
		[global::Android.Runtime.Register ("unregister", "(Landroid/bluetooth/BluetoothDevice;)V", "GetUnregister_Landroid_bluetooth_BluetoothDevice_Handler")]
		public virtual unsafe void Unregister (global::Android.Bluetooth.BluetoothDevice? device)
		{
			// One-argument unregister by device; the int-less signature selects a different Java
			// method than the overload below.
			const string __id = "unregister.(Landroid/bluetooth/BluetoothDevice;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((device == null) ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (device);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='org.eclipse.paho.mqttsn.gateway.timer']/class[@name='TimerService']/method[@name='unregister' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("unregister", "(Landroid/bluetooth/BluetoothDevice;I)V", "GetUnregister_Landroid_bluetooth_BluetoothDevice_IHandler")]
		public virtual unsafe void Unregister (global::Android.Bluetooth.BluetoothDevice? device, int type)
		{
			// Adds the type argument, so Java selects the (BluetoothDevice, int) unregister rather
			// than the one-argument form.
			const string __id = "unregister.(Landroid/bluetooth/BluetoothDevice;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((device == null) ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				__args [1] = new JniArgumentValue (type);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (device);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='org.eclipse.paho.mqttsn.gateway.timer']/class[@name='TimerService']/method[@name='unregister' and count(parameter)=1 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.utils.Address']]"
		[global::Android.Runtime.Register ("unregister", "(Lorg/eclipse/paho/mqttsn/gateway/utils/Address;)V", "GetUnregister_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_Handler")]
		public virtual unsafe void Unregister (global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address? address)
		{
			// Address version of the one-argument unregister; null is passed to Java as a null
			// reference.
			const string __id = "unregister.(Lorg/eclipse/paho/mqttsn/gateway/utils/Address;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((address == null) ? IntPtr.Zero : ((global::Java.Lang.Object) address).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (address);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='org.eclipse.paho.mqttsn.gateway.timer']/class[@name='TimerService']/method[@name='unregister' and count(parameter)=2 and parameter[1][@type='org.eclipse.paho.mqttsn.gateway.utils.Address'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("unregister", "(Lorg/eclipse/paho/mqttsn/gateway/utils/Address;I)V", "GetUnregister_Lorg_eclipse_paho_mqttsn_gateway_utils_Address_IHandler")]
		public virtual unsafe void Unregister (global::Org.Eclipse.Paho.Mqttsn.Gateway.Utils.Address? address, int type)
		{
			// Address plus type; the second slot carries the int exactly as the caller gave it,
			// with no range check on this side.
			const string __id = "unregister.(Lorg/eclipse/paho/mqttsn/gateway/utils/Address;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((address == null) ? IntPtr.Zero : ((global::Java.Lang.Object) address).Handle);
				__args [1] = new JniArgumentValue (type);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (address);
			}
		}

	}
}
