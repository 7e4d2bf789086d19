/*
 * Immutable snapshot of a PanelistProfile, including its motion points, meter charge data and
 * bonuses, each wrapped in its own read-only counterpart. The constructor copies raw and derived
 * values once. Nested lists become ReadOnlyCollections, and null lists or data stay null.
 * ToPanelistProfile walks the same tree the other way, calling each nested type's converter, and
 * produces a fresh mutable profile with newly built lists and items.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Wearable.Common
{
    public sealed class ReadOnlyPanelistProfile
    {
        /// <summary>
        /// A null profile throws NullReferenceException on the first read; derived values such as
        /// Age, FullName and HouseholdUtcOffset are fixed at this point.
        /// </summary>
        public ReadOnlyPanelistProfile(PanelistProfile profile)
        {
            PanelistId = profile.PanelistId;
            PanelistSequenceNo = profile.PanelistSequenceNo;
            FirstName = profile.FirstName;
            LastName = profile.LastName;
            PreferredName = profile.PreferredName;
            AgeStr = profile.AgeStr;
            Age = profile.Age;
            GenderStr = profile.GenderStr;
            Gender = profile.Gender;
            MotionDataTSStr = profile.MotionDataTSStr;
            // Stored as UTC; ToUniversalTime treats an Unspecified kind as local time.
            MotionDataTS = profile.MotionDataTS.ToUniversalTime();
            UsedName = profile.UsedName;
            FullName = profile.FullName;
            ProfileIcon = profile.ProfileIcon;
            StatusStr = profile.StatusStr;
            Status = profile.Status;
            MeterSerial = profile.MeterSerial;
            HouseholdId = profile.HouseholdId;
            HouseholdIdFrac = profile.HouseholdIdFrac;
            WeeklyWinCountFrac = profile.WeeklyWinCountFrac;
            WeeklyWinCount = profile.WeeklyWinCount;
            MotionPoints = profile.MotionPoints?.Select(mp => new ReadOnlyProfileMotionPoint(mp)).ToList()?.AsReadOnly();
            // Null meter charge data is kept as null instead of being wrapped.
            MeterChargeData = profile.MeterChargeData == null ? null : new ReadOnlyProfileMeterChargeData(profile.MeterChargeData);
            // Each bonus is wrapped once, so its PaymentType lookup and date parsing run here
            // rather than on every read.
            Bonuses = profile.Bonuses?.Select(b => new ReadOnlyProfileBonus(b)).ToList()?.AsReadOnly();
            DstStr = profile.DstStr;
            DstOffsetStr = profile.DstOffsetStr;
            StdOffsetStr = profile.StdOffsetStr;
            HouseholdUtcOffset = profile.HouseholdUtcOffset;
            DeviceId = profile.DeviceId;
        }

        /// <summary>
        /// Assigns only raw text and fraction fields plus the converted nested data; UsedName,
        /// FullName, Age, Gender, Status, MotionDataTS, HouseholdId, WeeklyWinCount and
        /// HouseholdUtcOffset are not passed back.
        /// </summary>
        public PanelistProfile ToPanelistProfile() => new PanelistProfile
        {
            PanelistId = PanelistId,
            PanelistSequenceNo = PanelistSequenceNo,
            FirstName = FirstName,
            LastName = LastName,
            PreferredName = PreferredName,
            AgeStr = AgeStr,
            MotionDataTSStr = MotionDataTSStr,
            GenderStr = GenderStr,
            ProfileIcon = ProfileIcon,
            StatusStr = StatusStr,
            MeterSerial = MeterSerial,
            HouseholdIdFrac = HouseholdIdFrac,
            WeeklyWinCountFrac = WeeklyWinCountFrac,
            MotionPoints = MotionPoints?.Select(mp => mp.ToProfileMotionPoint()).ToList(),
            MeterChargeData = MeterChargeData?.ToProfileMeterChargeData(),
            Bonuses = Bonuses?.Select(b => b.ToProfileBonus()).ToList(),
            DstStr = DstStr,
            DstOffsetStr = DstOffsetStr,
            StdOffsetStr = StdOffsetStr,
            DeviceId = DeviceId
        };

        public string PanelistId { get; }
        public string PanelistSequenceNo { get; }
        public string FirstName { get; }
        public string LastName { get; }
        public string PreferredName { get; }
        public string AgeStr { get; }
        public int Age { get; }
        public string MotionDataTSStr { get; }
        public DateTime MotionDataTS { get; }
        public string GenderStr { get; }
        public ProfileGender Gender { get; }
        public string UsedName { get; }
        public string FullName { get; }
        public string ProfileIcon { get; }
        public string StatusStr { get; }
        public ProfileStatus Status { get; }
        public string MeterSerial { get; }
        public string HouseholdId { get; }
        public double HouseholdIdFrac { get; }
        public float WeeklyWinCountFrac { get; }
        public int WeeklyWinCount { get; }
        public ReadOnlyCollection<ReadOnlyProfileMotionPoint> MotionPoints { get; }
        public ReadOnlyProfileMeterChargeData MeterChargeData { get; }
        public ReadOnlyCollection<ReadOnlyProfileBonus> Bonuses { get; }
        public string DstStr { get; }
        public string DstOffsetStr { get; }
        public string StdOffsetStr { get; }
        public TimeSpan HouseholdUtcOffset { get; }
        public string DeviceId { get; }
    }
}
