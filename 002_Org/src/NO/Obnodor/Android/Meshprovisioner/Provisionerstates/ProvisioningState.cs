/*
 * Binds an abstract Java provisioning-step class and its two nested Java enums, State and States,
 * into .NET over JNI. Each enum constant property looks up and caches a JNI static field ID on
 * first read, then fetches the constant and wraps the returned local reference in a managed peer.
 * Static helpers such as ValueOf, Values and FromStatusCode invoke the Java statics through each
 * type's JniPeerMembers. The outer class declares ExecuteSend, GetState and ParseData as abstract.
 * Their Register attributes name handler methods that return cached delegates, and Java calls
 * reach a managed subclass's overrides through those delegates.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Provisionerstates {
	// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState']"
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState", DoNotGenerateAcw=true)]
	public abstract class ProvisioningState : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.State']"
		[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State", DoNotGenerateAcw=true)]
		public sealed class State : global::Java.Lang.Enum {


			/// <summary>
			/// Process-wide cache of the JNI field ID for the PROVISIONING_CAPABILITIES constant.
			/// IntPtr.Zero is the "not looked up yet" marker, so the first read of the property
			/// pays for the lookup and later reads reuse the ID. A JNI field ID stays valid for as
			/// long as its class stays loaded.
			/// </summary>
			static IntPtr PROVISIONING_CAPABILITIES_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.State']/field[@name='PROVISIONING_CAPABILITIES']"
			[Register ("PROVISIONING_CAPABILITIES")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State ProvisioningCapabilities {
				// Every read crosses into Java and builds or finds a managed State wrapper around
				// the enum constant. Only the field ID is cached, not the constant itself.
				get {
					// The lookup passes class_ref, the field name and its JNI type descriptor. In
					// the descriptor, "L...;" marks an object type and "$" separates the outer
					// class from the nested State class. There is no lock, so two threads may both
					// do the lookup, but both store the same ID.
					if (PROVISIONING_CAPABILITIES_jfieldId == IntPtr.Zero)
						PROVISIONING_CAPABILITIES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_CAPABILITIES", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;");
					// GetStaticObjectField hands back a fresh JNI local reference to the constant,
					// which the next line must consume.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_CAPABILITIES_jfieldId);
					// TransferLocalRef gives that local reference to the wrapper machinery, which
					// takes ownership of it. The getter therefore does not delete it, and deleting
					// it here as well would release it twice.
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same lazy-ID scheme as the other constants, for PROVISIONING_COMPLETE. Each constant
			/// has its own cache slot so that one lookup never stands in for another.
			/// </summary>
			static IntPtr PROVISIONING_COMPLETE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.State']/field[@name='PROVISIONING_COMPLETE']"
			[Register ("PROVISIONING_COMPLETE")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State ProvisioningComplete {
				get {
					// If GetStaticFieldID fails, for example because the name or descriptor does
					// not match the Java class, the failure surfaces as an exception before the
					// assignment. The cache then stays at IntPtr.Zero and the next read tries
					// again.
					if (PROVISIONING_COMPLETE_jfieldId == IntPtr.Zero)
						PROVISIONING_COMPLETE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_COMPLETE", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_COMPLETE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for PROVISIONING_CONFIRMATION. A Java enum constant is a single instance,
			/// so every read of this property refers to the same Java object, even though each call
			/// performs a fresh field read.
			/// </summary>
			static IntPtr PROVISIONING_CONFIRMATION_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.State']/field[@name='PROVISIONING_CONFIRMATION']"
			[Register ("PROVISIONING_CONFIRMATION")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State ProvisioningConfirmation {
				// The Register attribute above ties this .NET name, ProvisioningConfirmation, to
				// the Java field PROVISIONING_CONFIRMATION. The string in the lookup below must
				// match that Java field name exactly.
				get {
					if (PROVISIONING_CONFIRMATION_jfieldId == IntPtr.Zero)
						PROVISIONING_CONFIRMATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_CONFIRMATION", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_CONFIRMATION_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for PROVISIONING_DATA. It starts as IntPtr.Zero through default static
			/// initialisation, which is what the check in the getter relies on.
			/// </summary>
			static IntPtr PROVISIONING_DATA_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.State']/field[@name='PROVISIONING_DATA']"
			[Register ("PROVISIONING_DATA")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State ProvisioningData {
				get {
					// The check-then-assign order matters: the ID must be stored before
					// GetStaticObjectField uses it, or the read would be given an empty ID.
					if (PROVISIONING_DATA_jfieldId == IntPtr.Zero)
						PROVISIONING_DATA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_DATA", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_DATA_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for PROVISIONING_FAILED. Failure is one of the State values the Java side
			/// can report, and it is read here like any other constant.
			/// </summary>
			static IntPtr PROVISIONING_FAILED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.State']/field[@name='PROVISIONING_FAILED']"
			[Register ("PROVISIONING_FAILED")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State ProvisioningFailed {
				get {
					// Same lazy lookup. class_ref is evaluated here, which forces the static
					// _members of State to be initialised first if nothing else has touched it
					// yet.
					if (PROVISIONING_FAILED_jfieldId == IntPtr.Zero)
						PROVISIONING_FAILED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_FAILED", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_FAILED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for PROVISIONING_INPUT_COMPLETE. Field IDs belong to one Java class, so
			/// this ID is valid only with State's class_ref.
			/// </summary>
			static IntPtr PROVISIONING_INPUT_COMPLETE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.State']/field[@name='PROVISIONING_INPUT_COMPLETE']"
			[Register ("PROVISIONING_INPUT_COMPLETE")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State ProvisioningInputComplete {
				get {
					if (PROVISIONING_INPUT_COMPLETE_jfieldId == IntPtr.Zero)
						PROVISIONING_INPUT_COMPLETE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_INPUT_COMPLETE", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_INPUT_COMPLETE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for PROVISIONING_INVITE. It is looked up only when this property is first
			/// read, so constants that are never used cost no JNI lookup.
			/// </summary>
			static IntPtr PROVISIONING_INVITE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.State']/field[@name='PROVISIONING_INVITE']"
			[Register ("PROVISIONING_INVITE")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State ProvisioningInvite {
				get {
					// Lazy lookup as above. The result is stored in a plain static field, and the
					// stored value is the same on every thread that reads it.
					if (PROVISIONING_INVITE_jfieldId == IntPtr.Zero)
						PROVISIONING_INVITE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_INVITE", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_INVITE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for PROVISIONING_PUBLIC_KEY.
			/// </summary>
			static IntPtr PROVISIONING_PUBLIC_KEY_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.State']/field[@name='PROVISIONING_PUBLIC_KEY']"
			[Register ("PROVISIONING_PUBLIC_KEY")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State ProvisioningPublicKey {
				get {
					if (PROVISIONING_PUBLIC_KEY_jfieldId == IntPtr.Zero)
						PROVISIONING_PUBLIC_KEY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_PUBLIC_KEY", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_PUBLIC_KEY_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for PROVISIONING_RANDOM.
			/// </summary>
			static IntPtr PROVISIONING_RANDOM_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.State']/field[@name='PROVISIONING_RANDOM']"
			[Register ("PROVISIONING_RANDOM")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State ProvisioningRandom {
				get {
					if (PROVISIONING_RANDOM_jfieldId == IntPtr.Zero)
						PROVISIONING_RANDOM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_RANDOM", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_RANDOM_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for PROVISIONING_START, the last State constant bound here. The ten
			/// constant properties of State all follow the identical getter pattern.
			/// </summary>
			static IntPtr PROVISIONING_START_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.State']/field[@name='PROVISIONING_START']"
			[Register ("PROVISIONING_START")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State ProvisioningStart {
				get {
					if (PROVISIONING_START_jfieldId == IntPtr.Zero)
						PROVISIONING_START_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_START", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_START_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Binding descriptor for the Java class ProvisioningState$State, paired with the
			/// managed State type. class_ref, JniPeerMembers, the threshold properties, ValueOf and
			/// Values all go through this one object. It is created during static initialisation of
			/// State.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State", typeof (State));

			/// <summary>
			/// JNI class handle for State, taken from the peer type in _members. The field-ID and
			/// method-ID lookups in this class are all made against this handle.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base Java.Lang.Object the member table for this exact Java class, so that
			/// base-class plumbing resolves members against State and not a superclass.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the Java class this wrapper binds, so the base type can tell that it is
			/// dealing with State itself.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Reports the managed type that pairs with the Java class; together with
			/// ThresholdClass it identifies the binding the base type works against.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java enum reference. It is internal and there is no public
			/// constructor, because State instances only come from Java, either through the
			/// constant getters, ValueOf or Values.
			/// </summary>
			internal State (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached method ID for Java's instance method getState with signature ()I, meaning no
			/// arguments and an int result. It uses the same IntPtr.Zero "not yet resolved"
			/// convention as the field IDs.
			/// </summary>
			static IntPtr id_getState;
			// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.State']/method[@name='getState' and count(parameter)=0]"
			[Register ("getState", "()I", "")]
			public int GetState ()
			{
				// The method ID is looked up on the class once, but the call below is made on the
				// instance, so the int comes from the specific enum constant this wrapper holds.
				if (id_getState == IntPtr.Zero)
					id_getState = JNIEnv.GetMethodID (class_ref, "getState", "()I");
				// Casting to Java.Lang.Object selects the base Handle, the JNI reference to this
				// constant. CallIntMethod returns the Java int unchanged as a .NET int.
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getState);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.State']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;", "")]
			public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State ValueOf (string name)
			{
				// Converts the managed name into a Java string. The result is a local reference
				// that this method owns and must release.
				IntPtr native_name = JNIEnv.NewString (name);
				// The try/finally guarantees the Java string is deleted even if the call throws.
				// An unknown name makes Java's Enum.valueOf throw, and that surfaces here as an
				// exception.
				try {
					// One argument slot on the stack, matching the single String parameter of
					// valueOf. The slot lives only for this call, so no heap allocation is made.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// The static method is identified by its name and JNI signature joined with a
					// dot. Here it takes a java.lang.String and returns the nested State type.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;", __args);
					// __rm holds a local reference to the matching constant, and TransferLocalRef
					// passes its ownership to the new or found managed wrapper.
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the temporary Java string. JNI local references are limited per native
					// frame, so leaving them to pile up across many calls could exhaust that
					// table.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.State']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;", "")]
			public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State[] Values ()
			{
				// Calls Java's values(), which returns a new array of every State constant in
				// declaration order. GetArray copies the elements into a managed State[], wrapping
				// each one, and TransferLocalRef releases the Java array's local reference once
				// the copy is made.
				return (global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;", null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State));
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']"
		[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States", DoNotGenerateAcw=true)]
		public sealed class States : global::Java.Lang.Enum {


			/// <summary>
			/// From here the nested States enum is bound. Each of its constants has its own static
			/// field-ID cache, following the same lazy scheme as State. This slot is for
			/// APP_KEY_STATUS_RECEIVED.
			/// </summary>
			static IntPtr APP_KEY_STATUS_RECEIVED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='APP_KEY_STATUS_RECEIVED']"
			[Register ("APP_KEY_STATUS_RECEIVED")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States AppKeyStatusReceived {
				get {
					// The descriptor here ends in "$States;", not "$State;". A field ID resolved
					// against the wrong class or descriptor would fail to look up.
					if (APP_KEY_STATUS_RECEIVED_jfieldId == IntPtr.Zero)
						APP_KEY_STATUS_RECEIVED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "APP_KEY_STATUS_RECEIVED", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, APP_KEY_STATUS_RECEIVED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for BLOCK_ACKNOWLEDGEMENT_RECEIVED.
			/// </summary>
			static IntPtr BLOCK_ACKNOWLEDGEMENT_RECEIVED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='BLOCK_ACKNOWLEDGEMENT_RECEIVED']"
			[Register ("BLOCK_ACKNOWLEDGEMENT_RECEIVED")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States BlockAcknowledgementReceived {
				get {
					if (BLOCK_ACKNOWLEDGEMENT_RECEIVED_jfieldId == IntPtr.Zero)
						BLOCK_ACKNOWLEDGEMENT_RECEIVED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BLOCK_ACKNOWLEDGEMENT_RECEIVED", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BLOCK_ACKNOWLEDGEMENT_RECEIVED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for COMPOSITION_DATA_GET_SENT.
			/// </summary>
			static IntPtr COMPOSITION_DATA_GET_SENT_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='COMPOSITION_DATA_GET_SENT']"
			[Register ("COMPOSITION_DATA_GET_SENT")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States CompositionDataGetSent {
				get {
					if (COMPOSITION_DATA_GET_SENT_jfieldId == IntPtr.Zero)
						COMPOSITION_DATA_GET_SENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COMPOSITION_DATA_GET_SENT", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, COMPOSITION_DATA_GET_SENT_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for COMPOSITION_DATA_STATUS_RECEIVED.
			/// </summary>
			static IntPtr COMPOSITION_DATA_STATUS_RECEIVED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='COMPOSITION_DATA_STATUS_RECEIVED']"
			[Register ("COMPOSITION_DATA_STATUS_RECEIVED")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States CompositionDataStatusReceived {
				get {
					if (COMPOSITION_DATA_STATUS_RECEIVED_jfieldId == IntPtr.Zero)
						COMPOSITION_DATA_STATUS_RECEIVED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COMPOSITION_DATA_STATUS_RECEIVED", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, COMPOSITION_DATA_STATUS_RECEIVED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for DEFAULT_TTL_STATUS_RECEIVED. Like the others, it is read lazily and
			/// the constant is fetched fresh on each access.
			/// </summary>
			static IntPtr DEFAULT_TTL_STATUS_RECEIVED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='DEFAULT_TTL_STATUS_RECEIVED']"
			[Register ("DEFAULT_TTL_STATUS_RECEIVED")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States DefaultTtlStatusReceived {
				get {
					if (DEFAULT_TTL_STATUS_RECEIVED_jfieldId == IntPtr.Zero)
						DEFAULT_TTL_STATUS_RECEIVED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEFAULT_TTL_STATUS_RECEIVED", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DEFAULT_TTL_STATUS_RECEIVED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for NETWORK_TRANSMIT_STATUS_RECEIVED.
			/// </summary>
			static IntPtr NETWORK_TRANSMIT_STATUS_RECEIVED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='NETWORK_TRANSMIT_STATUS_RECEIVED']"
			[Register ("NETWORK_TRANSMIT_STATUS_RECEIVED")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States NetworkTransmitStatusReceived {
				get {
					if (NETWORK_TRANSMIT_STATUS_RECEIVED_jfieldId == IntPtr.Zero)
						NETWORK_TRANSMIT_STATUS_RECEIVED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NETWORK_TRANSMIT_STATUS_RECEIVED", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NETWORK_TRANSMIT_STATUS_RECEIVED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for PROVISIONING_AUTHENTICATION_INPUT_ENTERED.
			/// </summary>
			static IntPtr PROVISIONING_AUTHENTICATION_INPUT_ENTERED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='PROVISIONING_AUTHENTICATION_INPUT_ENTERED']"
			[Register ("PROVISIONING_AUTHENTICATION_INPUT_ENTERED")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States ProvisioningAuthenticationInputEntered {
				get {
					if (PROVISIONING_AUTHENTICATION_INPUT_ENTERED_jfieldId == IntPtr.Zero)
						PROVISIONING_AUTHENTICATION_INPUT_ENTERED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_AUTHENTICATION_INPUT_ENTERED", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_AUTHENTICATION_INPUT_ENTERED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for PROVISIONING_AUTHENTICATION_INPUT_OOB_WAITING.
			/// </summary>
			static IntPtr PROVISIONING_AUTHENTICATION_INPUT_OOB_WAITING_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='PROVISIONING_AUTHENTICATION_INPUT_OOB_WAITING']"
			[Register ("PROVISIONING_AUTHENTICATION_INPUT_OOB_WAITING")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States ProvisioningAuthenticationInputOobWaiting {
				get {
					if (PROVISIONING_AUTHENTICATION_INPUT_OOB_WAITING_jfieldId == IntPtr.Zero)
						PROVISIONING_AUTHENTICATION_INPUT_OOB_WAITING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_AUTHENTICATION_INPUT_OOB_WAITING", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_AUTHENTICATION_INPUT_OOB_WAITING_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for PROVISIONING_AUTHENTICATION_OUTPUT_OOB_WAITING.
			/// </summary>
			static IntPtr PROVISIONING_AUTHENTICATION_OUTPUT_OOB_WAITING_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='PROVISIONING_AUTHENTICATION_OUTPUT_OOB_WAITING']"
			[Register ("PROVISIONING_AUTHENTICATION_OUTPUT_OOB_WAITING")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States ProvisioningAuthenticationOutputOobWaiting {
				get {
					if (PROVISIONING_AUTHENTICATION_OUTPUT_OOB_WAITING_jfieldId == IntPtr.Zero)
						PROVISIONING_AUTHENTICATION_OUTPUT_OOB_WAITING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_AUTHENTICATION_OUTPUT_OOB_WAITING", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_AUTHENTICATION_OUTPUT_OOB_WAITING_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for PROVISIONING_AUTHENTICATION_STATIC_OOB_WAITING.
			/// </summary>
			static IntPtr PROVISIONING_AUTHENTICATION_STATIC_OOB_WAITING_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='PROVISIONING_AUTHENTICATION_STATIC_OOB_WAITING']"
			[Register ("PROVISIONING_AUTHENTICATION_STATIC_OOB_WAITING")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States ProvisioningAuthenticationStaticOobWaiting {
				get {
					if (PROVISIONING_AUTHENTICATION_STATIC_OOB_WAITING_jfieldId == IntPtr.Zero)
						PROVISIONING_AUTHENTICATION_STATIC_OOB_WAITING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_AUTHENTICATION_STATIC_OOB_WAITING", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_AUTHENTICATION_STATIC_OOB_WAITING_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Separate from the PROVISIONING_CAPABILITIES slot in State despite the same Java
			/// field name. The two fields live in different Java classes and have different types,
			/// so their IDs are not interchangeable.
			/// </summary>
			static IntPtr PROVISIONING_CAPABILITIES_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='PROVISIONING_CAPABILITIES']"
			[Register ("PROVISIONING_CAPABILITIES")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States ProvisioningCapabilities {
				get {
					// Resolved against States' own class_ref, which is distinct from the class_ref
					// declared inside State.
					if (PROVISIONING_CAPABILITIES_jfieldId == IntPtr.Zero)
						PROVISIONING_CAPABILITIES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_CAPABILITIES", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_CAPABILITIES_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for PROVISIONING_COMPLETE of States, kept apart from State's slot of the
			/// same name.
			/// </summary>
			static IntPtr PROVISIONING_COMPLETE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='PROVISIONING_COMPLETE']"
			[Register ("PROVISIONING_COMPLETE")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States ProvisioningComplete {
				get {
					if (PROVISIONING_COMPLETE_jfieldId == IntPtr.Zero)
						PROVISIONING_COMPLETE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_COMPLETE", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_COMPLETE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for PROVISIONING_CONFIRMATION_RECEIVED.
			/// </summary>
			static IntPtr PROVISIONING_CONFIRMATION_RECEIVED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='PROVISIONING_CONFIRMATION_RECEIVED']"
			[Register ("PROVISIONING_CONFIRMATION_RECEIVED")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States ProvisioningConfirmationReceived {
				get {
					if (PROVISIONING_CONFIRMATION_RECEIVED_jfieldId == IntPtr.Zero)
						PROVISIONING_CONFIRMATION_RECEIVED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_CONFIRMATION_RECEIVED", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_CONFIRMATION_RECEIVED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for PROVISIONING_CONFIRMATION_SENT.
			/// </summary>
			static IntPtr PROVISIONING_CONFIRMATION_SENT_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='PROVISIONING_CONFIRMATION_SENT']"
			[Register ("PROVISIONING_CONFIRMATION_SENT")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States ProvisioningConfirmationSent {
				get {
					if (PROVISIONING_CONFIRMATION_SENT_jfieldId == IntPtr.Zero)
						PROVISIONING_CONFIRMATION_SENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_CONFIRMATION_SENT", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_CONFIRMATION_SENT_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for PROVISIONING_DATA_SENT.
			/// </summary>
			static IntPtr PROVISIONING_DATA_SENT_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='PROVISIONING_DATA_SENT']"
			[Register ("PROVISIONING_DATA_SENT")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States ProvisioningDataSent {
				get {
					if (PROVISIONING_DATA_SENT_jfieldId == IntPtr.Zero)
						PROVISIONING_DATA_SENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_DATA_SENT", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_DATA_SENT_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for PROVISIONING_FAILED of States.
			/// </summary>
			static IntPtr PROVISIONING_FAILED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='PROVISIONING_FAILED']"
			[Register ("PROVISIONING_FAILED")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States ProvisioningFailed {
				get {
					if (PROVISIONING_FAILED_jfieldId == IntPtr.Zero)
						PROVISIONING_FAILED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_FAILED", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_FAILED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr PROVISIONING_INPUT_COMPLETE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='PROVISIONING_INPUT_COMPLETE']"
			[Register ("PROVISIONING_INPUT_COMPLETE")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States ProvisioningInputComplete {
				get {
					if (PROVISIONING_INPUT_COMPLETE_jfieldId == IntPtr.Zero)
						PROVISIONING_INPUT_COMPLETE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_INPUT_COMPLETE", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_INPUT_COMPLETE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr PROVISIONING_INVITE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='PROVISIONING_INVITE']"
			[Register ("PROVISIONING_INVITE")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States ProvisioningInvite {
				get {
					if (PROVISIONING_INVITE_jfieldId == IntPtr.Zero)
						PROVISIONING_INVITE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_INVITE", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_INVITE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for PROVISIONING_PUBLIC_KEY_RECEIVED.
			/// </summary>
			static IntPtr PROVISIONING_PUBLIC_KEY_RECEIVED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='PROVISIONING_PUBLIC_KEY_RECEIVED']"
			[Register ("PROVISIONING_PUBLIC_KEY_RECEIVED")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States ProvisioningPublicKeyReceived {
				get {
					if (PROVISIONING_PUBLIC_KEY_RECEIVED_jfieldId == IntPtr.Zero)
						PROVISIONING_PUBLIC_KEY_RECEIVED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_PUBLIC_KEY_RECEIVED", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_PUBLIC_KEY_RECEIVED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for PROVISIONING_PUBLIC_KEY_SENT.
			/// </summary>
			static IntPtr PROVISIONING_PUBLIC_KEY_SENT_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='PROVISIONING_PUBLIC_KEY_SENT']"
			[Register ("PROVISIONING_PUBLIC_KEY_SENT")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States ProvisioningPublicKeySent {
				get {
					if (PROVISIONING_PUBLIC_KEY_SENT_jfieldId == IntPtr.Zero)
						PROVISIONING_PUBLIC_KEY_SENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_PUBLIC_KEY_SENT", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_PUBLIC_KEY_SENT_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for PROVISIONING_RANDOM_RECEIVED.
			/// </summary>
			static IntPtr PROVISIONING_RANDOM_RECEIVED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='PROVISIONING_RANDOM_RECEIVED']"
			[Register ("PROVISIONING_RANDOM_RECEIVED")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States ProvisioningRandomReceived {
				get {
					if (PROVISIONING_RANDOM_RECEIVED_jfieldId == IntPtr.Zero)
						PROVISIONING_RANDOM_RECEIVED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_RANDOM_RECEIVED", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_RANDOM_RECEIVED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for PROVISIONING_RANDOM_SENT.
			/// </summary>
			static IntPtr PROVISIONING_RANDOM_SENT_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='PROVISIONING_RANDOM_SENT']"
			[Register ("PROVISIONING_RANDOM_SENT")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States ProvisioningRandomSent {
				get {
					if (PROVISIONING_RANDOM_SENT_jfieldId == IntPtr.Zero)
						PROVISIONING_RANDOM_SENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_RANDOM_SENT", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_RANDOM_SENT_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr PROVISIONING_START_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='PROVISIONING_START']"
			[Register ("PROVISIONING_START")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States ProvisioningStart {
				get {
					if (PROVISIONING_START_jfieldId == IntPtr.Zero)
						PROVISIONING_START_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROVISIONING_START", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROVISIONING_START_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for SENDING_APP_KEY_ADD.
			/// </summary>
			static IntPtr SENDING_APP_KEY_ADD_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='SENDING_APP_KEY_ADD']"
			[Register ("SENDING_APP_KEY_ADD")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States SendingAppKeyAdd {
				get {
					if (SENDING_APP_KEY_ADD_jfieldId == IntPtr.Zero)
						SENDING_APP_KEY_ADD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SENDING_APP_KEY_ADD", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SENDING_APP_KEY_ADD_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr SENDING_BLOCK_ACKNOWLEDGEMENT_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='SENDING_BLOCK_ACKNOWLEDGEMENT']"
			[Register ("SENDING_BLOCK_ACKNOWLEDGEMENT")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States SendingBlockAcknowledgement {
				get {
					if (SENDING_BLOCK_ACKNOWLEDGEMENT_jfieldId == IntPtr.Zero)
						SENDING_BLOCK_ACKNOWLEDGEMENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SENDING_BLOCK_ACKNOWLEDGEMENT", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SENDING_BLOCK_ACKNOWLEDGEMENT_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr SENDING_DEFAULT_TTL_GET_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='SENDING_DEFAULT_TTL_GET']"
			[Register ("SENDING_DEFAULT_TTL_GET")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States SendingDefaultTtlGet {
				get {
					if (SENDING_DEFAULT_TTL_GET_jfieldId == IntPtr.Zero)
						SENDING_DEFAULT_TTL_GET_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SENDING_DEFAULT_TTL_GET", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SENDING_DEFAULT_TTL_GET_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache slot for SENDING_NETWORK_TRANSMIT_SET, the last States constant bound here.
			/// </summary>
			static IntPtr SENDING_NETWORK_TRANSMIT_SET_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/field[@name='SENDING_NETWORK_TRANSMIT_SET']"
			[Register ("SENDING_NETWORK_TRANSMIT_SET")]
			public static global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States SendingNetworkTransmitSet {
				get {
					if (SENDING_NETWORK_TRANSMIT_SET_jfieldId == IntPtr.Zero)
						SENDING_NETWORK_TRANSMIT_SET_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SENDING_NETWORK_TRANSMIT_SET", "Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SENDING_NETWORK_TRANSMIT_SET_jfieldId);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Binding descriptor for ProvisioningState$States, paired with the managed States
			/// type. It serves States the same way the _members declared inside State serves State.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States", typeof (States));

			/// <summary>
			/// JNI class handle for States. Every field-ID and method-ID lookup inside States uses
			/// it.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Supplies States' member table to the base Java.Lang.Object.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The Java class handle of States, reported to the base type.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed States type, reported alongside ThresholdClass.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java States reference. It is internal, as with State, so instances
			/// only arrive from Java.
			/// </summary>
			internal States (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached method ID for States' getState()I. It is independent of State's id_getState
			/// because method IDs are per class.
			/// </summary>
			static IntPtr id_getState;
			// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/method[@name='getState' and count(parameter)=0]"
			public int State {
				[Register ("getState", "()I", "")]
				get {
					// Lazy method-ID lookup on States' class, done once and then reused.
					if (id_getState == IntPtr.Zero)
						id_getState = JNIEnv.GetMethodID (class_ref, "getState", "()I");
					// The int is taken from the specific States constant that this wrapper's
					// Handle refers to.
					return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getState);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/method[@name='fromStatusCode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromStatusCode", "(I)Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;", "")]
			public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States FromStatusCode (int statusCode)
			{
				// One stack slot for the single int argument of fromStatusCode.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is passed by value, so no Java object is created and nothing needs
				// freeing. That is why this method, unlike ValueOf, has no try/finally.
				__args [0] = new JniArgumentValue (statusCode);
				// Invokes the static Java method fromStatusCode(int), which returns a States
				// value. The mapping from a code to a constant happens entirely on the Java side.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromStatusCode.(I)Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;", __args);
				// Takes ownership of the returned local reference and yields the managed States
				// wrapper for it.
				return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;", "")]
			public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States ValueOf (string name)
			{
				// Builds the Java string argument. It is a local reference this method must
				// delete.
				IntPtr native_name = JNIEnv.NewString (name);
				// The finally releases the Java string whether valueOf succeeds or throws for a
				// name that matches no constant.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Resolves the static valueOf whose JNI signature returns
					// ProvisioningState$States.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;", __args);
					return global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the temporary string reference so that it does not stay in the JNI
					// local table.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState.States']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;", "")]
			public static unsafe global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States[] Values ()
			{
				// Copies every States constant into a managed array in the order Java's values()
				// returns them, and releases the Java array reference once the copy is made.
				return (global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$States;", null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.States));
			}

		}

		/// <summary>
		/// Binding descriptor for the outer abstract Java class itself. The constructor, class_ref
		/// and the threshold properties use it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState", typeof (ProvisioningState));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState']/constructor[@name='ProvisioningState' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ProvisioningState () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java instance is already bound to this object, so the
			// constructor returns instead of creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() makes the new Java object an instance of the Java class that
				// pairs with the actual managed subclass. The abstract Java base itself could not
				// be instantiated.
				var __ret = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Binds the new Java object's local reference to this managed peer and takes
				// ownership of it.
				SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor only after the handle is bound. Keeping
				// this order means Java calls made during construction can already find this
				// managed peer.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of executeSend. It is built once and reused
		/// for every registration.
		/// </summary>
		static Delegate cb_executeSend;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of ExecuteSend. The runtime calls it to obtain the
		/// native callback when it binds a Java subclass's executeSend to managed code.
		/// </summary>
		static Delegate GetExecuteSendHandler ()
		{
			// The cast to the marshal delegate type fixes the callback shape, two pointers in and
			// no result, matching the ()V Java method.
			if (cb_executeSend == null)
				cb_executeSend = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ExecuteSend);
			return cb_executeSend;
		}

		/// <summary>
		/// Entry point from Java. native__this is the Java object whose executeSend was called, and
		/// the managed override of ExecuteSend runs for its peer.
		/// </summary>
		static void n_ExecuteSend (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the JNI call frame and not to
			// managed code, so the peer lookup must not take or release it.
			global::Java.Lang.Object __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			((ProvisioningState) __this).ExecuteSend ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate through which Java's getState reaches the managed GetState override.
		/// </summary>
		static Delegate cb_getState;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of GetState. It returns the same delegate every time
		/// after the first call.
		/// </summary>
		static Delegate GetGetStateHandler ()
		{
			if (cb_getState == null)
				cb_getState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetState);
			return cb_getState;
		}

		/// <summary>
		/// Java expects an object reference back, so the callback returns an IntPtr and not a
		/// managed State.
		/// </summary>
		static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the State returned by the override into a new local reference
			// that Java receives as the method result.
			return JNIEnv.ToLocalJniHandle (((ProvisioningState) __this).GetState ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate through which Java's parseData(byte[]) reaches the managed ParseData
		/// override.
		/// </summary>
		static Delegate cb_parseData_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of ParseData. The cast to the marshal delegate type
		/// fixes the callback shape: two pointers and one reference in, a boolean out, matching the
		/// ([B)Z Java signature.
		/// </summary>
		static Delegate GetParseData_arrayBHandler ()
		{
			if (cb_parseData_arrayB == null)
				cb_parseData_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ParseData_arrayB);
			return cb_parseData_arrayB;
		}

		/// <summary>
		/// Receives a Java byte array, hands a managed copy of it to the override, and returns the
		/// override's boolean to Java.
		/// </summary>
		static bool n_ParseData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Java.Lang.Object __this = global::Java.Lang.Object.GetObject<global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java bytes into a new managed byte[]. DoNotTransfer leaves the
			// Java array reference owned by the caller.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override works on the managed copy, so any changes it makes to the bytes are not
			// yet visible to Java.
			bool __ret = ((ProvisioningState) __this).ParseData (p0);
			// Writes the managed bytes back into the Java array, so an override that sets p0[0] =
			// 1 leaves the Java caller's array with that value too. A null Java array yields a
			// null copy, and then there is nothing to write back.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState']/method[@name='executeSend' and count(parameter)=0]"
		[Register ("executeSend", "()V", "GetExecuteSendHandler")]
		public abstract void ExecuteSend ();

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState']/method[@name='getState' and count(parameter)=0]"
		[Register ("getState", "()Lno/obnodor/android/meshprovisioner/provisionerstates/ProvisioningState$State;", "GetGetStateHandler")]
		public abstract global::NO.Obnodor.Android.Meshprovisioner.Provisionerstates.ProvisioningState.State GetState ();

		// Metadata.xml XPath method reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.provisionerstates']/class[@name='ProvisioningState']/method[@name='parseData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("parseData", "([B)Z", "GetParseData_arrayBHandler")]
		public abstract bool ParseData (byte[] p0);

		/// <summary>
		/// JNI class handle for the outer abstract class, taken from its _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Supplies the outer class's member table to the base Java.Lang.Object.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class this abstract wrapper binds.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type paired with that Java class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object without creating a new one. Subclasses chain to it
		/// when the runtime binds a managed peer to a Java instance it was handed.
		/// </summary>
		protected ProvisioningState (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
