/*
 * Shows a household points competition with one ViewPager page per week of history, ranking each
 * household panelist by the points earned that week. The adapter sums each panelist's points
 * history for the page's week. It hands those totals, the current panelist id and the week's start
 * date to a page fragment. The fragment ranks the contestants, letting ties share a place, then
 * reuses or inflates one card per contestant and sizes each card's track bar from its points. Data
 * may arrive before or after the fragment's views exist. The fragment draws from both OnCreateView
 * and UpdateDataSource, and skips drawing until views and data are both present.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using Android.App;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Wearable.Common;

using Res = Wearable.Android.Resource;

namespace Wearable.Android
{
    /// <summary>
    /// Pages hold consecutive weeks counted from the history start date, so page position p covers
    /// history entries WeekDaysCount*p up to WeekDaysCount*(p+1)-1.
    /// </summary>
    public sealed class HouseholdCompetitionWeekAdapter : AbstractHistoryViewPagerAdapter<HouseholdCompetitionWeekFragment>
    {
        private DateTime startDate;
        private ReadOnlyPanelistProfile currentProfile;
        private ReadOnlyHouseholdProfile householdProfile;

        public HouseholdCompetitionWeekAdapter(WearableAppActivity act, int viewWidth, ReadOnlyHouseholdProfile hhProfile, ReadOnlyPanelistProfile currentProfile)
            : base(act, viewWidth)
        {
            householdProfile = hhProfile;
            this.currentProfile = currentProfile;
            // Without a profile the start date is computed with a zero UTC offset. The points
            // history uses the same fallback, so the dates and totals stay aligned.
            startDate = Common.Utils.GetHistoryStartDate(currentProfile?.HouseholdUtcOffset ?? TimeSpan.Zero);
        }

        /// <summary>
        /// Builds the contestant list for one page: each panelist's points history is sliced to
        /// this page's week and summed, and a missing sum becomes 0.
        /// </summary>
        protected override void UpdateViewPagerFragment(HouseholdCompetitionWeekFragment fr, int position)
        {
            Caltavia.Android.CaltaviaApp.CheckUIThread();

            // The query is deferred, so the slices are recomputed on each enumeration and read
            // currentProfile at that moment. A household without a panelist list yields null,
            // which the fragment treats as nothing to draw.
            IEnumerable<(ReadOnlyHouseholdPanelistProfile profile, int points)> competitors =
                householdProfile?.Panelists == null
                    ? null
                    : householdProfile.Panelists.Select(p => (p, Common.Utils.GetPointsHistory(p.MotionPoints, currentProfile?.HouseholdUtcOffset ?? TimeSpan.Zero)
                                                                        .Skip(Common.Utils.WeekDaysCount * position)
                                                                        .Take(Common.Utils.WeekDaysCount)
                                                                        .Sum() ?? 0));

            // An absent panelist id becomes an empty string, which also makes the fragment skip
            // drawing.
            fr.UpdateDataSource(competitors, currentProfile?.PanelistId ?? string.Empty, startDate.AddDays(Common.Utils.WeekDaysCount * position));
        }

        /// <summary>
        /// Replaces both profiles and the start date before the refresh, so every page is rebuilt
        /// from the same data.
        /// </summary>
        public void UpdateHouseholdCompetitionData(ReadOnlyHouseholdProfile hhProfile, ReadOnlyPanelistProfile currentProfile)
        {
            Caltavia.Android.CaltaviaApp.CheckUIThread();

            this.currentProfile = currentProfile;
            householdProfile = hhProfile;
            startDate = Common.Utils.GetHistoryStartDate(currentProfile?.HouseholdUtcOffset ?? TimeSpan.Zero);

            UpdateViewPagerFragments();
        }
    }

    /// <summary>
    /// One page of the competition: a date range label and a list of competitor cards, each card
    /// caching a view holder in its Tag.
    /// </summary>
    public sealed class HouseholdCompetitionWeekFragment : WearableAppFragment
    {
        private static readonly string StateTrackBarAnimationTimeElapsed = $"{nameof(HomeHouseholdCompetitionFragment)}.StateTrackBarAnimationTimeElapsed";
        private TimeSpan trackBarAnimationTimeElapsed;

        private string[] standingOrdinals;

        View contentView;
        ViewGroup competitorsList;

        /// <summary>
        /// Pairs of profile and weekly points; a single redraw enumerates this several times.
        /// </summary>
        IEnumerable<(ReadOnlyHouseholdPanelistProfile, int)> contestants;

        TextView datesView;
        DateTime startDate;
        string panelistId;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            contentView = inflater.Inflate(Resource.Layout.screen_household_competition_item, container, false);

            competitorsList = contentView.FindViewById<ViewGroup>(Resource.Id.competitorsList);

            // Restores the saved animation time, or zero on first creation.
            trackBarAnimationTimeElapsed = TimeSpan.FromMilliseconds(savedInstanceState?.GetDouble(StateTrackBarAnimationTimeElapsed) ?? 0);

            // Ordinal suffixes are indexed by standing minus one; standings past the end of the
            // array reuse its last entry.
            standingOrdinals = Resources.GetStringArray(Res.Array.standingOridinals);

            datesView = contentView.FindViewById<TextView>(Resource.Id.datesView);
            // startDate may already have been set by UpdateDataSource before this view existed.
            // The range ends one second before the next week starts, i.e. at the last moment of
            // the final day.
            if (datesView != null)
                datesView.Text = Common.Utils.FormatHistoryDatesRange(startDate, startDate.AddDays(Common.Utils.WeekDaysCount).AddSeconds(-1));

            UpdateUI();

            return contentView;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutDouble(StateTrackBarAnimationTimeElapsed, trackBarAnimationTimeElapsed.TotalMilliseconds);
        }

        /// <summary>
        /// Fields are stored even when no views exist yet, so a later OnCreateView can draw them.
        /// </summary>
        public void UpdateDataSource(IEnumerable<(ReadOnlyHouseholdPanelistProfile, int)> contestants, string panelistId, DateTime startDate)
        {
            Caltavia.Android.CaltaviaAppFragment.CheckUIThread();

            this.startDate = startDate;
            if (datesView != null)
                datesView.Text = Common.Utils.FormatHistoryDatesRange(startDate, startDate.AddDays(Common.Utils.WeekDaysCount).AddSeconds(-1));
            this.contestants = contestants;
            this.panelistId = panelistId;
            UpdateUI();
        }

        private void UpdateUI()
        {
            // Nothing is drawn until the views exist and both a contestant list and a panelist id
            // have been supplied.
            if (competitorsList == null || contestants == null || string.IsNullOrEmpty(panelistId) || startDate == null)
                return;

            // Standing is one plus the number of contestants with strictly more points. With A=50,
            // B=30, C=30 and D=10, A gets 1, B and C both get 2, and D gets 4. Each contestant is
            // paired with every better contestant, or with a null placeholder when none exists,
            // and grouping by panelist id counts the non-null partners. Equal standings are
            // ordered by a HouseholdPanelistComparer built from the current panelist id.
            var competitorsToBeDisplayed = contestants?.SelectMany(c1 => contestants.Where(c => c.Item2 > c1.Item2).DefaultIfEmpty((null, 0)),
                                                                   (c1, c2) => (Profile: c1.Item1, Points: c1.Item2, Superior: c2.Item1?.PanelistId))
                                                        .GroupBy(p => p.Profile.PanelistId)
                                                        .Select(g => (Profile: g.First().Profile, Points: g.First().Points, Standing: g.Count(p => !string.IsNullOrEmpty(p.Superior)) + 1))
                                                        .OrderBy(p => p.Standing)
                                                        .ThenBy(p => p.Profile.PanelistId, new HouseholdPanelistComparer(panelistId))
                                                        .ToList();

            // Existing cards are reused in order, missing ones are inflated and appended, and
            // surplus ones are removed, so the list ends with exactly one card per contestant.
            int index;
            for (index = 0; index < competitorsList.ChildCount && index < competitorsToBeDisplayed.Count; index++)
            {
                View itemView = competitorsList.GetChildAt(index);
                SetupCompetitorView(itemView, competitorsToBeDisplayed[index].Item1, competitorsToBeDisplayed[index].Item3, panelistId);
            }

            for (; index < competitorsToBeDisplayed.Count; index++)
            {
                View itemView = LayoutInflater.Inflate(Resource.Layout.screen_household_competition_item_card, null);
                SetupCompetitorView(itemView, competitorsToBeDisplayed[index].Item1, competitorsToBeDisplayed[index].Item3, panelistId);
                competitorsList.AddView(itemView);
            }

            while (index < competitorsList.ChildCount) competitorsList.RemoveViewAt(index);

            // Track bars are sized in a second pass, once every card is in place.
            competitorsList.RequestLayout();

            for (int i = 0; i < competitorsList.ChildCount && i < competitorsToBeDisplayed.Count; i++)
            {
                View itemView = competitorsList.GetChildAt(i);

                if (itemView != null) UpdateCompetitorPointsTrack(itemView, competitorsToBeDisplayed[i].Points);
            }
        }

        private void SetupCompetitorView(View itemView, ReadOnlyHouseholdPanelistProfile p, int standing, string panelistId)
        {
            Caltavia.Android.CaltaviaAppFragment.CheckUIThread();

            // The holder is created on first use and stored in the view's Tag, so later redraws
            // skip the view lookups.
            CompetitorViewHolder holder = itemView.Tag as CompetitorViewHolder;
            if (holder == null) itemView.Tag = holder = new CompetitorViewHolder(itemView);

            holder.AvatarView.SetAvatar(p.ProfileIcon);
            // The label is standing, ordinal suffix, then name: standing 2 gives "2", then
            // standingOrdinals[1], then " - " and the used name.
            holder.NameView.Text = $"{standing.ToString(System.Globalization.CultureInfo.InvariantCulture)}{(standing <= standingOrdinals.Length ? standingOrdinals[standing - 1] : standingOrdinals[standingOrdinals.Length - 1])} - {p.UsedName}";

            // The current panelist's bars are purple and every other competitor's are dark gray;
            // the id comparison ignores case.
            if (string.Equals(p.PanelistId, panelistId, StringComparison.InvariantCultureIgnoreCase))
            {
                holder.TrackBarPointsEarned.SetBackgroundResource(Resource.Color.purple_1);
                holder.TrackBarPointsMinEarned.SetBackgroundResource(Resource.Color.purple_1);
            }
            else
            {
                holder.TrackBarPointsEarned.SetBackgroundResource(Resource.Color.gray_dark);
                holder.TrackBarPointsMinEarned.SetBackgroundResource(Resource.Color.gray_dark);
            }
        }

        private void UpdateCompetitorPointsTrack(View itemView, int pts)
        {
            Caltavia.Android.CaltaviaAppFragment.CheckUIThread();

            CompetitorViewHolder holder = itemView.Tag as CompetitorViewHolder;
            if (holder == null) itemView.Tag = holder = new CompetitorViewHolder(itemView);

            holder.PointCountView.Text = pts.ToString(System.Globalization.CultureInfo.InvariantCulture);

            // The bar is scaled to 800 points through layout weights. 200 points gives weights 200
            // and 600, a quarter filled. 800 or more gives 1 and 0, fully filled.
            float earnedWeight = pts >= 800 ? 1 : pts;
            float notEarnedWeight = pts >= 800 ? 0 : 800 - pts;

            // The minimum-earned segment shows only when some points were earned.
            holder.TrackBarPointsMinEarned.Visibility = pts > 0 ? ViewStates.Visible : ViewStates.Gone;

            // Weights are applied only when both segments sit in a LinearLayout; otherwise the bar
            // is left unchanged.
            if (holder.TrackBarPointsEarned.LayoutParameters is LinearLayout.LayoutParams earnedTrackParameters
                && holder.TrackBarPointsNotEarned.LayoutParameters is LinearLayout.LayoutParams notEarnedTrackParameters)
            {
                earnedTrackParameters.Weight = earnedWeight;
                notEarnedTrackParameters.Weight = notEarnedWeight;

                holder.TrackBarPointsEarned.RequestLayout();
                holder.TrackBarPointsNotEarned.RequestLayout();
            }
        }

        /// <summary>
        /// Derives from Java.Lang.Object so that an instance can be stored in View.Tag.
        /// </summary>
        sealed class CompetitorViewHolder : Java.Lang.Object
        {
            public ImageView AvatarView { get; }
            public TextView NameView { get; }
            public TextView PointCountView { get; }
            public View TrackBarPointsEarned { get; }
            public View TrackBarPointsNotEarned { get; }
            public View TrackBarPointsMinEarned { get; }

            public CompetitorViewHolder(View itemView)
            {
                AvatarView = itemView.FindViewById<ImageView>(Resource.Id.competitorImage);
                // The avatar image is hidden on every card, although SetupCompetitorView still
                // assigns it.
                AvatarView.Visibility = ViewStates.Gone;
                NameView = itemView.FindViewById<TextView>(Resource.Id.competitionItemCompetitorName);
                PointCountView = itemView.FindViewById<TextView>(Resource.Id.competitionItemCompetitorPoints);
                itemView.FindViewById(Resource.Id.pointsIndicator).SetViewClipToOutline();
                TrackBarPointsEarned = itemView.FindViewById(Resource.Id.trackBarPointsEarned);
                TrackBarPointsNotEarned = itemView.FindViewById(Resource.Id.unableToEarnTrackBar);
                TrackBarPointsMinEarned = itemView.FindViewById(Resource.Id.trackBarPointsClickable);
            }
        }
    }
}
