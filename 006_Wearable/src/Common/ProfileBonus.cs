/*
 * Serializable bonus payment record whose wire fields are strings or lists, with typed views on
 * top of them. Each typed property parses its backing string on every read and writes a formatted
 * string back on set, so the strings remain the source of truth. Clone copies only these strings
 * and the detail list, and the typed values are rebuilt from them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using Utils.Common;

namespace Wearable.Common
{
    [DataContract]
    public sealed class ProfileBonus
    {
        [DataMember(Name = "bonusTotal")]
        public string BonusTotalStr { get; set; }

        [DataMember(Name = "checkNumber")]
        public string CheckNo { get; set; }

        [DataMember(Name = "paymentName")]
        public string Name { get; set; }

        [DataMember(Name = "bonusList")]
        public List<ProfileBonusDetails> Details { get; set; }

        [DataMember(Name = "periodStart")]
        public string PeriodStart { get; set; }

        [DataMember(Name = "periodEnd")]
        public string PeriodEnd { get; set; }

        [DataMember(Name = "paymentType")]
        public string PaymentTypeRaw { get; set; }

        /// <summary>
        /// The literal four-letter text "null", which is not the same as a null CheckNo reference.
        /// </summary>
        public const string CheckNoPending = "null";

        /// <summary>
        /// Scans every PaymentType value on each read and returns the first whose string attribute
        /// matches PaymentTypeRaw, ignoring case; when nothing matches, FirstOrDefault yields
        /// default(PaymentType), the member numbered zero.
        /// </summary>
        [IgnoreDataMemberAttribute]
        public PaymentType PaymentType { get => Enum.GetValues(typeof(PaymentType)).Cast<PaymentType>().FirstOrDefault(pt => string.Equals(pt.GetStringAttributeValue(), PaymentTypeRaw, StringComparison.InvariantCultureIgnoreCase)); }

        [IgnoreDataMember]
        public DateTime ParsedPeriodStart
        {
            get => PeriodStart.ParseMediaDay();
            set => PeriodStart = value.ToMediaDayString();
        }
        
        [IgnoreDataMember]
        public DateTime ParsedPeriodEnd
        { 
            get => PeriodEnd.ParseMediaDay();
            set => PeriodEnd = value.ToMediaDayString();
        }

        [IgnoreDataMember]
        public float BonusTotal
        {
            // Parsed with the invariant culture and thousands separators allowed, so "1,234.5"
            // reads as 1234.5; null or unparsable text reads as 0.
            get => float.TryParse(BonusTotalStr, NumberStyles.Number, CultureInfo.InvariantCulture, out float f) ? f : 0;
            set => BonusTotalStr = value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Deep copy: Details gets freshly cloned items, and a null list stays null.
        /// </summary>
        public ProfileBonus Clone() => new ProfileBonus
        {
            BonusTotalStr = BonusTotalStr,
            CheckNo = CheckNo,
            Name = Name,
            Details = Details?.Select(d => d.Clone()).ToList(),
            PeriodStart = PeriodStart,
            PeriodEnd = PeriodEnd,
            PaymentTypeRaw = PaymentTypeRaw
        };
    }
}
