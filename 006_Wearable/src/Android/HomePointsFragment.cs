/*
 * Shows today's and this week's motion points for the current panelist as numbers and as two
 * weighted track bars. It also places bonus markers at their thresholds along each bar, with a
 * tick or a cross. UpdateUI counts the values up with an eased animation that reposts itself on
 * the UI thread until TrackBarAnimationLength has passed. Progress is kept in
 * trackBarAnimationTimeElapsed through pause and saved instance state, so a finished animation is
 * not replayed. Progress is reset when the panelist changes. Tapping anywhere on the content opens
 * PointsDetailsActivity.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Utils.Common;
using Wearable.Common;

namespace Wearable.Android
{
	public sealed class HomePointsFragment : DashboardFragment
	{
		private View contentView;

		#region today points
		private TextView todayPointsView;
		private View todayPointsTrackBarEarned;
		private View todayPointsTrackBarNotEarned;
		private View todayPointsTrackBarMinEarned;
		private ImageView todaySweepsBonus;
		#endregion

		#region this week points
		private TextView thisWeekPointsView;
		private View thisWeekPointsTrackBarEarned;
		private View thisWeekPointsTrackBarNotEarned;
		private View thisWeekPointsTrackBarMinEarned;
		private ImageView thisWeekBonus;
		private ImageView thisWeekSweepsBonus;
		#endregion

		/// <summary>
		/// Animation time already shown, capped at TrackBarAnimationLength. It is stored only when
		/// a run is cancelled or completes.
		/// </summary>
		private TimeSpan trackBarAnimationTimeElapsed = TimeSpan.Zero;
		/// <summary>
		/// Cancelling this stops the reposted animation frames. A new source is created on each
		/// UpdateUI.
		/// </summary>
		private CancellationTokenSource trackBarUpdateCts;

		/// <summary>
		/// The bundle key resolves to "HomePointsFragment.StateTrackBarAnimationTimeElapsed".
		/// </summary>
		private static readonly string StateTrackBarAnimationTimeElapsed = string.Concat(typeof(HomePointsFragment).Name, ".", nameof(StateTrackBarAnimationTimeElapsed));

		public HomePointsFragment()
		{
		}

		public HomePointsFragment(
			ReadOnlyPanelistProfile currentProfile,
			ReadOnlyHouseholdProfile hhProfile) : base(currentProfile, hhProfile)
		{
		}

		public override View OnCreateView(
			LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);
			contentView = inflater.Inflate(Resource.Layout.HomePointsFragmentLayout, container, false);
			todayPointsView = contentView.FindViewById<TextView>(Resource.Id.todayPointsView);
			todayPointsTrackBarEarned = contentView.FindViewById(Resource.Id.todayPointsEarnedBackLayout);
			todayPointsTrackBarNotEarned = contentView.FindViewById(Resource.Id.todayPointsNotEarnedBackLayout);
			todayPointsTrackBarMinEarned = contentView.FindViewById(Resource.Id.todayPointsMinimumPointsIndicator);
			todaySweepsBonus = contentView.FindViewById<ImageView>(Resource.Id.todaySweepsBonus);
			contentView.FindViewById(Resource.Id.todayPointsProgressTrackBar).SetViewClipToOutline();

			thisWeekPointsView = contentView.FindViewById<TextView>(Resource.Id.thisWeekPointsView);
			thisWeekPointsTrackBarEarned = contentView.FindViewById(Resource.Id.thisWeekPointsEarnedBackLayout);
			thisWeekPointsTrackBarNotEarned = contentView.FindViewById(Resource.Id.thisWeekPointsNotEarnedBackLayout);
			thisWeekPointsTrackBarMinEarned = contentView.FindViewById(Resource.Id.thisWeekPointsMinimumPointsIndicator);
			thisWeekBonus = contentView.FindViewById<ImageView>(Resource.Id.thisWeekBonus);
			thisWeekSweepsBonus = contentView.FindViewById<ImageView>(Resource.Id.thisWeekSweepsBonus);
			contentView.FindViewById(Resource.Id.thisWeekPointsProgressTrackBar).SetViewClipToOutline();

			// With no saved state the value is 0, so a fresh view animates from the beginning.
			trackBarAnimationTimeElapsed = TimeSpan.FromMilliseconds(savedInstanceState?.GetDouble(StateTrackBarAnimationTimeElapsed) ?? 0);

			UpdateUI();
			return contentView;
		}

		public override void OnResume()
		{
			base.OnResume();
			this.contentView.Click += OnContentViewTapped;
		}

		public override void OnPause()
		{
			base.OnPause();
			// Cancelling makes the next posted frame record the elapsed time instead of drawing.
			trackBarUpdateCts?.Cancel();

			this.contentView.Click -= OnContentViewTapped;
		}

		public override void OnDetach()
		{
			base.OnDetach();
			trackBarUpdateCts?.Cancel();
			trackBarUpdateCts?.Dispose();
			trackBarUpdateCts = null;
		}

		public override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);
			outState.PutDouble(StateTrackBarAnimationTimeElapsed, trackBarAnimationTimeElapsed.TotalMilliseconds);
		}

		private void OnContentViewTapped(object sender, EventArgs e)
		{
			if (IsAdded) // this check required in case the user swipes the screen at nearly the moment as it happened when the app was launched
			{
				Intent detailsActivityIntent = new Intent(this.Context, typeof(PointsDetailsActivity));
				// ClearTop together with SingleTop reuses an existing details activity instead of
				// stacking a second copy.
				detailsActivityIntent.AddFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop);
				this.StartActivity(detailsActivityIntent);
			}
		}

		public override void UpdateContentView(
			ReadOnlyPanelistProfile currentProfile, ReadOnlyHouseholdProfile hhProfile)
		{
			// A different panelist id, including going from null to a set id on the first profile,
			// restarts the count-up animation. The same panelist keeps its progress.
			if (!string.Equals(CurrentProfile?.PanelistId, currentProfile?.PanelistId))
				trackBarAnimationTimeElapsed = TimeSpan.Zero;

			base.UpdateContentView(currentProfile, hhProfile);
			UpdateUI();
		}

		private void UpdateUI()
		{
			CheckUIThread();

			// Points come from the household's copy of the panelist that matches CurrentProfile.
			// Any missing link in the chain gives null, which shows as 0 points below.
			ReadOnlyCollection<ReadOnlyProfileMotionPoint> currentPointsList = HouseholdProfile?.
				Panelists?.
				FirstOrDefault(p => p.PanelistId.Equals(CurrentProfile?.PanelistId))?.
				MotionPoints;

			// The week total is summed over the household's current week, using its UTC offset, or
			// zero when no offset is known.
			int thisWeekPoints = Wearable.Common.Utils.GetCurrentWeekPoints(currentPointsList, CurrentProfile?.HouseholdUtcOffset ?? TimeSpan.Zero).Sum() ?? 0;
			DateTime currentMediaDay = MediaDayExtensions.CurrentMediaDay(CurrentProfile?.HouseholdUtcOffset ?? TimeSpan.Zero);
			// The cast truncates the day difference, so only the entry whose media day differs
			// from the current media day by less than one whole day counts as today.
			int todayPoints = currentPointsList?.FirstOrDefault(p => (int)p.ParsedMediaDay.Subtract(currentMediaDay).TotalDays == 0)?.MotionTotal ?? 0;

			var wnd = (this.Activity as WearableAppActivity)?.GetWindowSize();
			float borderWidthPx = this.
				todaySweepsBonus.
				Context.
				Resources.
				GetDimension(Resource.Dimension.SweepsBonusBorderWidth);

			// Marker positions are measured across the window width minus a border on each side.
			// The width is null when the host activity is not a WearableAppActivity, and the
			// markers are then hidden.
			var contentWidth = wnd?.X - 2 * borderWidthPx;

			float bonusSize = this.
				todaySweepsBonus.
				Context.
				Resources.
				GetDimension(Resource.Dimension.bonus_icon_size);

			// Cancelling and replacing the source stops any animation still running from an
			// earlier call before this one starts.
			trackBarUpdateCts?.Cancel();
			trackBarUpdateCts?.Dispose();
			trackBarUpdateCts = new CancellationTokenSource();
			var stopWatch = DateTimeProvider.StartStopwatch();

			void Animation(CancellationToken ct)
			{
				// Adding the stored time lets a resumed run continue. If the previous run had
				// finished, the first frame already draws the final values.
				var timeElapsed = trackBarAnimationTimeElapsed + stopWatch.Elapsed;
				if (ct.IsCancellationRequested)
				{
					// Only the time is recorded here, and no views are updated for a cancelled
					// frame.
					this.trackBarAnimationTimeElapsed = (timeElapsed >= TrackBarAnimationLength) ? TrackBarAnimationLength : timeElapsed;
				}
				else
				{
					int animationTodayPoints;
					int animationThisWeekPoints;

					// This branch does not repost, so the frame loop ends once the final values
					// are drawn.
					if (timeElapsed >= TrackBarAnimationLength)
					{
						this.trackBarAnimationTimeElapsed = TrackBarAnimationLength;
						animationTodayPoints = todayPoints;
						animationThisWeekPoints = thisWeekPoints;
					}
					else
					{
						// Eased progress is a quadratic in elapsed milliseconds. Both totals are
						// scaled by the same ratio so that the two bars grow together.
						var durationRatio = TrackBarInterplationQuadraticCoeff * timeElapsed.TotalMilliseconds * timeElapsed.TotalMilliseconds + TrackBarInterplationLinearCoeff * timeElapsed.TotalMilliseconds;
						animationTodayPoints = Convert.ToInt32(Math.Round(todayPoints * durationRatio));
						animationThisWeekPoints = Convert.ToInt32(Math.Round(thisWeekPoints * durationRatio));
						// The next frame is queued on the view's message loop, which keeps every
						// frame on the UI thread.
						this.todayPointsView.Post(() => Animation(ct));
					}

					this.UpdateTodayPointsUISection(contentWidth, animationTodayPoints, bonusSize, currentMediaDay);
					this.UpdateThisWeekPointsUISection(contentWidth, animationThisWeekPoints, bonusSize);
				}
			};

			Animation(trackBarUpdateCts.Token);
		}

		private void UpdateTodayPointsUISection(float? uiWidth, int todayPoints, float bonusSize, DateTime currentMediaDay)
		{
			CheckUIThread();

			if (this.todayPointsView != null)
				this.todayPointsView.Text = todayPoints.ToString(CultureInfo.InvariantCulture);

			// The bar is split by layout weights on a 110-point scale. For example, 44 points
			// gives weights of 44 to 66, so 40% is filled. At 110 points or more the weights are 1
			// to 0, so the bar is full.
			var todayPointsTrackBarEarnedWeight = todayPoints >= 110 ? 1f : todayPoints;
			var todayPointsTrackBarNotEarnedWeight = todayPoints >= 110 ? 0f : 110 - todayPoints;

			if (this.todayPointsTrackBarEarned?.LayoutParameters is LinearLayout.LayoutParams todayPointsTrackBarEarnedParams)
			{
				todayPointsTrackBarEarnedParams.Weight = todayPointsTrackBarEarnedWeight;
				this.todayPointsTrackBarEarned.RequestLayout();
			}

			if (this.todayPointsTrackBarNotEarned?.LayoutParameters is LinearLayout.LayoutParams todayPointsTrackBarNotEarnedParams)
			{
				todayPointsTrackBarNotEarnedParams.Weight = todayPointsTrackBarNotEarnedWeight;
				this.todayPointsTrackBarNotEarned.RequestLayout();
			}

			if (this.todayPointsTrackBarMinEarned != null)
			{
				// The minimum indicator is removed from the layout entirely when there are no
				// points.
				this.todayPointsTrackBarMinEarned.Visibility = todayPoints > 0 ? ViewStates.Visible : ViewStates.Gone;
			}

			if (this.todaySweepsBonus != null)
			{
				// The today marker appears only on a Saturday or Sunday media day and only when
				// the width is known. Invisible keeps its space in the layout.
				if (!uiWidth.HasValue || (currentMediaDay.DayOfWeek != DayOfWeek.Saturday && currentMediaDay.DayOfWeek != DayOfWeek.Sunday) || !(this.todaySweepsBonus.LayoutParameters is ViewGroup.MarginLayoutParams todaySweepsBonusParams))
				{
					this.todaySweepsBonus.Visibility = ViewStates.Invisible;
				}
				else
				{
					this.todaySweepsBonus.Visibility = ViewStates.Visible;
					// The marker is centred at the 60-point position. With a width of 330 px and a
					// 30 px icon, the margin is 60*330/110 - 15 = 165 px.
					todaySweepsBonusParams.SetMargins(Convert.ToInt32(60 * uiWidth / 110 - bonusSize / 2), 0, 0, 0);

					if (todayPoints >= 60)
					{
						todaySweepsBonus.SetImageResource(Resource.Drawable.tick);
						this.todaySweepsBonus.SetBackgroundResource(Resource.Drawable.circle_bg_green_inner);
					}
					else
					{
						todaySweepsBonus.SetImageResource(Resource.Drawable.cross);
						this.todaySweepsBonus.SetBackgroundResource(Resource.Drawable.circle_bg_inner);
					}

					this.todaySweepsBonus.RequestLayout();
				}
			}
		}

		private void UpdateThisWeekPointsUISection(float? uiWidth, int thisWeekPoints, float bonusSize)
		{
			CheckUIThread();

			if (this.thisWeekPointsView != null)
				this.thisWeekPointsView.Text = thisWeekPoints.ToString(CultureInfo.InvariantCulture);

			// The same weight split is used here on an 800-point scale. For example, 200 points
			// gives 200 to 600, so 25% is filled.
			var thisWeekPointsTrackBarEarnedWeight = thisWeekPoints >= 800 ? 1f : thisWeekPoints;
			var thisWeekPointsTrackBarNotEarnedWeight = thisWeekPoints >= 800 ? 0f : 800 - thisWeekPoints;

			if (this.thisWeekPointsTrackBarEarned?.LayoutParameters is LinearLayout.LayoutParams thisWeekPointsTrackBarEarnedParams)
			{
				thisWeekPointsTrackBarEarnedParams.Weight = thisWeekPointsTrackBarEarnedWeight;
				this.thisWeekPointsTrackBarEarned.RequestLayout();
			}

			if (this.thisWeekPointsTrackBarNotEarned?.LayoutParameters is LinearLayout.LayoutParams thisWeekPointsTrackBarNotEarnedParams)
			{
				thisWeekPointsTrackBarNotEarnedParams.Weight = thisWeekPointsTrackBarNotEarnedWeight;
				this.thisWeekPointsTrackBarNotEarned.RequestLayout();
			}

			if (this.thisWeekPointsTrackBarMinEarned != null)
			{
				this.thisWeekPointsTrackBarMinEarned.Visibility = thisWeekPoints > 0 ? ViewStates.Visible : ViewStates.Gone;
			}

			// The panelist's age decides both weekly thresholds below. It is null when the
			// panelist is not found in the household.
			var householdPanelistProfileAge = this.
				HouseholdProfile?.
				Panelists?.
				FirstOrDefault(p => p.PanelistId.Equals(CurrentProfile?.PanelistId))?.
				Age;

			if (this.thisWeekSweepsBonus != null)
			{
				if (!uiWidth.HasValue || !(this.thisWeekSweepsBonus.LayoutParameters is ViewGroup.MarginLayoutParams thisWeekSweepsBonusParams))
				{
					this.thisWeekSweepsBonus.Visibility = ViewStates.Invisible;
				}
				else
				{
					// The sweeps threshold for this age sets both the marker position and the
					// tick-or-cross state.
					float bonusPoints = Wearable.Common.Utils.GetWeekSweepsPoints(householdPanelistProfileAge);

					this.thisWeekSweepsBonus.Visibility = ViewStates.Visible;
					// With a threshold of 400, a width of 320 px and a 24 px icon, the margin is
					// 400*320/800 - 12 = 148 px, centring the icon at 400 points.
					thisWeekSweepsBonusParams.SetMargins(Convert.ToInt32(bonusPoints * uiWidth.Value / 800 - bonusSize / 2), 0, 0, 0);

					if (thisWeekPoints >= bonusPoints)
					{
						this.thisWeekSweepsBonus.SetImageResource(Resource.Drawable.tick_large);
						this.thisWeekSweepsBonus.SetBackgroundResource(Resource.Drawable.green_bg_inner);
					}
					else
					{
						this.thisWeekSweepsBonus.SetImageResource(Resource.Drawable.cross);
						this.thisWeekSweepsBonus.SetBackgroundResource(Resource.Drawable.circle_bg_inner);
					}
					this.thisWeekSweepsBonus.RequestLayout();
				}
			}

			if (this.thisWeekBonus != null)
			{
				if (!uiWidth.HasValue || !(this.thisWeekBonus.LayoutParameters is ViewGroup.MarginLayoutParams thisWeekBonusParams))
				{
					this.thisWeekBonus.Visibility = ViewStates.Invisible;
				}
				else
				{
					// The weekly bonus marker follows the same placement as the sweeps marker,
					// using its own age-based threshold and smaller icons.
					float bonusPoints = Wearable.Common.Utils.GetWeekBonusPoints(householdPanelistProfileAge);

					this.thisWeekBonus.Visibility = ViewStates.Visible;
					thisWeekBonusParams.SetMargins(Convert.ToInt32(bonusPoints * uiWidth.Value / 800 - bonusSize / 2), 0, 0, 0);

					if (thisWeekPoints >= bonusPoints)
					{
						this.thisWeekBonus.SetImageResource(Resource.Drawable.tick_small);
						this.thisWeekBonus.SetBackgroundResource(Resource.Drawable.green_bg_inner);
					}
					else
					{
						this.thisWeekBonus.SetImageResource(Resource.Drawable.cross_small);
						this.thisWeekBonus.SetBackgroundResource(Resource.Drawable.circle_bg_inner);
					}
					this.thisWeekBonus.RequestLayout();
				}
			}
		}
	}
}
