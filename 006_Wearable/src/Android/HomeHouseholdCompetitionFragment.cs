/*
 * Shows a household's weekly motion-point leaderboard of up to three panelists. Each row has an
 * avatar, an ordinal standing, a name and a track bar that animates from zero up to the panelist's
 * points. UpdateUI runs from OnCreateView and again whenever UpdateContentView delivers new
 * profiles. It ranks the panelists, reuses or inflates row views, then starts a frame loop posted
 * to the list's message queue. The loop's progress is kept in trackBarAnimationTimeElapsed and
 * saved in the instance-state bundle, so an interrupted animation resumes where it stopped and a
 * finished one shows final values at once; pausing cancels the loop and tapping the card opens the
 * full competition screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Threading;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using AndroidX.Fragment.App;
using Caltavia.Android;
using Utils.Common;
using Android.Views;
using Wearable.Common;
using Android.App;

namespace Wearable.Android
{
    public sealed class HomeHouseholdCompetitionFragment : DashboardFragment
    {
        #region Fields

        /// <summary>
        /// Bundle key for the animation progress, prefixed with the class name.
        /// </summary>
        static readonly string StateTrackBarAnimationTimeElapsed = typeof(HomeHouseholdCompetitionFragment).Name + ".StateTrackBarAnimationTimeElapsed";

        /// <summary>
        /// Animation time used up before the current stopwatch started; set to
        /// TrackBarAnimationLength once the animation ends, and capped at it when the loop is
        /// cancelled.
        /// </summary>
        TimeSpan trackBarAnimationTimeElapsed;

        /// <summary>
        /// Ordinal suffixes indexed by standing minus one; SetupCompetitorView handles standings
        /// past the end of the array.
        /// </summary>
        string[] standingOrdinals;

        /// <summary>
        /// Cancels the running track-bar frame loop; a new source replaces it on every UpdateUI
        /// call.
        /// </summary>
        CancellationTokenSource trackBarUpdateCts;

        View contentView;
        ViewGroup competitorsList;

        #endregion

        #region Constructor

        public HomeHouseholdCompetitionFragment() { }

        public HomeHouseholdCompetitionFragment(ReadOnlyPanelistProfile currentProfile, ReadOnlyHouseholdProfile hhProfile) : base(currentProfile, hhProfile) { }
        #endregion

        #region Fragment Life Cycle Methods
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
			contentView = inflater.Inflate(Resource.Layout.fragment_dashboard_household_competition, container, false);
			competitorsList = contentView.FindViewById<ViewGroup>(Resource.Id.competitorsList);

			// Without saved state the animation starts from zero; with saved state it resumes from
			// the stored millisecond count.
			trackBarAnimationTimeElapsed = TimeSpan.FromMilliseconds(savedInstanceState?.GetDouble(StateTrackBarAnimationTimeElapsed) ?? 0);

            standingOrdinals = Resources.GetStringArray(Resource.Array.standing_ordinals);

            // competitorsList and standingOrdinals must be set before this call, since UpdateUI
            // returns early without the list and SetupCompetitorView indexes the ordinals.
            UpdateUI();

            return contentView;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Subscribed here and removed in OnPause, so repeated resume and pause cycles don't
            // attach the handler twice.
            contentView.Click += OnContentViewTapped;
        }

        public override void OnPause()
        {
            base.OnPause();
            // Stops the posted frames; the next frame that runs sees the cancellation and stores
            // the elapsed time, capped at the animation length.
            trackBarUpdateCts?.Cancel();
            contentView.Click -= OnContentViewTapped;
        }

        public override void OnDetach()
        {
            base.OnDetach();
            trackBarUpdateCts?.Cancel();
            trackBarUpdateCts?.Dispose();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Stored as milliseconds in a double and read back with GetDouble in OnCreateView.
            outState.PutDouble(StateTrackBarAnimationTimeElapsed, trackBarAnimationTimeElapsed.TotalMilliseconds);
        }
        #endregion

        #region Instance Methods
        public override void UpdateContentView(ReadOnlyPanelistProfile currentProfile, ReadOnlyHouseholdProfile hhProfile)
        {
            base.UpdateContentView(currentProfile, hhProfile);

            UpdateUI();
        }

        void UpdateUI()
        {
            CaltaviaAppFragment.CheckUIThread();

            // UpdateContentView can arrive before OnCreateView has built the views; the data is
            // then drawn once the view is created.
            if (competitorsList == null)
                return;

            // Pairs each panelist with this week's summed motion points, with week boundaries in
            // the household's UTC offset (zero without a profile); a null sum counts as 0. A null
            // profile or panelist list gives null, which the next query turns into an empty list.
            var contestants = HouseholdProfile?.Panelists?.Select(p => (p, pts: p.MotionPoints.GetCurrentWeekPoints(CurrentProfile?.HouseholdUtcOffset ?? TimeSpan.Zero).Sum() ?? 0));

            // Standing is one plus the number of panelists with strictly more points. Each
            // panelist is joined with every higher scorer, or with a single empty placeholder when
            // there is none, and the non-empty rows are then counted per panelist. Ties share a
            // standing: points 500, 500, 300, 100 give standings 1, 1, 3, 4, and only the first
            // three rows are kept. Within a standing, rows are ordered by
            // HouseholdPanelistComparer, which is given the current panelist's id.
            var competitionPoints = contestants
                                    ?.SelectMany(c1 => contestants.Where(c => c.pts > c1.pts).DefaultIfEmpty((null, 0)), (c1, c2) => (profile: c1.p, pts: c1.pts, superiorPanelistId: c2.p?.PanelistId))
                                    ?.GroupBy(p => p.profile.PanelistId)
                                    ?.Select(g => (profile: g.First().profile, pts: g.First().pts, standing: g.Count(p => !string.IsNullOrEmpty(p.superiorPanelistId)) + 1))
                                    ?.OrderBy(p => p.standing)
                                    ?.ThenBy(p => p.profile.PanelistId, new HouseholdPanelistComparer(CurrentProfile?.PanelistId))
                                    ?.Take(3)?
                                    .ToList() ?? new List<(ReadOnlyHouseholdPanelistProfile profile, int pts, int standing)>();

            //Reuse the existing child controls.
            int numChild = 0;
            // Existing rows are rebound in place, so a points-only change needs no inflation.
            for (; numChild < competitorsList.ChildCount && numChild < competitionPoints.Count; numChild++)
            {
                var itemView = competitorsList.GetChildAt(numChild);

                SetupCompetitorView(itemView, competitionPoints[numChild].profile, competitionPoints[numChild].standing);
            }

            //Add the new child controls.
            for (; numChild < competitionPoints.Count; numChild++)
            {
                var itemView = LayoutInflater.Inflate(Resource.Layout.layout_competitor, null, false);

                SetupCompetitorView(itemView, competitionPoints[numChild].profile, competitionPoints[numChild].standing);

                competitorsList.AddView(itemView);
            }

            //Remove extra child controls.
            while (numChild < competitorsList.ChildCount)
                competitorsList.RemoveViewAt(numChild);

            competitorsList.RequestLayout();

            //Animate the track bar.
            trackBarUpdateCts?.Cancel();
            trackBarUpdateCts?.Dispose();
            trackBarUpdateCts = new CancellationTokenSource();

            var stopWatch = DateTimeProvider.StartStopwatch();

            // Runs once per posted frame and reschedules itself before updating the rows, until
            // the animation length is reached or the token is cancelled.
            void AnimateTrackBar(CancellationToken ct)
            {
                // Adds progress saved by earlier loops to this loop's stopwatch. Once the saved
                // value equals the full length, a new loop jumps straight to interpolation 1.
                var timeElapsed = trackBarAnimationTimeElapsed + stopWatch.Elapsed;

                if (ct.IsCancellationRequested)
                {
                    // Cancellation only records progress; the rows keep whatever the last frame
                    // drew.
                    trackBarAnimationTimeElapsed = timeElapsed >= TrackBarAnimationLength ? TrackBarAnimationLength : timeElapsed;
                    return;
                }

                double interpolation;

                if (timeElapsed >= TrackBarAnimationLength)
                {
                    timeElapsed = trackBarAnimationTimeElapsed = TrackBarAnimationLength;
                    interpolation = 1;
                }
                else
                {
                    competitorsList.Post(() => AnimateTrackBar(ct));
                    // Quadratic in elapsed milliseconds, built from the two coefficients; each row
                    // shows its total points times this factor.
                    interpolation = TrackBarInterplationQuadraticCoeff * timeElapsed.TotalMilliseconds * timeElapsed.TotalMilliseconds + TrackBarInterplationLinearCoeff * timeElapsed.TotalMilliseconds;
                }

                for (int numChild = 0; numChild < competitorsList.ChildCount && numChild < competitionPoints.Count; numChild++)
                {
                    var itemView = competitorsList.GetChildAt(numChild);
                    // For example, 300 points at interpolation 0.5 displays 150.
                    var pts = Convert.ToInt32(Math.Round(competitionPoints[numChild].pts * interpolation));

                    UpdateCompetitorPointsTrack(itemView, pts);
                }
            }

            AnimateTrackBar(trackBarUpdateCts.Token);
        }

        void SetupCompetitorView(View itemView, ReadOnlyHouseholdPanelistProfile p, int standing)
        {
            CaltaviaAppFragment.CheckUIThread();

            // The holder is cached in the view's Tag, so the child lookups happen once per row
            // view.
            if (!(itemView.Tag is CompetitorViewHolder viewHolder))
                itemView.Tag = viewHolder = new CompetitorViewHolder(itemView);

            viewHolder.AvatarView.SetAvatar(p.ProfileIcon);
            // Text is the standing number, its ordinal suffix, a dash and the name. Standings
            // beyond the array use its last entry: with three ordinals, standing 4 uses index 2.
            viewHolder.NameView.Text = $"{standing.ToString(CultureInfo.InvariantCulture)}{standingOrdinals[standing <= standingOrdinals.Length ? standing - 1 : standingOrdinals.Length - 1]} - {p.UsedName}";

            // The current user's row is drawn in the primary color; ids are compared
            // case-insensitively.
            if (String.Equals(p.PanelistId, CurrentProfile?.PanelistId, StringComparison.OrdinalIgnoreCase))
            {
                viewHolder.TrackBarPointsEarned.SetBackgroundResource(Resource.Color.colorPrimary);
                viewHolder.TrackBarPointsMinEarned.SetBackgroundResource(Resource.Color.colorPrimary);
            }
            else
            {
                viewHolder.TrackBarPointsEarned.SetBackgroundResource(Resource.Color.colorPrimaryLight);
                viewHolder.TrackBarPointsMinEarned.SetBackgroundResource(Resource.Color.colorPrimaryLight);
            }
        }

        void UpdateCompetitorPointsTrack(View itemView, int pts)
        {
            CaltaviaAppFragment.CheckUIThread();

            if (!(itemView.Tag is CompetitorViewHolder viewHolder))
                itemView.Tag = viewHolder = new CompetitorViewHolder(itemView);

            viewHolder.PointCountView.Text = pts.ToString(CultureInfo.InvariantCulture);

            // The bar spans 800 points through layout weights. At 300 points the weights are 300
            // and 500, filling 300/800 of the width; at 800 or more they are 1 and 0, filling the
            // whole bar.
            var weightPointsEarned = pts >= 800 ? 1 : pts;
            var weightPointsNotEarned = pts >= 800 ? 0 : 800 - pts;

            //Hide the min indicator if the points have not been earned.
            viewHolder.TrackBarPointsMinEarned.Visibility = pts > 0 ? ViewStates.Visible : ViewStates.Gone;

            // Weights are applied only when both segments carry LinearLayout parameters; otherwise
            // the widths stay as they were.
            if (viewHolder.TrackBarPointsEarned.LayoutParameters is LinearLayout.LayoutParams paramsPointsEarned &&
                viewHolder.TrackBarPointsNotEarned.LayoutParameters is LinearLayout.LayoutParams paramsPointsNotEarned)
            {
                paramsPointsEarned.Weight = weightPointsEarned;
                paramsPointsNotEarned.Weight = weightPointsNotEarned;

                viewHolder.TrackBarPointsEarned.RequestLayout();
                viewHolder.TrackBarPointsNotEarned.RequestLayout();
            }
        }

        void OnContentViewTapped(object _1, EventArgs _2)
        {
            // A tap can arrive after the fragment has left its activity, and StartActivity needs
            // it attached.
            if (IsAdded)
            {
                // SingleTop with ClearTop brings an existing competition activity to the front and
                // clears the activities above it, instead of stacking another copy.
                StartActivity(new Intent(Context, typeof(HouseholdCompetitionActivity))
                                    .AddFlags(ActivityFlags.SingleTop)
                                    .AddFlags(ActivityFlags.ClearTop));
            }
        }
        #endregion

        #region Nested Types

        /// <summary>
        /// Holds a row's child views, each looked up once by id, and clips the avatar and track
        /// container to their outlines. It derives from Java.Lang.Object so it can be stored in
        /// View.Tag.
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
                AvatarView = itemView.FindViewById<ImageView>(Resource.Id.imageAvatar);
                AvatarView.SetViewClipToOutline();
                NameView = itemView.FindViewById<TextView>(Resource.Id.textViewName);
                PointCountView = itemView.FindViewById<TextView>(Resource.Id.textViewPoints);
                itemView.FindViewById(Resource.Id.trackBarContainer).SetViewClipToOutline();
                TrackBarPointsEarned = itemView.FindViewById(Resource.Id.trackBarPointsEarned);
                TrackBarPointsNotEarned = itemView.FindViewById(Resource.Id.trackBarPointsNotEarned);
                TrackBarPointsMinEarned = itemView.FindViewById(Resource.Id.trackBarPointsMinEarned);
            }
        }
        #endregion
    }
}
