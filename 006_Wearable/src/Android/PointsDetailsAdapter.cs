/*
 * Splits the flat daily points history into week-sized chunks and keeps at most four of them, one
 * per pager page. UpdateDataSource recomputes the weeks, the history start date and the top daily
 * value, then refreshes the pages. Each fragment receives its own week plus the shared top value,
 * the age and that week's start date.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Wearable.Common;
using Caltavia.Android;

namespace Wearable.Android
{
	public sealed class PointsDetailsAdapter : AbstractHistoryViewPagerAdapter<PointsDetailsWeekFragment>
	{
		int? userAge;
		int topDailyPointRecord;
		/// <summary>
		/// Holds four null weeks until UpdateDataSource replaces it.
		/// </summary>
		ReadOnlyCollection<ReadOnlyCollection<int?>> pointsHistory = new ReadOnlyCollection<ReadOnlyCollection<int?>>(new ReadOnlyCollection<int?>[4]);
		DateTime historyStartDate;
		
		public PointsDetailsAdapter(WearableAppActivity act, int viewWidth) : base(act, viewWidth)
		{
		}
		
		/// <summary>
		/// Each day's index divided by WeekDaysCount gives its week. For example, with a
		/// WeekDaysCount of 7, indices 0–6 form week 0 and indices 7–13 form week 1. Days keep
		/// their order within a week, and only the first four weeks are kept.
		/// </summary>
		static ReadOnlyCollection<ReadOnlyCollection<int?>> GetPointsHistory(ReadOnlyCollection<ReadOnlyProfileMotionPoint> pointsCollection, TimeSpan householdUtcOffset) => Common.Utils.GetPointsHistory(pointsCollection, householdUtcOffset).Select((pointCount, idx) => new {Position = idx, PointCount = pointCount}).GroupBy(item => item.Position / Common.Utils.WeekDaysCount).OrderBy(g => g.Key).Select(g => g.OrderBy(item => item.Position).Select(item => item.PointCount).ToArray().AsReadOnly()).Take(4).ToArray().AsReadOnly();
		protected override void UpdateViewPagerFragment(PointsDetailsWeekFragment fr, int position)
		{
			CaltaviaApp.CheckUIThread();
			// A page's start date is offset by whole weeks. For example, position 2 with a
			// WeekDaysCount of 7 starts 14 days after historyStartDate.
			fr.UpdateDataSource(pointsHistory[position], topDailyPointRecord, userAge, historyStartDate.AddDays(Common.Utils.WeekDaysCount * position));
		}
		
		public void UpdateDataSource(ReadOnlyCollection<ReadOnlyProfileMotionPoint> pointsCollection, int? age, TimeSpan householdUtcOffset)
		{
			CaltaviaApp.CheckUIThread();
			pointsHistory = GetPointsHistory(pointsCollection, householdUtcOffset);
			historyStartDate = Common.Utils.GetHistoryStartDate(householdUtcOffset);
			// This is the highest daily value across all weeks, with missing days counted as 0.
			// The same value is passed to every page.
			topDailyPointRecord = pointsHistory.Max(weekPts => weekPts.Max(pt => pt.GetValueOrDefault()));
			userAge = age;
			// The pages are refreshed only after every field has been set, so each fragment sees a
			// consistent set of values.
			UpdateViewPagerFragments();
		}
	}
}
