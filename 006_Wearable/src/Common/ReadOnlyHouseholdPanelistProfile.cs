/*
 * Immutable snapshot of a HouseholdPanelistProfile, taken once in the constructor and converted
 * back on demand. Nested motion points are wrapped in their own read-only snapshots inside a
 * ReadOnlyCollection, so callers cannot change the list or its items. The round trip rebuilds a
 * mutable profile from the stored raw values only.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Wearable.Common
{
    public sealed class ReadOnlyHouseholdPanelistProfile
    {
        /// <summary>
        /// Reads every value from the profile at construction, including derived ones such as Age,
        /// Gender and MeshAddress, so later changes to the source are not seen; a null profile
        /// throws NullReferenceException.
        /// </summary>
        public ReadOnlyHouseholdPanelistProfile(HouseholdPanelistProfile profile)
        {
            PanelistId = profile.PanelistId;
            PreferredName = profile.PreferredName;
            UsedName = profile.UsedName;
            ProfileIcon = profile.ProfileIcon;
            MeterSerial = profile.MeterSerial;
            // A null MotionPoints list stays null rather than becoming empty.
            MotionPoints = profile.MotionPoints?.Select(mp => new ReadOnlyProfileMotionPoint(mp)).ToList()?.AsReadOnly();
            AgeStr = profile.AgeStr;
            Age = profile.Age;
            MotionDataTSStr = profile.MotionDataTSStr;
            // Normalised to UTC; ToUniversalTime treats a value of Unspecified kind as local time.
            MotionDataTS = profile.MotionDataTS.ToUniversalTime();
            GenderStr = profile.GenderStr;
            Gender = profile.Gender;
            StatusStr = profile.StatusStr;
            Status = profile.Status;
            DeviceId = profile.DeviceId;
            MeshAddressFrac = profile.MeshAddressFrac;
            MeshAddress = profile.MeshAddress;
            NodeId = profile.NodeId;
            DeviceKey = profile.DeviceKey;
            DeviceKeyTimeFrac = profile.DeviceKeyTimeFrac;
            DeviceKeyTime = profile.DeviceKeyTime;
        }

        /// <summary>
        /// Assigns only the stored text and fraction fields plus the converted motion points;
        /// UsedName, Age, MotionDataTS, Gender, Status, MeshAddress and DeviceKeyTime are not
        /// passed back.
        /// </summary>
        public HouseholdPanelistProfile ToPanelistProfile() => new HouseholdPanelistProfile
        {
            PanelistId = PanelistId,
            PreferredName = PreferredName,
            ProfileIcon = ProfileIcon,
            MeterSerial = MeterSerial,
            MotionPoints = MotionPoints?.Select(mp => mp.ToProfileMotionPoint()).ToList(),
            AgeStr = AgeStr,
            MotionDataTSStr = MotionDataTSStr,
            GenderStr = GenderStr,
            StatusStr = StatusStr,
            DeviceId = DeviceId,
            MeshAddressFrac = MeshAddressFrac,
            NodeId = NodeId,
            DeviceKey = DeviceKey,
            DeviceKeyTimeFrac = DeviceKeyTimeFrac
        };

        public string PanelistId { get; }
        public string PreferredName { get; }
        public string UsedName { get; }
        public string ProfileIcon { get; }
        public string MeterSerial { get; }
        public ReadOnlyCollection<ReadOnlyProfileMotionPoint> MotionPoints { get; }
        public string AgeStr { get; }
        public int Age { get; }
        public string MotionDataTSStr { get; }
        public DateTime MotionDataTS { get; }
        public string GenderStr { get; }
        public ProfileGender Gender { get; }
        public string StatusStr { get; }
        public ProfileStatus Status { get; }
        public string DeviceId { get; }
        public float MeshAddressFrac { get; }
        public int MeshAddress { get; }
        public string NodeId { get; }
        public string DeviceKey { get; }
        public double DeviceKeyTimeFrac { get; }
        public long DeviceKeyTime { get; }
    }
}
