/*
 * Mirrors a Java object that holds publication settings, so that managed code can read and write
 * it and Java can call back into managed overrides. Each property accessor forwards to the Java
 * getter or setter of the same name through _members. In the other direction, each n_* function
 * receives a JNI environment and a Java this pointer, finds the managed peer and reads or writes
 * the matching property. The Get*Handler methods build each callback delegate once and cache it,
 * and the Register attribute on each accessor names its handler so the runtime can find it. Only a
 * protected constructor exists, so instances come from wrapping existing Java objects or from
 * subclasses.
 */
using Android.Runtime;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System;
using Java.Interop;


namespace NO.Obnodor.Android.Meshprovisioner.Utils
{

	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/utils/ConfigModelPublicationSetParams", DoNotGenerateAcw=true)]
	public class ConfigModelPublicationSetParams : global::Java.Lang.Object {
		/// <summary>
		/// Per-class lookup table for the Java class path. Every accessor below finds its Java
		/// method through it, so the path must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/utils/ConfigModelPublicationSetParams", typeof (ConfigModelPublicationSetParams));

		/// <summary>
		/// Cached callback delegates, one per Java accessor. Each field stays null until its
		/// handler is first requested, and from then on it keeps the delegate reachable so the
		/// native entry point handed to Java is not garbage collected.
		/// </summary>
		static Delegate cb_getAppKeyIndex;
		static Delegate cb_getAszmic;
		static Delegate cb_getCredentialFlag;
		static Delegate cb_setCredentialFlag_Z;
		static Delegate cb_getModelIdentifier;
		static Delegate cb_getPublicationResolution;
		static Delegate cb_setPublicationResolution_I;
		static Delegate cb_getPublicationSteps;
		static Delegate cb_setPublicationSteps_I;
		static Delegate cb_getPublishRetransmitCount;
		static Delegate cb_setPublishRetransmitCount_I;
		static Delegate cb_getPublishRetransmitIntervalSteps;
		static Delegate cb_setPublishRetransmitIntervalSteps_I;
		static Delegate cb_getPublishTtl;
		static Delegate cb_setPublishTtl_I;
		static Delegate cb_getElementAddress;
		static Delegate cb_getPublishAddress;

