/*
 * Shows one week of meter charge history: a row of day cells, each with a day label and an icon,
 * plus a date range label. Each icon's background and image depend on that day's ChargeStatus.
 * Statuses arrive through UpdateDataSource or the constructor. They survive recreation in the
 * saved state bundle as an int array, with the start date stored as ticks. Icons are refreshed
 * both when data arrives and when the view is created, so whichever happens later does the
 * drawing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;


using Wearable.Common;

namespace Wearable.Android
{
    public sealed class MeterChargeViewPagerFragment : WearableAppFragment
    {
        private static readonly string ChargeTimeDataSourceState = typeof(MeterChargeViewPagerFragment).FullName + ".ChargeTimeDataSourceState";
        private static readonly string StartDateState = typeof(MeterChargeViewPagerFragment).FullName + ".StartDateState";

        /// <summary>
        /// Background per status. A status missing from either map makes the indexer throw
        /// KeyNotFoundException in UpdateImageResources.
        /// </summary>
        private static readonly ReadOnlyDictionary<ChargeStatus, int> chargeIconBgId = new ReadOnlyDictionary<ChargeStatus, int>(
            new Dictionary<ChargeStatus, int>
            {
                { ChargeStatus.NoData, Resource.Drawable.meter_history_no_data },
                { ChargeStatus.Good, Resource.Drawable.meter_history_good },
                { ChargeStatus.Moderate, Resource.Drawable.meter_history_moderate },
                { ChargeStatus.Bad, Resource.Drawable.meter_history_bad }
            });

        /// <summary>
        /// Good and Moderate share one image and differ only by the background above.
        /// </summary>
        private static readonly ReadOnlyDictionary<ChargeStatus, int> chargeIconSrcId = new ReadOnlyDictionary<ChargeStatus, int>(
            new Dictionary<ChargeStatus, int>
            {
                { ChargeStatus.NoData, Resource.Drawable.meter_history_no_data_status },
                { ChargeStatus.Good, Resource.Drawable.meter_history_status },
                { ChargeStatus.Moderate, Resource.Drawable.meter_history_status },
                { ChargeStatus.Bad, Resource.Drawable.meter_history_status_bad }
            });

        private readonly List<ChargeStatus> dataSource = new List<ChargeStatus>();
        private TextView datesView;

        private ViewGroup weekDays;
        /// <summary>
        /// DateTime.MinValue marks that no week has been assigned yet.
        /// </summary>
        private DateTime startDate = DateTime.MinValue;

        /// <summary>
        /// Android recreates fragments through a parameterless constructor, so after recreation the
        /// data must come back from the saved state.
        /// </summary>
        public MeterChargeViewPagerFragment()
        {
        }

        public MeterChargeViewPagerFragment(IEnumerable<ChargeStatus> data)
        {
            dataSource.AddRange(data);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View contentView = inflater.Inflate(Resource.Layout.screen_meter_charge_history_item, container, false);

            if (savedInstanceState is Bundle bundle)
            {
                if (bundle.ContainsKey(ChargeTimeDataSourceState))
                {
                    dataSource.Clear();
                    // Saved ints are turned back into ChargeStatus values without any range check.
                    dataSource.AddRange(bundle.GetIntArray(ChargeTimeDataSourceState).Select(point => (ChargeStatus)Enum.ToObject(typeof(ChargeStatus), point)));
                }
                if (bundle.ContainsKey(StartDateState)) startDate = new DateTime(bundle.GetLong(StartDateState));
            }

            weekDays = contentView.FindViewById<ViewGroup>(Resource.Id.weekDays);
            string[] weekDayStrings = Resources.GetStringArray(Resource.Array.weekDaysShort);
            // Each direct child of weekDays is one day, and every TextView inside the i-th child
            // gets weekDayStrings[i]. The array therefore needs at least as many entries as there
            // are day groups.
            for (int i = 0; i < weekDays.ChildCount; i++)
            {
                for (int j = 0; j < (weekDays.GetChildAt(i) as ViewGroup)?.ChildCount; j++)
                {
                    View view = (weekDays.GetChildAt(i) as ViewGroup)?.GetChildAt(j);
                    if (view is TextView tv) tv.Text = weekDayStrings[i];
                }
            }
            UpdateImageResources();

            datesView = contentView.FindViewById<TextView>(Resource.Id.datesView);
            if (datesView != null)
            {
                // With no week assigned, a no-data message replaces the range. Otherwise the end
                // is the date part of one second before the following week, i.e. the week's last
                // day.
                if (startDate.Equals(DateTime.MinValue)) datesView.Text = GetString(Resource.String.meter_charge_message_no_calculated_time_available);
                else datesView.Text = Common.Utils.FormatHistoryDatesRange(startDate, startDate.AddDays(Common.Utils.WeekDaysCount).AddSeconds(-1).Date);
            }

            return contentView;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Convert.ToInt32 stores each status's underlying enum value, which OnCreateView maps
            // back with Enum.ToObject.
            outState.PutIntArray(ChargeTimeDataSourceState, dataSource.Select(point => Convert.ToInt32(point)).ToArray());
            outState.PutLong(StartDateState, startDate.Ticks);
        }

        public void UpdateDataSource(IEnumerable<ChargeStatus> data, DateTime startDate)
        {
            Caltavia.Android.CaltaviaAppFragment.CheckUIThread();

            dataSource.Clear();
            dataSource.AddRange(data);
            UpdateImageResources();

            this.startDate = startDate;
        }

        private void UpdateImageResources()
        {
            // Before OnCreateView there are no views, so this does nothing and the statuses wait
            // in dataSource.
            if (weekDays != null)
            {
                // Only the first min(day groups, statuses) days are updated; days without a status
                // keep their previous icons.
                for (int i = 0; i < weekDays.ChildCount && i < dataSource.Count; i++)
                {
                    for (int j = 0; j < (weekDays.GetChildAt(i) as ViewGroup)?.ChildCount; j++)
                    {
                        View view = (weekDays.GetChildAt(i) as ViewGroup)?.GetChildAt(j);
                        if (view is ImageView iv)
                        {
                            iv?.SetBackgroundResource(chargeIconBgId[dataSource[i]]);
                            iv?.SetImageResource(chargeIconSrcId[dataSource[i]]);
                        }
                    }
                }
            }
        }
    }
}
