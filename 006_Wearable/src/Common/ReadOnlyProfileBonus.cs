/*
 * Immutable copy of a ProfileBonus that fixes the parsed period dates, payment type and total at
 * construction, with its details held as read-only snapshots.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Wearable.Common
{
    public sealed class ReadOnlyProfileBonus
    {
        /// <summary>
        /// Reading PaymentType, ParsedPeriodStart, ParsedPeriodEnd and BonusTotal here runs the
        /// source's parsing and enum scan once, so later reads are plain property reads; a null
        /// bonus throws NullReferenceException.
        /// </summary>
        public ReadOnlyProfileBonus(ProfileBonus bonus)
        {
            CheckNo = bonus.CheckNo;
            Name = bonus.Name;
            // A null Details list stays null; otherwise each item becomes its own read-only
            // snapshot.
            Details = bonus.Details?.Select(d => new ReadOnlyProfileBonusDetails(d)).ToList()?.AsReadOnly();
            PeriodStart = bonus.PeriodStart;
            PeriodEnd = bonus.PeriodEnd;
            ParsedPeriodStart = bonus.ParsedPeriodStart;
            ParsedPeriodEnd = bonus.ParsedPeriodEnd;
            PaymentType = bonus.PaymentType;
            PaymentTypeRaw = bonus.PaymentTypeRaw;
            BonusTotalStr = bonus.BonusTotalStr;
            BonusTotal = bonus.BonusTotal;
        }

        /// <summary>
        /// Only the strings and details are copied back; ProfileBonus recomputes PaymentType, the
        /// parsed dates and BonusTotal from those strings whenever they are read.
        /// </summary>
        public ProfileBonus ToProfileBonus() => new ProfileBonus
        {
            BonusTotalStr = BonusTotalStr,
            CheckNo = CheckNo,
            Name = Name,
            Details = Details?.Select(d => d.ToProfileBonusDetails()).ToList(),
            PeriodStart = PeriodStart,
            PeriodEnd = PeriodEnd,
            PaymentTypeRaw = PaymentTypeRaw
        };

        public string BonusTotalStr { get; }
        public float BonusTotal { get; }
        public string CheckNo { get; }
        public string Name { get; }
        public ReadOnlyCollection<ReadOnlyProfileBonusDetails> Details { get; }
        public string PeriodStart { get; }
        public string PeriodEnd { get; }
        public string PaymentTypeRaw { get; }
        public PaymentType PaymentType { get; }
        public DateTime ParsedPeriodStart { get; }
        public DateTime ParsedPeriodEnd { get; }
    }
}
