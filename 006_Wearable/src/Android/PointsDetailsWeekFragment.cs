/*
 * Shows one week of points on a wearable screen: a daily bar timeline, a weekly progress track bar
 * with bonus and sweeps thresholds, and separate Saturday and Sunday track bars. Data arrives
 * through UpdateDataSource or is restored from the saved Bundle in OnCreateView, and in both cases
 * UpdateUI redraws every part from the fields points, topPointRecord, userAge and weekStartDate.
 * Each Update*UI method null-checks the views it touches, so data pushed before the view exists is
 * only stored and is drawn when OnCreateView ends with UpdateUI. OnSaveInstanceState writes those
 * fields back, encoding missing days as int.MinValue.
 */
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Wearable.Common;

namespace Wearable.Android
{
    /// <summary>
    /// Bar heights are laid out at one density-independent pixel per point, while the weekly and
    /// weekend track bars scale points to a fixed 800 and 110 respectively.
    /// </summary>
    public sealed class PointsDetailsWeekFragment : WearableAppFragment
    {
        /// <summary>
        /// Cached in each timeline child's Tag by UpdateTimelineUI; it derives from
        /// Java.Lang.Object because View.Tag takes a Java object.
        /// </summary>
        private sealed class TimelineDayViewHolder : Java.Lang.Object
        {
            public TextView PointCountLabel { get; }
            public View PointBar { get; }

            public TimelineDayViewHolder(View itemView)
            {
                PointCountLabel = itemView.FindViewById<TextView>(Resource.Id.TimelineItemPointCount);
                PointBar = itemView.FindViewById(Resource.Id.TimelineItemPointBar);
            }
        }

        /// <summary>
        /// Created once per weekend bar in OnCreateView and stored in that bar's Tag, where
        /// UpdateUI and UpdateWeekendBonusTrackBar read it back.
        /// </summary>
        private sealed class WeekendTrackBarViewHolder : Java.Lang.Object
        {
            public TextView Caption { get; }
            public View SweepstakesBonusArea { get; }
            public TextView ScoreLabel { get; }
            public View PointsTrackBarEarned { get; }
            public View PointsTrackBarNotEarned { get; }
            public View PointsTrackBarMinEarned { get; }
            public ImageView SweepstakesBonusIcon { get; }

            public WeekendTrackBarViewHolder(View itemView)
            {
                itemView.FindViewById(Resource.Id.WeekendPointsTrackBarCaptionCover).SetViewClipToOutline();
                Caption = itemView.FindViewById<TextView>(Resource.Id.WeekendPointsTrackBarCaption);
                SweepstakesBonusArea = itemView.FindViewById(Resource.Id.WeekendPointsSweepstakesBonusArea);
                ScoreLabel = itemView.FindViewById<TextView>(Resource.Id.WeekendPointsSweepstakesBonusScoreLabel);
                PointsTrackBarEarned = itemView.FindViewById(Resource.Id.WeekendPointsTrackBarEarned);
                PointsTrackBarNotEarned = itemView.FindViewById(Resource.Id.WeekendPointsTrackBarNotEarned);
                PointsTrackBarMinEarned = itemView.FindViewById(Resource.Id.WeekendPointsTrackBarMinEarned);
                SweepstakesBonusIcon = itemView.FindViewById<ImageView>(Resource.Id.WeekendPointsTrackBarBonus);
            }
        }

        /// <summary>
        /// Keys carry the full type name as a prefix so they stay distinct from other entries in
        /// the same Bundle.
        /// </summary>
        private static readonly string StatePoints = $"{typeof(PointsDetailsWeekFragment).FullName}.StatePoints";
        private static readonly string StateUserAge = $"{typeof(PointsDetailsWeekFragment).FullName}.StateUserAge";
        private static readonly string StateTopPointRecord = $"{typeof(PointsDetailsWeekFragment).FullName}.StateTopPointRecord";
        private static readonly string StateWeekStartDate = $"{typeof(PointsDetailsWeekFragment).FullName}.StateWeekStartDate";
        /// <summary>
        /// One null per week day, so the timeline shows empty bars until real data arrives.
        /// </summary>
        private static readonly ReadOnlyCollection<int?> DefaultPoints = Enumerable.Repeat<int?>(null, Common.Utils.WeekDaysCount).ToArray().AsReadOnly();

