/*
 * Shows a household competition screen: a pager of weekly history pages, plus two panels listing
 * last week's top scorers and a leaderboard ranked by win count. OnCreate finds the views and sets
 * up the pager. UpdateUI runs once cached data has loaded, and again after each panelist or
 * household profile change once the activity is resumed. It passes both profiles to the pager
 * adapter and rebuilds both panels with one shared comparer. Each panel reuses child rows that
 * carry a view holder in their Tag, removes surplus rows and inflates missing ones. The
 * leaderboard also waits for a measured width, then shrinks its text until the columns fit.
 */
using static Wearable.Common.WearableAppTrace;
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager2.Widget;
using Google.Android.Material.Tabs;
using Caltavia.Android;
using Wearable.Common;
using Resource = Wearable.Android.Resource;

namespace Wearable.Android
{
    /// <summary>
    /// Locked to portrait; AdjustPan makes the window pan rather than resize when the soft keyboard
    /// opens.
    /// </summary>
    [Activity(Theme = "@style/Theme.WearableApp", Label = "@string/hh_competition_title", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan)]
    public sealed class HouseholdCompetitionActivity : AbstractHistoryViewPagerActivity<HouseholdCompetitionWeekAdapter, HouseholdCompetitionWeekFragment>
    {
        /// <summary>
        /// The three panel views stay null when the layout lacks them; the update methods check the
        /// containers and do nothing for a missing one.
        /// </summary>
        private ViewGroup leaderboardView;
        private ViewGroup lastWeekWinnersView;
        private TextView lastWeekWinnersTitleView;

        protected override Screen ScreenId => Screen.HouseholdCompetition;
        protected override int? PreSelectedMenuItemId => null;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.HouseholdCompetitionActivity);

            leaderboardView = FindViewById<ViewGroup>(Resource.Id.leaderboard);
            lastWeekWinnersView = FindViewById<ViewGroup>(Resource.Id.lastWeekWinners);
            lastWeekWinnersTitleView = FindViewById<TextView>(Resource.Id.lastWeekWinnersTitle);

            var viewPager = FindViewById<ViewPager2>(Resource.Id.pager);
            // The adapter gets the window width in pixels and the current profiles; UpdateUI later
            // pushes fresh profiles into the same adapter.
            var adapter = new HouseholdCompetitionWeekAdapter(this, GetWindowSize().X, HouseholdProfile, PanelistProfile);
            var tabLayout = FindViewById<TabLayout>(Resource.Id.tabLayout);

