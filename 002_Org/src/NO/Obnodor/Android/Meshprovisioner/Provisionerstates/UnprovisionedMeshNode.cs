/*
 * Wraps a Java UnprovisionedMeshNode so C# code can read and update the state that object holds.
 * That state covers the device UUID, addresses, keys, random values, PDUs, confirmation data and
 * node settings. Every member forwards to a Java method through the single static _members table,
 * using a string id made of the method name and its JNI signature. The managed side keeps no
 * per-instance fields, so each property read or method call crosses JNI again and reflects the
 * Java object's current state. The Parcelable members Creator, DescribeContents and WriteToParcel
 * let a node be written to an Android Parcel.
 */
using Android.Runtime;
using Java.Interop;
using NO.Obnodor.Android.Meshprovisioner.Utils;
using Java.Util;
using ProvisioningCapabilities = NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningCapabilities;
using System;

namespace NO.Obnodor.Android.Meshprovisioner.Provisionerstates {

	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']"
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/provisionerstates/UnprovisionedMeshNode", DoNotGenerateAcw=true)]
	public sealed class UnprovisionedMeshNode : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				// Reads the Java static field CREATOR on every access and wraps the returned local
				// reference. Nothing is cached here.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get {
				// The raw JNI class handle for the Java class, available to other code in this
				// assembly.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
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
		/// Binds to an existing Java instance, for example one returned from a Java call. The
		/// constructor is internal, so outside code can create nodes only through the UUID
		/// constructor.
		/// </summary>
		internal UnprovisionedMeshNode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// A single static lookup table is shared by every instance. It resolves Java members from
		/// strings of the form "name.signature".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/provisionerstates/UnprovisionedMeshNode", typeof (UnprovisionedMeshNode));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/constructor[@name='UnprovisionedMeshNode' and count(parameter)=1 and parameter[1][@type='java.util.UUID']]"
		[Register (".ctor", "(Ljava/util/UUID;)V", "")]
		public unsafe UnprovisionedMeshNode (global::Java.Util.UUID uuid) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means this object was already bound to a Java instance before the
			// body ran, so no second Java node is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null uuid reaches Java as a zero reference, and the Java constructor decides
				// how to handle it.
				__args [0] = new JniArgumentValue ((uuid == null) ? IntPtr.Zero : ((global::Java.Lang.Object) uuid).Handle);
				// Start allocates the Java object, and SetHandle makes this wrapper own its local
				// reference. Finish then runs the Java "(Ljava/util/UUID;)V" constructor with the
				// same argument. Finish needs the handle, so this order must stay.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/UUID;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/UUID;)V", this, __args);
			} finally {
				// Keeps uuid from being collected while Java may still be using its handle during
				// construction.
				global::System.GC.KeepAlive (uuid);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getAuthActionUsed' and count(parameter)=0]"
		public unsafe short AuthActionUsed {
			[Register ("getAuthActionUsed", "()S", "")]
			get {
				const string __id = "getAuthActionUsed.()S";
				// "()S" declares a Java short, which maps directly to a C# short. Abstract
				// invocation dispatches through the Java object's runtime class.
				return _members.InstanceMethods.InvokeAbstractInt16Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getAuthMethodUsed' and count(parameter)=0]"
		public unsafe global::NO.Obnodor.Android.Meshprovisioner.Utils.AuthenticationOOBMethods AuthMethodUsed {
			[Register ("getAuthMethodUsed", "()Lno/obnodor/android/meshprovisioner/utils/AuthenticationOOBMethods;", "")]
			get {
				const string __id = "getAuthMethodUsed.()Lno/obnodor/android/meshprovisioner/utils/AuthenticationOOBMethods;";
				// GetObject receives the returned local reference with TransferLocalRef and takes
				// ownership of it.
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Utils.AuthenticationOOBMethods> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getConfigurationSrc' and count(parameter)=0]"
		public unsafe int ConfigurationSrc {
			[Register ("getConfigurationSrc", "()I", "")]
			get {
				const string __id = "getConfigurationSrc.()I";
				// Nonvirtual invocation calls exactly the getConfigurationSrc declared on the Java
				// UnprovisionedMeshNode class. A Java subclass override would be bypassed.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
			[Register ("setConfigurationSrc", "(I)V", "")]
			set {
				const string __id = "setConfigurationSrc.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A one-slot argument array on the stack carries the int. "(I)V" means one int
				// parameter and no result.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='isConfigured' and count(parameter)=0]"
		public unsafe bool Configured {
			[Register ("isConfigured", "()Z", "")]
			get {
				const string __id = "isConfigured.()Z";
				// "()Z" is a Java boolean, which maps to a C# bool.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
			[Register ("setConfigured", "(Z)V", "")]
			set {
				const string __id = "setConfigured.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// The setter uses the same nonvirtual dispatch as the getter, so both halves of
				// Configured reach the methods of the same Java class.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getDeviceUuid' and count(parameter)=0]"
		public unsafe global::Java.Util.UUID DeviceUuid {
			[Register ("getDeviceUuid", "()Ljava/util/UUID;", "")]
			get {
				const string __id = "getDeviceUuid.()Ljava/util/UUID;";
				// The UUID comes back as a Java object reference and is wrapped as Java.Util.UUID.
				// Ownership of the local reference passes to that wrapper.
				return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='isProvisioned' and count(parameter)=0]"
		public unsafe bool IsProvisioned {
			[Register ("isProvisioned", "()Z", "")]
			get {
				const string __id = "isProvisioned.()Z";
				// IsProvisioned is read-only from C#, because this class offers no setter for it,
				// unlike Configured.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getKeyIndex' and count(parameter)=0]"
		public unsafe int KeyIndex {
			[Register ("getKeyIndex", "()I", "")]
			get {
				const string __id = "getKeyIndex.()I";
				// KeyIndex is a plain int on both sides. No range check happens in C# for either
				// get or set.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
			[Register ("setKeyIndex", "(I)V", "")]
			set {
				const string __id = "setKeyIndex.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// The value is passed to Java unchanged. Any validation is left to setKeyIndex.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getNodeName' and count(parameter)=0]"
		public unsafe string NodeName {
			[Register ("getNodeName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getNodeName.()Ljava/lang/String;";
				// GetString converts the Java string into a C# string and, with TransferLocalRef,
				// releases the local reference it was given.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setNodeName", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setNodeName.(Ljava/lang/String;)V";
				// NewString creates a Java string local reference from value. The finally block
				// deletes that reference even if the Java setter throws, so repeated sets do not
				// pile up references.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getNumberOfElements' and count(parameter)=0]"
		public unsafe int NumberOfElements {
			[Register ("getNumberOfElements", "()I", "")]
			get {
				const string __id = "getNumberOfElements.()I";
				// Uses abstract (virtual) dispatch, unlike the settable int properties such as
				// UnicastAddress, which call nonvirtually.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getProvisioningCapabilities' and count(parameter)=0]"
		public unsafe global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningCapabilities ProvisioningCapabilities {
			[Register ("getProvisioningCapabilities", "()Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningCapabilities;", "")]
			get {
				const string __id = "getProvisioningCapabilities.()Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningCapabilities;";
				// Wraps the Java capabilities object as it is. No capability data is parsed on the
				// C# side.
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningCapabilities> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getTimeStamp' and count(parameter)=0]"
		public unsafe long TimeStamp {
			[Register ("getTimeStamp", "()J", "")]
			get {
				const string __id = "getTimeStamp.()J";
				// "()J" is a Java long, returned as a 64-bit C# long.
				return _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getTtl' and count(parameter)=0]"
		public unsafe int Ttl {
			[Register ("getTtl", "()I", "")]
			get {
				const string __id = "getTtl.()I";
				// Ttl uses abstract invocation for both get and set. ConfigurationSrc, KeyIndex
				// and UnicastAddress call nonvirtually instead.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
			[Register ("setTtl", "(I)V", "")]
			set {
				const string __id = "setTtl.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Has the same "(I)V" shape as the other int setters, and the int goes through
				// as-is.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getUnicastAddress' and count(parameter)=0]"
		public unsafe int UnicastAddress {
			[Register ("getUnicastAddress", "()I", "")]
			get {
				const string __id = "getUnicastAddress.()I";
				// The unicast address is an int on the Java side. No masking or conversion happens
				// in C#.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
			[Register ("setUnicastAddress", "(I)V", "")]
			set {
				const string __id = "setUnicastAddress.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Writes through the nonvirtual setUnicastAddress, matching the getter's dispatch.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "")]
		public unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			// Part of the Parcelable contract. The result comes straight from the Java
			// implementation.
			return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getAuthenticationValue' and count(parameter)=0]"
		[Register ("getAuthenticationValue", "()[B", "")]
		public unsafe byte[] GetAuthenticationValue ()
		{
			const string __id = "getAuthenticationValue.()[B";
			// GetArray turns the returned Java byte[] into a managed array with byte elements and
			// takes over the local reference. The cast is needed because GetArray returns a
			// general Array.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getDeviceKey' and count(parameter)=0]"
		[Register ("getDeviceKey", "()[B", "")]
		public unsafe byte[] GetDeviceKey ()
		{
			const string __id = "getDeviceKey.()[B";
			// Unlike GetNetworkKey, this getter dispatches virtually through the Java object's
			// runtime class. The value written by SetDeviceKey is read back through Java.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getInputAuthentication' and count(parameter)=0]"
		[Register ("getInputAuthentication", "()[B", "")]
		public unsafe byte[] GetInputAuthentication ()
		{
			const string __id = "getInputAuthentication.()[B";
			// Read-only from C#, because no setter for the input authentication appears in this
			// class.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getNetworkKey' and count(parameter)=0]"
		[Register ("getNetworkKey", "()[B", "")]
		public unsafe byte[] GetNetworkKey ()
		{
			const string __id = "getNetworkKey.()[B";
			// Paired with SetNetworkKey, which writes through the nonvirtual setNetworkKey. Both
			// sides use the same dispatch.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getProvisioneeConfirmation' and count(parameter)=0]"
		[Register ("getProvisioneeConfirmation", "()[B", "")]
		public unsafe byte[] GetProvisioneeConfirmation ()
		{
			const string __id = "getProvisioneeConfirmation.()[B";
			// Uses the same byte[] marshalling as GetAuthenticationValue, this time for the
			// confirmation bytes held on the Java side.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getProvisioneePublicKeyXY' and count(parameter)=0]"
		[Register ("getProvisioneePublicKeyXY", "()[B", "")]
		public unsafe byte[] GetProvisioneePublicKeyXY ()
		{
			const string __id = "getProvisioneePublicKeyXY.()[B";
			// The bytes are returned as one array, as Java supplies them. This wrapper does not
			// split them into separate X and Y parts.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getProvisioneeRandom' and count(parameter)=0]"
		[Register ("getProvisioneeRandom", "()[B", "")]
		public unsafe byte[] GetProvisioneeRandom ()
		{
			const string __id = "getProvisioneeRandom.()[B";
			// Reads the random bytes that Java holds for the provisionee. Nothing here generates
			// or checks them.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getProvisionerPublicKeyXY' and count(parameter)=0]"
		[Register ("getProvisionerPublicKeyXY", "()[B", "")]
		public unsafe byte[] GetProvisionerPublicKeyXY ()
		{
			const string __id = "getProvisionerPublicKeyXY.()[B";
			// Counterpart of SetProvisionerPublicKeyXY. Bytes written there are read back here
			// from the Java object.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getProvisionerRandom' and count(parameter)=0]"
		[Register ("getProvisionerRandom", "()[B", "")]
		public unsafe byte[] GetProvisionerRandom ()
		{
			const string __id = "getProvisionerRandom.()[B";
			// Uses the same nonvirtual byte[] read as the other provisionee and provisioner
			// getters.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getProvisioningCapabilitiesPdu' and count(parameter)=0]"
		[Register ("getProvisioningCapabilitiesPdu", "()[B", "")]
		public unsafe byte[] GetProvisioningCapabilitiesPdu ()
		{
			const string __id = "getProvisioningCapabilitiesPdu.()[B";
			// Unlike most byte[] getters in this class, the PDU getters use abstract invocation.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getProvisioningInvitePdu' and count(parameter)=0]"
		[Register ("getProvisioningInvitePdu", "()[B", "")]
		public unsafe byte[] GetProvisioningInvitePdu ()
		{
			const string __id = "getProvisioningInvitePdu.()[B";
			// Returns the invite PDU bytes held by the Java object, converted to a managed byte[].
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getProvisioningStartPdu' and count(parameter)=0]"
		[Register ("getProvisioningStartPdu", "()[B", "")]
		public unsafe byte[] GetProvisioningStartPdu ()
		{
			const string __id = "getProvisioningStartPdu.()[B";
			// Works like the other PDU getters: a virtual Java call followed by GetArray
			// conversion.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getSharedECDHSecret' and count(parameter)=0]"
		[Register ("getSharedECDHSecret", "()[B", "")]
		public unsafe byte[] GetSharedECDHSecret ()
		{
			const string __id = "getSharedECDHSecret.()[B";
			// The shared secret bytes are returned exactly as Java supplies them. Nothing in this
			// class derives or checks them.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='setDeviceKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setDeviceKey", "([B)V", "")]
		public unsafe void SetDeviceKey (byte[] deviceKey)
		{
			const string __id = "setDeviceKey.([B)V";
			// NewArray creates a separate Java byte array filled from deviceKey. Java receives
			// that array, not the managed one.
			var native_deviceKey = JNIEnv.NewArray (deviceKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_deviceKey);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				if (deviceKey != null) {
					// After the call, any change Java made to its array is copied back into
					// deviceKey, and then the local reference is freed. When deviceKey is null,
					// both steps are skipped.
					JNIEnv.CopyArray (native_deviceKey, deviceKey);
					JNIEnv.DeleteLocalRef (native_deviceKey);
				}
				// Keeps deviceKey reachable until the Java call and the copy-back have completed.
				GC.KeepAlive (deviceKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='setNetworkKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setNetworkKey", "([B)V", "")]
		public unsafe void SetNetworkKey (byte[] networkKey)
		{
			const string __id = "setNetworkKey.([B)V";
			// Builds a separate Java array from networkKey in the same way SetDeviceKey does.
			var native_networkKey = JNIEnv.NewArray (networkKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_networkKey);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				if (networkKey != null) {
					// Copies Java's version of the array back into networkKey before deleting the
					// local reference, so the caller's array ends up matching what Java holds.
					JNIEnv.CopyArray (native_networkKey, networkKey);
					JNIEnv.DeleteLocalRef (native_networkKey);
				}
				GC.KeepAlive (networkKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='setProvisionerPublicKeyXY' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setProvisionerPublicKeyXY", "([B)V", "")]
		public unsafe void SetProvisionerPublicKeyXY (byte[] rawProvisionerKey)
		{
			const string __id = "setProvisionerPublicKeyXY.([B)V";
			// rawProvisionerKey is marshalled into a new Java byte array. "([B)V" means one byte[]
			// parameter and no result.
			var native_rawProvisionerKey = JNIEnv.NewArray (rawProvisionerKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_rawProvisionerKey);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				if (rawProvisionerKey != null) {
					// The copy-back and the delete run only when rawProvisionerKey is non-null.
					JNIEnv.CopyArray (native_rawProvisionerKey, rawProvisionerKey);
					JNIEnv.DeleteLocalRef (native_rawProvisionerKey);
				}
				// Keeps rawProvisionerKey alive through the call and the copy-back.
				GC.KeepAlive (rawProvisionerKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (global::Android.OS.Parcel dest, int flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null dest becomes a zero reference, and flags is passed unchanged as the Java
				// int.
				__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				__args [1] = new JniArgumentValue (flags);
				// The signature "(Landroid/os/Parcel;I)V" takes a Parcel and an int and returns
				// nothing. The Java side writes into the Parcel that dest wraps.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Parcel wrapper, and therefore its handle, alive until the Java call
				// returns.
				global::System.GC.KeepAlive (dest);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getFlags' and count(parameter)=0]"
		[Register ("getFlags", "()[B", "")]
		public unsafe byte[] GetFlags ()
		{
			const string __id = "getFlags.()[B";
			// Returns the flags bytes from Java, converted by GetArray in the same way as the
			// other byte[] getters.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getIdentityKey' and count(parameter)=0]"
		[Register ("getIdentityKey", "()[B", "")]
		public unsafe byte[] GetIdentityKey ()
		{
			const string __id = "getIdentityKey.()[B";
			// Uses a nonvirtual read of the identity key bytes, and the value is not changed on
			// the C# side.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='getIvIndex' and count(parameter)=0]"
		[Register ("getIvIndex", "()[B", "")]
		public unsafe byte[] GetIvIndex ()
		{
			const string __id = "getIvIndex.()[B";
			// The IV index comes back as a byte[] rather than a number. Any numeric meaning is
			// left to the caller.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='setFlags' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setFlags", "([B)V", "")]
		public unsafe void SetFlags (byte[] flags)
		{
			const string __id = "setFlags.([B)V";
			// NewArray copies flags into a new Java array, which is the one Java actually
			// receives.
			var native_flags = JNIEnv.NewArray (flags);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_flags);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				if (flags != null) {
					// Brings Java's possibly changed array contents back into flags, then releases
					// the local reference. A null flags argument skips both steps.
					JNIEnv.CopyArray (native_flags, flags);
					JNIEnv.DeleteLocalRef (native_flags);
				}
				// Keeps flags reachable until the copy-back in the finally block is done.
				GC.KeepAlive (flags);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='UnprovisionedMeshNode']/method[@name='setIvIndex' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setIvIndex", "([B)V", "")]
		public unsafe void SetIvIndex (byte[] ivIndex)
		{
			const string __id = "setIvIndex.([B)V";
			// Marshals ivIndex into a fresh Java byte array for the nonvirtual setIvIndex call.
			var native_ivIndex = JNIEnv.NewArray (ivIndex);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_ivIndex);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				if (ivIndex != null) {
					// Copies Java's array back into ivIndex and frees the local reference, but
					// only when ivIndex is non-null.
					JNIEnv.CopyArray (native_ivIndex, ivIndex);
					JNIEnv.DeleteLocalRef (native_ivIndex);
				}
				// Keeps ivIndex alive until the Java call and the copy-back have both completed.
				GC.KeepAlive (ivIndex);
			}
		}
	}
}