        private ReadOnlyCollection<int?> points = PointsDetailsWeekFragment.DefaultPoints;
        /// <summary>
        /// Floor for the top record line; UpdateDataSource never stores less than 110, but a
        /// restored value is taken as saved.
        /// </summary>
        private int topPointRecord = 110;
        /// <summary>
        /// Null when unknown; it is saved only when it has a value, so a null age stays null after
        /// restore.
        /// </summary>
        private int? userAge;
        private DateTime weekStartDate;

        /// <summary>
        /// An unspecified spec lets labels be measured at their natural width when placing bubbles
        /// and captions.
        /// </summary>
        private int bonusAreaMeasureSpec;
        private float bonusIconSize;

        /// <summary>
        /// Pixel lengths computed once from the window width; they stay zero when the window size
        /// is unavailable, which collapses all bubble offsets to the left edge.
        /// </summary>
        private float weeklyTrackBarLength;
        private float weekendTrackBarLength;

        private View topRecordBar;
        private ViewGroup timelineView;
        private TextView datesView;

        private TextView weeklyPointsTrackBarCaption;
        private View weeklyPointsBonusArea;
        private TextView weeklyPointsScoreLabel;
        private View weeklyPointsSweepsArea;
        private TextView weeklyPointsSweepsScoreLabel;
        private View weeklyPointsTrackBarEarned;
        private View weeklyPointsTrackBarNotEarned;
        private View weeklyPointsTrackBarMinEarned;
        private ImageView weeklyPointsTrackBarBonus;
        private ImageView weeklyPointsTrackBarSweeps;
        private View satBonusTrackBar;
        private View sunBonusTrackBar;

        private TextView pointsThisWeekCount;
        private TextView pointsThisWeekText;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.points_details_week_fragment, container, false);

            // Missing days were saved as int.MinValue because a Bundle int array cannot hold null;
            // they map back to null here.
            if (savedInstanceState?.ContainsKey(PointsDetailsWeekFragment.StatePoints) == true)
                points = Array.AsReadOnly(savedInstanceState.GetIntArray(PointsDetailsWeekFragment.StatePoints).Select(point => point != int.MinValue ? point : (int?)null).ToArray());

            if (savedInstanceState?.ContainsKey(PointsDetailsWeekFragment.StateUserAge) == true)
                userAge = savedInstanceState.GetInt(PointsDetailsWeekFragment.StateUserAge);

            if (savedInstanceState?.ContainsKey(PointsDetailsWeekFragment.StateTopPointRecord) == true)
                topPointRecord = savedInstanceState.GetInt(PointsDetailsWeekFragment.StateTopPointRecord);

            // Only the ticks are saved, so the restored date is always marked UTC whatever its
            // original kind was.
            if (savedInstanceState?.ContainsKey(PointsDetailsWeekFragment.StateWeekStartDate) == true)
                weekStartDate = new DateTime(savedInstanceState.GetLong(PointsDetailsWeekFragment.StateWeekStartDate), DateTimeKind.Utc);

            // The dimension is in pixels, so dividing by density gives the height in dp, which is
            // also the point count a full bar represents; a 300 px dimension at density 2 labels
            // the axis top as 150.
            var maxSingleDayPoints = Convert.ToInt32(Resources.GetDimension(Resource.Dimension.timeline_item_max_points) / Resources.DisplayMetrics.Density);
            // The lower axis label is half the top one, e.g. 150 >> 1 = 75.
            var minSingleDayPoints = maxSingleDayPoints >> 1;

            pointsThisWeekCount = view.FindViewById<TextView>(Resource.Id.PointsThisWeekCount);
            pointsThisWeekText = view.FindViewById<TextView>(Resource.Id.PointsThisWeekText);

