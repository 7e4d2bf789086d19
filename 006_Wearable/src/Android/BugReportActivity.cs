/*
 * Android screen where a user enters a bug description and a panelist id, then builds a report
 * file from the trace log, posts a contact-us comment, uploads the report and shows the outcome in
 * a popup. OnResume attaches the text and click handlers and OnPause detaches them, so
 * UpdateSendButton keeps the send button and external navigation in step with both fields.
 * OnSendClicked runs SendBugReportAsync under a cancellation source that OnDestroy cancels, and
 * turns the returned status into a popup. Dismissing that result popup finishes the activity.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Caltavia.Android;
using Caltavia.Common;
using SQLite3.Android;
using Utils.Common;
using Wearable.Common;
using static Wearable.Common.WearableAppTrace;
using static Wearable.Common.WearableAppTrace.UIEvent;
using Settings = Wearable.Common.Settings;

namespace Wearable.Android
{
	[Activity(Theme = "@style/Theme.WearableApp", Label = "@string/bug_report_title", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateAlwaysHidden, ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
	public sealed class BugReportActivity : WearableAppActivity
	{
		/// <summary>
		/// Outcome of one send attempt; OnSendClicked maps each value to the popup it shows.
		/// </summary>
		private enum SendBugReportStatus
		{
			Success,
			GenericFailure,
			BackendDown,
			SessionExpired
		}

		/// <summary>
		/// Bundle key that OnCreate reads to restore resultPopupId after the activity is recreated.
		/// </summary>
		private static readonly string StateResultPopupId = typeof(BugReportActivity).FullName + ".ResultPopupId";

		/// <summary>
		/// Non-null only while a send is in flight; OnSendClicked treats null as "no send running"
		/// and ignores clicks otherwise, and OnDestroy cancels it.
		/// </summary>
		private CancellationTokenSource sendReportCTS;

		private EditText bugReportDescription;
		private EditText panelistId;
		private OneClickButton sendButton;

		private RadioGroup sendOptions;
		private View emptyView;
		/// <summary>
		/// Id of the popup showing the send result, or Guid.Empty when there is none; only
		/// dismissing this popup finishes the activity.
		/// </summary>
		private Guid resultPopupId;

		protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.BugReport;

		/// <summary>
		/// Until preferences setup is completed, the screen stays dark regardless of the user's
		/// theme choice.
		/// </summary>
		protected override Settings.ColorThemePreference DesiredColorTheme => PreferencesSetupCompleted ? base.DesiredColorTheme : Settings.ColorThemePreference.Dark;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentViewLightModeIfPrefs(Resource.Layout.bug_report);

			bugReportDescription = FindViewById<EditText>(Resource.Id.bugReportText);
			sendButton = FindViewById<OneClickButton>(Resource.Id.bugReportSendButton);

			panelistId = FindViewById<EditText>(Resource.Id.bugReportPanelistId);
			panelistId.Text = GetPanelistIdInitialValue();
			// Puts the cursor after the prefilled id so typing appends to it.
			panelistId.SetSelection(panelistId.Text.Length);
			UpdateSendButton();
			sendOptions = FindViewById<RadioGroup>(Resource.Id.bugReportSendOptions);
			emptyView = FindViewById<View>(Resource.Id.bugReportEmptyView);

			// Restoring the id lets a recreated activity still close when the user dismisses a
			// result popup shown before recreation.
			if (savedInstanceState != null)
			{
				byte[] resultPopupIdBytes = savedInstanceState.GetByteArray(StateResultPopupId);

				if (resultPopupIdBytes != null)
					resultPopupId = new Guid(resultPopupIdBytes);
			}

			sendOptions.Visibility = ViewStates.Gone;
			emptyView.Visibility = ViewStates.Visible;
		}

		protected override void OnResume()
		{
			base.OnResume();

			// Handlers are attached only while resumed, so edits made while paused or restored do
			// not call UpdateSendButton.
			sendButton.Click += OnSendClicked;
			panelistId.AfterTextChanged += OnPanelistIdChanged;
			bugReportDescription.AfterTextChanged += OnDescriptionChanged;
		}

		protected override void OnPause()
		{
			base.OnPause();

			sendButton.Click -= OnSendClicked;
			panelistId.AfterTextChanged -= OnPanelistIdChanged;
			bugReportDescription.AfterTextChanged -= OnDescriptionChanged;
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();

			// Cancelling the token makes the pending send end with GenericFailure at its next
			// cancellation check.
			sendReportCTS?.Cancel();
		}

		protected override void OnRestoreInstanceState(Bundle savedInstanceState)
		{
			base.OnRestoreInstanceState(savedInstanceState);
			// Text restored here arrives before OnResume attaches the handlers, so the button
			// state is recomputed explicitly.
			UpdateSendButton();
		}

		private void OnPanelistIdChanged(object sender, AfterTextChangedEventArgs e)
		{
			UpdateSendButton();
		}

		private void OnDescriptionChanged(object sender, AfterTextChangedEventArgs e)
		{
			UpdateSendButton();
		}

		private void UpdateSendButton()
		{
			CheckUIThread();

			// Both fields need non-blank text, e.g. id "p1" with description "  " leaves the
			// button disabled.
			sendButton.Enabled = !string.IsNullOrWhiteSpace(panelistId.Text) && !string.IsNullOrWhiteSpace(bugReportDescription.Text);
			// External navigation stays allowed only while the form is untouched: the id still
			// equals its initial value and the description is blank.
			ExternalNavigationEnabled = panelistId.Text.Equals(GetPanelistIdInitialValue()) && string.IsNullOrWhiteSpace(bugReportDescription.Text);
		}

		private string GetPanelistIdInitialValue()
		{
			// Precedence is the intent extra, then "admin" for an admin login, then the profile's
			// panelist id, else an empty string.
			return Intent.HasExtra("ExtraUserNameId") ? Intent.GetStringExtra("ExtraUserNameId") : IsLoggedInAsAdmin ? "admin" : PanelistProfile?.PanelistId ?? string.Empty;
		}

		private async void OnSendClicked(object sender, EventArgs args)
		{
			if (sendReportCTS == null)
			{
				// The send runs in the callback given to DisallowForAdminAsync, which works
				// through its act parameter rather than this.
				await DisallowForAdminAsync<BugReportActivity>(async (act) =>
				{
					act.ShowWaitingAnimation(true, Resource.String.bug_report_sending);
					act.sendReportCTS = new CancellationTokenSource();

					SendBugReportStatus sendStatus = await act.SendBugReportAsync(act.bugReportDescription.Text.Trim(), act.sendReportCTS.Token);

					act.HideWaitingAnimation(false);

					// Disposed and cleared before any popup appears so a later click can start a
					// new send.
					act.sendReportCTS.Dispose();
					act.sendReportCTS = null;

					switch (sendStatus)
					{
						case SendBugReportStatus.Success:
							act.resultPopupId = act.ShowErrorPopup(Resource.String.bug_report_success);
							break;

						case SendBugReportStatus.GenericFailure:
							act.resultPopupId = act.ShowErrorPopup(Resource.String.bug_report_failure);
							break;

						case SendBugReportStatus.BackendDown:
							act.resultPopupId = act.ShowErrorPopup(Resource.String.error_generic_backend_down);
							break;

						case SendBugReportStatus.SessionExpired:
							// Session expiry shows its own popup; clearing the id keeps
							// OnErrorPopupOkClicked from finishing on it.
							act.resultPopupId = Guid.Empty;
							act.ShowSessionExpiredPopup();
							break;
					}
				});
			}
		}

		private async Task<SendBugReportStatus> SendBugReportAsync(string message, CancellationToken ct)
		{
			CheckUIThread();

			// The submit action is traced before any work, so it is logged even when sending
			// fails.
			await TraceLogDB.AddUITraceAsync(UIScreenId, UIEvent.Action_Help_Submit_Report, $"bug:{message}");

			string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			string reportPath = null;

			try
			{
				ct.ThrowIfCancellationRequested();

				// Looks up the endpoint using the intent extra or, failing that, the typed id;
				// with no URL, the lookup response itself becomes the result.
				async Task<PanelHttpResponse> ContactUs(string idToken, string panelApiHostName)
				{
					(EnvironmentLookupResponse envLookupResponse, Uri urlToUse) = await LookupFuncApiUrl(Intent.GetStringExtra("ExtraUserNameId") ?? panelistId.Text.Trim(), panelApiHostName, AuthUtils.GetContactUsUrl);
					
					return urlToUse != null ?
						await HttpClient.ContactUs(urlToUse.ToString(), new ContactUsRequest { Comment = message, Reason = "feedback", Tags = HouseholdProfile?.Tags?.ToList() },
													idToken) :
						envLookupResponse;
				}

				// The report file is generated from the trace database; the token is passed so
				// cancellation can stop generation.
				reportPath = await Caltavia.Common.TraceUtils.GenerateBugReportAsync(TraceLogDB, TraceLogDBPath, NativeDatabaseConnectionImplFactory.Factory, panelistId.Text.Trim(), appDataPath, CaltaviaAppTrace.TraceOS.Android, "nca", ct);

				// Without a report file, the send fails before any network call.
				if (string.IsNullOrEmpty(reportPath))
					return SendBugReportStatus.GenericFailure;

				var fileInfo = new FileInfo(reportPath);

				async Task<PanelHttpResponse> SendFeedback(string idToken, string panelApiHostName)
				{
					(EnvironmentLookupResponse envLookupResponse, Uri urlToUse) = await LookupFuncApiUrl(Intent.GetStringExtra("ExtraUserNameId") ?? panelistId.Text.Trim(), panelApiHostName, AuthUtils.GetFeedbackUrl);
					
					return urlToUse != null ?
						await HttpClient.SendFeedback($"{urlToUse.ToString()}/{fileInfo.Name}", idToken, fileInfo) :
						envLookupResponse;
				}

				// The comment must succeed before the upload runs; a null or non-OK response
				// reports BackendDown only for that error code, otherwise GenericFailure.
				PanelHttpResponse contactUsResponse = await RefreshTokenAndExecute(ContactUs);
				if (contactUsResponse?.StatusCode != System.Net.HttpStatusCode.OK)
					return contactUsResponse?.ErrorCode == HttpErrorCode.Http_BackendDown ? SendBugReportStatus.BackendDown : SendBugReportStatus.GenericFailure;

				PanelHttpResponse sendFeedbackResponse = await RefreshTokenAndExecute(SendFeedback);
				if (sendFeedbackResponse?.StatusCode != System.Net.HttpStatusCode.OK)
					return sendFeedbackResponse?.ErrorCode == HttpErrorCode.Http_BackendDown ? SendBugReportStatus.BackendDown : SendBugReportStatus.GenericFailure;

				// Trace entries are marked exported only after both requests returned OK.
				await TraceLogDB.MarkAsExportedAsync();

				return SendBugReportStatus.Success;
			}
			catch (OperationCanceledException)
			{
				Log.Warning("Creation of bug report was cancelled");
				return SendBugReportStatus.GenericFailure;
			}
			catch (SessionExpiredException)
			{
				Log.Warning("Creation of bug report was aborted due to session expiration");
				return SendBugReportStatus.SessionExpired;
			}
			finally
			{
				// reportPath is set only once generation returned, so the temporary report is
				// deleted on success, failure and exceptions alike.
				if (!string.IsNullOrEmpty(reportPath))
					File.Delete(reportPath);
			}
		}

		protected override void OnErrorPopupOkClicked(Guid popupId, string errorMessage)
		{
			base.OnErrorPopupOkClicked(popupId, errorMessage);

			// Other error popups close normally; only the result popup ends the screen.
			if (popupId.Equals(resultPopupId))
			{
				resultPopupId = Guid.Empty;
				Finish();
			}
		}

		protected override void OnWaitingPopupCancelled()
		{
			base.OnWaitingPopupCancelled();
			// Cancelling the waiting popup closes the screen, and OnDestroy then cancels the
			// running send.
			Finish();
		}
	}
}
