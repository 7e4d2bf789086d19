/*
 * Shows when motion data was last received, worded by how old the timestamp is: time only for
 * today, month and day for earlier this year, a full date for past years, and a fixed message for
 * years before 2018 or an unknown timestamp. UpdateStatus writes the text and then sleeps until
 * the next local midnight, so the wording moves on as days pass without new data. One
 * CancellationTokenSource controls that loop. OnPause cancels it, OnResume restarts it, and
 * OnDetach disposes it. Tapping the text sends a local broadcast that asks the host to show sync
 * details.
 */
using System;
using System.Globalization;
using System.Threading;
using Android.App;
using Android.Content;
using AndroidX.LocalBroadcastManager.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using System.Threading.Tasks;
using AndroidX.AppCompat.App;
using Utils.Common;
using Wearable.Common;
using IntentFilter = Android.Content.IntentFilter;

namespace Wearable.Android
{
	public sealed class HomeLastUpdateStatusFragment : DashboardFragment
	{
		private TextView statusView;
		/// <summary>
		/// Controls the single running refresh loop. Each UpdateStatus call replaces it, and it is
		/// null after OnDetach.
		/// </summary>
		private CancellationTokenSource statusUpdateCTS;

		public HomeLastUpdateStatusFragment()
		{
		}

		public HomeLastUpdateStatusFragment(
			ReadOnlyPanelistProfile panelistProfile,
			ReadOnlyHouseholdProfile hhProfile) : base(panelistProfile, hhProfile)
		{
		}

		public override View OnCreateView(
			LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);

			var contentView = inflater.Inflate(Resource.Layout.HomeLastUpdateStatusFragmentLayout, container, false);
			statusView = contentView.FindViewById<TextView>(Resource.Id.statusView);

			UpdateStatus();
			return contentView;
		}

		public override void OnResume()
		{
			base.OnResume();
			// The click handler is attached only while resumed and removed again in OnPause.
			this.statusView.Click += OnStatusClicked;
			// Restart the midnight refresh loop that was stopped when the fragment paused.
			if (this.statusUpdateCTS?.IsCancellationRequested == true)
				UpdateStatus();
		}

		public override void OnPause()
		{
			base.OnPause();
			statusUpdateCTS?.Cancel();
			this.statusView.Click -= OnStatusClicked;
		}

		public override void OnDetach()
		{
			base.OnDetach();
			// After this the field is null, so OnResume will not restart the loop until
			// UpdateStatus creates a new source.
			statusUpdateCTS?.Dispose();
			statusUpdateCTS = null;
		}

		public override void UpdateContentView(ReadOnlyPanelistProfile currentProfile, ReadOnlyHouseholdProfile hhProfile)
		{
			base.UpdateContentView(currentProfile, hhProfile);
			UpdateStatus();
		}

		private void OnStatusClicked(object sender, EventArgs e)
		{
			// Only local receivers registered for Actions.HomeShowLastSyncInfo get this intent.
			LocalBroadcastManager.GetInstance(this.Context).
				SendBroadcast(new Intent(Actions.HomeShowLastSyncInfo));
		}

		private async Task UpdateStatus()
		{
			CheckUIThread();

			// If the fragment never reaches the resumed state, no loop is started and no view is
			// touched.
			if (!await WaitForResumedStateAsync())
				return; // at this point fragment could be detached from the activity

			// Cancelling the previous source first stops an older loop, so only one loop ever
			// writes to statusView.
			this.statusUpdateCTS?.Cancel();
			this.statusUpdateCTS?.Dispose();
			this.statusUpdateCTS = new CancellationTokenSource();
			var ct = this.statusUpdateCTS.Token;

			try
			{
				while (!ct.IsCancellationRequested)
				{
					if (CurrentProfile.MotionDataTS == DateTime.MinValue)
						this.statusView.Text = GetString(Resource.String.msgLastUpdateDateUnknown);
					else
					{
						var motionLocalTime = CurrentProfile.MotionDataTS.ToLocalTime();

						// For example, with motion data at 2023-03-05 14:20 local and the clock
						// now in 2024, the text is "Mar 5, 2023 02:20 PM". The same timestamp seen
						// later on a day in 2023 drops the year.
						if (DateTimeProvider.Now.Year > motionLocalTime.Year)
						{
							if (motionLocalTime.Year < 2018)
								statusView.Text = GetString(Resource.String.msgLastUpdateMoreThanLongAgo);
							else
								statusView.Text = GetString(Resource.String.msgLastUpdateOnDate, motionLocalTime.ToString("MMM d, yyyy hh:mm tt", CultureInfo.DefaultThreadCurrentCulture));
						}
						else if (DateTimeProvider.Today > motionLocalTime.Date)
						{
							this.statusView.Text = GetString(Resource.String.msgLastUpdateOnDate, motionLocalTime.ToString("MMM d hh:mm tt", CultureInfo.DefaultThreadCurrentCulture));
						}
						else
						{
							this.statusView.Text = GetString(Resource.String.msgLastUpdateOnDate, motionLocalTime.ToString("hh:mm tt", CultureInfo.DefaultThreadCurrentCulture));
						}
					}
					// At 22:30 the delay is 1h30m, so the next pass runs just after midnight, when
					// a same-day timestamp becomes an earlier date.
					var timeLeftToNextUpdate = DateTimeProvider.Today.AddDays(1).Subtract(DateTimeProvider.Now);
					await Task.Delay(timeLeftToNextUpdate, ct);
				}
			}
			catch (OperationCanceledException)
			{
			}
		}
	}
}
