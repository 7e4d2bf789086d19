/*
 * Immutable copy of a ProfileMeterChargePoint that holds both the raw strings and the values
 * parsed from them when it was built.
 */
using System;

namespace Wearable.Common
{
    public sealed class ReadOnlyProfileMeterChargePoint
    {
        public ReadOnlyProfileMeterChargePoint(ProfileMeterChargePoint chp)
        {
            MinutesChargedStr = chp.MinutesChargedStr;
            MinutesCharged = chp.MinutesCharged;
            MediaDay = chp.MediaDay;
            ParsedMediaDay = chp.ParsedMediaDay;
            ThresholdStr = chp.ThresholdStr;
            Threshold = chp.Threshold;
        }

        /// <summary>
        /// Only the strings go back; ProfileMeterChargePoint reparses MinutesCharged, Threshold and
        /// ParsedMediaDay from them, including the fallbacks to 0 and 1.
        /// </summary>
        public ProfileMeterChargePoint ToProfileMeterChargePoint() => new ProfileMeterChargePoint
        {
            MinutesChargedStr = MinutesChargedStr,
            MediaDay = MediaDay,
            ThresholdStr = ThresholdStr
        };

        public string MinutesChargedStr { get; }
        public int MinutesCharged { get; }
        public string MediaDay { get; }
        public DateTime ParsedMediaDay { get; }
        public string ThresholdStr { get; }
        public int Threshold { get; }
    }
}
