/*
 * Holds immutable snapshots of gateway and household settings, plus the data-contract types that
 * carry household and panelist profiles in serialized form. Each read-only class copies a mutable
 * object in its constructor and can rebuild a fresh mutable copy on request, so callers can share
 * snapshots without one holder's edits reaching another. The data-contract types keep the raw
 * serialized values (fractional numbers and strings) and expose typed views that are computed on
 * read or refreshed by a setter. Equality and hashing on the snapshots compare field values, with
 * device lists compared without regard to order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using Utils.Common;


namespace Wearable.Common
{

    /// <summary>
    /// Value snapshot of a GatewayConfiguration whose members are fixed at construction.
    /// </summary>
    public class ReadOnlyGatewayConfiguration
    {

        public ReadOnlyAppInstallInfoResponseData Data { get; }

        public string PanelistId { get; }

        public string HouseholdId { get; }

        public ReadOnlyCollection<ReadOnlyGatewayDeviceConfig> Devices { get; }


        public ReadOnlyGatewayConfiguration(GatewayConfiguration config)
        {
            // A null Data stays null instead of being wrapped, so ToGatewayConfiguration gives
            // back null for it as well.
            Data = config.Data == null ? null : new ReadOnlyAppInstallInfoResponseData(config.Data);
            PanelistId = config.PanelistId;
            HouseholdId = config.HouseholdId;
            // Builds a new list of per-device snapshots, so later changes to config.Devices do not
            // show here; a null list stays null.
            Devices = config.Devices?.Select(d => new ReadOnlyGatewayDeviceConfig(d)).ToList().AsReadOnly();
        }

        /// <summary>
        /// Goes through the protected helper so the extended subclass can fill the shared fields
        /// the same way before adding its own.
        /// </summary>
        public GatewayConfiguration ToGatewayConfiguration() => CopyToGatewayConfig(new GatewayConfiguration());

        public override bool Equals(object obj)
        {
            if (!(obj is ReadOnlyGatewayConfiguration cfg))
                return false;

            // Devices are matched as sets: every device on each side needs an equal device on the
            // other, in any order. Duplicates are not counted, so [A, A] equals [A]. A null list
            // equals an empty one: with Devices null the first device test passes, and
            // cfg.Devices.All over an empty list is true.
            return (Data?.Equals(cfg.Data) ?? cfg.Data == null) && string.Equals(PanelistId, cfg.PanelistId)
                && string.Equals(HouseholdId, cfg.HouseholdId)
                && (Devices?.All(d => cfg.Devices?.Any(cfgD => d.Equals(cfgD)) == true) ?? true)
                && (cfg.Devices?.All(cfgD => Devices?.Any(d => cfgD.Equals(d)) == true) ?? true);
        }

        /// <summary>
        /// The device hashes are summed, so their order does not change the result, and unchecked
        /// lets the sum wrap instead of throwing. The parts are then XORed, with null members
        /// counting as 0.
        /// </summary>
        public override int GetHashCode() => (Data?.GetHashCode() ?? 0)
            ^ (PanelistId?.GetHashCode() ?? 0)
            ^ (HouseholdId?.GetHashCode() ?? 0)
            ^ (Devices?.Aggregate(0, (sum, d) => unchecked(sum + d.GetHashCode())) ?? 0);

        /// <summary>
        /// Fills the given object and returns that same instance. Devices become new
        /// GatewayDeviceConfig objects, so the result shares no device objects with this snapshot.
        /// </summary>
        protected GatewayConfiguration CopyToGatewayConfig(GatewayConfiguration gwConfig)
        {
            gwConfig.Data = Data?.ToAppInstallInfoResponseData();
            gwConfig.PanelistId = PanelistId;
            gwConfig.HouseholdId = HouseholdId;
            gwConfig.Devices = Devices?.Select(d => new GatewayDeviceConfig()
            {
                Address = d.Address,
                Id = d.Id,
                Key = d.Key,
                KeyTime = d.KeyTime
            }).ToList();
            return gwConfig;
        }
    }

    /// <summary>
    /// Immutable copy of one device's id, mesh address, key and key time.
    /// </summary>
    public sealed class ReadOnlyGatewayDeviceConfig
    {
        public string Id { get; }

        public int Address { get; }

        public string Key { get; }

        public long KeyTime { get; }

        public ReadOnlyGatewayDeviceConfig(GatewayDeviceConfig deviceCfg)
        {
            Id = deviceCfg.Id;
            Address = deviceCfg.Address;
            Key = deviceCfg.Key;
            KeyTime = deviceCfg.KeyTime;
        }

        public GatewayDeviceConfig ToGatewayDeviceConfig() => new GatewayDeviceConfig()
        {
            Id = Id,
            Address = Address,
            Key = Key,
            KeyTime = KeyTime
        };

        public override bool Equals(object obj)
        {
            // Only another ReadOnlyGatewayDeviceConfig can be equal, and all four fields must
            // match, with strings compared by ordinal value.
            return obj is ReadOnlyGatewayDeviceConfig d
                && string.Equals(Id, d.Id)
                && Address == d.Address
                && string.Equals(Key, d.Key)
                && KeyTime == d.KeyTime;
        }

        public override int GetHashCode() => (Id?.GetHashCode() ?? 0)
            ^ Address.GetHashCode() ^ (Key?.GetHashCode() ?? 0) ^ KeyTime.GetHashCode();
    }

    /// <summary>
    /// Adds the private key, the certificate chain and the renewal settings to the base snapshot.
    /// </summary>
    public sealed class ReadOnlyGatewayExtendedConfiguration : ReadOnlyGatewayConfiguration
    {
        public string PrivateKey { get; }

        public string RootCertificate { get; }

        public string IntermediateCertificate { get; }

        public string ClientCertificate { get; }

        public DateTime ExpirationDateTime { get; }

        public int? RenewDaysWindow { get; }

        public ReadOnlyGatewayExtendedConfiguration(GatewayExtendedConfiguration config)
            : base(config)
        {
            PrivateKey = config.PrivateKey;
            RootCertificate = config.RootCertificate;
            IntermediateCertificate = config.IntermediateCertificate;
            ClientCertificate = config.ClientCertificate;
            ExpirationDateTime = config.ExpirationDateTime;
            RenewDaysWindow = config.RenewDaysWindow;
        }

        /// <summary>
        /// The argument is typed as GatewayExtendedConfiguration, so overload resolution picks the
        /// private helper below and not the protected base one.
        /// </summary>
        public GatewayExtendedConfiguration ToGatewayExtendedConfiguration() => CopyToGatewayConfig(new GatewayExtendedConfiguration());

        private GatewayExtendedConfiguration CopyToGatewayConfig(GatewayExtendedConfiguration gwConfig)
        {
            // Fills the shared fields first and then the extended ones, all on the same object
            // that is returned.
            base.CopyToGatewayConfig(gwConfig);
            gwConfig.PrivateKey = PrivateKey;
            gwConfig.RootCertificate = RootCertificate;
            gwConfig.IntermediateCertificate = IntermediateCertificate;
            gwConfig.ClientCertificate = ClientCertificate;
            gwConfig.ExpirationDateTime = ExpirationDateTime;
            gwConfig.RenewDaysWindow = RenewDaysWindow;
            return gwConfig;
        }

        public override bool Equals(object obj)
        {
            // The base comparison runs first and already accepts any ReadOnlyGatewayConfiguration,
            // so the type test here is what demands both sides be extended.
            return base.Equals(obj)
                && obj is ReadOnlyGatewayExtendedConfiguration cfg
                && string.Equals(PrivateKey, cfg.PrivateKey)
                && string.Equals(RootCertificate, cfg.RootCertificate)
                && string.Equals(IntermediateCertificate, cfg.IntermediateCertificate)
                && string.Equals(ClientCertificate, cfg.ClientCertificate)
                && ExpirationDateTime == cfg.ExpirationDateTime
                && RenewDaysWindow == cfg.RenewDaysWindow;
        }

        public override int GetHashCode()
        {
            // Extends the base hash by XORing in each extra field. A null RenewDaysWindow adds
            // int.MaxValue rather than 0.
            return base.GetHashCode()
                ^ (PrivateKey?.GetHashCode() ?? 0)
                ^ (RootCertificate?.GetHashCode() ?? 0)
                ^ (IntermediateCertificate?.GetHashCode() ?? 0)
                ^ (ClientCertificate?.GetHashCode() ?? 0)
                ^ ExpirationDateTime.GetHashCode()
                ^ (RenewDaysWindow?.GetHashCode() ?? int.MaxValue);
        }
    }

    /// <summary>
    /// Immutable view of a HouseholdProfile, built from it and turned back into one by
    /// ToHouseholdProfile.
    /// </summary>
    public sealed class ReadOnlyHouseholdProfile
    {
        public string HouseholdId { get; }

        public double HouseholdIdFrac { get; }

        public ReadOnlyCollection<ReadOnlyHouseholdPanelistProfile> Panelists { get; }

        public ReadOnlyDictionary<string, float> LeaderboardFrac { get; }

        public ReadOnlyDictionary<string, int> Leaderboard { get; }

        public ReadOnlyCollection<string> Tags { get; }

        public ReadOnlyHouseholdProfile(HouseholdProfile profile)
        {
            HouseholdId = profile.HouseholdId;
            HouseholdIdFrac = profile.HouseholdIdFrac;
            // Each panelist is wrapped in its own read-only profile, and a null list stays null.
            Panelists = profile.Panelists?.Select(p => new ReadOnlyHouseholdPanelistProfile(p)).ToList()?.AsReadOnly();
            // Both dictionaries are copied into new ones before wrapping, so edits to the source
            // profile's dictionaries do not reach this view.
            LeaderboardFrac = profile.LeaderboardFrac  == null ? null :
                new ReadOnlyDictionary<string, float>(profile.LeaderboardFrac.ToDictionary(kvp => kvp.Key, kvp => kvp.Value));
            Leaderboard = profile.Leaderboard == null ? null :
                new ReadOnlyDictionary<string, int>(profile.Leaderboard.ToDictionary(kvp => kvp.Key, kvp => kvp.Value));
            // List.AsReadOnly wraps the source list without copying it, so later changes to
            // profile.Tags still show through Tags.
            Tags = profile.Tags?.AsReadOnly();
        }

        /// <summary>
        /// HouseholdId and Leaderboard are not assigned here. The new profile derives HouseholdId
        /// from HouseholdIdFrac and rebuilds Leaderboard in its LeaderboardFrac setter.
        /// </summary>
        public HouseholdProfile ToHouseholdProfile() => new HouseholdProfile()
        {
            HouseholdIdFrac = HouseholdIdFrac,
            Panelists = Panelists?.Select(p => p.ToPanelistProfile()).ToList(),
            LeaderboardFrac = LeaderboardFrac?.ToDictionary(kvp => kvp.Key, kvp => kvp.Value),
            Tags = Tags?.ToList()
        };
    }

    [DataContract]
    public sealed class HouseholdProfile
    {
        /// <summary>
        /// Tag values that mark a household for passive login, checked against the contents of
        /// Tags.
        /// </summary>
        public static readonly ReadOnlyCollection<string> TagsPassiveLogin = Array.AsReadOnly(new string[] { "PLI", "PLIFF" });

        public const string TagTestBed = "TESTBED";

        public const string TagSubminute = "SUB_DC";

        public const string TagWearableBetaAndProduction = "WRBLE";

        /// <summary>
        /// The household id arrives as a JSON number and is kept as a double. HouseholdId turns it
        /// into text.
        /// </summary>
        [DataMember(Name = "householdId")]
        public double HouseholdIdFrac { get; set; }

        [IgnoreDataMember]
        public string HouseholdId => Convert.ToInt64(HouseholdIdFrac).ToString();

        [DataMember(Name = "panelists")]
        public List<HouseholdPanelistProfile> Panelists { get; set; }

        private Dictionary<string, float> leaderboardFrac;

        [DataMember(Name = "leaderboard")]
        public Dictionary<string, float> LeaderboardFrac
        {
            get { return leaderboardFrac; }
            set
            {
                leaderboardFrac = value;
                // Keeps Leaderboard in step with every assignment, including one made during
                // deserialization. Convert.ToInt32 rounds each score with ties going to the even
                // number, so 2.5 becomes 2 and 3.5 becomes 4. Assigning null clears both.
                Leaderboard = leaderboardFrac?.ToDictionary(kvp => kvp.Key, kvp => Convert.ToInt32(kvp.Value));
            }
        }

        /// <summary>
        /// Read-only from outside, because it is only ever derived from LeaderboardFrac.
        /// </summary>
        [IgnoreDataMember]
        public Dictionary<string, int> Leaderboard { get; private set; }

        [DataMember(Name = "householdTag")]
        public List<string> Tags { get; set; }

        public HouseholdProfile() { }

    }

    [DataContract]
    public sealed class HouseholdPanelistProfile
    {

        [DataMember(Name = "profileIcon")]
        public string ProfileIcon { get; set; }

        [DataMember(Name = "meterSerialNumber")]
        public string MeterSerial { get; set; }

        [DataMember(Name = "preferredName")]
        public string PreferredName { get; set; }

        [IgnoreDataMember]
        public string UsedName => PreferredName;

        [DataMember(Name = "panelistId")]
        public string PanelistId { get; set; }

        [DataMember(Name = "motionPoints")]
        public List<ProfileMotionPoint> MotionPoints { get; set; }

        [DataMember(Name = "age")]
        public string AgeStr { get; set; }

        /// <summary>
        /// Parses AgeStr as an invariant-culture integer: "42" gives 42, while null, "" or "4x"
        /// give int.MaxValue.
        /// </summary>
        [IgnoreDataMember]
        public int Age => int.TryParse(AgeStr, NumberStyles.Integer, CultureInfo.InvariantCulture, out int age) ? age : Int32.MaxValue;

        [DataMember(Name = "motionDataTS")]
        public string MotionDataTSStr { get; set; }

        [IgnoreDataMember]
        public DateTime MotionDataTS => Utils.ParseApiDateTime(MotionDataTSStr);

        [DataMember(Name = "gender")]
        public string GenderStr { get; set; }

        /// <summary>
        /// Scans every ProfileGender value and picks the first whose string attribute equals
        /// GenderStr exactly. With no match, FirstOrDefault returns the enum's zero value.
        /// </summary>
        [IgnoreDataMember]
        public ProfileGender Gender => ((ProfileGender[])Enum.GetValues(typeof(ProfileGender)))
            .FirstOrDefault(g => string.Equals(GenderStr, g.GetStringAttributeValue()));

        /// <summary>
        /// Holds Unknown until StatusStr is assigned, and after that always follows it.
        /// </summary>
        [IgnoreDataMember]
        public ProfileStatus Status { get; private set; } = ProfileStatus.Unknown;

        private string statusStr;

        [DataMember(Name = "panelistStatus")]
        public string StatusStr
        {
            get { return statusStr;  }
            set
            {
                statusStr = value;
                // Parses the status as an integer and keeps it only if ProfileStatus defines that
                // value, so "3" maps to member 3 if it exists. Text that is not a number, or a
                // number the enum lacks such as "99", falls back to the enum's numeric value 0.
                Status = (ProfileStatus)(int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) && Enum.IsDefined(typeof(ProfileStatus), i) ? (int)(ProfileStatus)Enum.ToObject(typeof(ProfileStatus), i) : 0);
            }
        }

        [DataMember(Name = "deviceId")]
        public string DeviceId { get; set; }

        /// <summary>
        /// The mesh address comes in as a JSON number. MeshAddress rounds it to an int, and
        /// Convert.ToInt32 throws OverflowException if it is out of range.
        /// </summary>
        [DataMember(Name = "meshAddress")]
        public float MeshAddressFrac { get; set; }

        [IgnoreDataMember]
        public int MeshAddress => Convert.ToInt32(MeshAddressFrac);

        [DataMember(Name = "nodeId")]
        public string NodeId { get; set; }

        [DataMember(Name = "deviceKey")]
        public string DeviceKey { get; set; }

        [DataMember(Name = "deviceTime")]
        public double DeviceKeyTimeFrac { get; set; }

        /// <summary>
        /// Rounds the fractional key time to a long, following the same ties-to-even and overflow
        /// rules as HouseholdId.
        /// </summary>
        [IgnoreDataMember]
        public long DeviceKeyTime => Convert.ToInt64(DeviceKeyTimeFrac);

        public HouseholdPanelistProfile() { }

        /// <summary>
        /// Copies every serialized field. Motion points are cloned one by one, and going through
        /// the StatusStr setter recomputes Status on the copy.
        /// </summary>
        private HouseholdPanelistProfile(HouseholdPanelistProfile copy)
        {
            PanelistId = copy.PanelistId;
            PreferredName = copy.PreferredName;
            ProfileIcon = copy.ProfileIcon;
            MeterSerial = copy.MeterSerial;
            MotionPoints = copy.MotionPoints?.Select(mp => mp.Clone()).ToList();
            AgeStr = copy.AgeStr;
            MotionDataTSStr = copy.MotionDataTSStr;
            GenderStr = copy.GenderStr;
            StatusStr = copy.StatusStr;
            DeviceId = copy.DeviceId;
            MeshAddressFrac = copy.MeshAddressFrac;
            NodeId = copy.NodeId;
            DeviceKey = copy.DeviceKey;
            DeviceKeyTimeFrac = copy.DeviceKeyTimeFrac;
        }

        /// <summary>
        /// Copies only the person-level fields from the profile. MeshAddressFrac, NodeId, DeviceKey
        /// and DeviceKeyTimeFrac keep their defaults of 0 or null.
        /// </summary>
        private HouseholdPanelistProfile(PanelistProfile source)
        {
            PanelistId = source.PanelistId;
            PreferredName = source.PreferredName;
            ProfileIcon = source.ProfileIcon;
            MeterSerial = source.MeterSerial;
            MotionPoints = source.MotionPoints?.Select(mp => mp.Clone()).ToList();
            AgeStr = source.AgeStr;
            MotionDataTSStr = source.MotionDataTSStr;
            GenderStr = source.GenderStr;
            StatusStr = source.StatusStr;
            DeviceId = source.DeviceId;
        }

        /// <summary>
        /// Gives a copy that does not share its motion point list with this profile.
        /// </summary>
        public HouseholdPanelistProfile Clone() => new HouseholdPanelistProfile(this);

        public static HouseholdPanelistProfile FromPanelistProfile(PanelistProfile profile)
        {
            return new HouseholdPanelistProfile(profile);
        }
    }

    /// <summary>
    /// Request body that sends the household id under the JSON name household_id.
    /// </summary>
    [DataContract]
    public sealed class HouseholdProfileRequest
    {
        [DataMember(Name = "household_id")]
        public string HouseholdId { get; set; }

        public HouseholdProfileRequest() { }
    }
}
