/*
 * Immutable copy of a ProfileMotionPoint that captures its week number and parsed media day at
 * construction.
 */
using System;

namespace Wearable.Common
{
    public sealed class ReadOnlyProfileMotionPoint
    {
        public ReadOnlyProfileMotionPoint(ProfileMotionPoint mp)
        {
            MediaDay = mp.MediaDay;
            Threshold = mp.Threshold;
            MotionTotal = mp.MotionTotal;
            WeekNoFrac = mp.WeekNoFrac;
            WeekNo = mp.WeekNo;
            ParsedMediaDay = mp.ParsedMediaDay;
        }

        /// <summary>
        /// Sets only MediaDay, Threshold, MotionTotal and WeekNoFrac; WeekNo and ParsedMediaDay are
        /// not assigned on the new point.
        /// </summary>
        public ProfileMotionPoint ToProfileMotionPoint() => new ProfileMotionPoint
        {
            MediaDay = MediaDay,
            Threshold = Threshold,
            MotionTotal = MotionTotal,
            WeekNoFrac = WeekNoFrac
        };

        public string MediaDay { get; }
        public int Threshold { get; }
        public int MotionTotal { get; }
        public float WeekNoFrac { get; }
        public int WeekNo { get; }
        public DateTime ParsedMediaDay { get; }
    }
}
