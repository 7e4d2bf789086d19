/*
 * Immutable copy of a ProfileBonusDetails, which ToProfileBonusDetails converts back.
 */
namespace Wearable.Common
{
    public sealed class ReadOnlyProfileBonusDetails
    {
        public ReadOnlyProfileBonusDetails(ProfileBonusDetails det)
        {
            Label = det.Label;
            Value = det.Value;
            WeekNoFrac = det.WeekNoFrac;
            WeekNo = det.WeekNo;
        }

        /// <summary>
        /// WeekNo is left out because ProfileBonusDetails derives it from WeekNoFrac, rounding it
        /// again on read.
        /// </summary>
        public ProfileBonusDetails ToProfileBonusDetails() => new ProfileBonusDetails
        {
            Label = Label,
            Value = Value,
            WeekNoFrac = WeekNoFrac
        };

        public string Label { get; }
        public float Value { get; }
        public float? WeekNoFrac { get; }
        public int? WeekNo { get; }
    }
}