            view.FindViewById<TextView>(Resource.Id.PointsAxisTopValue).Text = maxSingleDayPoints.ToString(CultureInfo.InvariantCulture);
            view.FindViewById<TextView>(Resource.Id.PointsAxisBottomValue).Text = minSingleDayPoints.ToString(CultureInfo.InvariantCulture);

            // The top record line is the inner axis line of the top axis container, resized to
            // topPointRecord in UpdateTimelineUI.
            topRecordBar = view.FindViewById(Resource.Id.PointsAxisTopLine)
                               .FindViewById(Resource.Id.PointsAxisLine);
            timelineView = view.FindViewById<ViewGroup>(Resource.Id.TimelineItems);
            datesView = view.FindViewById<TextView>(Resource.Id.TimelineDates);

            var timelineCaptions = view.FindViewById<ViewGroup>(Resource.Id.TimelineCaptions);
            var captionsArray = Resources.GetStringArray(Resource.Array.timeline_captions);

            // Captions are matched by child index, so the string array needs an entry for every
            // TextView position; a non-TextView child still uses up its index.
            for (int i = 0; i < timelineCaptions.ChildCount; i++)
            {
                var captionView = timelineCaptions.GetChildAt(i);

                if (captionView is TextView captionLabel)
                    captionLabel.Text = captionsArray[i];
            }

            weeklyPointsTrackBarCaption = view.FindViewById<TextView>(Resource.Id.WeeklyPointsTrackBarCaption);
            weeklyPointsBonusArea = view.FindViewById(Resource.Id.WeeklyPointsBonusArea);
            weeklyPointsScoreLabel = view.FindViewById<TextView>(Resource.Id.WeeklyPointsScoreLabel);
            weeklyPointsSweepsArea = view.FindViewById(Resource.Id.WeeklyPointsSweepsArea);
            weeklyPointsSweepsScoreLabel = view.FindViewById<TextView>(Resource.Id.WeeklyPointsSweepsScoreLabel);

            view.FindViewById(Resource.Id.WeeklyPointsTrackBarCaptionCover).SetViewClipToOutline();

            weeklyPointsTrackBarEarned = view.FindViewById(Resource.Id.WeeklyPointsTrackBarEarned);
            weeklyPointsTrackBarNotEarned = view.FindViewById(Resource.Id.WeeklyPointsTrackBarNotEarned);
            weeklyPointsTrackBarMinEarned = view.FindViewById(Resource.Id.WeeklyPointsTrackBarMinEarned);
            weeklyPointsTrackBarBonus = view.FindViewById<ImageView>(Resource.Id.WeeklyPointsTrackBarBonus);
            weeklyPointsTrackBarSweeps = view.FindViewById<ImageView>(Resource.Id.WeeklyPointsTrackBarSweeps);
            satBonusTrackBar = view.FindViewById(Resource.Id.WeeklyPointsSaturdayBonusTrackBar);
            // Holders go into the weekend bars' tags here so every later update reuses the same
            // lookups.
            satBonusTrackBar.Tag = new WeekendTrackBarViewHolder(satBonusTrackBar);
            sunBonusTrackBar = view.FindViewById(Resource.Id.WeeklyPointsSundayBonusTrackBar);
            sunBonusTrackBar.Tag = new WeekendTrackBarViewHolder(sunBonusTrackBar);

            bonusAreaMeasureSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            bonusIconSize = Resources.GetDimension(Resource.Dimension.bonus_icon_size);

            // Null when the host activity is not a WearableAppActivity or reports no window size.
            var trackWidth = (Activity as WearableAppActivity)?.GetWindowSize()?.X;
            var trackPadding = Context.Resources.GetDimension(Resource.Dimension.weekly_track_bar_padding);
            var weekendTrackVerticalPadding = Context.Resources.GetDimension(Resource.Dimension.bonus_scores_layout_padding);

            // With a 400 px window and 20 px padding the weekly track is 400 - 40 = 360 px; with a
            // 16 px gap each weekend track is (360 - 16) / 2 = 172 px.
            weeklyTrackBarLength = trackWidth.HasValue ? trackWidth.Value - 2 * trackPadding : 0;
            weekendTrackBarLength = trackWidth.HasValue ? (weeklyTrackBarLength - weekendTrackVerticalPadding) / 2 : 0;

