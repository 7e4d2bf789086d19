/*
 * Holds the integer opcodes of application-level messages as C# constants that mirror fields of a
 * Java class, plus the peer plumbing that lets managed code wrap or create that class. Because
 * they are const, their values are copied into calling assemblies at build time, so changing one
 * here does not reach code already compiled. Most values lie between 33281 and 33439
 * (0x8201–0x829F); SceneStatus alone is small, at 94 (0x5E). Within a group the Get, Set,
 * SetUnacknowledged and Status codes mostly sit in a row, e.g. GenericOnOff 33281–33284 and
 * GenericLevel 33285–33288.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Opcodes {
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/opcodes/ApplicationMessageOpCodes", DoNotGenerateAcw=true)]
	public partial class ApplicationMessageOpCodes : global::Java.Lang.Object {

		/// <summary>
		/// Returns the JNI class handle held by _members; the handle belongs to that table, so code
		/// using it must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands base-class code the member table it uses for every JNI lookup on this type;
		/// returning a different table would send those lookups to another Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Paired with ThresholdType: when the instance's runtime type equals ThresholdType,
		/// base-class calls can target this exact Java class instead of dispatching virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type registered with _members, which is this class; a managed
		/// subclass differs from it, and that difference is how subclass instances are told apart.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as one returned from a Java call; transfer
		/// says whether the wrapper takes over the incoming reference or leaves it with the caller.
		/// </summary>
		protected ApplicationMessageOpCodes (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Static and readonly, so one table per type is shared by every instance. The opcodes
		/// below need nothing from it, being compile-time constants. Not every group runs in a row:
		/// LightHsl Get is 33389 while its Set, SetUnacknowledged and Status are 33398–33400, and
		/// Scene Delete and DeleteUnacknowledged sit at 33438–33439, apart from the other Scene
		/// codes at 33345–33351. No two constants share a value, so all can be case labels in one
		/// switch.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/opcodes/ApplicationMessageOpCodes", typeof (ApplicationMessageOpCodes));

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='GENERIC_LEVEL_GET']"
		[Register ("GENERIC_LEVEL_GET")]
		public const int GenericLevelGet = (int) 33285;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='GENERIC_LEVEL_SET']"
		[Register ("GENERIC_LEVEL_SET")]
		public const int GenericLevelSet = (int) 33286;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='GENERIC_LEVEL_SET_UNACKNOWLEDGED']"
		[Register ("GENERIC_LEVEL_SET_UNACKNOWLEDGED")]
		public const int GenericLevelSetUnacknowledged = (int) 33287;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='GENERIC_LEVEL_STATUS']"
		[Register ("GENERIC_LEVEL_STATUS")]
		public const int GenericLevelStatus = (int) 33288;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='GENERIC_ON_OFF_GET']"
		[Register ("GENERIC_ON_OFF_GET")]
		public const int GenericOnOffGet = (int) 33281;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='GENERIC_ON_OFF_SET']"
		[Register ("GENERIC_ON_OFF_SET")]
		public const int GenericOnOffSet = (int) 33282;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='GENERIC_ON_OFF_SET_UNACKNOWLEDGED']"
		[Register ("GENERIC_ON_OFF_SET_UNACKNOWLEDGED")]
		public const int GenericOnOffSetUnacknowledged = (int) 33283;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='GENERIC_ON_OFF_STATUS']"
		[Register ("GENERIC_ON_OFF_STATUS")]
		public const int GenericOnOffStatus = (int) 33284;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='LIGHT_CTL_GET']"
		[Register ("LIGHT_CTL_GET")]
		public const int LightCtlGet = (int) 33373;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='LIGHT_CTL_SET']"
		[Register ("LIGHT_CTL_SET")]
		public const int LightCtlSet = (int) 33374;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='LIGHT_CTL_SET_UNACKNOWLEDGED']"
		[Register ("LIGHT_CTL_SET_UNACKNOWLEDGED")]
		public const int LightCtlSetUnacknowledged = (int) 33375;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='LIGHT_CTL_STATUS']"
		[Register ("LIGHT_CTL_STATUS")]
		public const int LightCtlStatus = (int) 33376;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='LIGHT_HSL_GET']"
		[Register ("LIGHT_HSL_GET")]
		public const int LightHslGet = (int) 33389;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='LIGHT_HSL_SET']"
		[Register ("LIGHT_HSL_SET")]
		public const int LightHslSet = (int) 33398;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='LIGHT_HSL_SET_UNACKNOWLEDGED']"
		[Register ("LIGHT_HSL_SET_UNACKNOWLEDGED")]
		public const int LightHslSetUnacknowledged = (int) 33399;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='LIGHT_HSL_STATUS']"
		[Register ("LIGHT_HSL_STATUS")]
		public const int LightHslStatus = (int) 33400;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='LIGHT_LIGHTNESS_GET']"
		[Register ("LIGHT_LIGHTNESS_GET")]
		public const int LightLightnessGet = (int) 33355;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='LIGHT_LIGHTNESS_SET']"
		[Register ("LIGHT_LIGHTNESS_SET")]
		public const int LightLightnessSet = (int) 33356;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='LIGHT_LIGHTNESS_SET_UNACKNOWLEDGED']"
		[Register ("LIGHT_LIGHTNESS_SET_UNACKNOWLEDGED")]
		public const int LightLightnessSetUnacknowledged = (int) 33357;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='LIGHT_LIGHTNESS_STATUS']"
		[Register ("LIGHT_LIGHTNESS_STATUS")]
		public const int LightLightnessStatus = (int) 33358;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='SCENE_DELETE']"
		[Register ("SCENE_DELETE")]
		public const int SceneDelete = (int) 33438;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='SCENE_DELETE_UNACKNOWLEDGED']"
		[Register ("SCENE_DELETE_UNACKNOWLEDGED")]
		public const int SceneDeleteUnacknowledged = (int) 33439;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='SCENE_GET']"
		[Register ("SCENE_GET")]
		public const int SceneGet = (int) 33345;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='SCENE_RECALL']"
		[Register ("SCENE_RECALL")]
		public const int SceneRecall = (int) 33346;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='SCENE_RECALL_UNACKNOWLEDGED']"
		[Register ("SCENE_RECALL_UNACKNOWLEDGED")]
		public const int SceneRecallUnacknowledged = (int) 33347;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='SCENE_REGISTER_GET']"
		[Register ("SCENE_REGISTER_GET")]
		public const int SceneRegisterGet = (int) 33348;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='SCENE_REGISTER_STATUS']"
		[Register ("SCENE_REGISTER_STATUS")]
		public const int SceneRegisterStatus = (int) 33349;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='SCENE_STATUS']"
		[Register ("SCENE_STATUS")]
		public const int SceneStatus = (int) 94;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='SCENE_STORE']"
		[Register ("SCENE_STORE")]
		public const int SceneStore = (int) 33350;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ApplicationMessageOpCodes']/field[@name='SCENE_STORE_UNACKNOWLEDGED']"
		[Register ("SCENE_STORE_UNACKNOWLEDGED")]
		public const int SceneStoreUnacknowledged = (int) 33351;

		/// <summary>
		/// Builds a fresh Java instance through the no-argument constructor; nothing else in this
		/// class needs an instance, since every opcode is a static constant.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe ApplicationMessageOpCodes () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle already exists, which is the case when the Java side
			// constructed the object first and is now binding this wrapper; running the steps
			// below again would make a second Java object.
			if (Handle != IntPtr.Zero)
				return;


			// GetType() is passed instead of the declared type so that a managed subclass gets the
			// Java class registered for it; "()V" picks the no-argument constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The wrapper takes over the local reference returned by the start call and keeps its
			// own reference, so the local one must not be used after this line.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same signature; it runs after SetHandle so that the
			// Java object is already tied to this wrapper when construction finishes.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
