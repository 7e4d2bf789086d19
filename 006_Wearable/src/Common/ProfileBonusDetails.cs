/*
 * A single labelled bonus amount, optionally tagged with a week number that arrives as a float.
 */
using System;
using System.Runtime.Serialization;

namespace Wearable.Common
{
    [DataContract]
    public sealed class ProfileBonusDetails
    {
        [DataMember(Name = "bonusName")]
        public string Label { get; set; }

        [DataMember(Name = "WeekNumber")]
        public float? WeekNoFrac { get; set; }

        [DataMember(Name = "bonusAmount")]
        public float Value { get; set; }

        [IgnoreDataMember]
        public int? WeekNo => WeekNoFrac == null ? (int?)null : Convert.ToInt32(WeekNoFrac);

        public ProfileBonusDetails Clone() => new ProfileBonusDetails
        {
            Label = Label,
            Value = Value,
            WeekNoFrac = WeekNoFrac
        };
    }
}