            SetupHistoryViewPager(viewPager, adapter, tabLayout);
        }

        protected override void OnCacheDataLoaded(Bundle savedInstanceState)
        {
            base.OnCacheDataLoaded(savedInstanceState);
            
            // The panels are first built here, from cached profiles; later rebuilds come from the
            // profile-update callbacks.
            UpdateUI();
        }

        private void UpdateUI()
        {
            CheckUIThread();
            
            HistoryViewPagerAdapter.UpdateHouseholdCompetitionData(HouseholdProfile, PanelistProfile);
            // The comparer is built from the current panelist's id, which may be null, and the
            // household; it orders both panels and supplies the leaderboard's win counts.
            var comparer = new LeaderboardComparer(PanelistProfile?.PanelistId, HouseholdProfile);
            
            UpdateLastWeekWinnersUI(comparer);
            // The returned task is not awaited, so UpdateUI returns once the leaderboard reaches
            // its first wait, and the leaderboard finishes after layout.
            UpdateLeaderboardUI(comparer);
        }

        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in View.Tag, which lets later updates
        /// find a reused row's views without searching again.
        /// </summary>
        private sealed class LastWeekWinnerViewHolder : Java.Lang.Object
        {
            public TextView PointsTextView { get; }
            public ImageView ProfileImageView { get; }
            public TextView NameTextView { get; }

            public LastWeekWinnerViewHolder(View itemView)
            {
                PointsTextView = itemView.FindViewById<TextView>(Resource.Id.points);
                ProfileImageView = itemView.FindViewById<ImageView>(Resource.Id.userIconImageView);
                NameTextView = itemView.FindViewById<TextView>(Resource.Id.userNameTextView);
                ProfileImageView.SetViewClipToOutline();
            }
        }

        /// <summary>
        /// Winners are every panelist tied for the highest points summed over the previous week.
        /// The sums are computed in the household's UTC offset, or UTC when the panelist profile is
        /// missing.
        /// </summary>
        private void UpdateLastWeekWinnersUI(HouseholdPanelistComparer comparer)
        {
            CheckUIThread();
            
            if (lastWeekWinnersView != null)
            {
                var householdUtcOffset = PanelistProfile?.HouseholdUtcOffset ?? TimeSpan.Zero;
                int? lastWeekWinnerPoints = null;
                // TakeWhile records the first (highest) sum and keeps only rows equal to it. For
                // example, sums of 40, 40 and 25 give two winners at 40. Ties are ordered by the
                // comparer; ToList forces evaluation, so the captured total is set before rows are
                // bound.
                var winnerProfiles = HouseholdProfile?.Panelists?.Select(profile => (profile, Common.Utils.GetPreviousWeekPointsSum(profile?.MotionPoints, householdUtcOffset))).OrderByDescending(p => p.Item2).ThenBy(p => p.profile.PanelistId, comparer).TakeWhile(p =>
                {
                    if (lastWeekWinnerPoints == null)
                    {
                        lastWeekWinnerPoints = p.Item2;
                        return true;
                    }
                    return lastWeekWinnerPoints.Value == p.Item2;
                }).ToList();

                // A null household or panelist list gives a null list, and the title uses a count
                // of zero.
                lastWeekWinnersTitleView.Text = Resources.GetQuantityString(Resource.Plurals.last_week_winners, winnerProfiles?.Count ?? 0);

                var i = 0;
                // When winnerProfiles is null, the lifted comparison with a null Count is false,
                // so no row is bound or added.
                for (; i < lastWeekWinnersView.ChildCount && i < winnerProfiles?.Count; i++)
                {
                    var childView = lastWeekWinnersView.GetChildAt(i);
                    var viewHolder = childView.Tag as LastWeekWinnerViewHolder;
                    if (viewHolder != null)
                    {
                        UpdateLastWeekWinnerView(viewHolder, winnerProfiles[i].Item1);
                    }
                }
                // Removing at the same index shifts later children down, so this deletes every
                // child from position i onward.
                while (i < lastWeekWinnersView.ChildCount)
                {
                    lastWeekWinnersView.RemoveViewAt(i);
                }
                for (; i < winnerProfiles?.Count; i++)
                {
                    var childView = LayoutInflater.Inflate(Resource.Layout.last_week_winner_item, null, false);
                    var viewHolder = new LastWeekWinnerViewHolder(childView);
                    childView.Tag = viewHolder;
                    UpdateLastWeekWinnerView(viewHolder, winnerProfiles[i].Item1);
                    lastWeekWinnersView.AddView(childView);
                }

                void UpdateLastWeekWinnerView(LastWeekWinnerViewHolder vh, ReadOnlyHouseholdPanelistProfile p)
                {
                    vh.ProfileImageView.SetAvatar(p.ProfileIcon);
                    vh.NameTextView.Text = p.UsedName;
                    // Every winner shares one total, so each row shows the captured top score and
                    // not its own entry.
                    vh.PointsTextView.Text = Resources.GetQuantityString(Resource.Plurals.points_format, lastWeekWinnerPoints ?? 0, lastWeekWinnerPoints ?? 0);
                }
            }
        }

        /// <summary>
        /// The view-size wait needs an async method; on cancellation the leaderboard is left
        /// unchanged.
        /// </summary>
        private async Task UpdateLeaderboardUI(LeaderboardComparer comparer)
        {
            // Setup the leaderboard view
            {
                CheckUIThread();
                
                if (leaderboardView == null)
                {
                    return;
                }

                var setupCompleteTCS = new TaskCompletionSource<object>();
                // Re-posts itself to the view's message queue until the view has a nonzero width,
                // then completes the task. It cancels the task if the wait for the resumed state
                // reports false.
                async void post()
                {
                    if (await WaitForResumedStateAsync())
                    {
                        if (leaderboardView.Width == 0)
                        {
                            leaderboardView.Post(post);
                        }
                        else
                        {
                            setupCompleteTCS.SetResult(null);
                        }
                    }
                    else
                    {
                        setupCompleteTCS.SetCanceled();
                    }
                }
                post();

                try
                {
                    await setupCompleteTCS.Task;
                }
                catch (TaskCanceledException)
                {
                    return;
                }

                // Gets the leaderboard width, excluding the padding
                var leaderBoardWidth = leaderboardView.Width - leaderboardView.PaddingLeft - leaderboardView.PaddingRight - Resources.GetDimension(Resource.Dimension.activity_horizontal_margin);
                // Converts the normal text size from pixels to sp by dividing by the scaled
                // density, giving the starting size for the shrink loop below.
                var maxTextSize = Resources.GetDimension(Resource.Dimension.text_size_normal) / Resources.DisplayMetrics.ScaledDensity;

                var contestants = HouseholdProfile?.Panelists?.Select(p => (p, comparer.GetWinCount(p.PanelistId)));
                // Each contestant is paired with every contestant who has more wins, or with a
                // placeholder with no id if there are none. Standing is the count of those
                // superiors plus one, so wins of 5, 5 and 3 give places 1, 1 and 3. Only places up
                // to 5 are kept; Tied marks places held by more than one panelist. Rows are then
                // ordered by the comparer.
                var displayProfiles = contestants?.SelectMany(c1 => contestants.Where(c => c.Item2 > c1.Item2).DefaultIfEmpty((null, 0)), (c1, c2) => new { Profile = c1.Item1, Wins = c1.Item2, Superior = c2.Item1?.PanelistId }).GroupBy(p => p.Profile.PanelistId).Select(g => new { Profile = g.First().Profile, Wins = g.First().Wins, Standing = g.Count(p => !string.IsNullOrEmpty(p.Superior)) + 1 }).GroupBy(p => p.Standing).Where(g => g.Key <= 5).SelectMany(g => g.Select(p => new { p.Profile, p.Wins, p.Standing, Tied = g.Count() > 1 })).OrderBy(p => p.Profile.PanelistId, comparer).ToList();

                int maxNameWidth;
                int maxPlaceWidth;
                int maxWinCountWidth;
                // Binds every row at the current text size and records the widest name, place and
                // win-count cells. If their sum exceeds the available width, the size drops by 1
                // sp and all rows are bound again. The loop stops when the columns fit or when the
                // next size would fall below 1. For example, widths 180+40+60=280 against 260
                // retry one size smaller.
                do
                {
                    maxNameWidth = 0;
                    maxPlaceWidth = 0;
                    maxWinCountWidth = 0;

                    int i = 0;
                    for (; i < leaderboardView.ChildCount && i < displayProfiles?.Count; i++)
                    {
                        var childView = leaderboardView.GetChildAt(i);
                        var viewHolder = childView.Tag as LeaderboardViewHolder;
                        if (viewHolder != null)
                        {
                            var rvKeys = UpdateLeaderboardView(viewHolder, displayProfiles[i].Profile, displayProfiles[i].Wins, displayProfiles[i].Standing, displayProfiles[i].Tied, maxTextSize);
                            if (rvKeys.Item1 > maxNameWidth) maxNameWidth = rvKeys.Item1;
                            if (rvKeys.Item2 > maxPlaceWidth) maxPlaceWidth = rvKeys.Item2;
                            if (rvKeys.Item3 > maxWinCountWidth) maxWinCountWidth = rvKeys.Item3;
                        }
                    }
                    while (i < leaderboardView.ChildCount)
                    {
                        leaderboardView.RemoveViewAt(i);
                    }
                    for (; i < displayProfiles?.Count; i++)
                    {
                        var childView = LayoutInflater.Inflate(Resource.Layout.leaderboard_item, null, false);
                        var viewHolder = new LeaderboardViewHolder(childView);
                        childView.Tag = viewHolder;
                        var rvKeys = UpdateLeaderboardView(viewHolder, displayProfiles[i].Profile, displayProfiles[i].Wins, displayProfiles[i].Standing, displayProfiles[i].Tied, maxTextSize);
                        if (rvKeys.Item1 > maxNameWidth) maxNameWidth = rvKeys.Item1;
                        if (rvKeys.Item2 > maxPlaceWidth) maxPlaceWidth = rvKeys.Item2;
                        if (rvKeys.Item3 > maxWinCountWidth) maxWinCountWidth = rvKeys.Item3;
                        leaderboardView.AddView(childView);
                    }
                }
                while (maxNameWidth + maxPlaceWidth + maxWinCountWidth > leaderBoardWidth && --maxTextSize >= 1);

                // Every column gets the largest measured width, so the columns line up across
                // rows.
                for (var i2 = 0; i2 < leaderboardView.ChildCount; i2++)
                {
                    var childView = leaderboardView.GetChildAt(i2);
                    var viewHolder = childView.Tag as LeaderboardViewHolder;
                    if (viewHolder != null)
                    {
                        viewHolder.NameTextView.LayoutParameters.Width = maxNameWidth;
                        viewHolder.PlaceTextView.LayoutParameters.Width = maxPlaceWidth;
                        viewHolder.WinCountTextView.LayoutParameters.Width = maxWinCountWidth;
                    }
                }
            }

            (int, int, int) UpdateLeaderboardView(LeaderboardViewHolder vh, ReadOnlyHouseholdPanelistProfile profile, int winCount, int standing, bool tied, float textSize)
            {
                vh.ProfileImageView.SetAvatar(profile.ProfileIcon);
                vh.NameTextView.Text = profile.UsedName;
                vh.NameTextView.SetTextSize(ComplexUnitType.Sp, textSize);

                var ordinalSuffixes = Resources.GetStringArray(Resource.Array.ordinal_suffixes);
                // Uses suffix standing-1, or the last suffix when the standing exceeds the array;
                // with four suffixes, place 5 uses index 3.
                vh.PlaceTextView.Text = string.Format("{0}{1}", standing, ordinalSuffixes[standing <= ordinalSuffixes.Length ? standing - 1 : ordinalSuffixes.Length - 1]);
                vh.PlaceTextView.SetTextSize(ComplexUnitType.Sp, textSize);
                if (tied)
                {
                    vh.PlaceTextView.Text = GetString(Resource.String.tied_place_format, vh.PlaceTextView.Text);
                }

                vh.WinCountTextView.Text = Resources.GetQuantityString(Resource.Plurals.wins_format, winCount, winCount);
                vh.WinCountTextView.SetTextSize(ComplexUnitType.Sp, textSize);

                // An UNSPECIFIED spec measures each text at its natural, unconstrained width,
                // which the fitting loop compares with the available width.
                var measureSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
                vh.NameTextView.Measure(measureSpec, measureSpec);
                vh.PlaceTextView.Measure(measureSpec, measureSpec);
                vh.WinCountTextView.Measure(measureSpec, measureSpec);

                return (vh.NameTextView.MeasuredWidth, vh.PlaceTextView.MeasuredWidth, vh.WinCountTextView.MeasuredWidth);
            }
        }

        private sealed class LeaderboardViewHolder : Java.Lang.Object
        {
            public TextView PlaceTextView { get; }
            public TextView WinCountTextView { get; }
            public ImageView ProfileImageView { get; }
            public TextView NameTextView { get; }

            public LeaderboardViewHolder(View itemView)
            {
                PlaceTextView = itemView.FindViewById<TextView>(Resource.Id.place);
                // The win count is shown in the item's view with the points id.
                WinCountTextView = itemView.FindViewById<TextView>(Resource.Id.points);
                ProfileImageView = itemView.FindViewById<ImageView>(Resource.Id.userIconImageView);
                NameTextView = itemView.FindViewById<TextView>(Resource.Id.userNameTextView);
                ProfileImageView.SetViewClipToOutline();
            }
        }

        protected override void OnPanelistProfileUpdated()
        {
            base.OnPanelistProfileUpdated();

            // The task is discarded; WaitAndUpdateUI rebuilds the screen only after the activity
            // is resumed.
            _ = WaitAndUpdateUI();
        }

        protected override void OnHouseholdProfileUpdated()
        {
            base.OnHouseholdProfileUpdated();

            _ = WaitAndUpdateUI();
        }
        
        private async Task WaitAndUpdateUI()
        {
            CheckUIThread();
            
            // If the resumed-state wait reports false, this update is skipped.
            if (await WaitForResumedStateAsync())
                UpdateUI();
        }
    }
}
