/*
 * Wraps a Java helper class for mesh addresses so that C# code can reach its numeric limits and
 * its static conversion and check routines through JNI. The constants divide a 16-bit address
 * space into these ranges: 0 is unassigned and 1..32767 (0x0001..0x7FFF) is unicast. 32768..49151
 * (0x8000..0xBFFF) is virtual, 49152..65279 (0xC000..0xFEFF) is group, and 65532..65535 are named
 * fixed groups. The values 65280..65531 have no name here. Each method finds its Java counterpart
 * through the shared _members table, marshals its arguments and converts the result back. Most
 * checks come in pairs, one taking a byte array and one an int.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']"
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/utils/MeshAddress", DoNotGenerateAcw=true)]
	public sealed class MeshAddress : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/field[@name='ALL_FRIENDS_ADDRESS']"
		[Register ("ALL_FRIENDS_ADDRESS")]
		public const int AllFriendsAddress = (int) 65533;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/field[@name='ALL_NODES_ADDRESS']"
		[Register ("ALL_NODES_ADDRESS")]
		public const int AllNodesAddress = (int) 65535;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/field[@name='ALL_PROXIES_ADDRESS']"
		[Register ("ALL_PROXIES_ADDRESS")]
		public const int AllProxiesAddress = (int) 65532;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/field[@name='ALL_RELAYS_ADDRESS']"
		[Register ("ALL_RELAYS_ADDRESS")]
		public const int AllRelaysAddress = (int) 65534;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/field[@name='END_GROUP_ADDRESS']"
		[Register ("END_GROUP_ADDRESS")]
		public const int EndGroupAddress = (int) 65279;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/field[@name='END_UNICAST_ADDRESS']"
		[Register ("END_UNICAST_ADDRESS")]
		public const int EndUnicastAddress = (int) 32767;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/field[@name='END_VIRTUAL_ADDRESS']"
		[Register ("END_VIRTUAL_ADDRESS")]
		public const int EndVirtualAddress = (int) 49151;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/field[@name='START_GROUP_ADDRESS']"
		[Register ("START_GROUP_ADDRESS")]
		public const int StartGroupAddress = (int) 49152;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/field[@name='START_UNICAST_ADDRESS']"
		[Register ("START_UNICAST_ADDRESS")]
		public const int StartUnicastAddress = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/field[@name='START_VIRTUAL_ADDRESS']"
		[Register ("START_VIRTUAL_ADDRESS")]
		public const int StartVirtualAddress = (int) 32768;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/field[@name='UNASSIGNED_ADDRESS']"
		[Register ("UNASSIGNED_ADDRESS")]
		public const int UnassignedAddress = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/field[@name='UUID_HASH_BIT_MASK']"
		[Register ("UUID_HASH_BIT_MASK")]
		public const int UuidHashBitMask = (int) 16383;

		/// <summary>
		/// A static lookup table tied to the Java class name. Every member below, the constructor
		/// included, resolves through it, so it must name the same class as the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/utils/MeshAddress", typeof (MeshAddress));

		/// <summary>
		/// Handle of the Java class for other code in the assembly; new hides the base member of
		/// the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the same _members table, so that base operations resolve
		/// against this Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't resolve CallableWrappers. Preserve Members of All CallableWrappers.In the future, try using a TypeMap<TJavaObject, TCallableWrapper> strategy.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class handle reported to the base type, read from _members like class_ref.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't resolve CallableWrappers. Preserve Members of All CallableWrappers.In the future, try using a TypeMap<TJavaObject, TCallableWrapper> strategy.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type reported alongside ThresholdClass. Both come from _members, so they
		/// stay paired.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't resolve CallableWrappers. Preserve Members of All CallableWrappers.In the future, try using a TypeMap<TJavaObject, TCallableWrapper> strategy.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference without running a Java constructor; transfer decides
		/// whether the wrapper owns the reference it receives.
		/// </summary>
		internal MeshAddress (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/constructor[@name='MeshAddress' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MeshAddress () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves the handle at zero. A non-zero handle here means a Java object
			// is already attached, so creating a second one is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// JNI signature of the Java constructor that takes no arguments.
			const string __id = "()V";
			// Starts creating the Java instance for that constructor, passing the runtime type and
			// no arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle must be stored before FinishCreateInstance, which runs the constructor
			// against it. TransferLocalRef lets SetHandle take over the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='addressBytesToInt' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("addressBytesToInt", "([B)S", "")]
		public static unsafe short AddressBytesToInt (byte[] unicastAddress)
		{
			// The signature ([B)S returns a Java short, so an address with its top bit set comes
			// back negative. For example, 0xC000 arrives as -16384, and -16384 & 0xFFFF gives back
			// 49152.
			const string __id = "addressBytesToInt.([B)S";
			// Copies unicastAddress into a new Java byte array held as a local reference for the
			// call.
			IntPtr native_unicastAddress = JNIEnv.NewArray (unicastAddress);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_unicastAddress);
				return _members.StaticMethods.InvokeInt16Method (__id, __args);
			} finally {
				// This runs even if the call throws. Copying back puts any write Java made to the
				// array into the caller's buffer, and then the local reference is deleted. Both
				// steps are skipped for a null array.
				if (unicastAddress != null) {
					JNIEnv.CopyArray (native_unicastAddress, unicastAddress);
					JNIEnv.DeleteLocalRef (native_unicastAddress);
				}
				// Keeps the managed array reachable until the Java call has finished.
				GC.KeepAlive (unicastAddress);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='addressIntToBytes' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("addressIntToBytes", "(I)[B", "")]
		public static unsafe byte[] AddressIntToBytes (int unicastAddress)
		{
			// The signature (I)[B takes an int address and returns a Java byte array.
			const string __id = "addressIntToBytes.(I)[B";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (unicastAddress);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Builds a new managed byte[] from the Java result and releases its local reference.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='formatAddress' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[Register ("formatAddress", "(IZ)Ljava/lang/String;", "")]
		public static unsafe string FormatAddress (int address, bool add0x)
		{
			const string __id = "formatAddress.(IZ)Ljava/lang/String;";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (address);
			// add0x is passed to Java as a JNI boolean.
			__args [1] = new JniArgumentValue (add0x);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The ! asserts a non-null string; a null Java result would still pass through as
			// null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='generateRandomLabelUUID' and count(parameter)=0]"
		[Register ("generateRandomLabelUUID", "()Ljava/util/UUID;", "")]
		public static unsafe global::Java.Util.UUID? GenerateRandomLabelUUID ()
		{
			// This method takes no arguments, so null replaces the argument array.
			const string __id = "generateRandomLabelUUID.()Ljava/util/UUID;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Wraps the returned java.util.UUID; the return type is nullable, so callers should
			// check it.
			return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='generateVirtualAddress' and count(parameter)=1 and parameter[1][@type='java.util.UUID']]"
		[Register ("generateVirtualAddress", "(Ljava/util/UUID;)Ljava/lang/Integer;", "")]
		public static unsafe global::Java.Lang.Integer? GenerateVirtualAddress (global::Java.Util.UUID? uuid)
		{
			// The return type is java.lang.Integer, a boxed object rather than a primitive int,
			// which is why the result can be null.
			const string __id = "generateVirtualAddress.(Ljava/util/UUID;)Ljava/lang/Integer;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null uuid is sent to Java as a zero handle.
				__args [0] = new JniArgumentValue (uuid == null ? IntPtr.Zero : ((global::Java.Lang.Object) uuid).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps uuid alive until Java returns, because only its raw handle was passed.
				GC.KeepAlive (uuid);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='getAddressType' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getAddressType", "(I)Lno/obnodor/android/meshprovisioner/utils/AddressType;", "")]
		public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressType? GetAddressType (int address)
		{
			const string __id = "getAddressType.(I)Lno/obnodor/android/meshprovisioner/utils/AddressType;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (address);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Wraps the returned AddressType object; the nullable return type allows null.
			return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.AddressType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='getHash' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getHash", "(I)I", "")]
		public static unsafe int GetHash (int address)
		{
			// Takes and returns primitives, so no references are created or freed. UuidHashBitMask
			// is 16383 (0x3FFF), which keeps 14 bits. StartVirtualAddress plus that mask, 32768 +
			// 16383, equals EndVirtualAddress, 49151, so any 14-bit value added to 0x8000 stays in
			// the virtual range.
			const string __id = "getHash.(I)I";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (address);
			return _members.StaticMethods.InvokeInt32Method (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='getLabelUuid' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;java.util.UUID&gt;'] and parameter[2][@type='int']]"
		[Register ("getLabelUuid", "(Ljava/util/List;I)Ljava/util/UUID;", "")]
		public static unsafe global::Java.Util.UUID? GetLabelUuid (global::System.Collections.Generic.IList<global::Java.Util.UUID>? uuids, int address)
		{
			const string __id = "getLabelUuid.(Ljava/util/List;I)Ljava/util/UUID;";
			// Turns the managed list into a Java list held as a local reference for the call.
			IntPtr native_uuids = global::Android.Runtime.JavaList<global::Java.Util.UUID>.ToLocalJniHandle (uuids);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_uuids);
				__args [1] = new JniArgumentValue (address);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// This reference is deleted even when uuids is null, unlike the byte-array
				// helpers, which skip that step for a null input.
				JNIEnv.DeleteLocalRef (native_uuids);
				// Keeps uuids reachable until the call has finished.
				GC.KeepAlive (uuids);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='isAddressInRange' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("isAddressInRange", "([B)Z", "")]
		public static unsafe bool IsAddressInRange (byte[] address)
		{
			// Byte-array overload. The int overload below reaches a different Java method, whose
			// signature is (I)Z.
			const string __id = "isAddressInRange.([B)Z";
			IntPtr native_address = JNIEnv.NewArray (address);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_address);
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
				// Copies back and then releases, and skips both for a null array; this runs
				// whether or not the call throws.
				if (address != null) {
					JNIEnv.CopyArray (native_address, address);
					JNIEnv.DeleteLocalRef (native_address);
				}
				GC.KeepAlive (address);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='isAddressInRange' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isAddressInRange", "(I)Z", "")]
		public static unsafe bool IsAddressInRange (int address)
		{
			// The argument and result are primitive, so this overload needs no try/finally.
			const string __id = "isAddressInRange.(I)Z";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (address);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='isValidFixedGroupAddress' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isValidFixedGroupAddress", "(I)Z", "")]
		public static unsafe bool IsValidFixedGroupAddress (int address)
		{
			// This check has only an int form. The named fixed addresses are 65532 for all
			// proxies, 65533 for all friends, 65534 for all relays and 65535 for all nodes, the
			// top four 16-bit values.
			const string __id = "isValidFixedGroupAddress.(I)Z";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (address);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='isValidGroupAddress' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("isValidGroupAddress", "([B)Z", "")]
		public static unsafe bool IsValidGroupAddress (byte[] address)
		{
			// Byte-array form of the group check. The group constants span 49152..65279
			// (0xC000..0xFEFF).
			const string __id = "isValidGroupAddress.([B)Z";
			IntPtr native_address = JNIEnv.NewArray (address);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_address);
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
				if (address != null) {
					JNIEnv.CopyArray (native_address, address);
					JNIEnv.DeleteLocalRef (native_address);
				}
				GC.KeepAlive (address);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='isValidGroupAddress' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isValidGroupAddress", "(I)Z", "")]
		public static unsafe bool IsValidGroupAddress (int address)
		{
			// Int form of the group check; the address goes to Java as a plain int.
			const string __id = "isValidGroupAddress.(I)Z";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (address);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='isValidProxyFilterAddress' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("isValidProxyFilterAddress", "([B)Z", "")]
		public static unsafe bool IsValidProxyFilterAddress (byte[] address)
		{
			// Byte-array form, marshalled in and copied back like the other byte-array checks.
			const string __id = "isValidProxyFilterAddress.([B)Z";
			IntPtr native_address = JNIEnv.NewArray (address);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_address);
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
				if (address != null) {
					JNIEnv.CopyArray (native_address, address);
					JNIEnv.DeleteLocalRef (native_address);
				}
				GC.KeepAlive (address);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='isValidProxyFilterAddress' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isValidProxyFilterAddress", "(I)Z", "")]
		public static unsafe bool IsValidProxyFilterAddress (int address)
		{
			// Int form of the proxy filter check; no references are created.
			const string __id = "isValidProxyFilterAddress.(I)Z";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (address);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='isValidSubscriptionAddress' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("isValidSubscriptionAddress", "([B)Z", "")]
		public static unsafe bool IsValidSubscriptionAddress (byte[] address)
		{
			// Byte-array form of the subscription check.
			const string __id = "isValidSubscriptionAddress.([B)Z";
			IntPtr native_address = JNIEnv.NewArray (address);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_address);
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
				if (address != null) {
					JNIEnv.CopyArray (native_address, address);
					JNIEnv.DeleteLocalRef (native_address);
				}
				GC.KeepAlive (address);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='isValidSubscriptionAddress' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isValidSubscriptionAddress", "(I)Z", "")]
		public static unsafe bool IsValidSubscriptionAddress (int address)
		{
			// Int form of the subscription check.
			const string __id = "isValidSubscriptionAddress.(I)Z";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (address);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='isValidUnassignedAddress' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("isValidUnassignedAddress", "([B)Z", "")]
		public static unsafe bool IsValidUnassignedAddress (byte[] address)
		{
			// Byte-array form; UnassignedAddress is 0.
			const string __id = "isValidUnassignedAddress.([B)Z";
			IntPtr native_address = JNIEnv.NewArray (address);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_address);
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
				if (address != null) {
					JNIEnv.CopyArray (native_address, address);
					JNIEnv.DeleteLocalRef (native_address);
				}
				GC.KeepAlive (address);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='isValidUnassignedAddress' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isValidUnassignedAddress", "(I)Z", "")]
		public static unsafe bool IsValidUnassignedAddress (int address)
		{
			// Int form of the unassigned check.
			const string __id = "isValidUnassignedAddress.(I)Z";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (address);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='isValidUnicastAddress' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("isValidUnicastAddress", "([B)Z", "")]
		public static unsafe bool IsValidUnicastAddress (byte[] address)
		{
			// Byte-array form. The unicast constants span 1..32767 (0x0001..0x7FFF), ending just
			// below StartVirtualAddress, 32768.
			const string __id = "isValidUnicastAddress.([B)Z";
			IntPtr native_address = JNIEnv.NewArray (address);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_address);
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
				if (address != null) {
					JNIEnv.CopyArray (native_address, address);
					JNIEnv.DeleteLocalRef (native_address);
				}
				GC.KeepAlive (address);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='isValidUnicastAddress' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isValidUnicastAddress", "(I)Z", "")]
		public static unsafe bool IsValidUnicastAddress (int address)
		{
			// Int form of the unicast check.
			const string __id = "isValidUnicastAddress.(I)Z";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (address);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='isValidVirtualAddress' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("isValidVirtualAddress", "([B)Z", "")]
		public static unsafe bool IsValidVirtualAddress (byte[] address)
		{
			// Byte-array form. The virtual constants span 32768..49151 (0x8000..0xBFFF), ending
			// one below StartGroupAddress, 49152.
			const string __id = "isValidVirtualAddress.([B)Z";
			IntPtr native_address = JNIEnv.NewArray (address);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_address);
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
				if (address != null) {
					JNIEnv.CopyArray (native_address, address);
					JNIEnv.DeleteLocalRef (native_address);
				}
				GC.KeepAlive (address);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.utils']/class[@name='MeshAddress']/method[@name='isValidVirtualAddress' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isValidVirtualAddress", "(I)Z", "")]
		public static unsafe bool IsValidVirtualAddress (int address)
		{
			// Int form and the last of the paired checks; the JNI boolean result comes back as a
			// C# bool.
			const string __id = "isValidVirtualAddress.(I)Z";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (address);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		}
	}
}
