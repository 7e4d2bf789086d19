/*
 * One day's meter charge entry. Its minutes and threshold travel as strings and are exposed as
 * ints with fallbacks.
 */
using System;
using System.Runtime.Serialization;
using Utils.Common;

namespace Wearable.Common
{
    [DataContract]
    public sealed class ProfileMeterChargePoint
    {
        public const int DefaultChargeThreshold = 1;

        [DataMember(Name = "MinutesCharged")]
        public string MinutesChargedStr { get; set; }

        [DataMember(Name = "mediaDay")]
        public string MediaDay { get; set; }

        [IgnoreDataMember]
        public int MinutesCharged
        {
            // Parsed with the current culture; null or non-numeric text reads as 0.
            get => int.TryParse(MinutesChargedStr, out int i) ? i : 0;
            set => MinutesChargedStr = value.ToString();
        }

        [DataMember(Name = "threshold")]
        public string ThresholdStr { get; set; }

        [IgnoreDataMember]
        public int Threshold
        {
            // A missing or non-numeric threshold reads as DefaultChargeThreshold, so null or "abc"
            // gives 1, not 0.
            get => int.TryParse(ThresholdStr, out int i) ? i : DefaultChargeThreshold;
            set => ThresholdStr = value.ToString();
        }

        [IgnoreDataMember]
        public DateTime ParsedMediaDay {
            get => MediaDay.ParseMediaDay();
            set => MediaDay = value.ToMediaDayString();
        }

        /// <summary>
        /// Copies only the backing strings; the typed properties derive from them.
        /// </summary>
        public ProfileMeterChargePoint Clone() => new ProfileMeterChargePoint
        {
            MinutesChargedStr = MinutesChargedStr,
            MediaDay = MediaDay,
            ThresholdStr = ThresholdStr
        };
    }
}
