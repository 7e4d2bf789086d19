/*
 * Feeds the meter charge history pages. It parses the profile's charge data into one ChargeStatus
 * per day, and each page receives a WeekDaysCount slice together with that week's start date.
 * UpdateMeterChargeData reparses the data and refreshes the pages.
 */
using System;
using System.Linq;

using AndroidX.ViewPager2.Widget;

namespace Wearable.Android
{
    public sealed class MeterChargeViewPagerAdapter : AbstractHistoryViewPagerAdapter<MeterChargeViewPagerFragment>
    {
        private Common.ChargeStatus[] data;
        private DateTime startDate;

        public MeterChargeViewPagerAdapter(WearableAppActivity act, int viewWidth, Common.ReadOnlyProfileMeterChargeData meterChargeData, TimeSpan householdUtcOffset)
            : base(act, viewWidth)
        {
            data = Common.Utils.ParseChargeData(meterChargeData, householdUtcOffset);
            startDate = Common.Utils.GetHistoryStartDate(householdUtcOffset);
        }

        protected override void UpdateViewPagerFragment(MeterChargeViewPagerFragment fr, int position)
        {
            // Page p gets entries from WeekDaysCount*p onward; a short final week gets fewer
            // entries and a page past the end gets none.
            fr.UpdateDataSource(data.Skip(Common.Utils.WeekDaysCount * position).Take(Common.Utils.WeekDaysCount), startDate.AddDays(Common.Utils.WeekDaysCount * position));
        }

        public void UpdateMeterChargeData(Common.ReadOnlyProfileMeterChargeData meterChargeData, TimeSpan householdUtcOffset)
        {
            Caltavia.Android.CaltaviaApp.CheckUIThread();

            // data and startDate are replaced together, so the slices and their dates stay in
            // step.
            data = Common.Utils.ParseChargeData(meterChargeData, householdUtcOffset);
            startDate = Common.Utils.GetHistoryStartDate(householdUtcOffset);
            UpdateViewPagerFragments();
        }
    }
}