		/// <summary>
		/// Raw JNI handle of the Java class, read from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor. The runtime uses it to wrap an existing Java object, and transfer
		/// says whether this peer owns javaReference or only borrows it.
		/// </summary>
		protected ConfigModelPublicationSetParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The runtime calls this through the name given in the Register attribute on AppKeyIndex.
		/// The first call builds the delegate around n_GetAppKeyIndex; later calls return the
		/// cached one.
		/// </summary>
		static Delegate GetGetAppKeyIndexHandler ()
		{
			if (cb_getAppKeyIndex == null)
				cb_getAppKeyIndex = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetAppKeyIndex));
			return cb_getAppKeyIndex;
		}

		/// <summary>
		/// Entry point for Java. native__this is only borrowed, hence DoNotTransfer. The value
		/// comes from the managed AppKeyIndex property, so Java sees the result of any managed
		/// subclass override.
		/// </summary>
		static int n_GetAppKeyIndex (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigModelPublicationSetParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AppKeyIndex;
		}

		/// <summary>
		/// Read-only: only getAppKeyIndex is mapped, so there is no set handler or n_Set callback.
		/// The third Register argument must name GetGetAppKeyIndexHandler exactly, or the callback
		/// cannot be found.
		/// </summary>
		public virtual unsafe int AppKeyIndex {
			[Register ("getAppKeyIndex", "()I", "GetGetAppKeyIndexHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getAppKeyIndex.()I", this, null); }
		}

		/// <summary>
		/// Same cached-handler pattern as GetGetAppKeyIndexHandler, wrapping n_GetAszmic.
		/// </summary>
		static Delegate GetGetAszmicHandler ()
		{
			if (cb_getAszmic == null)
				cb_getAszmic = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetAszmic));
			return cb_getAszmic;
		}

		static int n_GetAszmic (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigModelPublicationSetParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Aszmic;
		}

		/// <summary>
		/// Getter-only, like AppKeyIndex, over the Java method getAszmic.
		/// </summary>
		public virtual unsafe int Aszmic {
			[Register ("getAszmic", "()I", "GetGetAszmicHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getAszmic.()I", this, null); }
		}

		/// <summary>
		/// The delegate built here returns a boolean, matching the ()Z signature of
		/// getCredentialFlag, unlike the int-returning getters.
		/// </summary>
		static Delegate GetGetCredentialFlagHandler ()
		{
			if (cb_getCredentialFlag == null)
				cb_getCredentialFlag = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetCredentialFlag));
			return cb_getCredentialFlag;
		}

		/// <summary>
		/// Reads the flag through the managed property, so a subclass override decides what Java
		/// receives.
		/// </summary>
		static bool n_GetCredentialFlag (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigModelPublicationSetParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CredentialFlag;
		}

		/// <summary>
		/// Handler for the setter side; it wraps a callback that takes one boolean and returns
		/// nothing, matching (Z)V.
		/// </summary>
		static Delegate GetSetCredentialFlag_ZHandler ()
		{
			if (cb_setCredentialFlag_Z == null)
				cb_setCredentialFlag_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetCredentialFlag_Z));
			return cb_setCredentialFlag_Z;
		}

		/// <summary>
		/// Called when Java invokes setCredentialFlag. It writes through the managed setter, so an
		/// override in a subclass receives the value.
		/// </summary>
		static void n_SetCredentialFlag_Z (IntPtr jnienv, IntPtr native__this, bool credentialFlag)
		{
			global::Java.Lang.Object.GetObject<ConfigModelPublicationSetParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CredentialFlag = credentialFlag;
		}

		/// <summary>
		/// Read-write property whose getter and setter each carry their own Register attribute and
		/// handler, pairing getCredentialFlag with setCredentialFlag.
		/// </summary>
		public virtual unsafe bool CredentialFlag
		{
			[Register("getCredentialFlag", "()Z", "GetGetCredentialFlagHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getCredentialFlag.()Z", this, null); }
			[Register("setCredentialFlag", "(Z)V", "GetSetCredentialFlag_ZHandler")]
			set {
				// One stack slot holding the boolean argument for the (Z)V signature.
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCredentialFlag.(Z)V", this, args);
			}
		}

		/// <summary>
		/// Same pattern as GetGetAppKeyIndexHandler, wrapping n_GetModelIdentifier.
		/// </summary>
		static Delegate GetGetModelIdentifierHandler ()
		{
			if (cb_getModelIdentifier == null)
				cb_getModelIdentifier = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetModelIdentifier));
			return cb_getModelIdentifier;
		}

		static int n_GetModelIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigModelPublicationSetParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ModelIdentifier;
		}

		/// <summary>
		/// Getter-only; nothing in this type lets the model identifier be changed from either side.
		/// </summary>
		public virtual unsafe int ModelIdentifier {
			[Register("getModelIdentifier", "()I", "GetGetModelIdentifierHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getModelIdentifier.()I", this, null); }
		}

		/// <summary>
		/// The resolution pair follows the CredentialFlag layout, with int in place of boolean.
		/// </summary>
		static Delegate GetGetPublicationResolutionHandler ()
		{
			if (cb_getPublicationResolution == null)
				cb_getPublicationResolution = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetPublicationResolution));
			return cb_getPublicationResolution;
		}

		static int n_GetPublicationResolution (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigModelPublicationSetParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PublicationResolution;
		}

		static Delegate GetSetPublicationResolution_IHandler ()
		{
			if (cb_setPublicationResolution_I == null)
				cb_setPublicationResolution_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetPublicationResolution_I));
			return cb_setPublicationResolution_I;
		}

		/// <summary>
		/// Java's int argument is assigned to the managed property unchanged.
		/// </summary>
		static void n_SetPublicationResolution_I (IntPtr jnienv, IntPtr native__this, int publicationResolution)
		{
			global::Java.Lang.Object.GetObject<ConfigModelPublicationSetParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PublicationResolution = publicationResolution;
		}

		/// <summary>
		/// Same get/set pairing as CredentialFlag, with an int argument that matches the (I)V
		/// signature.
		/// </summary>
		public virtual unsafe int PublicationResolution
		{
			[Register("getPublicationResolution", "()I", "GetGetPublicationResolutionHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getPublicationResolution.()I", this, null); }
			[Register("setPublicationResolution", "(I)V", "GetSetPublicationResolution_IHandler")]
			set {
				// No range check happens in managed code; the int is sent to Java as given.
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPublicationResolution.(I)V", this, args);
			}
		}

		/// <summary>
		/// Handlers and callbacks for PublicationSteps repeat the PublicationResolution layout.
		/// </summary>
		static Delegate GetGetPublicationStepsHandler ()
		{
			if (cb_getPublicationSteps == null)
				cb_getPublicationSteps = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetPublicationSteps));
			return cb_getPublicationSteps;
		}

		static int n_GetPublicationSteps (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigModelPublicationSetParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PublicationSteps;
		}

		static Delegate GetSetPublicationSteps_IHandler ()
		{
			if (cb_setPublicationSteps_I == null)
				cb_setPublicationSteps_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetPublicationSteps_I));
			return cb_setPublicationSteps_I;
		}

		static void n_SetPublicationSteps_I (IntPtr jnienv, IntPtr native__this, int publicationSteps)
		{
			global::Java.Lang.Object.GetObject<ConfigModelPublicationSetParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PublicationSteps = publicationSteps;
		}

		/// <summary>
		/// Read-write int; the getter and setter each go through their own Java method name.
		/// </summary>
		public virtual unsafe int PublicationSteps
		{
			[Register("getPublicationSteps", "()I", "GetGetPublicationStepsHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getPublicationSteps.()I", this, null); }
			[Register("setPublicationSteps", "(I)V", "GetSetPublicationSteps_IHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPublicationSteps.(I)V", this, args);
			}
		}

		/// <summary>
		/// Retransmit count follows the same read-write layout.
		/// </summary>
		static Delegate GetGetPublishRetransmitCountHandler ()
		{
			if (cb_getPublishRetransmitCount == null)
				cb_getPublishRetransmitCount = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetPublishRetransmitCount));
			return cb_getPublishRetransmitCount;
		}

		static int n_GetPublishRetransmitCount (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigModelPublicationSetParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PublishRetransmitCount;
		}

		static Delegate GetSetPublishRetransmitCount_IHandler ()
		{
			if (cb_setPublishRetransmitCount_I == null)
				cb_setPublishRetransmitCount_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetPublishRetransmitCount_I));
			return cb_setPublishRetransmitCount_I;
		}

		/// <summary>
		/// The parameter is forwarded as is; any limit on the count is not checked on the managed
		/// side.
		/// </summary>
		static void n_SetPublishRetransmitCount_I (IntPtr jnienv, IntPtr native__this, int publishRetransmitCount)
		{
			global::Java.Lang.Object.GetObject<ConfigModelPublicationSetParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PublishRetransmitCount = publishRetransmitCount;
		}

		/// <summary>
		/// Getter and setter map to getPublishRetransmitCount and setPublishRetransmitCount; the
		/// set handler name in Register must match GetSetPublishRetransmitCount_IHandler.
		/// </summary>
		public virtual unsafe int PublishRetransmitCount
		{
			[Register("getPublishRetransmitCount", "()I", "GetGetPublishRetransmitCountHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getPublishRetransmitCount.()I", this, null); }
			[Register("setPublishRetransmitCount", "(I)V", "GetSetPublishRetransmitCount_IHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPublishRetransmitCount.(I)V", this, args);
			}
		}

		static Delegate GetGetPublishRetransmitIntervalStepsHandler ()
		{
			if (cb_getPublishRetransmitIntervalSteps == null)
				cb_getPublishRetransmitIntervalSteps = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetPublishRetransmitIntervalSteps));
			return cb_getPublishRetransmitIntervalSteps;
		}

		static int n_GetPublishRetransmitIntervalSteps (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigModelPublicationSetParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PublishRetransmitIntervalSteps;
		}

		static Delegate GetSetPublishRetransmitIntervalSteps_IHandler ()
		{
			if (cb_setPublishRetransmitIntervalSteps_I == null)
				cb_setPublishRetransmitIntervalSteps_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetPublishRetransmitIntervalSteps_I));
			return cb_setPublishRetransmitIntervalSteps_I;
		}

		/// <summary>
		/// The parameter name differs from the property name, but the value goes into
		/// PublishRetransmitIntervalSteps.
		/// </summary>
		static void n_SetPublishRetransmitIntervalSteps_I (IntPtr jnienv, IntPtr native__this, int retransmitIntervalSteps)
		{
			global::Java.Lang.Object.GetObject<ConfigModelPublicationSetParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PublishRetransmitIntervalSteps = retransmitIntervalSteps;
		}

		/// <summary>
		/// Read-write int mapped to getPublishRetransmitIntervalSteps and
		/// setPublishRetransmitIntervalSteps.
		/// </summary>
		public virtual unsafe int PublishRetransmitIntervalSteps
		{
			[Register("getPublishRetransmitIntervalSteps", "()I", "GetGetPublishRetransmitIntervalStepsHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getPublishRetransmitIntervalSteps.()I", this, null); }
			[Register("setPublishRetransmitIntervalSteps", "(I)V", "GetSetPublishRetransmitIntervalSteps_IHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPublishRetransmitIntervalSteps.(I)V", this, args);
			}
		}

		/// <summary>
		/// The TTL handlers complete the last read-write int pair in this type.
		/// </summary>
		static Delegate GetGetPublishTtlHandler ()
		{
			if (cb_getPublishTtl == null)
				cb_getPublishTtl = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetPublishTtl));
			return cb_getPublishTtl;
		}

		static int n_GetPublishTtl (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigModelPublicationSetParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PublishTtl;
		}

		static Delegate GetSetPublishTtl_IHandler ()
		{
			if (cb_setPublishTtl_I == null)
				cb_setPublishTtl_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetPublishTtl_I));
			return cb_setPublishTtl_I;
		}

		static void n_SetPublishTtl_I (IntPtr jnienv, IntPtr native__this, int publishTtl)
		{
			global::Java.Lang.Object.GetObject<ConfigModelPublicationSetParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PublishTtl = publishTtl;
		}

		/// <summary>
		/// Read-write int; values pass straight through to setPublishTtl.
		/// </summary>
		public virtual unsafe int PublishTtl
		{
			[Register("getPublishTtl", "()I", "GetGetPublishTtlHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getPublishTtl.()I", this, null); }
			[Register("setPublishTtl", "(I)V", "GetSetPublishTtl_IHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPublishTtl.(I)V", this, args);
			}
		}

		/// <summary>
		/// Unlike the int getters, this callback returns a reference: an IntPtr to a Java array
		/// rather than a primitive.
		/// </summary>
		static Delegate GetGetElementAddressHandler ()
		{
			if (cb_getElementAddress == null)
				cb_getElementAddress = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetElementAddress));
			return cb_getElementAddress;
		}

		/// <summary>
		/// Turns the managed byte[] from GetElementAddress into a new Java byte array and returns
		/// its handle to the Java caller.
		/// </summary>
		static IntPtr n_GetElementAddress (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<ConfigModelPublicationSetParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetElementAddress ());
		}

		/// <summary>
		/// A method rather than a property because it returns an array. The ()[B result is
		/// converted into a managed byte[].
		/// </summary>
		[Register ("getElementAddress", "()[B", "GetGetElementAddressHandler")]
		public virtual unsafe byte[] GetElementAddress ()
		{
			var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getElementAddress.()[B", this, null);
			// TransferLocalRef releases the Java array's local reference after conversion. The
			// cast holds because GetArray is asked for element type byte.
			return (byte[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Same array-returning handler shape as GetGetElementAddressHandler.
		/// </summary>
		static Delegate GetGetPublishAddressHandler ()
		{
			if (cb_getPublishAddress == null)
				cb_getPublishAddress = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPublishAddress));
			return cb_getPublishAddress;
		}

		static IntPtr n_GetPublishAddress (IntPtr jnienv, IntPtr native__this)
		{
			// As with the element address, the managed array is turned into a new Java array for
			// the caller.
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<ConfigModelPublicationSetParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPublishAddress ());
		}

		[Register("getPublishAddress", "()[B", "GetGetPublishAddressHandler")]
		public virtual unsafe byte[] GetPublishAddress ()
		{
			// Calls the Java getter virtually and then converts the result exactly as
			// GetElementAddress does.
			var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPublishAddress.()[B", this, null);
			return (byte[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}
	}
}
