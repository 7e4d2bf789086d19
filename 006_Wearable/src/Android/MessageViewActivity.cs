/*
 * Shows one notification passed in as JSON through the launching intent, as a message view with
 * its received-time text, and lets the panelist delete it after a confirmation popup. OnCreate
 * parses the notification and binds the views, while the text is filled in only once
 * OnCacheDataLoaded runs. OnResume attaches the delete handler and starts a loop that refreshes
 * the date text; OnPause cancels that loop and detaches the handler. Whether the confirmation
 * popup was open is saved with the instance state and reopened on restore. The activity result
 * stays Canceled unless deletion goes ahead.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Caltavia.Android;
using Caltavia.Common;
using Utils.Common;
using Wearable.Common;

#nullable enable

namespace Wearable.Android
{
	[Activity(
		Label = "@string/navigation_bar_messages",
		Theme = "@style/Theme.WearableApp",
		ScreenOrientation = ScreenOrientation.Portrait
	)]
	public sealed class MessageViewActivity : WearableAppActivity
	{
		/// <summary>
		/// Deserialized in OnCreate from the "ExtraNotification" intent extra; every later method
		/// assumes it is set.
		/// </summary>
		private LocalizedNotification notification = default!;
		/// <summary>
		/// True while the confirmation popup is open; saved in OnSaveInstanceState so a recreated
		/// activity shows the popup again.
		/// </summary>
		private bool deleteNotificationPopupDisplayed;
		/// <summary>
		/// Owned by UpdateTimestampLoop, which replaces it on each resume; OnPause cancels it and
		/// OnDestroy disposes it.
		/// </summary>
		private CancellationTokenSource? updateTimestampCts;

		private TextView messageView = default!;
		private TextView dateView = default!;
		private View deleteView = default!;

		private static readonly string StateDisplayedDeleteNotification = string.Concat(nameof(MessageViewActivity), ".", nameof(StateDisplayedDeleteNotification));

		protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.MessageView;

		protected override void OnCreate(Bundle? savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// The default result is Canceled, so leaving without deleting reports no change.
			// DeleteNotification switches it to Ok.
			SetResult(Result.Canceled);
			SetContentView(Resource.Layout.activity_notifications_message);

			var notificationJson = this.Intent!.GetStringExtra("ExtraNotification")!;
			notification = JsonConvert.DeserializeObject<LocalizedNotification>(notificationJson)!;

			messageView = FindViewById<TextView>(Resource.Id.NotificationMessageTextView)!;
			dateView = FindViewById<TextView>(Resource.Id.NotificationDateTextView)!;
			deleteView = FindViewById<View>(Resource.Id.NotificationDeleteView)!;
		}

		private async Task SetupNotificationView()
		{
			CheckUIThread();

			var language = await GetLanguage();
			string message;
			string title;
			// Uses the user's language if there is a localization for it, otherwise English. If
			// neither is present, an exception is thrown.
			if (notification.DecryptedLocalizations.TryGetValue(language, out var localization)
			|| notification.DecryptedLocalizations.TryGetValue(Settings.Language.English, out localization))
			{
				message = localization.message ?? string.Empty;
				title = localization.notificationTitle ?? string.Empty;
			}
			else
				throw new NotSupportedException();

			// Delete is enabled only when the app owner is the panelist being viewed, and either
			// the notification has a positive Id or it has no title.
			deleteView.Enabled = (notification.Notification.Id > 0 || string.IsNullOrEmpty(title)) && string.Equals(AppOwnerProfile!.PanelistId, PanelistProfile!.PanelistId);
			title = title?.RemoveHtmlTags()!;

			if (message.IsHtml() == false)
			{
				if (string.IsNullOrWhiteSpace(title))
					messageView.Text = message;
				else
				{
					// The bold span covers the title plus ": ". For title "Hi", the text "Hi: msg"
					// gets bold on characters 0 to 4.
					message = title + ": " + message;
					var builder = new SpannableStringBuilder();
					builder.Append(message);
					builder.SetSpan(new StyleSpan(TypefaceStyle.Bold), 0, title.Length + 2, SpanTypes.ExclusiveExclusive);
					messageView.TextFormatted = builder;
				}
			}
			else
			{
				message = "<b>" + title + ":</b> " + message;
				// On API 24 (N) and later, the legacy HTML mode is passed explicitly; older
				// versions use the single-argument overload.
				messageView.TextFormatted = (int)Build.VERSION.SdkInt >= (int)BuildVersionCodes.N ? Html.FromHtml(message, FromHtmlOptions.ModeLegacy) : Html.FromHtml(message);
			}

			SetupNotificationDateView();
		}

		private void SetupNotificationDateView()
		{
			CheckUIThread();

			dateView.Text = Utilities.GetNotificationReceivedWhenText(this, notification);
		}

		protected override void OnResume()
		{
			base.OnResume();

			deleteView.Click += OnDeleteClicked;

			// Fire-and-forget: the loop stops through the token that OnPause cancels.
			_ = UpdateTimestampLoop();
		}

		protected override void OnPause()
		{
			base.OnPause();

			updateTimestampCts?.Cancel();
			deleteView.Click -= OnDeleteClicked;
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			updateTimestampCts?.Dispose();
		}

		private void ShowDeleteConfirmationPopup()
		{
			CheckUIThread();

			deleteNotificationPopupDisplayed = true;

			var dialog = new WearableAlertBuilder(this)
			   .SetCancelable(false)
			   .SetTitle(Resource.String.notification_delete_confirmation_title)
			   .SetMessage(Resource.String.notification_delete_confirmation_message)
			   .SetPositiveButton(Resource.String.yes, (s, a) => OnNotificationDeleteConfirmed())
			   .SetNegativeButton(Resource.String.no, (s, a) => deleteNotificationPopupDisplayed = false)
			   .Create();
			dialog.SetCanceledOnTouchOutside(false);
			ShowPopup(dialog, DefaultPopupShowPriority);
		}

		private void OnNotificationDeleteConfirmed()
		{
			CheckUIThread();

			deleteNotificationPopupDisplayed = false;

			// Deletion goes through DisallowForAdminAsync rather than calling DeleteNotification
			// directly.
			this.DisallowForAdminAsync<MessageViewActivity>(act => act.DeleteNotification());
		}

		private async Task DeleteNotification()
		{
			CheckUIThread();

			// The result is set before the await, so Ok is reported even if the activity finishes
			// while the delete is running.
			SetResult(Result.Ok);

			if (NotificationLoader != null)
			{
				ShowWaitingAnimation(false, Resource.String.notification_delete_message);
				await NotificationLoader.DeleteNotificationById(notification.Notification.Id);
				HideWaitingAnimation(false);
			}

			// The activity may already be finishing or destroyed by the time the awaited delete
			// returns.
			if (!IsDestroyed && !IsFinishing)
				Finish();
		}

		protected override void OnCacheDataLoaded(Bundle? savedInstanceState)
		{
			base.OnCacheDataLoaded(savedInstanceState);

			SetupNotificationView();

			// Reopens the popup only when saved state says it was showing. On first launch
			// savedInstanceState is null, so this is skipped.
			if (savedInstanceState?.GetBoolean(MessageViewActivity.StateDisplayedDeleteNotification, false) == true)
				ShowDeleteConfirmationPopup();
		}

		protected override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);

			outState.PutBoolean(MessageViewActivity.StateDisplayedDeleteNotification, deleteNotificationPopupDisplayed);
		}

		private void OnDeleteClicked(object sender, EventArgs args)
		{
			CheckUIThread();
			ShowDeleteConfirmationPopup();
		}

		private async Task UpdateTimestampLoop()
		{
			CheckUIThread();
			// Any earlier loop is cancelled and its source disposed before a new one starts, so
			// only one loop updates the date text.
			updateTimestampCts?.Cancel();
			updateTimestampCts?.Dispose();
			updateTimestampCts = new CancellationTokenSource();

			var ct = updateTimestampCts.Token;
			try
			{
				while (!ct.IsCancellationRequested)
				{
					var now = DateTimeProvider.Now;
					// Returns how long to wait until the "received when" text would change.
					// TimeSpan.MaxValue means it will not change again, and the loop ends.
					var timeLeftToNextUpdate = Utilities.GetClosestReceivedWhenTextUpdateInterval(new[] { notification.Notification.ReceivedAt });
					if (timeLeftToNextUpdate == TimeSpan.MaxValue)
					{
						// Update is not needed
						break;
					}

					await Task.Delay(timeLeftToNextUpdate, ct);
					SetupNotificationDateView();
				}
			}
			catch (OperationCanceledException)
			{
				// Ignore cancellation exception
			}
		}
	}
}
