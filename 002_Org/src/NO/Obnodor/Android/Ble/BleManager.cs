/*
 * Exposes a Java BLE connection-manager class to managed code through JNI, along with its inner
 * GATT callback class and a pairing-variant annotation type. Each managed member forwards to the
 * Java member named in its Register attribute. Arguments go into JniArgumentValue slots, the call
 * goes through the shared _members cache keyed by "name.signature", and any returned Java
 * reference is wrapped as a managed peer that takes over the local reference. Overridable members
 * also carry a lazily cached delegate and a static n_ entry point. When Java calls such a method
 * on an instance of a managed subclass, control comes back into the managed override. An instance
 * must be bound to a Java object through one of the two constructors before any member is used,
 * because every call passes that object's handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Ble {

// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']"
[global::Android.Runtime.Register ("no/obnodor/android/ble/BleManager", DoNotGenerateAcw=true)]
[global::Java.Interop.JavaTypeParameters (new string [] {"E extends no.obnodor.android.ble.BleManagerCallbacks"})]
public abstract partial class BleManager : global::Java.Lang.Object, global::NO.Obnodor.Android.Ble.Utils.ILogger {
	// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/field[@name='PAIRING_VARIANT_CONSENT']"
	[Register ("PAIRING_VARIANT_CONSENT")]
	protected const int PairingVariantConsent = (int) 3;

	// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/field[@name='PAIRING_VARIANT_DISPLAY_PASSKEY']"
	[Register ("PAIRING_VARIANT_DISPLAY_PASSKEY")]
	protected const int PairingVariantDisplayPasskey = (int) 4;

	// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/field[@name='PAIRING_VARIANT_DISPLAY_PIN']"
	[Register ("PAIRING_VARIANT_DISPLAY_PIN")]
	protected const int PairingVariantDisplayPin = (int) 5;

	// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/field[@name='PAIRING_VARIANT_OOB_CONSENT']"
	[Register ("PAIRING_VARIANT_OOB_CONSENT")]
	protected const int PairingVariantOobConsent = (int) 6;

	// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/field[@name='PAIRING_VARIANT_PASSKEY']"
	[Register ("PAIRING_VARIANT_PASSKEY")]
	protected const int PairingVariantPasskey = (int) 1;

	// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/field[@name='PAIRING_VARIANT_PASSKEY_CONFIRMATION']"
	[Register ("PAIRING_VARIANT_PASSKEY_CONFIRMATION")]
	protected const int PairingVariantPasskeyConfirmation = (int) 2;

	// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/field[@name='PAIRING_VARIANT_PIN']"
	[Register ("PAIRING_VARIANT_PIN")]
	protected const int PairingVariantPin = (int) 0;
	// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/field[@name='mCallbacks']"
	[Register ("mCallbacks")]
	protected global::NO.Obnodor.Android.Ble.IBleManagerCallbacks? MCallbacks {
		// Reads the Java instance field directly rather than calling a method, so no Java or
		// managed override can intercept the read. A Java null in the field comes back as a zero
		// handle and therefore as a null result.
		get {
			// The id joins the Java field name and its JNI type descriptor with a dot. The lookup
			// matches only a field with exactly this name and this interface type, so a rename on
			// either side fails at run time, not at build time.
			const string __id = "mCallbacks.Lno/obnodor/android/ble/BleManagerCallbacks;";
			// GetObjectValue returns a local JNI reference, and this getter now owns it.
			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			// TransferLocalRef hands the local reference to the managed wrapper, which releases
			// it. The getter must not delete it a second time.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.IBleManagerCallbacks> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		// Writes the Java field directly, without running any Java setter logic. Assigning null
		// stores a Java null.
		set {
			const string __id = "mCallbacks.Lno/obnodor/android/ble/BleManagerCallbacks;";
			// ToLocalJniHandle creates a fresh local reference to the value's Java object, or a
			// zero handle for null. The write therefore does not depend on how the managed peer
			// holds its own reference.
			IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				// JniObjectReference only wraps the raw handle for this call and does not take
				// ownership of it, which is why the finally block still deletes the reference.
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				// Deleting the local reference even when SetValue throws keeps repeated writes
				// from filling the thread's local-reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Per-type lookup cache for the Java class no/obnodor/android/ble/BleManager. The class
	// reference and each field or method id are resolved the first time their "name.signature" key
	// is used, then reused. Every member of BleManager goes through this one instance.
	static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/ble/BleManager", typeof (BleManager));

	// Hides the inherited class_ref with this class's own Java class handle. The `new` modifier is
	// needed because the base type declares a member with the same name.
	internal static new IntPtr class_ref {
		// Resolved through the cache, so the first access loads the Java class and later accesses
		// reuse it.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	// Tells the interop layer which member cache belongs to this type, so calls made through
	// base-class code resolve against BleManager's Java class.
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	// Reports the Java class this wrapper binds. The runtime compares an instance's actual class
	// against it to tell a plain wrapper from an instance of a subclass.
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	// The managed counterpart of ThresholdClass. An instance whose GetType() differs from this
	// type is treated as a managed subclass.
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	// Used when a Java object already exists and must be wrapped, for example when Java passes a
	// BleManager into managed code. The transfer argument decides whether the wrapper takes over
	// the given reference or makes its own. A managed subclass needs a matching constructor so
	// existing Java instances of it can be wrapped.
	protected BleManager (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/constructor[@name='BleManager' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register (".ctor", "(Landroid/content/Context;)V", "")]
	public unsafe BleManager (global::Android.Content.Context? context)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// JNI signature of the Java constructor that takes one android.content.Context and returns
		// void ("V"). It selects that constructor among any overloads.
		const string __id = "(Landroid/content/Context;)V";

		// A non-zero handle means the Java object already existed before this body ran, as when
		// Java itself constructs the object and the managed peer is attached to it afterwards.
		// Creating a second Java instance here would leave the first without a peer.
		if (Handle != IntPtr.Zero)
			return;

		// The finally below runs even if creation throws, so the context is kept alive for the
		// whole attempt.
		try {
			// One argument slot on the stack. There is no heap allocation and nothing to free
			// afterwards.
			var __args = stackalloc JniArgumentValue [1];
			// A null context is passed on as a Java null instead of throwing here. Whether that is
			// accepted is left to the Java constructor.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// Passing the runtime type, rather than typeof(BleManager), lets the interop layer
			// create an instance of a managed subclass's Java class when this object is one.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// The handle is bound before FinishCreateInstance. If the Java constructor calls back
			// into managed code, the lookup from that handle to this object can then succeed.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor with the same argument slots on the object that
			// StartCreateInstance allocated, completing the two-step creation.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		} finally {
			// Keeps the managed context wrapper, and so its Java reference, alive until the Java
			// constructor has returned. Otherwise it could be finalized while only its raw handle
			// sits in the argument slot.
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='getBatteryValue' and count(parameter)=0]"
	[Obsolete ("deprecated")]
	public unsafe int BatteryValue {
		// The Register entry has no connector name, so managed subclasses cannot override this
		// getter. It also carries an obsolete marker.
		[Register ("getBatteryValue", "()I", "")]
		get {
			// "()I" means no arguments and an int result, so the value comes back by value and
			// there is no reference to release.
			const string __id = "getBatteryValue.()I";
			try {
				// A nonvirtual call runs the getter exactly as BleManager's Java class defines it,
				// skipping any Java subclass override. The empty finally has nothing to clean up
				// because no objects were passed.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}

	// Cached delegate for the Java-to-managed path of getBluetoothDevice. It stays null until the
	// handler below is first requested.
	static Delegate? cb_getBluetoothDevice;
#pragma warning disable 0169
	// Named as the connector in the BluetoothDevice property's Register attribute. When a managed
	// subclass overrides the property, the runtime calls this method by that name and binds the
	// returned delegate to the Java method, so the name must match exactly.
	static Delegate GetGetBluetoothDeviceHandler ()
	{
		// Created once and then reused. Two threads racing here would each build a delegate over
		// the same static method, and the last assignment wins.
		if (cb_getBluetoothDevice == null)
			cb_getBluetoothDevice = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBluetoothDevice);
		// Returns the same delegate on every later call, so registration does not allocate again.
		return cb_getBluetoothDevice;
	}

	// Entry point that Java reaches when getBluetoothDevice is called on an instance of a managed
	// subclass. It finds the managed object for Java's this and runs the managed getter, so the
	// override's value is what Java sees.
	static IntPtr n_GetBluetoothDevice (IntPtr jnienv, IntPtr native__this)
	{
		// DoNotTransfer because the incoming reference belongs to the calling JNI frame. The
		// lookup returns the existing managed peer for that Java object instead of making a new
		// one.
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// ToLocalJniHandle makes a new local reference, or a zero handle for null, and JNI returns
		// it to the Java caller as the method result.
		return JNIEnv.ToLocalJniHandle (__this.BluetoothDevice);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='getBluetoothDevice' and count(parameter)=0]"
	public virtual unsafe global::Android.Bluetooth.BluetoothDevice BluetoothDevice {
		// The connector name here is what makes this property overridable from managed subclasses.
		// Members without a connector below are not.
		[Register ("getBluetoothDevice", "()Landroid/bluetooth/BluetoothDevice;", "GetGetBluetoothDeviceHandler")]
		get {
			// No arguments and an android.bluetooth.BluetoothDevice result. The "L...;" form is
			// how JNI names an object type.
			const string __id = "getBluetoothDevice.()Landroid/bluetooth/BluetoothDevice;";
			try {
				// A virtual call dispatches to the Java object's own implementation, so a Java
				// override, or a managed override reached through the subclass's Java class,
				// supplies the device. For an instance of a managed subclass, the interop layer
				// calls BleManager's implementation nonvirtually instead, so an override that
				// calls base does not loop back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes over the returned local reference. A Java null comes back as a
				// managed null.
				return global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='getConnectionState' and count(parameter)=0]"
	public unsafe int ConnectionState {
		// No connector, so this getter is fixed. The nonvirtual call always runs BleManager's own
		// getConnectionState and returns its int unchanged.
		[Register ("getConnectionState", "()I", "")]
		get {
			// "()I": no arguments and an int result.
			const string __id = "getConnectionState.()I";
			try {
				// Any Java subclass override of getConnectionState is skipped by this nonvirtual
				// call.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='getContext' and count(parameter)=0]"
	protected unsafe global::Android.Content.Context? Context {
		// Protected and not overridable. It returns the Context that the Java object reports.
		[Register ("getContext", "()Landroid/content/Context;", "")]
		get {
			// No arguments and an android.content.Context result.
			const string __id = "getContext.()Landroid/content/Context;";
			try {
				// Nonvirtual, so BleManager's own getContext runs.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// When the returned Java object already has a managed peer, such as the context
				// passed to the constructor, GetObject returns that same instance instead of a new
				// wrapper.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	// Cached delegate for Java calls to getGattCallback on a managed subclass.
	static Delegate? cb_getGattCallback;
#pragma warning disable 0169
	// Connector for the abstract GattCallback property, so the runtime uses it for every concrete
	// managed subclass.
	static Delegate GetGetGattCallbackHandler ()
	{
		if (cb_getGattCallback == null)
			cb_getGattCallback = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGattCallback);
		return cb_getGattCallback;
	}

	// Because GattCallback is abstract, this is the only way Java obtains the callback object from
	// a managed BleManager subclass.
	static IntPtr n_GetGattCallback (IntPtr jnienv, IntPtr native__this)
	{
		// Looks up the existing managed peer; the Java reference is borrowed, not owned.
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The object that the managed override returns is passed to Java as a new local reference.
		// A null return reaches Java as null.
		return JNIEnv.ToLocalJniHandle (__this.GattCallback);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='getGattCallback' and count(parameter)=0]"
	protected abstract BleManagerGattCallback GattCallback {
		// Abstract, with no managed body that calls Java. A subclass must supply its
		// BleManagerGattCallback here, and Java reaches it through the handler above.
		[Register ("getGattCallback", "()Lno/obnodor/android/ble/BleManager$BleManagerGattCallback;", "GetGetGattCallbackHandler")]
		get;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='isBonded' and count(parameter)=0]"
	protected unsafe bool IsBonded {
		// Not overridable. It asks the Java object directly whether it is bonded.
		[Register ("isBonded", "()Z", "")]
		get {
			const string __id = "isBonded.()Z";
			try {
				// The JNI boolean result comes back as a C# bool and needs no conversion or
				// cleanup.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='isConnected' and count(parameter)=0]"
	public unsafe bool IsConnected {
		// Public and fixed. The nonvirtual call ignores any override.
		[Register ("isConnected", "()Z", "")]
		get {
			const string __id = "isConnected.()Z";
			try {
				// Runs BleManager's own isConnected on the bound Java object.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='isReady' and count(parameter)=0]"
	public unsafe bool IsReady {
		// Public and fixed, like IsConnected. It reports the Java object's isReady result.
		[Register ("isReady", "()Z", "")]
		get {
			const string __id = "isReady.()Z";
			try {
				// The nonvirtual boolean call takes no arguments, so the args pointer is null.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='isReliableWriteInProgress' and count(parameter)=0]"
	protected unsafe bool IsReliableWriteInProgress {
		// Protected and fixed. It reads isReliableWriteInProgress from the Java object.
		[Register ("isReliableWriteInProgress", "()Z", "")]
		get {
			const string __id = "isReliableWriteInProgress.()Z";
			try {
				// The result is returned directly; nothing was allocated that needs releasing.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}

	// Cached delegate that lets Java read the Mtu of a managed subclass.
	static Delegate? cb_getMtu;
#pragma warning disable 0169
	// Connector named in the Mtu getter's Register attribute.
	static Delegate GetGetMtuHandler ()
	{
		if (cb_getMtu == null)
			cb_getMtu = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMtu);
		return cb_getMtu;
	}

	// Returns the managed override's int straight to Java. A primitive result needs no reference
	// handling.
	static int n_GetMtu (IntPtr jnienv, IntPtr native__this)
	{
		// The this-reference is borrowed from the JNI frame, hence DoNotTransfer.
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Reading the virtual property here runs the managed override, not BleManager's Java
		// getter.
		return __this.Mtu;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='getMtu' and count(parameter)=0]"
	protected virtual unsafe int Mtu {
		// Overridable. When BleManager's Java code calls getMtu on a managed subclass, the value
		// comes from that subclass through the handler above.
		[Register ("getMtu", "()I", "GetGetMtuHandler")]
		get {
			// "getMtu.()I" selects the no-argument getter that returns an int.
			const string __id = "getMtu.()I";
			try {
				// A virtual call, so a Java override of getMtu determines the value.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}

	// Cached delegate for Java calls to beginAtomicRequestQueue on a managed subclass.
	static Delegate? cb_beginAtomicRequestQueue;
#pragma warning disable 0169
	// Connector named in BeginAtomicRequestQueue's Register attribute.
	static Delegate GetBeginAtomicRequestQueueHandler ()
	{
		if (cb_beginAtomicRequestQueue == null)
			cb_beginAtomicRequestQueue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_BeginAtomicRequestQueue);
		return cb_beginAtomicRequestQueue;
	}

	// Routes Java's call into the managed method so a subclass can supply its own queue object.
	static IntPtr n_BeginAtomicRequestQueue (IntPtr jnienv, IntPtr native__this)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The returned queue is handed to Java as a new local reference. A null result reaches
		// Java as null.
		return JNIEnv.ToLocalJniHandle (__this.BeginAtomicRequestQueue ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='beginAtomicRequestQueue' and count(parameter)=0]"
	[Register ("beginAtomicRequestQueue", "()Lno/obnodor/android/ble/RequestQueue;", "GetBeginAtomicRequestQueueHandler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.RequestQueue? BeginAtomicRequestQueue ()
	{
		// No arguments and a no.obnodor.android.ble.RequestQueue result.
		const string __id = "beginAtomicRequestQueue.()Lno/obnodor/android/ble/RequestQueue;";
		try {
			// A virtual call, so any Java override of beginAtomicRequestQueue is the one that
			// runs.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The RequestQueue wrapper owns the returned local reference from here on.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.RequestQueue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Cached delegate for Java calls to beginReliableWrite on a managed subclass.
	static Delegate? cb_beginReliableWrite;
#pragma warning disable 0169
	static Delegate GetBeginReliableWriteHandler ()
	{
		if (cb_beginReliableWrite == null)
			cb_beginReliableWrite = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_BeginReliableWrite);
		return cb_beginReliableWrite;
	}

	// Java reaches this when a managed subclass overrides BeginReliableWrite. The override's
	// request object is what Java receives.
	static IntPtr n_BeginReliableWrite (IntPtr jnienv, IntPtr native__this)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Converts the managed result to a local reference that Java owns once the call returns.
		return JNIEnv.ToLocalJniHandle (__this.BeginReliableWrite ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='beginReliableWrite' and count(parameter)=0]"
	[Register ("beginReliableWrite", "()Lno/obnodor/android/ble/ReliableWriteRequest;", "GetBeginReliableWriteHandler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.ReliableWriteRequest? BeginReliableWrite ()
	{
		// No arguments and a ReliableWriteRequest result.
		const string __id = "beginReliableWrite.()Lno/obnodor/android/ble/ReliableWriteRequest;";
		try {
			// A virtual call, so a Java override can return its own request.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned request; a Java null yields null.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ReliableWriteRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Cached delegate for Java calls to bondStateToString on a managed subclass.
	static Delegate? cb_bondStateToString_I;
#pragma warning disable 0169
	static Delegate GetBondStateToString_IHandler ()
	{
		if (cb_bondStateToString_I == null)
			cb_bondStateToString_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_BondStateToString_I);
		return cb_bondStateToString_I;
	}

	// The state arrives as a plain int. NewString copies the managed result into a new Java string
	// whose local reference becomes the return value.
	static IntPtr n_BondStateToString_I (IntPtr jnienv, IntPtr native__this, int state)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// When the override returns null, NewString gives Java a null string.
		return JNIEnv.NewString (__this.BondStateToString (state));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='bondStateToString' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("bondStateToString", "(I)Ljava/lang/String;", "GetBondStateToString_IHandler")]
	protected virtual unsafe string BondStateToString (int state)
	{
		// "(I)Ljava/lang/String;" means one int argument and a String result.
		const string __id = "bondStateToString.(I)Ljava/lang/String;";
		try {
			var __args = stackalloc JniArgumentValue [1];
			// The int is passed by value with no range check, so any int reaches the Java method.
			__args [0] = new JniArgumentValue (state);
			// A virtual call, so a Java override chooses the text.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// GetString copies the Java string into a managed string, and with TransferLocalRef it
			// also releases the local reference. A Java null gives a null string.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Cached delegate for Java calls to clearQueue on a managed subclass.
	static Delegate? cb_clearQueue;
#pragma warning disable 0169
	static Delegate GetClearQueueHandler ()
	{
		if (cb_clearQueue == null)
			cb_clearQueue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearQueue);
		return cb_clearQueue;
	}

	// A void entry point. It only runs the managed ClearQueue, with nothing to return to Java.
	static void n_ClearQueue (IntPtr jnienv, IntPtr native__this)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Runs the override; whether BleManager's Java clearQueue also runs depends on whether the
		// override calls base.
		__this.ClearQueue ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='clearQueue' and count(parameter)=0]"
	[Register ("clearQueue", "()V", "GetClearQueueHandler")]
	protected virtual unsafe void ClearQueue ()
	{
		// "()V": no arguments and no result.
		const string __id = "clearQueue.()V";
		try {
			// A virtual call with a null args pointer, because clearQueue takes no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	// Cached delegate for Java calls to close on a managed subclass.
	static Delegate? cb_close;
#pragma warning disable 0169
	static Delegate GetCloseHandler ()
	{
		if (cb_close == null)
			cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
		return cb_close;
	}

	// When Java code calls close on a managed subclass, this runs the managed Close.
	static void n_Close (IntPtr jnienv, IntPtr native__this)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// An override that does not call base.Close leaves BleManager's Java close unrun.
		__this.Close ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='close' and count(parameter)=0]"
	[Register ("close", "()V", "GetCloseHandler")]
	public virtual unsafe void Close ()
	{
		// "close.()V" selects the no-argument void method.
		const string __id = "close.()V";
		try {
			// Virtual dispatch, so a Java subclass's close runs if it has one.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='connect' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
	[Register ("connect", "(Landroid/bluetooth/BluetoothDevice;)Lno/obnodor/android/ble/ConnectRequest;", "")]
	public unsafe global::NO.Obnodor.Android.Ble.ConnectRequest? Connect (global::Android.Bluetooth.BluetoothDevice? device)
	{
		// Names the one-argument overload taking a BluetoothDevice. The two-argument overload
		// below has a different id, which is how the cache keeps the two apart.
		const string __id = "connect.(Landroid/bluetooth/BluetoothDevice;)Lno/obnodor/android/ble/ConnectRequest;";
		try {
			// One stack slot for the device handle.
			var __args = stackalloc JniArgumentValue [1];
			// A null device is sent as a Java null; the wrapper does not reject it.
			__args [0] = new JniArgumentValue ((device == null) ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
			// Nonvirtual because this method has no connector, so BleManager's own connect always
			// runs.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// The ConnectRequest wrapper owns the returned local reference. A Java null gives
			// null.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ConnectRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps the device wrapper and its Java reference alive until the call has returned.
			GC.KeepAlive (device);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='connect' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int']]"
	[Obsolete ("deprecated")]
	[Register ("connect", "(Landroid/bluetooth/BluetoothDevice;I)Lno/obnodor/android/ble/ConnectRequest;", "")]
	public unsafe global::NO.Obnodor.Android.Ble.ConnectRequest? Connect (global::Android.Bluetooth.BluetoothDevice? device, int phy)
	{
		// The "I" after the device descriptor adds the int phy parameter, so this id picks the
		// two-argument Java overload, not the one above.
		const string __id = "connect.(Landroid/bluetooth/BluetoothDevice;I)Lno/obnodor/android/ble/ConnectRequest;";
		try {
			// Two slots: the device handle, then the int.
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((device == null) ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
			// phy is passed by value with no check here; Java receives whatever int the caller
			// gives.
			__args [1] = new JniArgumentValue (phy);
			// Nonvirtual, like the one-argument overload.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ConnectRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps the device alive across the Java call.
			GC.KeepAlive (device);
		}
	}

	// Cached delegate for Java calls to createBond on a managed subclass.
	static Delegate? cb_createBond;
#pragma warning disable 0169
	static Delegate GetCreateBondHandler ()
	{
		if (cb_createBond == null)
			cb_createBond = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateBond);
		return cb_createBond;
	}

	// Lets a managed override supply the Request that Java receives for createBond.
	static IntPtr n_CreateBond (IntPtr jnienv, IntPtr native__this)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The managed result becomes a new local reference returned to Java.
		return JNIEnv.ToLocalJniHandle (__this.CreateBond ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='createBond' and count(parameter)=0]"
	[Register ("createBond", "()Lno/obnodor/android/ble/Request;", "GetCreateBondHandler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.Request? CreateBond ()
	{
		// No arguments and a no.obnodor.android.ble.Request result.
		const string __id = "createBond.()Lno/obnodor/android/ble/Request;";
		try {
			// A virtual call, so Java overrides take effect.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned Request; a Java null gives null.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Request> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Cached delegate for Java calls to disableBatteryLevelNotifications on a managed subclass.
	static Delegate? cb_disableBatteryLevelNotifications;
#pragma warning disable 0169
	// The Obsolete marker on the handler keeps the compiler from warning about its reference to
	// the obsolete entry point below.
	[Obsolete]
	static Delegate GetDisableBatteryLevelNotificationsHandler ()
	{
		if (cb_disableBatteryLevelNotifications == null)
			cb_disableBatteryLevelNotifications = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DisableBatteryLevelNotifications);
		return cb_disableBatteryLevelNotifications;
	}

	// Marked obsolete for the same reason: it calls an obsolete method, and C# does not warn when
	// obsolete code uses obsolete members.
	[Obsolete]
	static void n_DisableBatteryLevelNotifications (IntPtr jnienv, IntPtr native__this)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Runs the managed override of the deprecated method.
		__this.DisableBatteryLevelNotifications ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='disableBatteryLevelNotifications' and count(parameter)=0]"
	[Obsolete ("deprecated")]
	[Register ("disableBatteryLevelNotifications", "()V", "GetDisableBatteryLevelNotificationsHandler")]
	protected virtual unsafe void DisableBatteryLevelNotifications ()
	{
		// "()V": no arguments and no result.
		const string __id = "disableBatteryLevelNotifications.()V";
		try {
			// A virtual call with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	// Cached delegate for Java calls to disableIndications on a managed subclass.
	static Delegate? cb_disableIndications_Landroid_bluetooth_BluetoothGattCharacteristic_;
#pragma warning disable 0169
	static Delegate GetDisableIndications_Landroid_bluetooth_BluetoothGattCharacteristic_Handler ()
	{
		if (cb_disableIndications_Landroid_bluetooth_BluetoothGattCharacteristic_ == null)
			cb_disableIndications_Landroid_bluetooth_BluetoothGattCharacteristic_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_DisableIndications_Landroid_bluetooth_BluetoothGattCharacteristic_);
		return cb_disableIndications_Landroid_bluetooth_BluetoothGattCharacteristic_;
	}

	// Both the this-reference and the characteristic are borrowed from the JNI frame, so both are
	// looked up with DoNotTransfer.
	static IntPtr n_DisableIndications_Landroid_bluetooth_BluetoothGattCharacteristic_ (IntPtr jnienv, IntPtr native__this, IntPtr native_characteristic)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// An existing peer for the characteristic is reused; a Java null becomes null.
		global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer);
		// The WriteRequest returned by the override goes back to Java as a new local reference.
		return JNIEnv.ToLocalJniHandle (__this.DisableIndications (characteristic));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='disableIndications' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothGattCharacteristic']]"
	[Register ("disableIndications", "(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WriteRequest;", "GetDisableIndications_Landroid_bluetooth_BluetoothGattCharacteristic_Handler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.WriteRequest? DisableIndications (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
	{
		// One BluetoothGattCharacteristic argument and a no.obnodor.android.ble.WriteRequest
		// result.
		const string __id = "disableIndications.(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WriteRequest;";
		try {
			var __args = stackalloc JniArgumentValue [1];
			// A null characteristic is passed on as a Java null.
			__args [0] = new JniArgumentValue ((characteristic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
			// A virtual call, so Java overrides of disableIndications run.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WriteRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps the characteristic's managed wrapper alive until Java has finished with its
			// handle.
			GC.KeepAlive (characteristic);
		}
	}

	// Cached delegate for Java calls to disableNotifications on a managed subclass.
	static Delegate? cb_disableNotifications_Landroid_bluetooth_BluetoothGattCharacteristic_;
#pragma warning disable 0169
	static Delegate GetDisableNotifications_Landroid_bluetooth_BluetoothGattCharacteristic_Handler ()
	{
		if (cb_disableNotifications_Landroid_bluetooth_BluetoothGattCharacteristic_ == null)
			cb_disableNotifications_Landroid_bluetooth_BluetoothGattCharacteristic_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_DisableNotifications_Landroid_bluetooth_BluetoothGattCharacteristic_);
		return cb_disableNotifications_Landroid_bluetooth_BluetoothGattCharacteristic_;
	}

	// Mirrors the disableIndications entry point, forwarding to the managed DisableNotifications.
	static IntPtr n_DisableNotifications_Landroid_bluetooth_BluetoothGattCharacteristic_ (IntPtr jnienv, IntPtr native__this, IntPtr native_characteristic)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Borrowed characteristic reference, looked up without taking ownership.
		global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.DisableNotifications (characteristic));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='disableNotifications' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothGattCharacteristic']]"
	[Register ("disableNotifications", "(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WriteRequest;", "GetDisableNotifications_Landroid_bluetooth_BluetoothGattCharacteristic_Handler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.WriteRequest? DisableNotifications (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
	{
		// Same argument and result types as disableIndications; only the method name differs.
		const string __id = "disableNotifications.(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WriteRequest;";
		try {
			var __args = stackalloc JniArgumentValue [1];
			// The characteristic's handle, or zero for null.
			__args [0] = new JniArgumentValue ((characteristic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
			// A virtual call to the Java disableNotifications.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WriteRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Holds the characteristic alive across the call.
			GC.KeepAlive (characteristic);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='disconnect' and count(parameter)=0]"
	[Register ("disconnect", "()Lno/obnodor/android/ble/DisconnectRequest;", "")]
	public unsafe global::NO.Obnodor.Android.Ble.DisconnectRequest? Disconnect ()
	{
		// Nonvirtual and public. It always runs BleManager's own disconnect and returns the
		// DisconnectRequest it builds.
		const string __id = "disconnect.()Lno/obnodor/android/ble/DisconnectRequest;";
		try {
			// No arguments are passed, so the args pointer is null.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// The DisconnectRequest wrapper owns the returned local reference.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.DisconnectRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Cached delegate for Java calls to enableBatteryLevelNotifications on a managed subclass.
	static Delegate? cb_enableBatteryLevelNotifications;
#pragma warning disable 0169
	// Obsolete to match the obsolete entry point it refers to, which avoids a compiler warning.
	[Obsolete]
	static Delegate GetEnableBatteryLevelNotificationsHandler ()
	{
		if (cb_enableBatteryLevelNotifications == null)
			cb_enableBatteryLevelNotifications = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_EnableBatteryLevelNotifications);
		return cb_enableBatteryLevelNotifications;
	}

	// Obsolete for the same reason as its handler.
	[Obsolete]
	static void n_EnableBatteryLevelNotifications (IntPtr jnienv, IntPtr native__this)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.EnableBatteryLevelNotifications ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='enableBatteryLevelNotifications' and count(parameter)=0]"
	[Obsolete ("deprecated")]
	[Register ("enableBatteryLevelNotifications", "()V", "GetEnableBatteryLevelNotificationsHandler")]
	protected virtual unsafe void EnableBatteryLevelNotifications ()
	{
		// "()V": the void, no-argument Java method.
		const string __id = "enableBatteryLevelNotifications.()V";
		try {
			// A virtual call, so a Java override runs if present.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	// Cached delegate for Java calls to enableIndications on a managed subclass.
	static Delegate? cb_enableIndications_Landroid_bluetooth_BluetoothGattCharacteristic_;
#pragma warning disable 0169
	static Delegate GetEnableIndications_Landroid_bluetooth_BluetoothGattCharacteristic_Handler ()
	{
		if (cb_enableIndications_Landroid_bluetooth_BluetoothGattCharacteristic_ == null)
			cb_enableIndications_Landroid_bluetooth_BluetoothGattCharacteristic_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_EnableIndications_Landroid_bluetooth_BluetoothGattCharacteristic_);
		return cb_enableIndications_Landroid_bluetooth_BluetoothGattCharacteristic_;
	}

	// Forwards Java's enableIndications call on a managed subclass to the managed override.
	static IntPtr n_EnableIndications_Landroid_bluetooth_BluetoothGattCharacteristic_ (IntPtr jnienv, IntPtr native__this, IntPtr native_characteristic)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer);
		// Returns the override's WriteRequest to Java as a new local reference.
		return JNIEnv.ToLocalJniHandle (__this.EnableIndications (characteristic));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='enableIndications' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothGattCharacteristic']]"
	[Register ("enableIndications", "(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WriteRequest;", "GetEnableIndications_Landroid_bluetooth_BluetoothGattCharacteristic_Handler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.WriteRequest? EnableIndications (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
	{
		// One characteristic argument and a WriteRequest result.
		const string __id = "enableIndications.(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WriteRequest;";
		try {
			var __args = stackalloc JniArgumentValue [1];
			// Handle of the characteristic, or zero for a null one.
			__args [0] = new JniArgumentValue ((characteristic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The WriteRequest wrapper takes over the returned local reference.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WriteRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps the characteristic reachable until the call completes.
			GC.KeepAlive (characteristic);
		}
	}

	// Cached delegate for Java calls to enableNotifications on a managed subclass.
	static Delegate? cb_enableNotifications_Landroid_bluetooth_BluetoothGattCharacteristic_;
#pragma warning disable 0169
	static Delegate GetEnableNotifications_Landroid_bluetooth_BluetoothGattCharacteristic_Handler ()
	{
		if (cb_enableNotifications_Landroid_bluetooth_BluetoothGattCharacteristic_ == null)
			cb_enableNotifications_Landroid_bluetooth_BluetoothGattCharacteristic_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_EnableNotifications_Landroid_bluetooth_BluetoothGattCharacteristic_);
		return cb_enableNotifications_Landroid_bluetooth_BluetoothGattCharacteristic_;
	}

	// Entry point for Java's enableNotifications on a managed subclass.
	static IntPtr n_EnableNotifications_Landroid_bluetooth_BluetoothGattCharacteristic_ (IntPtr jnienv, IntPtr native__this, IntPtr native_characteristic)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer);
		// The override's request, passed to Java as a new local reference.
		return JNIEnv.ToLocalJniHandle (__this.EnableNotifications (characteristic));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='enableNotifications' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothGattCharacteristic']]"
	[Register ("enableNotifications", "(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WriteRequest;", "GetEnableNotifications_Landroid_bluetooth_BluetoothGattCharacteristic_Handler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.WriteRequest? EnableNotifications (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
	{
		// Same shape as enableIndications: one characteristic in, one WriteRequest out.
		const string __id = "enableNotifications.(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WriteRequest;";
		try {
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((characteristic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
			// A virtual call, so a Java override can change which request is returned.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WriteRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Holds the characteristic alive through the call.
			GC.KeepAlive (characteristic);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='enqueue' and count(parameter)=1 and parameter[1][@type='no.obnodor.android.ble.Request']]"
	[Obsolete ("deprecated")]
	[Register ("enqueue", "(Lno/obnodor/android/ble/Request;)V", "")]
	protected unsafe void Enqueue (global::NO.Obnodor.Android.Ble.Request? request)
	{
		// Protected, obsolete and not overridable. It hands an already built request to
		// BleManager's enqueue.
		const string __id = "enqueue.(Lno/obnodor/android/ble/Request;)V";
		try {
			var __args = stackalloc JniArgumentValue [1];
			// A null request is passed as a Java null.
			__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
			// The nonvirtual void call always runs BleManager's own enqueue.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the request wrapper and its Java object alive until enqueue has returned.
			GC.KeepAlive (request);
		}
	}

	// Cached delegate for Java calls to getServiceDiscoveryDelay on a managed subclass.
	static Delegate? cb_getServiceDiscoveryDelay_Z;
#pragma warning disable 0169
	static Delegate GetGetServiceDiscoveryDelay_ZHandler ()
	{
		if (cb_getServiceDiscoveryDelay_Z == null)
			cb_getServiceDiscoveryDelay_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_I) n_GetServiceDiscoveryDelay_Z);
		return cb_getServiceDiscoveryDelay_Z;
	}

	// Java's boolean arrives as a C# bool, and the managed override's int goes back unchanged.
	static int n_GetServiceDiscoveryDelay_Z (IntPtr jnienv, IntPtr native__this, bool bonded)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The delay the override returns is what BleManager's Java code receives.
		return __this.GetServiceDiscoveryDelay (bonded);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='getServiceDiscoveryDelay' and count(parameter)=1 and parameter[1][@type='boolean']]"
	[Register ("getServiceDiscoveryDelay", "(Z)I", "GetGetServiceDiscoveryDelay_ZHandler")]
	protected virtual unsafe int GetServiceDiscoveryDelay (bool bonded)
	{
		// "(Z)I": one boolean argument and an int result.
		const string __id = "getServiceDiscoveryDelay.(Z)I";
		try {
			var __args = stackalloc JniArgumentValue [1];
			// The bool is stored in the argument slot as a JNI boolean.
			__args [0] = new JniArgumentValue (bonded);
			// Virtual dispatch, so a Java override decides the delay.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		} finally {
		}
	}

	// Cached delegate for Java calls to the three-argument log on a managed subclass.
	static Delegate? cb_log_IIarrayLjava_lang_Object_;
#pragma warning disable 0169
	static Delegate GetLog_IIarrayLjava_lang_Object_Handler ()
	{
		if (cb_log_IIarrayLjava_lang_Object_ == null)
			cb_log_IIarrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIL_V) n_Log_IIarrayLjava_lang_Object_);
		return cb_log_IIarrayLjava_lang_Object_;
	}

	// Copies the Java Object[] into a new managed array. After the managed Log runs, CopyArray
	// writes the elements back into the Java array, so any element the override replaced is
	// visible to the Java caller.
	static void n_Log_IIarrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, int priority, int messageRes, IntPtr native__params)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// A null Java array becomes a null managed array, and the copy-back below is then skipped.
		var @params = (global::Java.Lang.Object[]?) JNIEnv.GetArray (native__params, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
		// priority and messageRes are passed through unchanged as ints.
		__this.Log (priority, messageRes, @params);
		// Writes back only when there was an array to copy from.
		if (@params != null)
			JNIEnv.CopyArray (@params, native__params);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='log' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.Object...']]"
	[Register ("log", "(II[Ljava/lang/Object;)V", "GetLog_IIarrayLjava_lang_Object_Handler")]
	public virtual unsafe void Log (int priority, int messageRes, params global::Java.Lang.Object?[]? @params)
	{
		// "(II[Ljava/lang/Object;)V": two ints and an Object array, returning void.
		const string __id = "log.(II[Ljava/lang/Object;)V";
		// NewArray builds a Java Object[] whose elements refer to each argument's Java object. A
		// null params array gives a zero handle, which Java receives as null. A call such as
		// Log(3, 7) with no extra arguments passes an empty C# array, so Java gets a zero-length
		// array, not null.
		IntPtr native_params = global::Android.Runtime.JNIEnv.NewArray (@params);
		try {
			// Three slots: priority, messageRes and the array.
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (priority);
			__args [1] = new JniArgumentValue (messageRes);
			// The array goes in as one argument, even though C# callers write its elements inline.
			__args [2] = new JniArgumentValue (native_params);
			// A virtual call, so a Java override of log receives the call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// The copy-back and the delete both need an array on each side. With null params,
			// neither exists.
			if (@params != null) {
				if (native_params != IntPtr.Zero) {
					// Any element that Java replaced in its array is written back into the
					// caller's params array.
					global::Android.Runtime.JNIEnv.CopyArray (native_params, @params);
					// The Java array was created by this call, so its local reference is freed
					// here.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_params);
				}
			}
			// Keeps the elements' wrappers alive until the Java array is no longer needed.
			GC.KeepAlive (@params);
		}
	}

	// Cached delegate for Java calls to the two-argument log on a managed subclass.
	static Delegate? cb_log_ILjava_lang_String_;
#pragma warning disable 0169
	static Delegate GetLog_ILjava_lang_String_Handler ()
	{
		if (cb_log_ILjava_lang_String_ == null)
			cb_log_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_Log_ILjava_lang_String_);
		return cb_log_ILjava_lang_String_;
	}

	// Entry point for log(int, String) on a managed subclass.
	static void n_Log_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int priority, IntPtr native_message)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Copies the Java string into a managed string. DoNotTransfer because the caller's frame
		// owns the reference. A Java null becomes a null message.
		string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
		// Runs the managed override with the converted arguments.
		__this.Log (priority, message);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='log' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
	[Register ("log", "(ILjava/lang/String;)V", "GetLog_ILjava_lang_String_Handler")]
	public virtual unsafe void Log (int priority, string? message)
	{
		// "(ILjava/lang/String;)V": an int and a String, returning void.
		const string __id = "log.(ILjava/lang/String;)V";
		// NewString makes a Java copy of the message as a local reference that this method owns.
		IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
		try {
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (priority);
			// The message handle fills the second slot.
			__args [1] = new JniArgumentValue (native_message);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Freed in finally, so an exception from the Java log method does not leak the string
			// reference.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
		}
	}

	// Cached delegate for Java calls to onPairingRequestReceived on a managed subclass.
	static Delegate? cb_onPairingRequestReceived_Landroid_bluetooth_BluetoothDevice_I;
#pragma warning disable 0169
	static Delegate GetOnPairingRequestReceived_Landroid_bluetooth_BluetoothDevice_IHandler ()
	{
		if (cb_onPairingRequestReceived_Landroid_bluetooth_BluetoothDevice_I == null)
			cb_onPairingRequestReceived_Landroid_bluetooth_BluetoothDevice_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnPairingRequestReceived_Landroid_bluetooth_BluetoothDevice_I);
		return cb_onPairingRequestReceived_Landroid_bluetooth_BluetoothDevice_I;
	}

	// Java reports a pairing request with a device and a variant int. This entry point forwards
	// both to the managed override.
	static void n_OnPairingRequestReceived_Landroid_bluetooth_BluetoothDevice_I (IntPtr jnienv, IntPtr native__this, IntPtr native_device, int variant)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The device reference is borrowed, so an existing managed peer is reused when there is
		// one.
		global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer);
		// The variant is passed through unchecked. The PairingVariant constants at the top of the
		// class name the values 0 to 6.
		__this.OnPairingRequestReceived (device, variant);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='onPairingRequestReceived' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int']]"
	[Register ("onPairingRequestReceived", "(Landroid/bluetooth/BluetoothDevice;I)V", "GetOnPairingRequestReceived_Landroid_bluetooth_BluetoothDevice_IHandler")]
	protected virtual unsafe void OnPairingRequestReceived (global::Android.Bluetooth.BluetoothDevice? device, int variant)
	{
		// A BluetoothDevice and an int, returning void.
		const string __id = "onPairingRequestReceived.(Landroid/bluetooth/BluetoothDevice;I)V";
		try {
			var __args = stackalloc JniArgumentValue [2];
			// A null device is sent as a Java null.
			__args [0] = new JniArgumentValue ((device == null) ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
			// Any int reaches Java, including values outside the named constants.
			__args [1] = new JniArgumentValue (variant);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the device alive through the Java call.
			GC.KeepAlive (device);
		}
	}

	// Cached delegate for Java calls to overrideMtu on a managed subclass.
	static Delegate? cb_overrideMtu_I;
#pragma warning disable 0169
	static Delegate GetOverrideMtu_IHandler ()
	{
		if (cb_overrideMtu_I == null)
			cb_overrideMtu_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OverrideMtu_I);
		return cb_overrideMtu_I;
	}

	// Forwards Java's overrideMtu to the managed override. The int is passed as is.
	static void n_OverrideMtu_I (IntPtr jnienv, IntPtr native__this, int mtu)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Runs the override; BleManager's Java overrideMtu runs only if the override calls base.
		__this.OverrideMtu (mtu);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='overrideMtu' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("overrideMtu", "(I)V", "GetOverrideMtu_IHandler")]
	protected virtual unsafe void OverrideMtu (int mtu)
	{
		// "(I)V": one int and no result.
		const string __id = "overrideMtu.(I)V";
		try {
			var __args = stackalloc JniArgumentValue [1];
			// The mtu value is placed unchecked into the argument slot.
			__args [0] = new JniArgumentValue (mtu);
			// Virtual dispatch to the Java overrideMtu.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
		}
	}

	// Cached delegate for Java calls to pairingVariantToString on a managed subclass.
	static Delegate? cb_pairingVariantToString_I;
#pragma warning disable 0169
	static Delegate GetPairingVariantToString_IHandler ()
	{
		if (cb_pairingVariantToString_I == null)
			cb_pairingVariantToString_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_PairingVariantToString_I);
		return cb_pairingVariantToString_I;
	}

	// Converts the override's string into a new Java string for the caller. A null result reaches
	// Java as null.
	static IntPtr n_PairingVariantToString_I (IntPtr jnienv, IntPtr native__this, int variant)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// NewString allocates a local reference that JNI returns to Java.
		return JNIEnv.NewString (__this.PairingVariantToString (variant));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='pairingVariantToString' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("pairingVariantToString", "(I)Ljava/lang/String;", "GetPairingVariantToString_IHandler")]
	protected virtual unsafe string PairingVariantToString (int variant)
	{
		// One int argument and a String result.
		const string __id = "pairingVariantToString.(I)Ljava/lang/String;";
		try {
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (variant);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The Java string is copied and its local reference released; a null gives null.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Cached delegate for Java calls to readBatteryLevel on a managed subclass.
	static Delegate? cb_readBatteryLevel;
#pragma warning disable 0169
	// Obsolete to match the obsolete method it dispatches to.
	[Obsolete]
	static Delegate GetReadBatteryLevelHandler ()
	{
		if (cb_readBatteryLevel == null)
			cb_readBatteryLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ReadBatteryLevel);
		return cb_readBatteryLevel;
	}

	// Obsolete for the same reason, which avoids a compiler warning.
	[Obsolete]
	static void n_ReadBatteryLevel (IntPtr jnienv, IntPtr native__this)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Runs the managed override of the deprecated readBatteryLevel.
		__this.ReadBatteryLevel ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='readBatteryLevel' and count(parameter)=0]"
	[Obsolete ("deprecated")]
	[Register ("readBatteryLevel", "()V", "GetReadBatteryLevelHandler")]
	protected virtual unsafe void ReadBatteryLevel ()
	{
		// "()V": the no-argument void Java method.
		const string __id = "readBatteryLevel.()V";
		try {
			// A virtual call, so Java overrides run.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	// Cached delegate for Java calls to readCharacteristic on a managed subclass.
	static Delegate? cb_readCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_;
#pragma warning disable 0169
	static Delegate GetReadCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_Handler ()
	{
		if (cb_readCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_ == null)
			cb_readCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ReadCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_);
		return cb_readCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_;
	}

	// Entry point for readCharacteristic. The characteristic is borrowed and the ReadRequest comes
	// from the managed override.
	static IntPtr n_ReadCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_ (IntPtr jnienv, IntPtr native__this, IntPtr native_characteristic)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer);
		// Hands the override's ReadRequest back to Java as a new local reference.
		return JNIEnv.ToLocalJniHandle (__this.ReadCharacteristic (characteristic));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='readCharacteristic' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothGattCharacteristic']]"
	[Register ("readCharacteristic", "(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/ReadRequest;", "GetReadCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_Handler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.ReadRequest? ReadCharacteristic (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
	{
		// One BluetoothGattCharacteristic argument and a ReadRequest result.
		const string __id = "readCharacteristic.(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/ReadRequest;";
		try {
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((characteristic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
			// A virtual call, so a Java override can supply the request.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ReadRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Holds the characteristic alive through the call.
			GC.KeepAlive (characteristic);
		}
	}

	// Cached delegate for Java calls to readDescriptor on a managed subclass.
	static Delegate? cb_readDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_;
#pragma warning disable 0169
	static Delegate GetReadDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_Handler ()
	{
		if (cb_readDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_ == null)
			cb_readDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ReadDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_);
		return cb_readDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_;
	}

	// Like readCharacteristic, but for a BluetoothGattDescriptor. The result is also a
	// ReadRequest.
	static IntPtr n_ReadDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_descriptor)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Bluetooth.BluetoothGattDescriptor? descriptor = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattDescriptor> (native_descriptor, JniHandleOwnership.DoNotTransfer);
		// Returns the override's ReadRequest to Java as a new local reference.
		return JNIEnv.ToLocalJniHandle (__this.ReadDescriptor (descriptor));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='readDescriptor' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothGattDescriptor']]"
	[Register ("readDescriptor", "(Landroid/bluetooth/BluetoothGattDescriptor;)Lno/obnodor/android/ble/ReadRequest;", "GetReadDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_Handler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.ReadRequest? ReadDescriptor (global::Android.Bluetooth.BluetoothGattDescriptor? descriptor)
	{
		// One BluetoothGattDescriptor argument and a ReadRequest result.
		const string __id = "readDescriptor.(Landroid/bluetooth/BluetoothGattDescriptor;)Lno/obnodor/android/ble/ReadRequest;";
		try {
			var __args = stackalloc JniArgumentValue [1];
			// Handle of the descriptor, or zero when it is null.
			__args [0] = new JniArgumentValue ((descriptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ReadRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps the descriptor wrapper alive until Java returns.
			GC.KeepAlive (descriptor);
		}
	}

	// Cached delegate for Java calls to readPhy on a managed subclass.
	static Delegate? cb_readPhy;
#pragma warning disable 0169
	static Delegate GetReadPhyHandler ()
	{
		if (cb_readPhy == null)
			cb_readPhy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ReadPhy);
		return cb_readPhy;
	}

	// Lets a managed override provide the PhyRequest that Java gets from readPhy.
	static IntPtr n_ReadPhy (IntPtr jnienv, IntPtr native__this)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The managed result becomes a new local reference for Java.
		return JNIEnv.ToLocalJniHandle (__this.ReadPhy ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='readPhy' and count(parameter)=0]"
	[Register ("readPhy", "()Lno/obnodor/android/ble/PhyRequest;", "GetReadPhyHandler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.PhyRequest? ReadPhy ()
	{
		// No arguments and a no.obnodor.android.ble.PhyRequest result.
		const string __id = "readPhy.()Lno/obnodor/android/ble/PhyRequest;";
		try {
			// A virtual call with no arguments.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The PhyRequest wrapper owns the returned reference.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.PhyRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Cached delegate for Java calls to readRssi on a managed subclass.
	static Delegate? cb_readRssi;
#pragma warning disable 0169
	static Delegate GetReadRssiHandler ()
	{
		if (cb_readRssi == null)
			cb_readRssi = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ReadRssi);
		return cb_readRssi;
	}

	// Forwards Java's readRssi on a managed subclass to the managed override.
	static IntPtr n_ReadRssi (IntPtr jnienv, IntPtr native__this)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Returns the override's ReadRssiRequest to Java.
		return JNIEnv.ToLocalJniHandle (__this.ReadRssi ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='readRssi' and count(parameter)=0]"
	[Register ("readRssi", "()Lno/obnodor/android/ble/ReadRssiRequest;", "GetReadRssiHandler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.ReadRssiRequest? ReadRssi ()
	{
		// No arguments and a ReadRssiRequest result.
		const string __id = "readRssi.()Lno/obnodor/android/ble/ReadRssiRequest;";
		try {
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned request; a Java null gives null.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ReadRssiRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Cached delegate for Java calls to refreshDeviceCache on a managed subclass.
	static Delegate? cb_refreshDeviceCache;
#pragma warning disable 0169
	static Delegate GetRefreshDeviceCacheHandler ()
	{
		if (cb_refreshDeviceCache == null)
			cb_refreshDeviceCache = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_RefreshDeviceCache);
		return cb_refreshDeviceCache;
	}

	// Entry point for refreshDeviceCache. The managed override supplies the Request.
	static IntPtr n_RefreshDeviceCache (IntPtr jnienv, IntPtr native__this)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The override's Request goes back to Java as a new local reference.
		return JNIEnv.ToLocalJniHandle (__this.RefreshDeviceCache ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='refreshDeviceCache' and count(parameter)=0]"
	[Register ("refreshDeviceCache", "()Lno/obnodor/android/ble/Request;", "GetRefreshDeviceCacheHandler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.Request? RefreshDeviceCache ()
	{
		// No arguments and a Request result.
		const string __id = "refreshDeviceCache.()Lno/obnodor/android/ble/Request;";
		try {
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The Request wrapper takes over the local reference.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Request> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Cached delegate for Java calls to removeBond on a managed subclass.
	static Delegate? cb_removeBond;
#pragma warning disable 0169
	static Delegate GetRemoveBondHandler ()
	{
		if (cb_removeBond == null)
			cb_removeBond = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_RemoveBond);
		return cb_removeBond;
	}

	// Routes Java's removeBond on a managed subclass to the override.
	static IntPtr n_RemoveBond (IntPtr jnienv, IntPtr native__this)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Converts the returned Request into a local reference that Java owns.
		return JNIEnv.ToLocalJniHandle (__this.RemoveBond ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='removeBond' and count(parameter)=0]"
	[Register ("removeBond", "()Lno/obnodor/android/ble/Request;", "GetRemoveBondHandler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.Request? RemoveBond ()
	{
		// No arguments and a Request result, the same shape as createBond.
		const string __id = "removeBond.()Lno/obnodor/android/ble/Request;";
		try {
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The Request wrapper owns the reference; null maps to null.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Request> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Cached delegate for Java calls to requestConnectionPriority on a managed subclass.
	static Delegate? cb_requestConnectionPriority_I;
#pragma warning disable 0169
	static Delegate GetRequestConnectionPriority_IHandler ()
	{
		if (cb_requestConnectionPriority_I == null)
			cb_requestConnectionPriority_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_RequestConnectionPriority_I);
		return cb_requestConnectionPriority_I;
	}

	// The priority int from Java is passed unchanged to the managed override.
	static IntPtr n_RequestConnectionPriority_I (IntPtr jnienv, IntPtr native__this, int priority)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The override's ConnectionPriorityRequest goes back to Java as a new local reference.
		return JNIEnv.ToLocalJniHandle (__this.RequestConnectionPriority (priority));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='requestConnectionPriority' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("requestConnectionPriority", "(I)Lno/obnodor/android/ble/ConnectionPriorityRequest;", "GetRequestConnectionPriority_IHandler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.ConnectionPriorityRequest? RequestConnectionPriority (int priority)
	{
		// "(I)" and a ConnectionPriorityRequest result.
		const string __id = "requestConnectionPriority.(I)Lno/obnodor/android/ble/ConnectionPriorityRequest;";
		try {
			var __args = stackalloc JniArgumentValue [1];
			// priority is passed by value and unchecked.
			__args [0] = new JniArgumentValue (priority);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the returned request for managed callers.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ConnectionPriorityRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Cached delegate for Java calls to requestMtu on a managed subclass.
	static Delegate? cb_requestMtu_I;
#pragma warning disable 0169
	static Delegate GetRequestMtu_IHandler ()
	{
		if (cb_requestMtu_I == null)
			cb_requestMtu_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_RequestMtu_I);
		return cb_requestMtu_I;
	}

	// Forwards Java's requestMtu with its int to the managed override.
	static IntPtr n_RequestMtu_I (IntPtr jnienv, IntPtr native__this, int mtu)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Returns the override's MtuRequest to Java.
		return JNIEnv.ToLocalJniHandle (__this.RequestMtu (mtu));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='requestMtu' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("requestMtu", "(I)Lno/obnodor/android/ble/MtuRequest;", "GetRequestMtu_IHandler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.MtuRequest? RequestMtu (int mtu)
	{
		// One int argument and a MtuRequest result.
		const string __id = "requestMtu.(I)Lno/obnodor/android/ble/MtuRequest;";
		try {
			var __args = stackalloc JniArgumentValue [1];
			// The requested mtu is passed on unchecked; range limits are left to Java.
			__args [0] = new JniArgumentValue (mtu);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The MtuRequest wrapper takes over the returned reference.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.MtuRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Cached delegate for Java calls to setGattCallbacks on a managed subclass.
	static Delegate? cb_setGattCallbacks_Lno_obnodor_android_ble_BleManagerCallbacks_;
#pragma warning disable 0169
	static Delegate GetSetGattCallbacks_Lno_obnodor_android_ble_BleManagerCallbacks_Handler ()
	{
		if (cb_setGattCallbacks_Lno_obnodor_android_ble_BleManagerCallbacks_ == null)
			cb_setGattCallbacks_Lno_obnodor_android_ble_BleManagerCallbacks_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGattCallbacks_Lno_obnodor_android_ble_BleManagerCallbacks_);
		return cb_setGattCallbacks_Lno_obnodor_android_ble_BleManagerCallbacks_;
	}

	// The Java parameter is the type variable E, bounded by BleManagerCallbacks. Its erased
	// managed form is Java.Lang.Object, so the callbacks arrive untyped.
	static void n_SetGattCallbacks_Lno_obnodor_android_ble_BleManagerCallbacks_ (IntPtr jnienv, IntPtr native__this, IntPtr native_callbacks)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Wraps the incoming callbacks as a plain Java.Lang.Object without checking their
		// interface.
		global::Java.Lang.Object? callbacks = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_callbacks, JniHandleOwnership.DoNotTransfer);
		// Runs the managed override with the untyped callbacks object.
		__this.SetGattCallbacks (callbacks);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='setGattCallbacks' and count(parameter)=1 and parameter[1][@type='E extends no.obnodor.android.ble.BleManagerCallbacks']]"
	[Register ("setGattCallbacks", "(Lno/obnodor/android/ble/BleManagerCallbacks;)V", "GetSetGattCallbacks_Lno_obnodor_android_ble_BleManagerCallbacks_Handler")]
	public virtual unsafe void SetGattCallbacks (global::Java.Lang.Object? callbacks)
	{
		// The JNI signature names the bound BleManagerCallbacks, because that is the erasure of E
		// on the Java side.
		const string __id = "setGattCallbacks.(Lno/obnodor/android/ble/BleManagerCallbacks;)V";
		// ToLocalJniHandle creates a local reference owned by this method, or a zero handle for
		// null.
		IntPtr native_callbacks = global::Android.Runtime.JNIEnv.ToLocalJniHandle (callbacks);
		try {
			var __args = stackalloc JniArgumentValue [1];
			// The callbacks' handle goes into the single argument slot.
			__args [0] = new JniArgumentValue (native_callbacks);
			// A virtual call, so a Java override of setGattCallbacks runs.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Frees the local reference created above, even if the Java call throws.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_callbacks);
			// Keeps the callbacks' managed wrapper alive until after the delete.
			GC.KeepAlive (callbacks);
		}
	}

	// Cached delegate for Java calls to setIndicationCallback on a managed subclass.
	static Delegate? cb_setIndicationCallback_Landroid_bluetooth_BluetoothGattCharacteristic_;
#pragma warning disable 0169
	static Delegate GetSetIndicationCallback_Landroid_bluetooth_BluetoothGattCharacteristic_Handler ()
	{
		if (cb_setIndicationCallback_Landroid_bluetooth_BluetoothGattCharacteristic_ == null)
			cb_setIndicationCallback_Landroid_bluetooth_BluetoothGattCharacteristic_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetIndicationCallback_Landroid_bluetooth_BluetoothGattCharacteristic_);
		return cb_setIndicationCallback_Landroid_bluetooth_BluetoothGattCharacteristic_;
	}

	// Entry point that lets a managed override decide the ValueChangedCallback returned for a
	// characteristic's indications.
	static IntPtr n_SetIndicationCallback_Landroid_bluetooth_BluetoothGattCharacteristic_ (IntPtr jnienv, IntPtr native__this, IntPtr native_characteristic)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer);
		// The override's callback object is handed to Java as a new local reference.
		return JNIEnv.ToLocalJniHandle (__this.SetIndicationCallback (characteristic));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='setIndicationCallback' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothGattCharacteristic']]"
	[Register ("setIndicationCallback", "(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/ValueChangedCallback;", "GetSetIndicationCallback_Landroid_bluetooth_BluetoothGattCharacteristic_Handler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.ValueChangedCallback? SetIndicationCallback (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
	{
		// One characteristic argument and a ValueChangedCallback result.
		const string __id = "setIndicationCallback.(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/ValueChangedCallback;";
		try {
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((characteristic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
			// Virtual dispatch to setIndicationCallback.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The ValueChangedCallback wrapper owns the returned local reference.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ValueChangedCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps the characteristic alive until Java returns.
			GC.KeepAlive (characteristic);
		}
	}

	// Cached delegate for Java calls to setNotificationCallback on a managed subclass.
	static Delegate? cb_setNotificationCallback_Landroid_bluetooth_BluetoothGattCharacteristic_;
#pragma warning disable 0169
	static Delegate GetSetNotificationCallback_Landroid_bluetooth_BluetoothGattCharacteristic_Handler ()
	{
		if (cb_setNotificationCallback_Landroid_bluetooth_BluetoothGattCharacteristic_ == null)
			cb_setNotificationCallback_Landroid_bluetooth_BluetoothGattCharacteristic_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetNotificationCallback_Landroid_bluetooth_BluetoothGattCharacteristic_);
		return cb_setNotificationCallback_Landroid_bluetooth_BluetoothGattCharacteristic_;
	}

	// Same as the indication entry point, but for setNotificationCallback.
	static IntPtr n_SetNotificationCallback_Landroid_bluetooth_BluetoothGattCharacteristic_ (IntPtr jnienv, IntPtr native__this, IntPtr native_characteristic)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer);
		// Returns the override's ValueChangedCallback to Java.
		return JNIEnv.ToLocalJniHandle (__this.SetNotificationCallback (characteristic));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='setNotificationCallback' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothGattCharacteristic']]"
	[Register ("setNotificationCallback", "(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/ValueChangedCallback;", "GetSetNotificationCallback_Landroid_bluetooth_BluetoothGattCharacteristic_Handler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.ValueChangedCallback? SetNotificationCallback (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
	{
		// One characteristic argument and a ValueChangedCallback result.
		const string __id = "setNotificationCallback.(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/ValueChangedCallback;";
		try {
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((characteristic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the callback; a Java null gives null.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.ValueChangedCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Holds the characteristic alive during the call.
			GC.KeepAlive (characteristic);
		}
	}

	// Cached delegate for Java calls to setPreferredPhy on a managed subclass.
	static Delegate? cb_setPreferredPhy_III;
#pragma warning disable 0169
	static Delegate GetSetPreferredPhy_IIIHandler ()
	{
		if (cb_setPreferredPhy_III == null)
			cb_setPreferredPhy_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_L) n_SetPreferredPhy_III);
		return cb_setPreferredPhy_III;
	}

	// The three ints arrive in Java's order, txPhy, rxPhy, phyOptions, and are passed on in the
	// same order.
	static IntPtr n_SetPreferredPhy_III (IntPtr jnienv, IntPtr native__this, int txPhy, int rxPhy, int phyOptions)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The override's PhyRequest goes back to Java as a new local reference.
		return JNIEnv.ToLocalJniHandle (__this.SetPreferredPhy (txPhy, rxPhy, phyOptions));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='setPreferredPhy' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
	[Register ("setPreferredPhy", "(III)Lno/obnodor/android/ble/PhyRequest;", "GetSetPreferredPhy_IIIHandler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.PhyRequest? SetPreferredPhy (int txPhy, int rxPhy, int phyOptions)
	{
		// "(III)": three ints and a PhyRequest result. Because all three are ints, swapped
		// arguments would not be caught by the signature. For example, SetPreferredPhy(a, b, c)
		// sends a as txPhy and b as rxPhy.
		const string __id = "setPreferredPhy.(III)Lno/obnodor/android/ble/PhyRequest;";
		try {
			var __args = stackalloc JniArgumentValue [3];
			// Slot 0 is txPhy.
			__args [0] = new JniArgumentValue (txPhy);
			__args [1] = new JniArgumentValue (rxPhy);
			// Slot 2 is phyOptions. No combination of values is validated here.
			__args [2] = new JniArgumentValue (phyOptions);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The PhyRequest wrapper owns the returned reference.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.PhyRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Cached delegate for Java calls to shouldAutoConnect on a managed subclass.
	static Delegate? cb_shouldAutoConnect;
#pragma warning disable 0169
	// Obsolete to match the obsolete ShouldAutoConnect it dispatches to.
	[Obsolete]
	static Delegate GetShouldAutoConnectHandler ()
	{
		if (cb_shouldAutoConnect == null)
			cb_shouldAutoConnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ShouldAutoConnect);
		return cb_shouldAutoConnect;
	}

	// Obsolete as well, so calling the obsolete method here raises no warning.
	[Obsolete]
	static bool n_ShouldAutoConnect (IntPtr jnienv, IntPtr native__this)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Returns the override's bool to Java as a JNI boolean.
		return __this.ShouldAutoConnect ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='shouldAutoConnect' and count(parameter)=0]"
	[Obsolete ("deprecated")]
	[Register ("shouldAutoConnect", "()Z", "GetShouldAutoConnectHandler")]
	protected virtual unsafe bool ShouldAutoConnect ()
	{
		// "()Z": no arguments and a boolean result.
		const string __id = "shouldAutoConnect.()Z";
		try {
			// A virtual call, so a Java override decides the answer.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		} finally {
		}
	}

	// Cached delegate for Java calls to shouldClearCacheWhenDisconnected on a managed subclass.
	static Delegate? cb_shouldClearCacheWhenDisconnected;
#pragma warning disable 0169
	static Delegate GetShouldClearCacheWhenDisconnectedHandler ()
	{
		if (cb_shouldClearCacheWhenDisconnected == null)
			cb_shouldClearCacheWhenDisconnected = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ShouldClearCacheWhenDisconnected);
		return cb_shouldClearCacheWhenDisconnected;
	}

	// Lets BleManager's Java code ask a managed subclass whether to clear the cache on disconnect.
	static bool n_ShouldClearCacheWhenDisconnected (IntPtr jnienv, IntPtr native__this)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The override's bool goes straight back to Java.
		return __this.ShouldClearCacheWhenDisconnected ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='shouldClearCacheWhenDisconnected' and count(parameter)=0]"
	[Register ("shouldClearCacheWhenDisconnected", "()Z", "GetShouldClearCacheWhenDisconnectedHandler")]
	protected virtual unsafe bool ShouldClearCacheWhenDisconnected ()
	{
		// No arguments and a boolean result.
		const string __id = "shouldClearCacheWhenDisconnected.()Z";
		try {
			// Virtual dispatch to the Java method.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		} finally {
		}
	}

	// Cached delegate for Java calls to sleep on a managed subclass.
	static Delegate? cb_sleep_J;
#pragma warning disable 0169
	static Delegate GetSleep_JHandler ()
	{
		if (cb_sleep_J == null)
			cb_sleep_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Sleep_J);
		return cb_sleep_J;
	}

	// The delay arrives as a 64-bit long ("J" in the signature) and is passed to the override
	// unchanged.
	static IntPtr n_Sleep_J (IntPtr jnienv, IntPtr native__this, long delay)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The override's SleepRequest is returned to Java as a new local reference.
		return JNIEnv.ToLocalJniHandle (__this.Sleep (delay));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='sleep' and count(parameter)=1 and parameter[1][@type='long']]"
	[Register ("sleep", "(J)Lno/obnodor/android/ble/SleepRequest;", "GetSleep_JHandler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.SleepRequest? Sleep (long delay)
	{
		// "(J)": one long argument and a SleepRequest result.
		const string __id = "sleep.(J)Lno/obnodor/android/ble/SleepRequest;";
		try {
			var __args = stackalloc JniArgumentValue [1];
			// The full 64-bit value is passed. Sleep(500), for example, sends 500 as a jlong with
			// no narrowing.
			__args [0] = new JniArgumentValue (delay);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The SleepRequest wrapper owns the returned reference.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.SleepRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Cached delegate for Java calls to stateToString on a managed subclass.
	static Delegate? cb_stateToString_I;
#pragma warning disable 0169
	static Delegate GetStateToString_IHandler ()
	{
		if (cb_stateToString_I == null)
			cb_stateToString_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_StateToString_I);
		return cb_stateToString_I;
	}

	// The override's string is copied into a new Java string for the caller.
	static IntPtr n_StateToString_I (IntPtr jnienv, IntPtr native__this, int state)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// A null result becomes a Java null.
		return JNIEnv.NewString (__this.StateToString (state));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='stateToString' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("stateToString", "(I)Ljava/lang/String;", "GetStateToString_IHandler")]
	protected virtual unsafe string StateToString (int state)
	{
		// One int argument and a String result.
		const string __id = "stateToString.(I)Ljava/lang/String;";
		try {
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (state);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Copies the Java string and frees its local reference.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Cached delegate for Java calls to waitForIndication on a managed subclass.
	static Delegate? cb_waitForIndication_Landroid_bluetooth_BluetoothGattCharacteristic_;
#pragma warning disable 0169
	static Delegate GetWaitForIndication_Landroid_bluetooth_BluetoothGattCharacteristic_Handler ()
	{
		if (cb_waitForIndication_Landroid_bluetooth_BluetoothGattCharacteristic_ == null)
			cb_waitForIndication_Landroid_bluetooth_BluetoothGattCharacteristic_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WaitForIndication_Landroid_bluetooth_BluetoothGattCharacteristic_);
		return cb_waitForIndication_Landroid_bluetooth_BluetoothGattCharacteristic_;
	}

	// Forwards waitForIndication on a managed subclass to the managed override.
	static IntPtr n_WaitForIndication_Landroid_bluetooth_BluetoothGattCharacteristic_ (IntPtr jnienv, IntPtr native__this, IntPtr native_characteristic)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer);
		// Returns the override's WaitForValueChangedRequest to Java.
		return JNIEnv.ToLocalJniHandle (__this.WaitForIndication (characteristic));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='waitForIndication' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothGattCharacteristic']]"
	[Register ("waitForIndication", "(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WaitForValueChangedRequest;", "GetWaitForIndication_Landroid_bluetooth_BluetoothGattCharacteristic_Handler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.WaitForValueChangedRequest? WaitForIndication (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
	{
		// One characteristic argument and a WaitForValueChangedRequest result.
		const string __id = "waitForIndication.(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WaitForValueChangedRequest;";
		try {
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((characteristic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The request wrapper owns the returned local reference.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WaitForValueChangedRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps the characteristic alive until Java returns.
			GC.KeepAlive (characteristic);
		}
	}

	// Cached delegate for Java calls to waitForNotification on a managed subclass.
	static Delegate? cb_waitForNotification_Landroid_bluetooth_BluetoothGattCharacteristic_;
#pragma warning disable 0169
	static Delegate GetWaitForNotification_Landroid_bluetooth_BluetoothGattCharacteristic_Handler ()
	{
		if (cb_waitForNotification_Landroid_bluetooth_BluetoothGattCharacteristic_ == null)
			cb_waitForNotification_Landroid_bluetooth_BluetoothGattCharacteristic_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WaitForNotification_Landroid_bluetooth_BluetoothGattCharacteristic_);
		return cb_waitForNotification_Landroid_bluetooth_BluetoothGattCharacteristic_;
	}

	// Same flow as waitForIndication, for waitForNotification.
	static IntPtr n_WaitForNotification_Landroid_bluetooth_BluetoothGattCharacteristic_ (IntPtr jnienv, IntPtr native__this, IntPtr native_characteristic)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer);
		// The override's request goes back to Java as a new local reference.
		return JNIEnv.ToLocalJniHandle (__this.WaitForNotification (characteristic));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='waitForNotification' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothGattCharacteristic']]"
	[Register ("waitForNotification", "(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WaitForValueChangedRequest;", "GetWaitForNotification_Landroid_bluetooth_BluetoothGattCharacteristic_Handler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.WaitForValueChangedRequest? WaitForNotification (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
	{
		// One characteristic argument and a WaitForValueChangedRequest result.
		const string __id = "waitForNotification.(Landroid/bluetooth/BluetoothGattCharacteristic;)Lno/obnodor/android/ble/WaitForValueChangedRequest;";
		try {
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((characteristic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the returned request; a null gives null.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WaitForValueChangedRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Holds the characteristic alive through the call.
			GC.KeepAlive (characteristic);
		}
	}

	// Cached delegate for Java calls to the byte[] writeCharacteristic overload on a managed
	// subclass.
	static Delegate? cb_writeCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_arrayB;
#pragma warning disable 0169
	static Delegate GetWriteCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_arrayBHandler ()
	{
		if (cb_writeCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_arrayB == null)
			cb_writeCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_WriteCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_arrayB);
		return cb_writeCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_arrayB;
	}

	// Java's byte[] is copied into a managed array for the override. Any change the override makes
	// is copied back before returning.
	static IntPtr n_WriteCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_characteristic, IntPtr native_data)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer);
		// GetArray copies the Java bytes into a new managed array, so the override works on a
		// copy. A Java null gives a null array.
		var data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
		// The result is converted before the copy-back, so the bytes Java sees reflect everything
		// the override did during the call.
		IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WriteCharacteristic (characteristic, data));
		// Copies the managed bytes back into the caller's Java array. This is skipped when the
		// array was null.
		if (data != null)
			JNIEnv.CopyArray (data, native_data);
		// Returns the request reference computed above, which Java now owns.
		return __ret;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='writeCharacteristic' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothGattCharacteristic'] and parameter[2][@type='byte[]']]"
	[Register ("writeCharacteristic", "(Landroid/bluetooth/BluetoothGattCharacteristic;[B)Lno/obnodor/android/ble/WriteRequest;", "GetWriteCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_arrayBHandler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.WriteRequest? WriteCharacteristic (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic, byte[]? data)
	{
		// "[B" is a Java byte[]. The overload takes a characteristic and a byte array and returns
		// a WriteRequest.
		const string __id = "writeCharacteristic.(Landroid/bluetooth/BluetoothGattCharacteristic;[B)Lno/obnodor/android/ble/WriteRequest;";
		// NewArray copies the managed bytes into a new Java byte[], or gives a zero handle for
		// null. A 20-byte data array becomes a separate 20-byte Java array.
		IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
		try {
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((characteristic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
			// Java receives the copy, not the managed array itself.
			__args [1] = new JniArgumentValue (native_data);
			// A virtual call, so a Java override of writeCharacteristic runs.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WriteRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// The copy-back and the delete run only when both a managed array and its Java copy
			// exist.
			if (data != null) {
				if (native_data != IntPtr.Zero) {
					// Bytes that Java changed during the call are copied back into data. Changes
					// made later by Java code that kept the array are not.
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					// The Java copy was created here, so its local reference is freed.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
			}
			// Keeps the characteristic and the data wrappers alive until after the copy-back.
			GC.KeepAlive (characteristic);
			GC.KeepAlive (data);
		}
	}

	// Cached delegate for the byte[]-with-offset-and-length overload of writeCharacteristic on a
	// managed subclass.
	static Delegate? cb_writeCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_arrayBII;
#pragma warning disable 0169
	static Delegate GetWriteCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_arrayBIIHandler ()
	{
		if (cb_writeCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_arrayBII == null)
			cb_writeCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_arrayBII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLII_L) n_WriteCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_arrayBII);
		return cb_writeCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_arrayBII;
	}

	// Like the two-argument byte[] entry point, with offset and length passed through as ints.
	static IntPtr n_WriteCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_characteristic, IntPtr native_data, int offset, int length)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer);
		// The whole Java array is copied, not just the offset..offset+length range.
		var data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
		// offset and length reach the override exactly as Java sent them.
		IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WriteCharacteristic (characteristic, data, offset, length));
		// Copies the whole managed array back into the Java array.
		if (data != null)
			JNIEnv.CopyArray (data, native_data);
		return __ret;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='writeCharacteristic' and count(parameter)=4 and parameter[1][@type='android.bluetooth.BluetoothGattCharacteristic'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
	[Register ("writeCharacteristic", "(Landroid/bluetooth/BluetoothGattCharacteristic;[BII)Lno/obnodor/android/ble/WriteRequest;", "GetWriteCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_arrayBIIHandler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.WriteRequest? WriteCharacteristic (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic, byte[]? data, int offset, int length)
	{
		// "[BII": a byte array followed by two ints, offset then length.
		const string __id = "writeCharacteristic.(Landroid/bluetooth/BluetoothGattCharacteristic;[BII)Lno/obnodor/android/ble/WriteRequest;";
		// The full managed array is copied to Java whatever offset and length are.
		IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
		try {
			var __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((characteristic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
			__args [1] = new JniArgumentValue (native_data);
			// offset is passed unchecked. With offset 4 and length 8 on a 10-byte array, the
			// values reach Java unchanged, and bounds are left to the Java method.
			__args [2] = new JniArgumentValue (offset);
			// length fills the fourth slot.
			__args [3] = new JniArgumentValue (length);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WriteRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			if (data != null) {
				if (native_data != IntPtr.Zero) {
					// Writes any Java-side change to the whole array back into data.
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
			}
			// Keeps both wrappers alive until the array has been copied back and freed.
			GC.KeepAlive (characteristic);
			GC.KeepAlive (data);
		}
	}

	// Cached delegate for the Data-object overload of writeCharacteristic on a managed subclass.
	static Delegate? cb_writeCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_Lno_obnodor_android_ble_data_Data_;
#pragma warning disable 0169
	static Delegate GetWriteCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_Lno_obnodor_android_ble_data_Data_Handler ()
	{
		if (cb_writeCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_Lno_obnodor_android_ble_data_Data_ == null)
			cb_writeCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_Lno_obnodor_android_ble_data_Data_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_WriteCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_Lno_obnodor_android_ble_data_Data_);
		return cb_writeCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_Lno_obnodor_android_ble_data_Data_;
	}

	// Entry point for the overload that takes a no.obnodor.android.ble.data.Data object instead of
	// raw bytes.
	static IntPtr n_WriteCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_Lno_obnodor_android_ble_data_Data_ (IntPtr jnienv, IntPtr native__this, IntPtr native_characteristic, IntPtr native_data)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer);
		// Data is a Java object, so it is looked up as a peer by reference and not copied like the
		// byte[] overloads.
		global::NO.Obnodor.Android.Ble.Data.Data? data = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Data.Data> (native_data, JniHandleOwnership.DoNotTransfer);
		// The override's WriteRequest goes back to Java as a new local reference.
		return JNIEnv.ToLocalJniHandle (__this.WriteCharacteristic (characteristic, data));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='writeCharacteristic' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothGattCharacteristic'] and parameter[2][@type='no.obnodor.android.ble.data.Data']]"
	[Register ("writeCharacteristic", "(Landroid/bluetooth/BluetoothGattCharacteristic;Lno/obnodor/android/ble/data/Data;)Lno/obnodor/android/ble/WriteRequest;", "GetWriteCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_Lno_obnodor_android_ble_data_Data_Handler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.WriteRequest? WriteCharacteristic (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic, global::NO.Obnodor.Android.Ble.Data.Data? data)
	{
		// A characteristic and a Data object, returning a WriteRequest.
		const string __id = "writeCharacteristic.(Landroid/bluetooth/BluetoothGattCharacteristic;Lno/obnodor/android/ble/data/Data;)Lno/obnodor/android/ble/WriteRequest;";
		try {
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((characteristic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
			// Only the Data object's handle is passed, so no bytes are copied and nothing needs
			// copying back.
			__args [1] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WriteRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps the characteristic alive; the next line does the same for data.
			GC.KeepAlive (characteristic);
			GC.KeepAlive (data);
		}
	}

	// Cached delegate for the byte[] writeDescriptor overload on a managed subclass.
	static Delegate? cb_writeDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_arrayB;
#pragma warning disable 0169
	static Delegate GetWriteDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_arrayBHandler ()
	{
		if (cb_writeDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_arrayB == null)
			cb_writeDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_WriteDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_arrayB);
		return cb_writeDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_arrayB;
	}

	// Same copy-in and copy-back scheme as the byte[] writeCharacteristic entry point, for a
	// descriptor.
	static IntPtr n_WriteDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_descriptor, IntPtr native_data)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Bluetooth.BluetoothGattDescriptor? descriptor = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattDescriptor> (native_descriptor, JniHandleOwnership.DoNotTransfer);
		// The managed copy of Java's bytes; a null Java array gives null.
		var data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
		// The request is converted before the bytes are copied back.
		IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WriteDescriptor (descriptor, data));
		// Copies the override's changes back to the Java array.
		if (data != null)
			JNIEnv.CopyArray (data, native_data);
		return __ret;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='writeDescriptor' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothGattDescriptor'] and parameter[2][@type='byte[]']]"
	[Register ("writeDescriptor", "(Landroid/bluetooth/BluetoothGattDescriptor;[B)Lno/obnodor/android/ble/WriteRequest;", "GetWriteDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_arrayBHandler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.WriteRequest? WriteDescriptor (global::Android.Bluetooth.BluetoothGattDescriptor? descriptor, byte[]? data)
	{
		// A BluetoothGattDescriptor and a byte[], returning a WriteRequest.
		const string __id = "writeDescriptor.(Landroid/bluetooth/BluetoothGattDescriptor;[B)Lno/obnodor/android/ble/WriteRequest;";
		// A Java copy of data, or a zero handle for null.
		IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
		try {
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((descriptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
			// The Java copy is passed as the second argument.
			__args [1] = new JniArgumentValue (native_data);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WriteRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			if (data != null) {
				if (native_data != IntPtr.Zero) {
					// Brings any Java-side changes back into data before freeing the copy.
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
			}
			// Keeps the descriptor and data alive until cleanup has finished.
			GC.KeepAlive (descriptor);
			GC.KeepAlive (data);
		}
	}

	// Cached delegate for the offset-and-length writeDescriptor overload on a managed subclass.
	static Delegate? cb_writeDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_arrayBII;
#pragma warning disable 0169
	static Delegate GetWriteDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_arrayBIIHandler ()
	{
		if (cb_writeDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_arrayBII == null)
			cb_writeDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_arrayBII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLII_L) n_WriteDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_arrayBII);
		return cb_writeDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_arrayBII;
	}

	// Passes the whole copied array together with offset and length to the managed override.
	static IntPtr n_WriteDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_descriptor, IntPtr native_data, int offset, int length)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Bluetooth.BluetoothGattDescriptor? descriptor = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattDescriptor> (native_descriptor, JniHandleOwnership.DoNotTransfer);
		// Copies the entire Java array, regardless of offset and length.
		var data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
		// offset and length are forwarded unchanged.
		IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WriteDescriptor (descriptor, data, offset, length));
		if (data != null)
			JNIEnv.CopyArray (data, native_data);
		return __ret;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='writeDescriptor' and count(parameter)=4 and parameter[1][@type='android.bluetooth.BluetoothGattDescriptor'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
	[Register ("writeDescriptor", "(Landroid/bluetooth/BluetoothGattDescriptor;[BII)Lno/obnodor/android/ble/WriteRequest;", "GetWriteDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_arrayBIIHandler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.WriteRequest? WriteDescriptor (global::Android.Bluetooth.BluetoothGattDescriptor? descriptor, byte[]? data, int offset, int length)
	{
		// A descriptor, a byte[] and two ints, returning a WriteRequest.
		const string __id = "writeDescriptor.(Landroid/bluetooth/BluetoothGattDescriptor;[BII)Lno/obnodor/android/ble/WriteRequest;";
		// Copies the whole managed array into a new Java array.
		IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
		try {
			var __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((descriptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
			__args [1] = new JniArgumentValue (native_data);
			// offset is passed unchecked.
			__args [2] = new JniArgumentValue (offset);
			// length is passed unchecked; Java enforces any bounds.
			__args [3] = new JniArgumentValue (length);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WriteRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			if (data != null) {
				if (native_data != IntPtr.Zero) {
					// Writes the Java array's final contents back into data.
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
			}
			// Holds the descriptor alive; data is held on the next line.
			GC.KeepAlive (descriptor);
			GC.KeepAlive (data);
		}
	}

	// Cached delegate for the Data-object writeDescriptor overload on a managed subclass.
	static Delegate? cb_writeDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_Lno_obnodor_android_ble_data_Data_;
#pragma warning disable 0169
	static Delegate GetWriteDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_Lno_obnodor_android_ble_data_Data_Handler ()
	{
		if (cb_writeDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_Lno_obnodor_android_ble_data_Data_ == null)
			cb_writeDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_Lno_obnodor_android_ble_data_Data_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_WriteDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_Lno_obnodor_android_ble_data_Data_);
		return cb_writeDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_Lno_obnodor_android_ble_data_Data_;
	}

	// Entry point for writeDescriptor with a Data object. Both objects are borrowed peers.
	static IntPtr n_WriteDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_Lno_obnodor_android_ble_data_Data_ (IntPtr jnienv, IntPtr native__this, IntPtr native_descriptor, IntPtr native_data)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Bluetooth.BluetoothGattDescriptor? descriptor = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattDescriptor> (native_descriptor, JniHandleOwnership.DoNotTransfer);
		// Looks up the Data peer by reference; no byte copying happens.
		global::NO.Obnodor.Android.Ble.Data.Data? data = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.Data.Data> (native_data, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.WriteDescriptor (descriptor, data));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='writeDescriptor' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothGattDescriptor'] and parameter[2][@type='no.obnodor.android.ble.data.Data']]"
	[Register ("writeDescriptor", "(Landroid/bluetooth/BluetoothGattDescriptor;Lno/obnodor/android/ble/data/Data;)Lno/obnodor/android/ble/WriteRequest;", "GetWriteDescriptor_Landroid_bluetooth_BluetoothGattDescriptor_Lno_obnodor_android_ble_data_Data_Handler")]
	protected virtual unsafe global::NO.Obnodor.Android.Ble.WriteRequest? WriteDescriptor (global::Android.Bluetooth.BluetoothGattDescriptor? descriptor, global::NO.Obnodor.Android.Ble.Data.Data? data)
	{
		// A descriptor and a Data object, returning a WriteRequest.
		const string __id = "writeDescriptor.(Landroid/bluetooth/BluetoothGattDescriptor;Lno/obnodor/android/ble/data/Data;)Lno/obnodor/android/ble/WriteRequest;";
		try {
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((descriptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
			// A null Data object is passed as a Java null.
			__args [1] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.WriteRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps the descriptor alive; data is held on the next line.
			GC.KeepAlive (descriptor);
			GC.KeepAlive (data);
		}
	}

	// Cached delegate for Java calls to writeTypeToString on a managed subclass.
	static Delegate? cb_writeTypeToString_I;
#pragma warning disable 0169
	static Delegate GetWriteTypeToString_IHandler ()
	{
		if (cb_writeTypeToString_I == null)
			cb_writeTypeToString_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_WriteTypeToString_I);
		return cb_writeTypeToString_I;
	}

	// The override's string is copied into a new Java string for the caller.
	static IntPtr n_WriteTypeToString_I (IntPtr jnienv, IntPtr native__this, int type)
	{
		global::NO.Obnodor.Android.Ble.BleManager? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// A null result reaches Java as null.
		return JNIEnv.NewString (__this.WriteTypeToString (type));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager']/method[@name='writeTypeToString' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("writeTypeToString", "(I)Ljava/lang/String;", "GetWriteTypeToString_IHandler")]
	protected virtual unsafe string WriteTypeToString (int type)
	{
		// One int argument and a String result.
		const string __id = "writeTypeToString.(I)Ljava/lang/String;";
		try {
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (type);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Copies the Java string into a managed string and releases the local reference. This
			// ends BleManager's own members.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Abstract base for the GATT event handler that a BleManager subclass returns from
	// GattCallback. It binds the Java inner class BleManager$BleManagerGattCallback and derives
	// from MainThreadBluetoothGattCallback. A subclass must implement IsRequiredServiceSupported
	// and OnDeviceDisconnected. Every other hook forwards to the Java implementation unless
	// overridden.
	[global::Android.Runtime.Register ("no/obnodor/android/ble/BleManager$BleManagerGattCallback", DoNotGenerateAcw=true)]
	protected internal abstract class BleManagerGattCallback : global::NO.Obnodor.Android.Ble.MainThreadBluetoothGattCallback {
		// Metadata.xml XPath constructor reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager.BleManagerGattCallback']/constructor[@name='BleManager.BleManagerGattCallback' and count(parameter)=1 and parameter[1][@type='no.obnodor.android.ble.BleManager']]"
		[Register (".ctor", "(Lno/obnodor/android/ble/BleManager;)V", "")]
		protected unsafe BleManagerGattCallback (global::NO.Obnodor.Android.Ble.BleManager? @__self)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The signature is built at run time because this inner-class constructor takes the
			// enclosing instance as its only parameter. The parameter type comes from the
			// declaring type of the runtime type. When that declaring type is BleManager, the
			// string works out to "(L" + "no/obnodor/android/ble/BleManager" + ";)V".
			string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

			// A handle that is already set means the Java object exists and this peer is only
			// being attached to it, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				// The enclosing BleManager is the constructor's only argument, the way a Java
				// inner class receives its outer instance. A null is sent as a Java null.
				__args [0] = new JniArgumentValue ((@__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @__self).Handle);
				// Uses the runtime type, so a managed subclass gets its own Java class instance.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The handle is bound before the Java constructor runs, so callbacks made during
				// construction can find this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Finishes construction with the same argument slot.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the outer BleManager wrapper alive during construction.
				GC.KeepAlive (@__self);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager.BleManagerGattCallback']/method[@name='cancelQueue' and count(parameter)=0]"
		[Register ("cancelQueue", "()V", "GetCancelQueueHandler")]
		protected virtual unsafe void CancelQueue ()
		{
			// "()V": no arguments and no result. The connector is named GetCancelQueueHandler.
			const string __id = "cancelQueue.()V";
			try {
				// A virtual call into the Java cancelQueue.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager.BleManagerGattCallback']/method[@name='initGatt' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothGatt']]"
		[Obsolete ("deprecated")]
		[Register ("initGatt", "(Landroid/bluetooth/BluetoothGatt;)Ljava/util/Deque;", "GetInitGatt_Landroid_bluetooth_BluetoothGatt_Handler")]
		protected virtual unsafe global::Java.Util.IDeque? InitGatt (global::Android.Bluetooth.BluetoothGatt? gatt)
		{
			// One android.bluetooth.BluetoothGatt argument and a java.util.Deque result.
			const string __id = "initGatt.(Landroid/bluetooth/BluetoothGatt;)Ljava/util/Deque;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null gatt is passed as a Java null.
				__args [0] = new JniArgumentValue ((gatt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gatt).Handle);
				// A virtual call, so a Java override of initGatt runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Deque comes back wrapped as IDeque, and the wrapper owns the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Java.Util.IDeque> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the gatt wrapper alive until the call has returned.
				GC.KeepAlive (gatt);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager.BleManagerGattCallback']/method[@name='initialize' and count(parameter)=0]"
		[Register ("initialize", "()V", "GetInitializeHandler")]
		protected virtual unsafe void Initialize ()
		{
			// The no-argument void initialize hook.
			const string __id = "initialize.()V";
			try {
				// Virtual dispatch to the Java initialize.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager.BleManagerGattCallback']/method[@name='isOptionalServiceSupported' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothGatt']]"
		[Register ("isOptionalServiceSupported", "(Landroid/bluetooth/BluetoothGatt;)Z", "GetIsOptionalServiceSupported_Landroid_bluetooth_BluetoothGatt_Handler")]
		protected virtual unsafe bool IsOptionalServiceSupported (global::Android.Bluetooth.BluetoothGatt? gatt)
		{
			// One BluetoothGatt argument and a boolean result.
			const string __id = "isOptionalServiceSupported.(Landroid/bluetooth/BluetoothGatt;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((gatt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gatt).Handle);
				// The JNI boolean is returned as a C# bool.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Holds the gatt alive during the call.
				GC.KeepAlive (gatt);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager.BleManagerGattCallback']/method[@name='isRequiredServiceSupported' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothGatt']]"
		[Register ("isRequiredServiceSupported", "(Landroid/bluetooth/BluetoothGatt;)Z", "GetIsRequiredServiceSupported_Landroid_bluetooth_BluetoothGatt_Handler")]
		protected abstract bool IsRequiredServiceSupported (global::Android.Bluetooth.BluetoothGatt p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager.BleManagerGattCallback']/method[@name='onBatteryValueReceived' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothGatt'] and parameter[2][@type='int']]"
		[Obsolete ("deprecated")]
		[Register ("onBatteryValueReceived", "(Landroid/bluetooth/BluetoothGatt;I)V", "GetOnBatteryValueReceived_Landroid_bluetooth_BluetoothGatt_IHandler")]
		protected virtual unsafe void OnBatteryValueReceived (global::Android.Bluetooth.BluetoothGatt? gatt, int value)
		{
			// A BluetoothGatt and an int value, returning void.
			const string __id = "onBatteryValueReceived.(Landroid/bluetooth/BluetoothGatt;I)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((gatt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gatt).Handle);
				// The int value is passed unchanged.
				__args [1] = new JniArgumentValue (value);
				// A virtual call into the Java onBatteryValueReceived.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (gatt);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager.BleManagerGattCallback']/method[@name='onCharacteristicIndicated' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothGatt'] and parameter[2][@type='android.bluetooth.BluetoothGattCharacteristic']]"
		[Obsolete ("deprecated")]
		[Register ("onCharacteristicIndicated", "(Landroid/bluetooth/BluetoothGatt;Landroid/bluetooth/BluetoothGattCharacteristic;)V", "GetOnCharacteristicIndicated_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_Handler")]
		protected virtual unsafe void OnCharacteristicIndicated (global::Android.Bluetooth.BluetoothGatt? gatt, global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
		{
			// A BluetoothGatt and a BluetoothGattCharacteristic, returning void.
			const string __id = "onCharacteristicIndicated.(Landroid/bluetooth/BluetoothGatt;Landroid/bluetooth/BluetoothGattCharacteristic;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((gatt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gatt).Handle);
				__args [1] = new JniArgumentValue ((characteristic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
				// Both object arguments are passed by handle, with zero for null.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (gatt);
				// Keeps the characteristic alive; gatt is held on the line above.
				GC.KeepAlive (characteristic);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager.BleManagerGattCallback']/method[@name='onCharacteristicNotified' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothGatt'] and parameter[2][@type='android.bluetooth.BluetoothGattCharacteristic']]"
		[Obsolete ("deprecated")]
		[Register ("onCharacteristicNotified", "(Landroid/bluetooth/BluetoothGatt;Landroid/bluetooth/BluetoothGattCharacteristic;)V", "GetOnCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_Handler")]
		protected virtual unsafe void OnCharacteristicNotified (global::Android.Bluetooth.BluetoothGatt? gatt, global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
		{
			// Same parameters as onCharacteristicIndicated, for onCharacteristicNotified.
			const string __id = "onCharacteristicNotified.(Landroid/bluetooth/BluetoothGatt;Landroid/bluetooth/BluetoothGattCharacteristic;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((gatt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gatt).Handle);
				__args [1] = new JniArgumentValue ((characteristic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
				// Virtual dispatch to the Java onCharacteristicNotified.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (gatt);
				GC.KeepAlive (characteristic);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager.BleManagerGattCallback']/method[@name='onCharacteristicRead' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothGatt'] and parameter[2][@type='android.bluetooth.BluetoothGattCharacteristic']]"
		[Obsolete ("deprecated")]
		[Register ("onCharacteristicRead", "(Landroid/bluetooth/BluetoothGatt;Landroid/bluetooth/BluetoothGattCharacteristic;)V", "GetOnCharacteristicRead_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_Handler")]
		protected virtual unsafe void OnCharacteristicRead (global::Android.Bluetooth.BluetoothGatt? gatt, global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
		{
			// A gatt and a characteristic, returning void.
			const string __id = "onCharacteristicRead.(Landroid/bluetooth/BluetoothGatt;Landroid/bluetooth/BluetoothGattCharacteristic;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((gatt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gatt).Handle);
				__args [1] = new JniArgumentValue ((characteristic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
				// A virtual call into the Java onCharacteristicRead.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (gatt);
				GC.KeepAlive (characteristic);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager.BleManagerGattCallback']/method[@name='onCharacteristicWrite' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothGatt'] and parameter[2][@type='android.bluetooth.BluetoothGattCharacteristic']]"
		[Obsolete ("deprecated")]
		[Register ("onCharacteristicWrite", "(Landroid/bluetooth/BluetoothGatt;Landroid/bluetooth/BluetoothGattCharacteristic;)V", "GetOnCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_Handler")]
		protected virtual unsafe void OnCharacteristicWrite (global::Android.Bluetooth.BluetoothGatt? gatt, global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic)
		{
			// A gatt and a characteristic, returning void.
			const string __id = "onCharacteristicWrite.(Landroid/bluetooth/BluetoothGatt;Landroid/bluetooth/BluetoothGattCharacteristic;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((gatt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gatt).Handle);
				__args [1] = new JniArgumentValue ((characteristic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
				// A virtual call into the Java onCharacteristicWrite.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (gatt);
				GC.KeepAlive (characteristic);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager.BleManagerGattCallback']/method[@name='onConnectionUpdated' and count(parameter)=4 and parameter[1][@type='android.bluetooth.BluetoothGatt'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Obsolete ("deprecated")]
		[Register ("onConnectionUpdated", "(Landroid/bluetooth/BluetoothGatt;III)V", "GetOnConnectionUpdated_Landroid_bluetooth_BluetoothGatt_IIIHandler")]
		protected virtual unsafe void OnConnectionUpdated (global::Android.Bluetooth.BluetoothGatt? gatt, int interval, int latency, int timeout)
		{
			// "(Landroid/bluetooth/BluetoothGatt;III)V": a gatt followed by interval, latency and
			// timeout as three ints.
			const string __id = "onConnectionUpdated.(Landroid/bluetooth/BluetoothGatt;III)V";
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((gatt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gatt).Handle);
				// The three ints are placed in slots 1 to 3 in parameter order. Swapping them
				// would pass the wrong values without error.
				__args [1] = new JniArgumentValue (interval);
				__args [2] = new JniArgumentValue (latency);
				__args [3] = new JniArgumentValue (timeout);
				// A virtual call to the Java onConnectionUpdated.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (gatt);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager.BleManagerGattCallback']/method[@name='onDescriptorRead' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothGatt'] and parameter[2][@type='android.bluetooth.BluetoothGattDescriptor']]"
		[Obsolete ("deprecated")]
		[Register ("onDescriptorRead", "(Landroid/bluetooth/BluetoothGatt;Landroid/bluetooth/BluetoothGattDescriptor;)V", "GetOnDescriptorRead_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattDescriptor_Handler")]
		protected virtual unsafe void OnDescriptorRead (global::Android.Bluetooth.BluetoothGatt? gatt, global::Android.Bluetooth.BluetoothGattDescriptor? descriptor)
		{
			// A gatt and a BluetoothGattDescriptor, returning void.
			const string __id = "onDescriptorRead.(Landroid/bluetooth/BluetoothGatt;Landroid/bluetooth/BluetoothGattDescriptor;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((gatt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gatt).Handle);
				__args [1] = new JniArgumentValue ((descriptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
				// A virtual call into the Java onDescriptorRead.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (gatt);
				GC.KeepAlive (descriptor);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager.BleManagerGattCallback']/method[@name='onDescriptorWrite' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothGatt'] and parameter[2][@type='android.bluetooth.BluetoothGattDescriptor']]"
		[Obsolete ("deprecated")]
		[Register ("onDescriptorWrite", "(Landroid/bluetooth/BluetoothGatt;Landroid/bluetooth/BluetoothGattDescriptor;)V", "GetOnDescriptorWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattDescriptor_Handler")]
		protected virtual unsafe void OnDescriptorWrite (global::Android.Bluetooth.BluetoothGatt? gatt, global::Android.Bluetooth.BluetoothGattDescriptor? descriptor)
		{
			// A gatt and a descriptor, returning void.
			const string __id = "onDescriptorWrite.(Landroid/bluetooth/BluetoothGatt;Landroid/bluetooth/BluetoothGattDescriptor;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((gatt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gatt).Handle);
				__args [1] = new JniArgumentValue ((descriptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
				// A virtual call into the Java onDescriptorWrite.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (gatt);
				GC.KeepAlive (descriptor);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager.BleManagerGattCallback']/method[@name='onDeviceDisconnected' and count(parameter)=0]"
		[Register ("onDeviceDisconnected", "()V", "GetOnDeviceDisconnectedHandler")]
		protected abstract void OnDeviceDisconnected ();

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager.BleManagerGattCallback']/method[@name='onDeviceReady' and count(parameter)=0]"
		[Register ("onDeviceReady", "()V", "GetOnDeviceReadyHandler")]
		protected virtual unsafe void OnDeviceReady ()
		{
			// The no-argument void hook onDeviceReady.
			const string __id = "onDeviceReady.()V";
			try {
				// A virtual call with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager.BleManagerGattCallback']/method[@name='onManagerReady' and count(parameter)=0]"
		[Register ("onManagerReady", "()V", "GetOnManagerReadyHandler")]
		protected virtual unsafe void OnManagerReady ()
		{
			// The no-argument void hook onManagerReady.
			const string __id = "onManagerReady.()V";
			try {
				// A virtual call with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager.BleManagerGattCallback']/method[@name='onMtuChanged' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothGatt'] and parameter[2][@type='int']]"
		[Obsolete ("deprecated")]
		[Register ("onMtuChanged", "(Landroid/bluetooth/BluetoothGatt;I)V", "GetOnMtuChanged_Landroid_bluetooth_BluetoothGatt_IHandler")]
		protected virtual unsafe void OnMtuChanged (global::Android.Bluetooth.BluetoothGatt? gatt, int mtu)
		{
			// A gatt and an int mtu, returning void.
			const string __id = "onMtuChanged.(Landroid/bluetooth/BluetoothGatt;I)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((gatt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gatt).Handle);
				__args [1] = new JniArgumentValue (mtu);
				// A virtual call to the Java onMtuChanged.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (gatt);
			}
		}

		/// <summary>
		/// The handlers for this nested class come after its methods. The runtime finds each one by
		/// the connector name in a method's Register attribute, so position does not matter but the
		/// names must match exactly.
		/// </summary>
		static Delegate? cb_cancelQueue;
#pragma warning disable 0169
		/// <summary>
		/// Connector for CancelQueue.
		/// </summary>
		static Delegate GetCancelQueueHandler ()
		{
			if (cb_cancelQueue == null)
				cb_cancelQueue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelQueue);
			return cb_cancelQueue;
		}

		/// <summary>
		/// Java reaches this when cancelQueue is called on a managed subclass of the GATT callback.
		/// </summary>
		static void n_CancelQueue (IntPtr jnienv, IntPtr native__this)
		{
			global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed override of CancelQueue.
			__this.CancelQueue ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for initGatt, marked obsolete along with the entry point.
		/// </summary>
		static Delegate? cb_initGatt_Landroid_bluetooth_BluetoothGatt_;
#pragma warning disable 0169
		/// <summary>
		/// Obsolete so the reference to the obsolete InitGatt compiles without a warning.
		/// </summary>
		[Obsolete]
		static Delegate GetInitGatt_Landroid_bluetooth_BluetoothGatt_Handler ()
		{
			if (cb_initGatt_Landroid_bluetooth_BluetoothGatt_ == null)
				cb_initGatt_Landroid_bluetooth_BluetoothGatt_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InitGatt_Landroid_bluetooth_BluetoothGatt_);
			return cb_initGatt_Landroid_bluetooth_BluetoothGatt_;
		}

		/// <summary>
		/// Obsolete for the same reason as its handler.
		/// </summary>
		[Obsolete]
		static IntPtr n_InitGatt_Landroid_bluetooth_BluetoothGatt_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gatt)
		{
			global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothGatt? gatt = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGatt> (native_gatt, JniHandleOwnership.DoNotTransfer);
			// The override's IDeque goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.InitGatt (gatt));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for initialize.
		/// </summary>
		static Delegate? cb_initialize;
#pragma warning disable 0169
		static Delegate GetInitializeHandler ()
		{
			if (cb_initialize == null)
				cb_initialize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Initialize);
			return cb_initialize;
		}

		/// <summary>
		/// Runs the managed Initialize when Java calls initialize on a managed subclass.
		/// </summary>
		static void n_Initialize (IntPtr jnienv, IntPtr native__this)
		{
			global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the override runs, unless it calls base.
			__this.Initialize ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for isOptionalServiceSupported.
		/// </summary>
		static Delegate? cb_isOptionalServiceSupported_Landroid_bluetooth_BluetoothGatt_;
#pragma warning disable 0169
		static Delegate GetIsOptionalServiceSupported_Landroid_bluetooth_BluetoothGatt_Handler ()
		{
			if (cb_isOptionalServiceSupported_Landroid_bluetooth_BluetoothGatt_ == null)
				cb_isOptionalServiceSupported_Landroid_bluetooth_BluetoothGatt_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsOptionalServiceSupported_Landroid_bluetooth_BluetoothGatt_);
			return cb_isOptionalServiceSupported_Landroid_bluetooth_BluetoothGatt_;
		}

		/// <summary>
		/// Passes the borrowed gatt to the managed override and returns its bool.
		/// </summary>
		static bool n_IsOptionalServiceSupported_Landroid_bluetooth_BluetoothGatt_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gatt)
		{
			global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothGatt? gatt = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGatt> (native_gatt, JniHandleOwnership.DoNotTransfer);
			// The bool is returned to Java unchanged.
			bool __ret = __this.IsOptionalServiceSupported (gatt);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the abstract isRequiredServiceSupported.
		/// </summary>
		static Delegate? cb_isRequiredServiceSupported_Landroid_bluetooth_BluetoothGatt_;
#pragma warning disable 0169
		static Delegate GetIsRequiredServiceSupported_Landroid_bluetooth_BluetoothGatt_Handler ()
		{
			if (cb_isRequiredServiceSupported_Landroid_bluetooth_BluetoothGatt_ == null)
				cb_isRequiredServiceSupported_Landroid_bluetooth_BluetoothGatt_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsRequiredServiceSupported_Landroid_bluetooth_BluetoothGatt_);
			return cb_isRequiredServiceSupported_Landroid_bluetooth_BluetoothGatt_;
		}

		/// <summary>
		/// Because IsRequiredServiceSupported is abstract, this is how Java reaches every managed
		/// implementation of it.
		/// </summary>
		static bool n_IsRequiredServiceSupported_Landroid_bluetooth_BluetoothGatt_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The gatt reference is borrowed and wrapped without taking ownership.
			global::Android.Bluetooth.BluetoothGatt? p0 = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGatt> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the subclass's implementation.
			bool __ret = __this.IsRequiredServiceSupported (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the obsolete onBatteryValueReceived.
		/// </summary>
		static Delegate? cb_onBatteryValueReceived_Landroid_bluetooth_BluetoothGatt_I;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetOnBatteryValueReceived_Landroid_bluetooth_BluetoothGatt_IHandler ()
		{
			if (cb_onBatteryValueReceived_Landroid_bluetooth_BluetoothGatt_I == null)
				cb_onBatteryValueReceived_Landroid_bluetooth_BluetoothGatt_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnBatteryValueReceived_Landroid_bluetooth_BluetoothGatt_I);
			return cb_onBatteryValueReceived_Landroid_bluetooth_BluetoothGatt_I;
		}

		/// <summary>
		/// Obsolete so that calling the obsolete method here raises no warning.
		/// </summary>
		[Obsolete]
		static void n_OnBatteryValueReceived_Landroid_bluetooth_BluetoothGatt_I (IntPtr jnienv, IntPtr native__this, IntPtr native_gatt, int value)
		{
			global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothGatt? gatt = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGatt> (native_gatt, JniHandleOwnership.DoNotTransfer);
			// Passes the gatt and the int to the managed override.
			__this.OnBatteryValueReceived (gatt, value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for onCharacteristicIndicated.
		/// </summary>
		static Delegate? cb_onCharacteristicIndicated_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetOnCharacteristicIndicated_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_Handler ()
		{
			if (cb_onCharacteristicIndicated_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ == null)
				cb_onCharacteristicIndicated_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnCharacteristicIndicated_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_);
			return cb_onCharacteristicIndicated_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_;
		}

		/// <summary>
		/// Obsolete, matching the method it calls.
		/// </summary>
		[Obsolete]
		static void n_OnCharacteristicIndicated_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gatt, IntPtr native_characteristic)
		{
			global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothGatt? gatt = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGatt> (native_gatt, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer);
			// Forwards both borrowed objects to the managed override.
			__this.OnCharacteristicIndicated (gatt, characteristic);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for onCharacteristicNotified.
		/// </summary>
		static Delegate? cb_onCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetOnCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_Handler ()
		{
			if (cb_onCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ == null)
				cb_onCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_);
			return cb_onCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_;
		}

		/// <summary>
		/// Obsolete, matching the method it calls.
		/// </summary>
		[Obsolete]
		static void n_OnCharacteristicNotified_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gatt, IntPtr native_characteristic)
		{
			global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothGatt? gatt = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGatt> (native_gatt, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer);
			// Runs the managed override with the gatt and the characteristic.
			__this.OnCharacteristicNotified (gatt, characteristic);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for onCharacteristicRead.
		/// </summary>
		static Delegate? cb_onCharacteristicRead_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetOnCharacteristicRead_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_Handler ()
		{
			if (cb_onCharacteristicRead_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ == null)
				cb_onCharacteristicRead_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnCharacteristicRead_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_);
			return cb_onCharacteristicRead_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_;
		}

		/// <summary>
		/// Obsolete, matching the method it calls.
		/// </summary>
		[Obsolete]
		static void n_OnCharacteristicRead_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gatt, IntPtr native_characteristic)
		{
			global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothGatt? gatt = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGatt> (native_gatt, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer);
			// Forwards to the managed OnCharacteristicRead.
			__this.OnCharacteristicRead (gatt, characteristic);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for onCharacteristicWrite.
		/// </summary>
		static Delegate? cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetOnCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_Handler ()
		{
			if (cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ == null)
				cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_);
			return cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_;
		}

		/// <summary>
		/// Obsolete, matching the method it calls.
		/// </summary>
		[Obsolete]
		static void n_OnCharacteristicWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattCharacteristic_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gatt, IntPtr native_characteristic)
		{
			global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothGatt? gatt = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGatt> (native_gatt, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer);
			// Forwards to the managed OnCharacteristicWrite.
			__this.OnCharacteristicWrite (gatt, characteristic);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for onConnectionUpdated.
		/// </summary>
		static Delegate? cb_onConnectionUpdated_Landroid_bluetooth_BluetoothGatt_III;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetOnConnectionUpdated_Landroid_bluetooth_BluetoothGatt_IIIHandler ()
		{
			if (cb_onConnectionUpdated_Landroid_bluetooth_BluetoothGatt_III == null)
				cb_onConnectionUpdated_Landroid_bluetooth_BluetoothGatt_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIII_V) n_OnConnectionUpdated_Landroid_bluetooth_BluetoothGatt_III);
			return cb_onConnectionUpdated_Landroid_bluetooth_BluetoothGatt_III;
		}

		/// <summary>
		/// Obsolete, matching the method it calls.
		/// </summary>
		[Obsolete]
		static void n_OnConnectionUpdated_Landroid_bluetooth_BluetoothGatt_III (IntPtr jnienv, IntPtr native__this, IntPtr native_gatt, int interval, int latency, int timeout)
		{
			global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothGatt? gatt = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGatt> (native_gatt, JniHandleOwnership.DoNotTransfer);
			// Passes interval, latency and timeout through in Java's order.
			__this.OnConnectionUpdated (gatt, interval, latency, timeout);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for onDescriptorRead.
		/// </summary>
		static Delegate? cb_onDescriptorRead_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattDescriptor_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetOnDescriptorRead_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattDescriptor_Handler ()
		{
			if (cb_onDescriptorRead_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattDescriptor_ == null)
				cb_onDescriptorRead_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattDescriptor_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnDescriptorRead_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattDescriptor_);
			return cb_onDescriptorRead_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattDescriptor_;
		}

		/// <summary>
		/// Obsolete, matching the method it calls.
		/// </summary>
		[Obsolete]
		static void n_OnDescriptorRead_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattDescriptor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gatt, IntPtr native_descriptor)
		{
			global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothGatt? gatt = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGatt> (native_gatt, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothGattDescriptor? descriptor = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattDescriptor> (native_descriptor, JniHandleOwnership.DoNotTransfer);
			// Forwards the gatt and the descriptor to the managed override.
			__this.OnDescriptorRead (gatt, descriptor);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for onDescriptorWrite.
		/// </summary>
		static Delegate? cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattDescriptor_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetOnDescriptorWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattDescriptor_Handler ()
		{
			if (cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattDescriptor_ == null)
				cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattDescriptor_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnDescriptorWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattDescriptor_);
			return cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattDescriptor_;
		}

		/// <summary>
		/// Obsolete, matching the method it calls.
		/// </summary>
		[Obsolete]
		static void n_OnDescriptorWrite_Landroid_bluetooth_BluetoothGatt_Landroid_bluetooth_BluetoothGattDescriptor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gatt, IntPtr native_descriptor)
		{
			global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothGatt? gatt = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGatt> (native_gatt, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothGattDescriptor? descriptor = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattDescriptor> (native_descriptor, JniHandleOwnership.DoNotTransfer);
			// Forwards to the managed OnDescriptorWrite.
			__this.OnDescriptorWrite (gatt, descriptor);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the abstract onDeviceDisconnected.
		/// </summary>
		static Delegate? cb_onDeviceDisconnected;
#pragma warning disable 0169
		static Delegate GetOnDeviceDisconnectedHandler ()
		{
			if (cb_onDeviceDisconnected == null)
				cb_onDeviceDisconnected = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDeviceDisconnected);
			return cb_onDeviceDisconnected;
		}

		/// <summary>
		/// Since OnDeviceDisconnected is abstract, Java reaches every managed implementation
		/// through this entry point.
		/// </summary>
		static void n_OnDeviceDisconnected (IntPtr jnienv, IntPtr native__this)
		{
			global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the subclass's implementation.
			__this.OnDeviceDisconnected ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for onDeviceReady.
		/// </summary>
		static Delegate? cb_onDeviceReady;
#pragma warning disable 0169
		static Delegate GetOnDeviceReadyHandler ()
		{
			if (cb_onDeviceReady == null)
				cb_onDeviceReady = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDeviceReady);
			return cb_onDeviceReady;
		}

		/// <summary>
		/// Runs the managed OnDeviceReady for a managed subclass.
		/// </summary>
		static void n_OnDeviceReady (IntPtr jnienv, IntPtr native__this)
		{
			global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the override runs, unless it calls base.
			__this.OnDeviceReady ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for onManagerReady.
		/// </summary>
		static Delegate? cb_onManagerReady;
#pragma warning disable 0169
		static Delegate GetOnManagerReadyHandler ()
		{
			if (cb_onManagerReady == null)
				cb_onManagerReady = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnManagerReady);
			return cb_onManagerReady;
		}

		/// <summary>
		/// Runs the managed OnManagerReady for a managed subclass.
		/// </summary>
		static void n_OnManagerReady (IntPtr jnienv, IntPtr native__this)
		{
			global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the override runs, unless it calls base.
			__this.OnManagerReady ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for onMtuChanged.
		/// </summary>
		static Delegate? cb_onMtuChanged_Landroid_bluetooth_BluetoothGatt_I;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetOnMtuChanged_Landroid_bluetooth_BluetoothGatt_IHandler ()
		{
			if (cb_onMtuChanged_Landroid_bluetooth_BluetoothGatt_I == null)
				cb_onMtuChanged_Landroid_bluetooth_BluetoothGatt_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnMtuChanged_Landroid_bluetooth_BluetoothGatt_I);
			return cb_onMtuChanged_Landroid_bluetooth_BluetoothGatt_I;
		}

		/// <summary>
		/// Obsolete, matching the method it calls.
		/// </summary>
		[Obsolete]
		static void n_OnMtuChanged_Landroid_bluetooth_BluetoothGatt_I (IntPtr jnienv, IntPtr native__this, IntPtr native_gatt, int mtu)
		{
			global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager.BleManagerGattCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothGatt? gatt = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGatt> (native_gatt, JniHandleOwnership.DoNotTransfer);
			// Passes the gatt and the new mtu to the managed override.
			__this.OnMtuChanged (gatt, mtu);
		}
#pragma warning restore 0169

		/// <summary>
		/// Member cache for the nested Java class. The '$' in the name is how JNI names an inner
		/// class of BleManager.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/ble/BleManager$BleManagerGattCallback", typeof (BleManagerGattCallback));

		/// <summary>
		/// Hides BleManager's class_ref with the inner class's own Java class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Ties calls made through base code to the inner class's cache, not BleManager's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java inner class handle, used to tell plain wrappers from managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type matched against an instance's runtime type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java callback object. Subclasses need it so existing instances can be
		/// wrapped.
		/// </summary>
		protected BleManagerGattCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Concrete subclass that lets an existing Java BleManagerGattCallback object be wrapped in
	// managed code even though the managed type is abstract. It fills in the two abstract members
	// by calling the Java object's own implementations.
	[global::Android.Runtime.Register ("no/obnodor/android/ble/BleManager$BleManagerGattCallback", DoNotGenerateAcw=true)]
	internal class BleManagerGattCallbackInvoker : BleManagerGattCallback {
		/// <summary>
		/// Only wraps a handle and never creates a Java object.
		/// </summary>
		public BleManagerGattCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// A separate cache keyed to this type but naming the same Java class, so lookups resolve
		/// against BleManager$BleManagerGattCallback.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/ble/BleManager$BleManagerGattCallback", typeof (BleManagerGattCallbackInvoker));

		/// <summary>
		/// Returns this type's cache so the overrides below resolve through it.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the invoker type so the runtime treats instances as plain wrappers.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager.BleManagerGattCallback']/method[@name='isRequiredServiceSupported' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothGatt']]"
		[global::Android.Runtime.Register ("isRequiredServiceSupported", "(Landroid/bluetooth/BluetoothGatt;)Z", "GetIsRequiredServiceSupported_Landroid_bluetooth_BluetoothGatt_Handler")]
		protected override unsafe bool IsRequiredServiceSupported (global::Android.Bluetooth.BluetoothGatt? p0)
		{
			// Same id as the abstract declaration, so the Java method is found under its Java name
			// and signature.
			const string __id = "isRequiredServiceSupported.(Landroid/bluetooth/BluetoothGatt;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null gatt is passed as a Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// InvokeAbstractBooleanMethod dispatches virtually on the Java object, because
				// there is no managed base implementation to call.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the gatt wrapper alive until Java returns.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.ble']/class[@name='BleManager.BleManagerGattCallback']/method[@name='onDeviceDisconnected' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onDeviceDisconnected", "()V", "GetOnDeviceDisconnectedHandler")]
		protected override unsafe void OnDeviceDisconnected ()
		{
			// "()V": no arguments and no result.
			const string __id = "onDeviceDisconnected.()V";
			try {
				// Dispatches virtually to the Java object's onDeviceDisconnected.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}
	}

	// Wraps a Java object implementing the PairingVariant annotation type as a managed
	// IPairingVariant. Unlike the classes above, it calls JNIEnv directly and caches method ids
	// per instance, resolved against the wrapped object's own class.
	[global::Android.Runtime.Register ("no/obnodor/android/ble/BleManager$PairingVariant", DoNotGenerateAcw=true)]
	internal class IPairingVariantInvoker : global::Java.Lang.Object, IPairingVariant {
		/// <summary>
		/// Global reference to the wrapped object's actual Java class. It is created in the
		/// constructor, used for method-id lookups and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The annotation type's class from the shared cache. Validate uses it for the instance-of
		/// check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the static cache named for PairingVariant.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the per-instance class, not the annotation type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the invoker type as the managed counterpart.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the existing managed peer for the handle when one is registered, or a new
		/// wrapper. transfer decides whether the reference is taken over.
		/// </summary>
		public static BleManager.IPairingVariant? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<BleManager.IPairingVariant> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor. It throws InvalidCastException naming both classes
		/// when the Java object does not implement PairingVariant, and otherwise returns the handle
		/// unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// Checks the object against the annotation type's class, not the object's own class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "no.obnodor.android.ble.BleManager.PairingVariant"));
			// The checked handle becomes the base constructor's argument.
			return handle;
		}

		/// <summary>
		/// Releases the per-instance class reference, then lets the base dispose the object
		/// reference.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The global reference is deleted only when present, so a second Dispose skips it.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroed so later calls see no class reference.
			class_ref = IntPtr.Zero;
			// The base dispose still runs after the class reference is gone.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs as part of the base-constructor argument, so a wrong-typed handle is
		/// rejected before any state of this wrapper exists.
		/// </summary>
		public IPairingVariantInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Gets the wrapped object's concrete class as a local reference.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Promoted to a global reference so it outlives this call and can be used from other
			// threads.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once the global one exists.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for annotationType on a managed implementation.
		/// </summary>
		static Delegate? cb_annotationType;
#pragma warning disable 0169
		/// <summary>
		/// Connector for annotationType; it follows the same lazy creation as above.
		/// </summary>
		static Delegate GetAnnotationTypeHandler ()
		{
			if (cb_annotationType == null)
				cb_annotationType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AnnotationType);
			return cb_annotationType;
		}

		/// <summary>
		/// Looks up the managed peer and calls its AnnotationType through IAnnotation. The
		/// null-forgiving `!` only silences the compiler, so a missing peer would throw
		/// NullReferenceException here.
		/// </summary>
		static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (
				((global::Java.Lang.Annotation.IAnnotation)global::Java.Lang.Object.GetObject<BleManager.IPairingVariant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!).AnnotationType ()
			);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first call, then the method id from class_ref, reused by later calls on
		/// this instance.
		/// </summary>
		IntPtr id_annotationType;
		/// <summary>
		/// Calls Java's annotationType on the wrapped object.
		/// </summary>
		public global::Java.Lang.Class? AnnotationType ()
		{
			// The lookup happens once per instance, against the object's actual class.
			if (id_annotationType == IntPtr.Zero)
				id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
			// CallObjectMethod returns a local reference, which the Class wrapper takes over. A
			// Java null gives null.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for equals on a managed implementation.
		/// </summary>
		static Delegate? cb_equals_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetEquals_Ljava_lang_Object_Handler ()
		{
			if (cb_equals_Ljava_lang_Object_ == null)
				cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Equals_Ljava_lang_Object_);
			return cb_equals_Ljava_lang_Object_;
		}

		/// <summary>
		/// Forwards Java's equals on a managed implementation to the managed Equals and returns its
		/// bool.
		/// </summary>
		static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
		{
			// The peer for Java's this, viewed as IAnnotation.
			global::Java.Lang.Annotation.IAnnotation? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager.IPairingVariant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, JniHandleOwnership.DoNotTransfer);
			// The bool is returned to Java unchanged.
			bool __ret = __this.Equals (obj);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance id of Java's equals, resolved on the first call.
		/// </summary>
		IntPtr id_equals_Ljava_lang_Object_;
		/// <summary>
		/// Calls Java's equals on the wrapped object with obj's Java object as the argument.
		/// </summary>
		public unsafe bool Equals (global::Java.Lang.Object? obj)
		{
			// Looked up once against class_ref, then reused.
			if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
				id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
			// Uses the JValue argument form. JValue(obj) carries obj's handle, or zero for null.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (obj);
			// Returns the Java boolean as a C# bool.
			return JNIEnv.CallBooleanMethod (Handle, id_equals_Ljava_lang_Object_, __args);
		}

		/// <summary>
		/// Cached delegate for hashCode on a managed implementation.
		/// </summary>
		static Delegate? cb_hashCode;
#pragma warning disable 0169
		static Delegate GetGetHashCodeHandler ()
		{
			if (cb_hashCode == null)
				cb_hashCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHashCode);
			return cb_hashCode;
		}

		/// <summary>
		/// Returns the managed peer's hash to Java.
		/// </summary>
		static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Annotation.IAnnotation? __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Ble.BleManager.IPairingVariant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int goes back unchanged.
			int __ret = __this.GetHashCode ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance id of Java's hashCode.
		/// </summary>
		IntPtr id_hashCode;
		/// <summary>
		/// Declared without override, so it hides System.Object.GetHashCode. Calls through this
		/// type or IPairingVariant reach Java's hashCode, while calls through a System.Object
		/// reference use the inherited method.
		/// </summary>
		public int GetHashCode ()
		{
			// Resolved once against the object's actual class.
			if (id_hashCode == IntPtr.Zero)
				id_hashCode = JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
			// Calls Java's hashCode and returns its int.
			return JNIEnv.CallIntMethod (Handle, id_hashCode);
		}

		/// <summary>
		/// Cached delegate for toString on a managed implementation.
		/// </summary>
		static Delegate? cb_toString;
#pragma warning disable 0169
		static Delegate GetToStringHandler ()
		{
			if (cb_toString == null)
				cb_toString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToString);
			return cb_toString;
		}

		/// <summary>
		/// Copies the managed peer's ToString result into a new Java string for the caller.
		/// </summary>
		static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (
				((global::Java.Lang.Annotation.IAnnotation)global::Java.Lang.Object.GetObject<BleManager.IPairingVariant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!).ToString ()
			);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance id of Java's toString.
		/// </summary>
		IntPtr id_toString;
		/// <summary>
		/// Declared without override, like GetHashCode, so only calls through this type or the
		/// interface reach Java's toString.
		/// </summary>
		public string? ToString ()
		{
			// Resolved once against class_ref.
			if (id_toString == IntPtr.Zero)
				id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
			// Copies the Java string and releases the local reference. A Java null gives a null
			// string.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Declared last, but static field initializers run before any static member of the type is
		/// first used, so Validate and the properties above can rely on it.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/ble/BleManager$PairingVariant", typeof (IPairingVariantInvoker));
	}
}
}