            // Draws the restored or previously pushed data now that all view fields are set.
            UpdateUI();

            return view;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            // Nulls become int.MinValue so the array round-trips through the Bundle and is decoded
            // in OnCreateView.
            outState.PutIntArray(PointsDetailsWeekFragment.StatePoints, points.Select(point => point ?? int.MinValue).ToArray());

            if (userAge.HasValue)
                outState.PutInt(PointsDetailsWeekFragment.StateUserAge, userAge.Value);

            outState.PutInt(PointsDetailsWeekFragment.StateTopPointRecord, topPointRecord);
            outState.PutLong(PointsDetailsWeekFragment.StateWeekStartDate, weekStartDate.Ticks);
        }

        /// <summary>
        /// Stores the collection as given and redraws; a record below 110 is raised to 110, so 90
        /// becomes 110 while 150 stays 150.
        /// </summary>
        public void UpdateDataSource(ReadOnlyCollection<int?> weekPoints, int topRecord, int? age, DateTime startDate)
        {
            CheckUIThread();

            this.points = weekPoints;
            this.topPointRecord = topRecord > 110 ? topRecord : 110;
            this.userAge = age;
            this.weekStartDate = startDate;

            UpdateUI();
        }

        private void UpdateUI()
        {
            CheckUIThread();

            if (datesView != null)
            {
                // Adding WeekDaysCount days and subtracting one second gives the last second of
                // the week's final day for the range label.
                var weekEndDate = weekStartDate.AddDays(Common.Utils.WeekDaysCount).AddSeconds(-1);
                datesView.Text = Common.Utils.FormatHistoryDatesRange(weekStartDate, weekEndDate);
            }

            UpdatePointsThisWeekUI();
            UpdateTimelineUI();
            UpdateWeeklyBonusUI();

            // The non-short-circuit ^ always runs both updates; it is true when exactly one
            // weekend caption kept its full text, and then both bars get the abbreviated caption
            // so they match.
            if (UpdateSaturdayBonusUI(out string saturdayAbbreviatedCaption) ^
                UpdateSundayBonusUI(out string sundayAbbreviatedCaption))
            {
                if ((satBonusTrackBar?.Tag as WeekendTrackBarViewHolder) is WeekendTrackBarViewHolder vhSat)
                    vhSat.Caption.Text = saturdayAbbreviatedCaption;
                if ((sunBonusTrackBar?.Tag as WeekendTrackBarViewHolder) is WeekendTrackBarViewHolder vhSun)
                    vhSun.Caption.Text = sundayAbbreviatedCaption;
            }
        }

        private void UpdatePointsThisWeekUI()
        {
            CheckUIThread();

            if (pointsThisWeekCount != null && pointsThisWeekText != null)
            {
                // Missing days count as zero, and a null collection gives a total of 0.
                int totalPoints = points?.Sum(pt => pt.GetValueOrDefault()) ?? 0;
                pointsThisWeekCount?.SetText(totalPoints.ToString(CultureInfo.InvariantCulture), TextView.BufferType.Normal);

                // DateTime equality compares ticks only, so the stored start must match this
                // week's Monday start to the tick to get the this-week wording.
                var pointsLabelResource = weekStartDate == Utils.Common.DateTimeProvider.ThisWeekStart(DayOfWeek.Monday)
                    ? Resource.Plurals.weekly_history_this_week_count
                    : Resource.Plurals.weekly_history_not_this_week_count;

                // The plural form is chosen by totalPoints; no format arguments are passed.
                pointsThisWeekText.Text = Resources.GetQuantityString(pointsLabelResource, totalPoints);
            }
        }

        private void UpdateTimelineUI()
        {
            CheckUIThread();

            if (topRecordBar != null)
            {
                // Uses the same one-dp-per-point scale as the day bars, so a record of 110 at
                // density 2 is 220 px tall.
                topRecordBar.LayoutParameters.Height = Convert.ToInt32(topPointRecord * Resources.DisplayMetrics.Density);
                topRecordBar.RequestLayout();
            }

            if (timelineView != null)
            {
                // Stops at whichever is smaller, the child count or the number of week days.
                for (int i = 0; i < timelineView.ChildCount && i < Common.Utils.WeekDaysCount; i++)
                {
                    // Skip and FirstOrDefault yield null when the collection is shorter than i, so
                    // absent days draw as empty.
                    int? point = points.Skip(i).FirstOrDefault();
                    var timelineItemView = timelineView.GetChildAt(i);

                    // The holder is created on the first pass and reused from the Tag afterwards.
                    if (!(timelineItemView.Tag is TimelineDayViewHolder vh))
                        timelineItemView.Tag = vh = new TimelineDayViewHolder(timelineItemView);

                    if (point.HasValue)
                    {
                        // A 45-point day at density 1.5 gives 67.5, which Convert.ToInt32 rounds
                        // to the even 68 px.
                        vh.PointBar.LayoutParameters.Height = Convert.ToInt32(point.Value * Resources.DisplayMetrics.Density);
                        vh.PointCountLabel.Text = point.Value.ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        // A day without data gets a zero-height bar and a blank label rather than
                        // a 0.
                        vh.PointBar.LayoutParameters.Height = 0;
                        vh.PointCountLabel.Text = string.Empty;
                    }
                    vh.PointBar.RequestLayout();
                }
            }
        }

        /// <summary>
        /// The weekly track bar always spans 800 points; the bonus and sweeps thresholds depend on
        /// userAge.
        /// </summary>
        private void UpdateWeeklyBonusUI()
        {
            CheckUIThread();

            int totalPoints = points?.Sum(pt => pt.GetValueOrDefault()) ?? 0;
            int bonusPoints = Common.Utils.GetWeekBonusPoints(userAge);
            int sweepstakesPoints = Common.Utils.GetWeekSweepsPoints(userAge);

            if (weeklyPointsScoreLabel is TextView numberOfWeekPointsLablel)
            {
                // Shows progress such as "70/100" while the total has not passed the bonus
                // threshold, and clears once it has.
                numberOfWeekPointsLablel.Text = totalPoints > bonusPoints ? string.Empty : $@"{totalPoints.ToString(CultureInfo.InvariantCulture)}/{bonusPoints.ToString(CultureInfo.InvariantCulture)}";
                numberOfWeekPointsLablel.RequestLayout();
            }
            if (weeklyPointsSweepsScoreLabel is TextView numberOfSweepsPointsLablel)
            {
                // The sweeps label shows only once the bonus is passed and until sweeps is passed;
                // with bonus 100 and sweeps 200 a total of 150 reads "150/200", while exactly 100
                // still shows on the bonus label.
                bool sweepPointsReached = totalPoints > bonusPoints && totalPoints <= sweepstakesPoints;
                numberOfSweepsPointsLablel.Text = sweepPointsReached ? $@"{totalPoints.ToString(CultureInfo.InvariantCulture)}/{sweepstakesPoints.ToString(CultureInfo.InvariantCulture)}" : string.Empty;
                numberOfSweepsPointsLablel.RequestLayout();
            }

            // The full caption is restored on every pass so an abbreviation applies only while it
            // is still needed.
            weeklyPointsTrackBarCaption?.SetText(Resource.String.common_pts_caption);

            // The earned and not-earned segments share the bar by weight: 200 points gives
            // 200:600, a quarter filled; from 800 on the 1:0 split fills it completely.
            float earnedWeight = totalPoints >= 800 ? 1 : (float)totalPoints;
            float notEarnedWeight = totalPoints >= 800 ? 0 : 800 - (float)totalPoints;

            if (weeklyPointsTrackBarEarned?.LayoutParameters is LinearLayout.LayoutParams earnedLlp)
            {
                earnedLlp.Weight = earnedWeight;
                weeklyPointsTrackBarEarned.RequestLayout();
            }
            if (weeklyPointsTrackBarNotEarned?.LayoutParameters is LinearLayout.LayoutParams notEarnedLlp)
            {
                notEarnedLlp.Weight = notEarnedWeight;
                weeklyPointsTrackBarNotEarned.RequestLayout();
            }

            // The minimum marker hides at zero points, when the earned segment has no weight.
            if (weeklyPointsTrackBarMinEarned != null)
                weeklyPointsTrackBarMinEarned.Visibility = totalPoints > 0 ? ViewStates.Visible : ViewStates.Gone;
            if (weeklyPointsTrackBarBonus != null)
            {
                // Each icon turns active once the total reaches its threshold, inclusive.
                if (totalPoints >= bonusPoints)
                {
                    weeklyPointsTrackBarBonus.SetImageResource(Resource.Drawable.ic_weekly_100_active);
                    weeklyPointsTrackBarBonus.SetBackgroundResource(Resource.Drawable.circle_star_yellow);
                }
                else
                {
                    weeklyPointsTrackBarBonus.SetImageResource(Resource.Drawable.ic_weekly_100_inactive);
                    weeklyPointsTrackBarBonus.SetBackgroundResource(Resource.Drawable.circle_gray_medium);
                }
            }

            if (weeklyPointsTrackBarSweeps != null)
            {
                if (totalPoints >= sweepstakesPoints)
                {
                    weeklyPointsTrackBarSweeps.SetImageResource(Resource.Drawable.ic_weekly_200_active);
                    weeklyPointsTrackBarSweeps.SetBackgroundResource(Resource.Drawable.circle_star_yellow);
                }
                else
                {
                    weeklyPointsTrackBarSweeps.SetImageResource(Resource.Drawable.ic_weekly_200_inactive);
                    weeklyPointsTrackBarSweeps.SetBackgroundResource(Resource.Drawable.circle_gray_medium);
                }
            }

            // Show numbers of achieved 100- and 200-point score bubbles on the WEEK history screen in a way so that the numbers
            // don't overlap the "Bonus" and "Sweeps" labels:
            if (weeklyPointsBonusArea?.LayoutParameters is ViewGroup.MarginLayoutParams bonusAreaLlp &&
                weeklyPointsSweepsArea?.LayoutParameters is ViewGroup.MarginLayoutParams sweepstakesAreaLlp)
            {
                // The bubble is centred using whichever is wider, the icon or its score label.
                float bonusIconWidth = this.bonusIconSize;
                weeklyPointsScoreLabel?.Measure(bonusAreaMeasureSpec, bonusAreaMeasureSpec);
                if (weeklyPointsScoreLabel?.MeasuredWidth > bonusIconWidth)
                    bonusIconWidth = weeklyPointsScoreLabel.MeasuredWidth;

                // The threshold's share of the 800-point track, minus half the bubble width,
                // centres the bubble on the threshold: 100 points on a 360 px track is 45 px, so a
                // 40 px bubble starts at 25.
                int absoluteBonusTrackBarOffsetForScores = Convert.ToInt32(bonusPoints * weeklyTrackBarLength / 800f - bonusIconWidth / 2);
                bonusAreaLlp.SetMargins(absoluteBonusTrackBarOffsetForScores, 0, 0, 0);
                weeklyPointsBonusArea.RequestLayout();

                float sweepsIconWidth = this.bonusIconSize;
                weeklyPointsSweepsScoreLabel.Measure(bonusAreaMeasureSpec, bonusAreaMeasureSpec);
                if (weeklyPointsSweepsScoreLabel.MeasuredWidth > sweepsIconWidth)
                    sweepsIconWidth = weeklyPointsSweepsScoreLabel.MeasuredWidth;

                // Same centring for the sweeps threshold, e.g. 200 points on 360 px is 90 px,
                // minus 20 gives 70.
                int absoluteSweepstakesTrackBarOffsetForScores = Convert.ToInt32(sweepstakesPoints * weeklyTrackBarLength / 800f - sweepsIconWidth / 2);
                sweepstakesAreaLlp.SetMargins(absoluteSweepstakesTrackBarOffsetForScores, 0, 0, 0);
                weeklyPointsSweepsArea.RequestLayout();


                if ((weeklyPointsTrackBarCaption?.LayoutParameters is ViewGroup.MarginLayoutParams tbcLlp))
                {
                    // The caption may only use the space left of the first visible score bubble:
                    // the bonus bubble if its label shows, otherwise the sweeps bubble, otherwise
                    // the whole track.
                    float leftBlockWidth = !string.IsNullOrWhiteSpace(weeklyPointsScoreLabel?.Text)
                                         ? absoluteBonusTrackBarOffsetForScores
                                         : (!string.IsNullOrWhiteSpace(weeklyPointsSweepsScoreLabel?.Text)
                                            ? absoluteSweepstakesTrackBarOffsetForScores
                                            : weeklyTrackBarLength);

                    // A right margin of track length minus that space keeps the caption inside it;
                    // with a 360 px track and a 25 px block the margin is 335.
                    int absoluteCaptionTrackBarOffset = Convert.ToInt32(weeklyTrackBarLength - leftBlockWidth);

                    tbcLlp.SetMargins(0, 0, absoluteCaptionTrackBarOffset, 0);
                    weeklyPointsTrackBarCaption?.RequestLayout();

                    // Measured after the full text is set; if it is wider than the available space
                    // it is replaced with the abbreviated string.
                    weeklyPointsTrackBarCaption?.Measure(bonusAreaMeasureSpec, bonusAreaMeasureSpec);
                    if (weeklyPointsTrackBarCaption?.MeasuredWidth > leftBlockWidth)
                        weeklyPointsTrackBarCaption?.SetText(Resource.String.common_pts_caption_abbreviated);
                }
            }
            
        }

        /// <summary>
        /// Saturday is index 5 in both the points collection and the timeline captions; a null or
        /// missing day counts as 0 points.
        /// </summary>
        private bool UpdateSaturdayBonusUI(out string abbreviatedCaption)
        {
            CheckUIThread();

            int points = this.points?.Skip(5).FirstOrDefault() ?? 0;
            string fullCaption = Context?.GetString(Resource.String.weekend_saturday_tap_upper) ?? string.Empty;
            // The abbreviated caption is handed back to UpdateUI so both weekend bars can be given
            // matching short captions.
            abbreviatedCaption = Context?.Resources?.GetStringArray(Resource.Array.timeline_captions)?.Skip(5)?.FirstOrDefault()?.ToUpper(CultureInfo.DefaultThreadCurrentUICulture) ?? string.Empty;

            return UpdateWeekendBonusTrackBar(points, satBonusTrackBar, fullCaption, abbreviatedCaption);
        }

        /// <summary>
        /// Same as the Saturday update but for index 6.
        /// </summary>
        private bool UpdateSundayBonusUI(out string abbreviatedCaption)
        {
            CheckUIThread();

            int points = this.points?.Skip(6).FirstOrDefault() ?? 0;
            string fullCaption = Context?.GetString(Resource.String.weekend_sunday_tap_upper) ?? string.Empty;
            abbreviatedCaption = Context?.Resources?.GetStringArray(Resource.Array.timeline_captions)?.Skip(6)?.FirstOrDefault()?.ToUpper(CultureInfo.DefaultThreadCurrentUICulture) ?? string.Empty;;

            return UpdateWeekendBonusTrackBar(points, sunBonusTrackBar, fullCaption, abbreviatedCaption);
        }

        /// <summary>
        /// Lays out one weekend bar on a 110-point scale with a 60-point threshold; returns false
        /// when the view has no holder or when the caption had to be abbreviated, and true when the
        /// full caption fits.
        /// </summary>
        private bool UpdateWeekendBonusTrackBar(int pointsEarned, View bonusTrackBarView, string fullCaption, string abbreviatedCaption)
        {
            CheckUIThread();

            if (!(bonusTrackBarView?.Tag is WeekendTrackBarViewHolder vh))
                return false;

            // Shows progress such as "30/60" until the day passes 60 points, then clears.
            vh.ScoreLabel.Text = pointsEarned > 60 ? string.Empty : $@"{pointsEarned.ToString(CultureInfo.InvariantCulture)}/{60.ToString(CultureInfo.InvariantCulture)}";
            vh.ScoreLabel.RequestLayout();

            bool updateCaption = true;

            // The full caption is set first so the fit test below measures it.
            vh.Caption.Text = fullCaption;

            // 30 points gives weights 30:80; from 110 points on the earned segment takes the whole
            // bar.
            float earnedWeight = pointsEarned >= 110 ? 1 : (float)pointsEarned;
            float notEarnedWeight = pointsEarned >= 110 ? 0 : 110 - (float)pointsEarned;

            if (vh.PointsTrackBarEarned.LayoutParameters is LinearLayout.LayoutParams earnedLlp)
            {
                earnedLlp.Weight = earnedWeight;
                vh.PointsTrackBarEarned.RequestLayout();
            }
            if (vh.PointsTrackBarNotEarned.LayoutParameters is LinearLayout.LayoutParams notEarnedLlp)
            {
                notEarnedLlp.Weight = notEarnedWeight;
                vh.PointsTrackBarNotEarned.RequestLayout();
            }

            vh.PointsTrackBarMinEarned.Visibility = pointsEarned > 0 ? ViewStates.Visible : ViewStates.Gone;

            // The bonus icon turns active at exactly 60 points or more.
            if (pointsEarned >= 60)
            {
                vh.SweepstakesBonusIcon.SetImageResource(Resource.Drawable.ic_weekend_bonus_active);
                vh.SweepstakesBonusIcon.SetBackgroundResource(Resource.Drawable.circle_star_yellow_small);
            }
            else
            {
                vh.SweepstakesBonusIcon.SetImageResource(Resource.Drawable.ic_weekly_200_inactive);
                vh.SweepstakesBonusIcon.SetBackgroundResource(Resource.Drawable.circle_gray_medium);
            }

            // Show numbers of achieved 60 point score bubbles on the WEEK history screen in a way so that the numbers
            // don't overlap the "Bonus" labels:
            if (vh.SweepstakesBonusArea.LayoutParameters is ViewGroup.MarginLayoutParams bonusAreaLlp)
            {
                float bonusIconWidth = this.bonusIconSize;
                vh.ScoreLabel.Measure(bonusAreaMeasureSpec, bonusAreaMeasureSpec);
                if (vh.ScoreLabel.MeasuredWidth > bonusIconWidth)
                    bonusIconWidth = vh.ScoreLabel.MeasuredWidth;

                // Centres the bubble at 60/110 of the weekend track: on a 172 px track that is
                // about 93.8 px, and a 40 px bubble gives 73.8, rounded to 74.
                int absoluteBonusTrackBarOffsetForScores = Convert.ToInt32(60f * weekendTrackBarLength / 110f - bonusIconWidth / 2);
                bonusAreaLlp.SetMargins(absoluteBonusTrackBarOffsetForScores, 0, 0, 0);
                vh.SweepstakesBonusArea.RequestLayout();


                if ((vh.Caption.LayoutParameters is ViewGroup.MarginLayoutParams captionLlp))
                {
                    // Without a visible score label the caption may use the full track length,
                    // which makes its right margin zero.
                    float leftBlockWidth = !string.IsNullOrWhiteSpace(vh.ScoreLabel.Text)
                                         ? absoluteBonusTrackBarOffsetForScores
                                         : weekendTrackBarLength;

                    int absoluteCaptionTrackBarOffset = Convert.ToInt32(weekendTrackBarLength - leftBlockWidth);

                    captionLlp.SetMargins(0, 0, absoluteCaptionTrackBarOffset, 0);
                    vh.Caption.RequestLayout();

                    vh.Caption.Measure(bonusAreaMeasureSpec, bonusAreaMeasureSpec);
                    // An abbreviated caption signals false to UpdateUI, which then decides whether
                    // the other weekend bar must match.
                    if (vh.Caption.MeasuredWidth > leftBlockWidth)
                    {
                        vh.Caption.Text = abbreviatedCaption;
                        updateCaption = false;
                    }
                }
            }

            return updateCaption;
        }
    }
}
