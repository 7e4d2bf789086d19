/*
 * Holds the opcodes of configuration messages as C# constants that match fields of the Java class
 * named by _members, together with the same peer plumbing as the other opcode classes. The values
 * are compiled into callers as literals, so reading one makes no Java call. Most lie in
 * 32768–32846 (0x8000–0x804E), above short.MaxValue of 32767, which is why they are int, and each
 * has bit 15 set. Five are small: ConfigAppkeyAdd 0, ConfigAppkeyUpdate 1,
 * ConfigCompositionDataStatus 2, ConfigModelPublicationSet 3 and ConfigHeartbeatPublicationStatus
 * 6, three of them typed sbyte.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Opcodes {
	[global::Android.Runtime.Register ("no/obnodor/android/meshprovisioner/opcodes/ConfigMessageOpCodes", DoNotGenerateAcw=true)]
	public partial class ConfigMessageOpCodes : global::Java.Lang.Object {

		/// <summary>
		/// Gives other code in this assembly the JNI class handle, for example to name the class in
		/// further JNI calls. The handle stays owned by the peer type inside _members, so callers
		/// must neither delete it nor keep it beyond that table's life.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Every JNI lookup that base-class code makes for this type goes through the table
		/// returned here; it is the same static instance for every object of the class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members return values taken from _members, so they always agree with the
		/// JNI class name that the table was built from.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// When the runtime type equals this, base-class code may call the Java method on this
		/// exact class; a managed subclass makes the two types differ and calls are dispatched
		/// virtually.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, e.g. one produced by a Java call; transfer decides
		/// whether the wrapper owns the incoming reference. Being protected, it can only be reached
		/// from this class or a subclass.
		/// </summary>
		protected ConfigMessageOpCodes (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The table is built once per type and shared; the constants below do not use it. They are
		/// listed alphabetically, not by value, so 32824 (ConfigHeartbeatPublicationGet) appears
		/// before 32789 (ConfigKeyRefreshPhaseGet). Within the large range the values skip
		/// 32772–32775 and 32815–32823. Example: ConfigModelAppBind is 32829, that is 32768 + 61 or
		/// 0x803D, followed by ConfigModelAppStatus 32830 (0x803E) and ConfigModelAppUnbind 32831
		/// (0x803F).
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/opcodes/ConfigMessageOpCodes", typeof (ConfigMessageOpCodes));

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_APPKEY_ADD']"
		[Register ("CONFIG_APPKEY_ADD")]
		public const sbyte ConfigAppkeyAdd = (sbyte) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_APPKEY_DELETE']"
		[Register ("CONFIG_APPKEY_DELETE")]
		public const int ConfigAppkeyDelete = (int) 32768;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_APPKEY_GET']"
		[Register ("CONFIG_APPKEY_GET")]
		public const int ConfigAppkeyGet = (int) 32769;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_APPKEY_LIST']"
		[Register ("CONFIG_APPKEY_LIST")]
		public const int ConfigAppkeyList = (int) 32770;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_APPKEY_STATUS']"
		[Register ("CONFIG_APPKEY_STATUS")]
		public const int ConfigAppkeyStatus = (int) 32771;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_APPKEY_UPDATE']"
		[Register ("CONFIG_APPKEY_UPDATE")]
		public const int ConfigAppkeyUpdate = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_BEACON_GET']"
		[Register ("CONFIG_BEACON_GET")]
		public const int ConfigBeaconGet = (int) 32777;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_BEACON_SET']"
		[Register ("CONFIG_BEACON_SET")]
		public const int ConfigBeaconSet = (int) 32778;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_BEACON_STATUS']"
		[Register ("CONFIG_BEACON_STATUS")]
		public const int ConfigBeaconStatus = (int) 32779;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_COMPOSITION_DATA_GET']"
		[Register ("CONFIG_COMPOSITION_DATA_GET")]
		public const int ConfigCompositionDataGet = (int) 32776;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_COMPOSITION_DATA_STATUS']"
		[Register ("CONFIG_COMPOSITION_DATA_STATUS")]
		public const sbyte ConfigCompositionDataStatus = (sbyte) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_DEFAULT_TTL_GET']"
		[Register ("CONFIG_DEFAULT_TTL_GET")]
		public const int ConfigDefaultTtlGet = (int) 32780;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_DEFAULT_TTL_SET']"
		[Register ("CONFIG_DEFAULT_TTL_SET")]
		public const int ConfigDefaultTtlSet = (int) 32781;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_DEFAULT_TTL_STATUS']"
		[Register ("CONFIG_DEFAULT_TTL_STATUS")]
		public const int ConfigDefaultTtlStatus = (int) 32782;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_FRIEND_GET']"
		[Register ("CONFIG_FRIEND_GET")]
		public const int ConfigFriendGet = (int) 32783;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_FRIEND_SET']"
		[Register ("CONFIG_FRIEND_SET")]
		public const int ConfigFriendSet = (int) 32784;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_FRIEND_STATUS']"
		[Register ("CONFIG_FRIEND_STATUS")]
		public const int ConfigFriendStatus = (int) 32785;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_GATT_PROXY_GET']"
		[Register ("CONFIG_GATT_PROXY_GET")]
		public const int ConfigGattProxyGet = (int) 32786;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_GATT_PROXY_SET']"
		[Register ("CONFIG_GATT_PROXY_SET")]
		public const int ConfigGattProxySet = (int) 32787;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_GATT_PROXY_STATUS']"
		[Register ("CONFIG_GATT_PROXY_STATUS")]
		public const int ConfigGattProxyStatus = (int) 32788;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_HEARTBEAT_PUBLICATION_GET']"
		[Register ("CONFIG_HEARTBEAT_PUBLICATION_GET")]
		public const int ConfigHeartbeatPublicationGet = (int) 32824;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_HEARTBEAT_PUBLICATION_SET']"
		[Register ("CONFIG_HEARTBEAT_PUBLICATION_SET")]
		public const int ConfigHeartbeatPublicationSet = (int) 32825;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_HEARTBEAT_PUBLICATION_STATUS']"
		[Register ("CONFIG_HEARTBEAT_PUBLICATION_STATUS")]
		public const int ConfigHeartbeatPublicationStatus = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_HEARTBEAT_SUBSCRIPTION_GET']"
		[Register ("CONFIG_HEARTBEAT_SUBSCRIPTION_GET")]
		public const int ConfigHeartbeatSubscriptionGet = (int) 32826;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_HEARTBEAT_SUBSCRIPTION_SET']"
		[Register ("CONFIG_HEARTBEAT_SUBSCRIPTION_SET")]
		public const int ConfigHeartbeatSubscriptionSet = (int) 32827;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_HEARTBEAT_SUBSCRIPTION_STATUS']"
		[Register ("CONFIG_HEARTBEAT_SUBSCRIPTION_STATUS")]
		public const int ConfigHeartbeatSubscriptionStatus = (int) 32828;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_KEY_REFRESH_PHASE_GET']"
		[Register ("CONFIG_KEY_REFRESH_PHASE_GET")]
		public const int ConfigKeyRefreshPhaseGet = (int) 32789;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_KEY_REFRESH_PHASE_SET']"
		[Register ("CONFIG_KEY_REFRESH_PHASE_SET")]
		public const int ConfigKeyRefreshPhaseSet = (int) 32790;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_KEY_REFRESH_PHASE_STATUS']"
		[Register ("CONFIG_KEY_REFRESH_PHASE_STATUS")]
		public const int ConfigKeyRefreshPhaseStatus = (int) 32791;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_LOW_POWER_NODE_POLLTIMEOUT_GET']"
		[Register ("CONFIG_LOW_POWER_NODE_POLLTIMEOUT_GET")]
		public const int ConfigLowPowerNodePolltimeoutGet = (int) 32813;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_LOW_POWER_NODE_POLLTIMEOUT_SET']"
		[Register ("CONFIG_LOW_POWER_NODE_POLLTIMEOUT_SET")]
		public const int ConfigLowPowerNodePolltimeoutSet = (int) 32814;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_MODEL_APP_BIND']"
		[Register ("CONFIG_MODEL_APP_BIND")]
		public const int ConfigModelAppBind = (int) 32829;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_MODEL_APP_STATUS']"
		[Register ("CONFIG_MODEL_APP_STATUS")]
		public const int ConfigModelAppStatus = (int) 32830;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_MODEL_APP_UNBIND']"
		[Register ("CONFIG_MODEL_APP_UNBIND")]
		public const int ConfigModelAppUnbind = (int) 32831;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_MODEL_PUBLICATION_GET']"
		[Register ("CONFIG_MODEL_PUBLICATION_GET")]
		public const int ConfigModelPublicationGet = (int) 32792;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_MODEL_PUBLICATION_SET']"
		[Register ("CONFIG_MODEL_PUBLICATION_SET")]
		public const sbyte ConfigModelPublicationSet = (sbyte) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_MODEL_PUBLICATION_STATUS']"
		[Register ("CONFIG_MODEL_PUBLICATION_STATUS")]
		public const int ConfigModelPublicationStatus = (int) 32793;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_MODEL_PUBLICATION_VIRTUAL_ADDRESS_SET']"
		[Register ("CONFIG_MODEL_PUBLICATION_VIRTUAL_ADDRESS_SET")]
		public const int ConfigModelPublicationVirtualAddressSet = (int) 32794;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_MODEL_SUBSCRIPTION_ADD']"
		[Register ("CONFIG_MODEL_SUBSCRIPTION_ADD")]
		public const int ConfigModelSubscriptionAdd = (int) 32795;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_MODEL_SUBSCRIPTION_DELETE']"
		[Register ("CONFIG_MODEL_SUBSCRIPTION_DELETE")]
		public const int ConfigModelSubscriptionDelete = (int) 32796;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_MODEL_SUBSCRIPTION_DELETE_ALL']"
		[Register ("CONFIG_MODEL_SUBSCRIPTION_DELETE_ALL")]
		public const int ConfigModelSubscriptionDeleteAll = (int) 32797;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_MODEL_SUBSCRIPTION_OVERWRITE']"
		[Register ("CONFIG_MODEL_SUBSCRIPTION_OVERWRITE")]
		public const int ConfigModelSubscriptionOverwrite = (int) 32798;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_MODEL_SUBSCRIPTION_STATUS']"
		[Register ("CONFIG_MODEL_SUBSCRIPTION_STATUS")]
		public const int ConfigModelSubscriptionStatus = (int) 32799;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_MODEL_SUBSCRIPTION_VIRTUAL_ADDRESS_ADD']"
		[Register ("CONFIG_MODEL_SUBSCRIPTION_VIRTUAL_ADDRESS_ADD")]
		public const int ConfigModelSubscriptionVirtualAddressAdd = (int) 32800;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_MODEL_SUBSCRIPTION_VIRTUAL_ADDRESS_DELETE']"
		[Register ("CONFIG_MODEL_SUBSCRIPTION_VIRTUAL_ADDRESS_DELETE")]
		public const int ConfigModelSubscriptionVirtualAddressDelete = (int) 32801;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_MODEL_SUBSCRIPTION_VIRTUAL_ADDRESS_OVERWRITE']"
		[Register ("CONFIG_MODEL_SUBSCRIPTION_VIRTUAL_ADDRESS_OVERWRITE")]
		public const int ConfigModelSubscriptionVirtualAddressOverwrite = (int) 32802;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_NETKEY_ADD']"
		[Register ("CONFIG_NETKEY_ADD")]
		public const int ConfigNetkeyAdd = (int) 32832;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_NETKEY_DELETE']"
		[Register ("CONFIG_NETKEY_DELETE")]
		public const int ConfigNetkeyDelete = (int) 32833;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_NETKEY_GET']"
		[Register ("CONFIG_NETKEY_GET")]
		public const int ConfigNetkeyGet = (int) 32834;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_NETKEY_LIST']"
		[Register ("CONFIG_NETKEY_LIST")]
		public const int ConfigNetkeyList = (int) 32835;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_NETKEY_STATUS']"
		[Register ("CONFIG_NETKEY_STATUS")]
		public const int ConfigNetkeyStatus = (int) 32836;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_NETKEY_UPDATE']"
		[Register ("CONFIG_NETKEY_UPDATE")]
		public const int ConfigNetkeyUpdate = (int) 32837;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_NETWORK_TRANSMIT_GET']"
		[Register ("CONFIG_NETWORK_TRANSMIT_GET")]
		public const int ConfigNetworkTransmitGet = (int) 32803;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_NETWORK_TRANSMIT_SET']"
		[Register ("CONFIG_NETWORK_TRANSMIT_SET")]
		public const int ConfigNetworkTransmitSet = (int) 32804;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_NETWORK_TRANSMIT_STATUS']"
		[Register ("CONFIG_NETWORK_TRANSMIT_STATUS")]
		public const int ConfigNetworkTransmitStatus = (int) 32805;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_NODE_IDENTITY_GET']"
		[Register ("CONFIG_NODE_IDENTITY_GET")]
		public const int ConfigNodeIdentityGet = (int) 32838;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_NODE_IDENTITY_SET']"
		[Register ("CONFIG_NODE_IDENTITY_SET")]
		public const int ConfigNodeIdentitySet = (int) 32839;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_NODE_IDENTITY_STATUS']"
		[Register ("CONFIG_NODE_IDENTITY_STATUS")]
		public const int ConfigNodeIdentityStatus = (int) 32840;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_NODE_RESET']"
		[Register ("CONFIG_NODE_RESET")]
		public const int ConfigNodeReset = (int) 32841;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_NODE_RESET_STATUS']"
		[Register ("CONFIG_NODE_RESET_STATUS")]
		public const int ConfigNodeResetStatus = (int) 32842;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_RELAY_GET']"
		[Register ("CONFIG_RELAY_GET")]
		public const int ConfigRelayGet = (int) 32806;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_RELAY_SET']"
		[Register ("CONFIG_RELAY_SET")]
		public const int ConfigRelaySet = (int) 32807;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_RELAY_STATUS']"
		[Register ("CONFIG_RELAY_STATUS")]
		public const int ConfigRelayStatus = (int) 32808;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_SIG_MODEL_APP_GET']"
		[Register ("CONFIG_SIG_MODEL_APP_GET")]
		public const int ConfigSigModelAppGet = (int) 32843;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_SIG_MODEL_APP_LIST']"
		[Register ("CONFIG_SIG_MODEL_APP_LIST")]
		public const int ConfigSigModelAppList = (int) 32844;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_SIG_MODEL_SUBSCRIPTION_GET']"
		[Register ("CONFIG_SIG_MODEL_SUBSCRIPTION_GET")]
		public const int ConfigSigModelSubscriptionGet = (int) 32809;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_SIG_MODEL_SUBSCRIPTION_LIST']"
		[Register ("CONFIG_SIG_MODEL_SUBSCRIPTION_LIST")]
		public const int ConfigSigModelSubscriptionList = (int) 32810;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_VENDOR_MODEL_APP_GET']"
		[Register ("CONFIG_VENDOR_MODEL_APP_GET")]
		public const int ConfigVendorModelAppGet = (int) 32845;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_VENDOR_MODEL_APP_LIST']"
		[Register ("CONFIG_VENDOR_MODEL_APP_LIST")]
		public const int ConfigVendorModelAppList = (int) 32846;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_VENDOR_MODEL_SUBSCRIPTION_GET']"
		[Register ("CONFIG_VENDOR_MODEL_SUBSCRIPTION_GET")]
		public const int ConfigVendorModelSubscriptionGet = (int) 32811;

		// Metadata.xml XPath field reference: path="/api/package[@name='no.obnodor.android.meshprovisioner.opcodes']/class[@name='ConfigMessageOpCodes']/field[@name='CONFIG_VENDOR_MODEL_SUBSCRIPTION_LIST']"
		[Register ("CONFIG_VENDOR_MODEL_SUBSCRIPTION_LIST")]
		public const int ConfigVendorModelSubscriptionList = (int) 32812;

		/// <summary>
		/// Creates a new Java instance via the no-argument Java constructor. The sbyte constants
		/// above (values 0, 2 and 3, matching Java byte fields) widen implicitly to int, so they
		/// compare directly with int opcodes and can sit beside the int constants as case labels in
		/// one int switch, because no two values in this class are equal.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe ConfigMessageOpCodes () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists and is bound to this
			// wrapper, so the creation steps must not run a second time.
			if (Handle != IntPtr.Zero)
				return;


			// Passing GetType() rather than the declared type makes a managed subclass get the
			// Java class registered for it; "()V" selects the constructor with no arguments.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef lets the wrapper take over the local reference from the start call
			// and keep a reference of its own; this must happen before the finish call.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes construction with the same signature as the start call, now that the handle
			// is bound to this wrapper.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
