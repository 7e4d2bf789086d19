/*
 * Runs the screen that creates, edits or deletes a wear reminder made of a name, a time of day and
 * a set of enabled weekdays. OnCreate picks create or edit mode from the intent action, reads the
 * edited reminder from JSON in edit mode, and builds one switch row per weekday, starting with
 * Monday. Switch changes, name edits and the time picker update daysEnabledMask and dayOffset, and
 * then UpdateSaveButton and UpdateExternalNavigationAllowance recompute whether saving and leaving
 * are allowed. Save and delete go through OfflineCacheDB; on success they send a ping through
 * WearableApp and reschedule the alarm. The mask, the time and the delete popup's visibility
 * survive recreation through the saved-state bundle.
 */
using System;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Caltavia.Android;
using Caltavia.Common;
using Newtonsoft.Json;
using Utils.Common;
using Wearable.Common;

namespace Wearable.Android
{
	/// <summary>
	/// AdjustResize makes the window shrink when the soft keyboard opens, which raises the
	/// LayoutChange events handled in OnContainerViewLayoutChanged; StateHidden keeps the keyboard
	/// closed when the screen opens.
	/// </summary>
	[Activity(Theme = "@style/Theme.WearableApp", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateHidden)]
	public sealed class WearReminderCreationActivity : WearableAppActivity, View.IOnClickListener, CompoundButton.IOnCheckedChangeListener
	{
		protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.WearReminderCreation;

		/// <summary>
		/// Bundle keys are prefixed with the class name so they cannot collide with keys written by
		/// the base activity.
		/// </summary>
		private static readonly string StateDaysEnabled = typeof(WearReminderCreationActivity).Name + ".StateDaysEnabled";
		private static readonly string StateDayOffset = typeof(WearReminderCreationActivity).Name + ".StateDayOffset";
		private static readonly string StateDeleteConfirmationPopupShowing = typeof(WearReminderCreationActivity).Name + ".StateDeleteConfirmationPopupShowing";

		private View? contentView;
		private View? containerView;
		private OneClickButton? saveButton;
		private ViewGroup? daysContainer;
		private EditText? reminderNameEntry;
		private EditText? reminderTimeEntry;
		private AlertDialog? deleteReminderConfirmationPopup;
		/// <summary>
		/// Null in create mode; otherwise it is the baseline that the save and navigation checks
		/// compare the current input against.
		/// </summary>
		private WearReminder? editedReminder;

		/// <summary>
		/// Bit n set means the DayOfWeek with numeric value n is enabled, where Sunday is 0; Monday
		/// plus Wednesday gives bits 1 and 3, mask 10.
		/// </summary>
		private int daysEnabledMask;
		/// <summary>
		/// Null until a time is picked in create mode, and a null value keeps the save button
		/// disabled.
		/// </summary>
		private TimeSpan? dayOffset;

		protected override void OnCreate(Bundle? savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// The default result reports no change, so leaving with back returns Canceled; the
			// save and delete paths overwrite it with Ok.
			SetResult(Result.Canceled);

			SetContentView(Resource.Layout.wear_reminder_creation_screen);

			// Any action other than create or edit throws, so the launching intent must carry one
			// of these two actions.
			SetActionBarTitle(Intent.Action == Actions.CreateWearReminder ? Resource.String.wear_reminder_creation_screen_title_create :
					Intent.Action == Actions.EditWearReminder ? Resource.String.wear_reminder_creation_screen_title_edit :
					throw new NotSupportedException());

			// Edit mode requires the JSON extra; without it the null-forgiving operator passes
			// null into deserialization.
			editedReminder = Intent.Action == Actions.CreateWearReminder ? null :
					Intent.Action == Actions.EditWearReminder ? JsonConvert.DeserializeObject<WearReminder>(Intent.GetStringExtra("ExtraEditedWearReminder")!) :
					throw new NotSupportedException();

			containerView = FindViewById(Resource.Id.container)!;
			contentView = FindViewById(Resource.Id.wear_reminder_creation_screen_content)!;
			saveButton = FindViewById<OneClickButton>(Resource.Id.save)!;
			daysContainer = FindViewById<ViewGroup>(Resource.Id.reminder_days_container)!;
			reminderNameEntry = FindViewById<EditText>(Resource.Id.reminder_name)!;
			reminderTimeEntry = FindViewById<EditText>(Resource.Id.reminder_time)!;

			// The name is seeded only on a fresh start, because an EditText keeps its own text
			// across recreation.
			if (savedInstanceState == null)
			{
				reminderNameEntry.Text = editedReminder?.Name ?? string.Empty;
				// Puts the cursor after the seeded name.
				reminderNameEntry.SetSelection(reminderNameEntry.Text.Length);
			}
			else if (savedInstanceState.GetBoolean(StateDeleteConfirmationPopupShowing))
				ShowDeleteReminderConfirmationPopup();

			TextInfo cultureTextInfo = CultureInfo.DefaultThreadCurrentCulture!.TextInfo;

			// On recreation these values are overwritten afterwards by OnRestoreInstanceState,
			// which runs after OnCreate.
			daysEnabledMask = editedReminder?.DaysEnabledMask ?? 0;
			dayOffset = editedReminder?.DayOffset;
			// A separator is inflated before every row except the first, so the container's
			// children alternate row, separator, row; OnRestoreInstanceState depends on this
			// layout.
			for (int i = 0; i < Wearable.Common.Utils.WeekDaysCount; i++)
			{
				if (i > 0)
					LayoutInflater.Inflate(Resource.Layout.wear_reminder_creation_screen_separator, daysContainer, true);

				// Row index i maps to the weekday (Monday + i) mod the weekday count; with a count
				// of 7, i = 0 gives Monday (1) and i = 6 gives (1 + 6) % 7 = 0, Sunday.
				DayOfWeek dayOfWeek = (DayOfWeek)Enum.ToObject(typeof(DayOfWeek), (Convert.ToInt32(DayOfWeek.Monday) + i) % Wearable.Common.Utils.WeekDaysCount);

				View dayView = LayoutInflater.Inflate(Resource.Layout.wear_reminder_creation_screen_day, daysContainer, false)!;

				dayView.FindViewById<TextView>(Resource.Id.reminder_dayname)!.Text =
						cultureTextInfo.ToTitleCase(CultureInfo.DefaultThreadCurrentUICulture!.DateTimeFormat.GetDayName(dayOfWeek));

				Switch daySwitch = dayView.FindViewById<Switch>(Resource.Id.reminder_switch)!;
				// The tag holds the row index rather than the DayOfWeek value, and
				// OnCheckedChanged converts it back with the same formula.
				daySwitch.Tag = new Java.Lang.Integer(i);	//	same as modified DayOfWeek
				// Checked is set before the listener is attached, so the initial state does not
				// trigger OnCheckedChanged.
				daySwitch.Checked = (daysEnabledMask & (1 << Convert.ToInt32(dayOfWeek))) != 0;
				daySwitch.SetOnCheckedChangeListener(this);

				// Tagging the row with its switch lets a tap anywhere on the row toggle the switch
				// through OnClick.
				dayView.Tag = daySwitch;
				dayView.SetOnClickListener(this);

				daysContainer!.AddView(dayView);
			}

			UpdateSaveButton();
			UpdateReminderTimeText();

			UpdateExternalNavigationAllowance();
		}

		protected override void OnRestoreInstanceState(Bundle? savedInstanceState)
		{
			base.OnRestoreInstanceState(savedInstanceState);

			// The key is written only when a time was chosen, so a missing key restores null
			// instead of midnight.
			dayOffset = (savedInstanceState!.ContainsKey(StateDayOffset)) ? TimeSpan.FromTicks(savedInstanceState.GetLong(StateDayOffset)) : null;
			daysEnabledMask = savedInstanceState.GetInt(StateDaysEnabled);
			for (int i = 0; i < Wearable.Common.Utils.WeekDaysCount; i++)
			{
				// Rows sit at even child positions because separators fill the odd positions; i =
				// 3 reads child 6.
				View dayView = daysContainer!.GetChildAt(i << 1)!;
				if (dayView.Tag is Switch daySwitch)
				{
					int mask = (Convert.ToInt32(DayOfWeek.Monday) + i) % Wearable.Common.Utils.WeekDaysCount;
					// The listener is removed while Checked is restored so the restored mask is
					// not changed again through OnCheckedChanged.
					daySwitch.SetOnCheckedChangeListener(null);
					daySwitch.Checked = (daysEnabledMask & (1 << mask)) != 0;
					daySwitch.SetOnCheckedChangeListener(this);
				}
			}

			UpdateSaveButton();
			UpdateReminderTimeText();

			UpdateExternalNavigationAllowance();
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();

			// A zero Handle means the Java dialog is already gone; the handlers are removed before
			// Dismiss so the dismiss callback does not run against a destroyed activity.
			if (deleteReminderConfirmationPopup != null && deleteReminderConfirmationPopup.Handle != IntPtr.Zero)
			{
				deleteReminderConfirmationPopup.ShowEvent -= OnDeleteReminderConfirmationPopupShown;
				deleteReminderConfirmationPopup.DismissEvent -= OnDeleteReminderConfirmationPopupDismissed;
				deleteReminderConfirmationPopup.Dismiss();
			}
		}

		protected override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);

			outState.PutInt(StateDaysEnabled, daysEnabledMask);
			// Leaving the key out encodes a null time, which OnRestoreInstanceState detects with
			// ContainsKey.
			if (dayOffset != null)
				outState.PutLong(StateDayOffset, dayOffset.Value.Ticks);

			// OnCreate reads this flag to show the delete popup again after recreation.
			outState.PutBoolean(StateDeleteConfirmationPopupShowing, deleteReminderConfirmationPopup != null && deleteReminderConfirmationPopup.Handle != IntPtr.Zero && deleteReminderConfirmationPopup.IsShowing);
		}

		protected override void OnResume()
		{
			base.OnResume();

			// Handlers are added here and removed in OnPause, so they run only while the screen is
			// resumed and are never attached twice.
			containerView!.LayoutChange += OnContainerViewLayoutChanged;

			reminderNameEntry!.AfterTextChanged += OnReminderNameChanged;
			reminderTimeEntry!.Click += OnTimePickerClicked;

			saveButton!.Click += OnSaveClicked;
		}

		protected override void OnPause()
		{
			base.OnPause();

			containerView!.LayoutChange -= OnContainerViewLayoutChanged;

			reminderNameEntry!.AfterTextChanged -= OnReminderNameChanged;
			reminderTimeEntry!.Click -= OnTimePickerClicked;

			saveButton!.Click -= OnSaveClicked;
		}

		public override bool OnCreateOptionsMenu(IMenu? menu)
		{
			MenuInflater!.Inflate(Resource.Menu.wear_reminder_creation_collapsed_sysbar_menu, menu!);
			return base.OnCreateOptionsMenu(menu);
		}

		public override bool OnPrepareOptionsMenu(IMenu? menu)
		{
			// Delete is offered only in edit mode.
			menu!.FindItem(Resource.Id.delete)!.SetVisible(editedReminder != null);
			return base.OnPrepareOptionsMenu(menu);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			switch (item.ItemId)
			{
				case Resource.Id.delete:
					OnDeleteReminderRequested();
					break;
			}
			return base.OnOptionsItemSelected(item);
		}

		private void OnReminderNameChanged(object? _1, AfterTextChangedEventArgs? _2)
		{
			UpdateSaveButton();

			UpdateExternalNavigationAllowance();
		}

		private void UpdateSaveButton()
		{
			CheckUIThread();

			// Saving needs at least one day, a non-blank name and a chosen time, and in edit mode
			// at least one of the three must differ from the stored reminder; renaming "Walk" to
			// "Run" with nothing else changed enables it.
			saveButton!.Enabled =
					daysEnabledMask != 0 &&
					!string.IsNullOrWhiteSpace(reminderNameEntry!.Text) &&
					dayOffset != null &&
					(editedReminder == null || editedReminder.DaysEnabledMask != daysEnabledMask || !string.Equals(editedReminder.Name, reminderNameEntry.Text) || !dayOffset.Value.Equals(editedReminder.DayOffset));
		}

		private void UpdateExternalNavigationAllowance()
		{
			CheckUIThread();

			// Leaving is allowed only when the name, days and time all equal the baseline (empty
			// name, mask 0 and no time in create mode) and the delete popup is not showing; the
			// name is compared untrimmed, so an added space counts as a change.
			ExternalNavigationEnabled =
					string.Equals(reminderNameEntry!.Text, editedReminder?.Name ?? string.Empty) &&
					daysEnabledMask == (editedReminder?.DaysEnabledMask ?? 0) &&
					dayOffset == editedReminder?.DayOffset &&
					(deleteReminderConfirmationPopup == null || deleteReminderConfirmationPopup.Handle == IntPtr.Zero || !deleteReminderConfirmationPopup.IsShowing);
		}

		private void OnContainerViewLayoutChanged(object? sender, View.LayoutChangeEventArgs? e)
		{
			CheckUIThread();

			if (contentView!.LayoutParameters is not ViewGroup.MarginLayoutParams contentViewLayoutParams)
				return;

			// This is the container's new height minus its old height, negative when the keyboard
			// opens; shrinking from 400 to 250 gives -150.
			int keyboardHeight = e!.Bottom + e.OldTop - e.OldBottom - e.Top;

			// The bottom margin is kept between zero and minus the save button height plus form
			// spacing; with a margin of 0, a shrink of 150, a 60-pixel button and 10 of spacing,
			// -150 is clamped to -70, and growing back by 150 gives 80, clamped to 0.
			int effectiveMargin = contentViewLayoutParams.BottomMargin + keyboardHeight;
			if (effectiveMargin > 0)
				effectiveMargin = 0;
			else
			{
				int minimalMargin = -saveButton!.Height - Convert.ToInt32(saveButton.Resources!.GetDimension(Resource.Dimension.form_strings_margin));
				if (effectiveMargin < minimalMargin)
					effectiveMargin = minimalMargin;
			}

			// Relayout is requested only on a real change, so the layout pass it starts does not
			// keep re-adjusting the margin.
			if (effectiveMargin != contentViewLayoutParams.BottomMargin)
			{
				contentViewLayoutParams.SetMargins(0, 0, 0, effectiveMargin);
				contentView.RequestLayout();
			}
		}

		/// <summary>
		/// Clicks on views without a switch tag are ignored; toggling fires OnCheckedChanged, which
		/// updates the mask.
		/// </summary>
		void View.IOnClickListener.OnClick(View? v)
		{
			(v!.Tag as Switch)?.Toggle();
		}

		void CompoundButton.IOnCheckedChangeListener.OnCheckedChanged(CompoundButton? buttonView, bool isChecked)
		{
			if (buttonView!.Tag is Java.Lang.Integer idWrapper)
			{
				int i = idWrapper.IntValue();
				// Converts the row index back to the DayOfWeek bit; row 6 sets or clears bit 0,
				// Sunday.
				int mask = (Convert.ToInt32(DayOfWeek.Monday) + i) % Wearable.Common.Utils.WeekDaysCount;
				if (isChecked)
					daysEnabledMask |= 1 << mask;
				else
					daysEnabledMask &= ~(1 << mask);
				UpdateSaveButton();

				UpdateExternalNavigationAllowance();
			}
		}

		private void OnTimePickerClicked(object? _1, EventArgs? _2)
		{
			// The picker opens at the current time, or at midnight if none is set, in 12-hour
			// mode.
			TimePickerDialog popup = new TimePickerDialog(this, OnReminderTimeSet, dayOffset?.Hours ?? 0, dayOffset?.Minutes ?? 0, false);
			popup.SetTitle(Resource.String.wear_reminder_creation_screen_daytime_title);
			ShowPopup(popup, DefaultPopupShowPriority);
		}

		private void OnReminderTimeSet(object? sender, TimePickerDialog.TimeSetEventArgs args)
		{
			// Seconds are dropped, so offsets always hold whole minutes.
			dayOffset = new TimeSpan(args.HourOfDay, args.Minute, 0);

			UpdateSaveButton();
			UpdateReminderTimeText();

			UpdateExternalNavigationAllowance();
		}

		private void UpdateReminderTimeText()
		{
			CheckUIThread();

			if (dayOffset != null)
			{
				// Today's date is added only so the offset can be formatted as a clock time; 19:30
				// shows as "07:30 PM" with an English UI culture.
				DateTime now = DateTimeProvider.Today.Add(dayOffset.Value);
				reminderTimeEntry!.Text = now.ToString("hh:mm tt", CultureInfo.DefaultThreadCurrentUICulture);
			}
			else
				reminderTimeEntry!.Text = string.Empty;
		}

		private void OnSaveClicked(object? _1, EventArgs? _2)
		{
			// Any other action does nothing, though OnCreate has already rejected other actions.
			if (Intent.Action == Actions.CreateWearReminder)
				this.DisallowForAdminAsync<WearReminderCreationActivity>(act => act.CreateNewWearReminder());
			else if (Intent.Action == Actions.EditWearReminder)
				this.DisallowForAdminAsync<WearReminderCreationActivity>(act => act.UpdateWearReminder());
		}

		private async System.Threading.Tasks.Task CreateNewWearReminder()
		{
			CheckUIThread();

			ShowWaitingAnimation(false, Resource.String.wear_reminder_creation_screen_summary_adding_message);

			// The user id comes from the intent extra, falling back to the profile's panelist id;
			// the name is stored trimmed.
			int? reminderId = await OfflineCacheDB.AddWearReminder(
					Intent.GetStringExtra("ExtraUserNameId") ?? AppOwnerProfile?.PanelistId,
					reminderNameEntry!.Text.Trim(),
					dayOffset ?? TimeSpan.Zero,
					daysEnabledMask);

			HideWaitingAnimation(false);

			// A null id means the insert failed; the result stays Canceled and the screen still
			// closes.
			if (reminderId != null)
			{
				SetResult(Result.Ok);

				TraceLogDB.AddUITrace(UIScreenId, CaltaviaAppTrace.ScreenEvent.ActionCompleted, $"reminder {reminderId.Value} created");

				if (ApplicationContext is WearableApp app)
				{
					// TimeOfDay is minutes after midnight, so 19:30 is sent as 1170.
					app.SendWearReminderPingRequest("reminder-created",
							new DcrReminderAddedData
							{
								PanelistIdHash = Intent.GetStringExtra("ExtraUserNameIdHash") ?? "N/A",
								ReminderId = reminderId.Value,
								TimeOfDay = Convert.ToInt32((dayOffset ?? TimeSpan.Zero).TotalMinutes),
								DaysOfWeek = daysEnabledMask
							});

					app.SetupWearReminderAlarm();
				}
			}
			else
				Log.Error("Cannot create a wear reminder");

			// Finish runs only when the wait reports true.
			if (await WaitForResumedStateAsync())
				Finish();
		}

		private async System.Threading.Tasks.Task UpdateWearReminder()
		{
			CheckUIThread();

			if (editedReminder != null)
			{
				ShowWaitingAnimation(false, Resource.String.wear_reminder_creation_screen_summary_adding_message);

				bool updated = await OfflineCacheDB.UpdateWearReminder(editedReminder.Id, reminderNameEntry!.Text.Trim(), dayOffset ?? TimeSpan.Zero, daysEnabledMask);

				HideWaitingAnimation(false);

				// Unlike creation, the result is set to Ok whether or not the update succeeded.
				SetResult(Result.Ok);

				if (updated)
				{
					TraceLogDB.AddUITrace(UIScreenId, CaltaviaAppTrace.ScreenEvent.ActionCompleted, $"reminder {editedReminder.Id} updated");

					if (ApplicationContext is WearableApp app)
					{
						app.SendWearReminderPingRequest("reminder-updated",
								new DcrReminderUpdatedData
								{
									PanelistIdHash = Intent.GetStringExtra("ExtraUserNameIdHash") ?? "N/A",
									ReminderId = editedReminder.Id,
									TimeOfDay = Convert.ToInt32((dayOffset ?? TimeSpan.Zero).TotalMinutes),
									DaysOfWeek = daysEnabledMask
								});

						app.SetupWearReminderAlarm();
					}
				}
				else
					Log.Error("Cannot update a wear reminder {0}", editedReminder.Id);

				if (await WaitForResumedStateAsync())
					Finish();
			}
		}

		private void OnDeleteReminderRequested()
		{
			CheckUIThread();

			if (editedReminder != null)
				ShowDeleteReminderConfirmationPopup();
		}

		private void ShowDeleteReminderConfirmationPopup()
		{
			CheckUIThread();

			// A new popup is built for each request.
			ShowPopup(CreateDeleteReminderConfirmationPopupIf());
		}

		private AlertDialog CreateDeleteReminderConfirmationPopupIf()
		{
			CheckUIThread();

			// A still-live earlier popup is unhooked and dismissed so that only one delete dialog
			// exists.
			if (deleteReminderConfirmationPopup != null && deleteReminderConfirmationPopup.Handle != IntPtr.Zero)
			{
				deleteReminderConfirmationPopup.ShowEvent -= OnDeleteReminderConfirmationPopupShown;
				deleteReminderConfirmationPopup.DismissEvent -= OnDeleteReminderConfirmationPopupDismissed;
				deleteReminderConfirmationPopup.Dismiss();
			}

			// The dialog cannot be cancelled by back or by an outside touch, so it closes only
			// through Yes or No; No has an empty handler and simply closes it.
			deleteReminderConfirmationPopup = new WearableAlertBuilder(this)
					.SetCancelable(false)
					.SetTitle(Resource.String.wear_reminder_creation_screen_delete_title)
					.SetMessage(Resource.String.wear_reminder_creation_screen_delete_message)
					.SetPositiveButton(Resource.String.wear_yes, OnDeleteReminderConfirmed)
					.SetNegativeButton(Resource.String.wear_no, delegate {})
					.Create();
			deleteReminderConfirmationPopup.SetCanceledOnTouchOutside(false);
			deleteReminderConfirmationPopup.ShowEvent += OnDeleteReminderConfirmationPopupShown;
			deleteReminderConfirmationPopup.DismissEvent += OnDeleteReminderConfirmationPopupDismissed;
			return deleteReminderConfirmationPopup;
		}

		private void OnDeleteReminderConfirmed(object? sender, EventArgs? _1)
		{
			CheckUIThread();

			// Events from a popup that has since been replaced are ignored.
			if (sender == deleteReminderConfirmationPopup)
				this.DisallowForAdmin<WearReminderCreationActivity>(act => act.DeleteReminder());
		}

		private void OnDeleteReminderConfirmationPopupShown(object? sender, EventArgs? a)
		{
			CheckUIThread();

			// Leaving depends on the popup's visibility, so the allowance is recomputed when it
			// appears.
			if (sender == deleteReminderConfirmationPopup)
				UpdateExternalNavigationAllowance();
		}

		private void OnDeleteReminderConfirmationPopupDismissed(object? sender, EventArgs? a)
		{
			CheckUIThread();

			// Recomputes the allowance when the popup closes.
			if (sender == deleteReminderConfirmationPopup)
				UpdateExternalNavigationAllowance();
		}

		private async System.Threading.Tasks.Task DeleteReminder()
		{
			if (editedReminder != null)
			{
				// Reuses the same waiting message as create and update.
				ShowWaitingAnimation(false, Resource.String.wear_reminder_creation_screen_summary_adding_message);

				bool deleted = await OfflineCacheDB.DeleteWearReminder(editedReminder.Id);

				HideWaitingAnimation(false);

				SetResult(Result.Ok);

				if (deleted)
				{
					TraceLogDB.AddUITrace(UIScreenId, CaltaviaAppTrace.ScreenEvent.ActionCompleted, $"reminder {editedReminder.Id} deleted");

					if (ApplicationContext is WearableApp app)
					{
						app.SendWearReminderPingRequest("reminder-deleted",
								new DcrReminderDeletedData
								{
									PanelistIdHash = Intent.GetStringExtra("ExtraUserNameIdHash") ?? "N/A",
									ReminderId = editedReminder.Id
								});
						// The alarm is set up again after the reminder is removed.
						app.SetupWearReminderAlarm();
					}
				}
				else
					Log.Error("Cannot delete a wear reminder {0}", editedReminder.Id);

				if (await WaitForResumedStateAsync())
					Finish();
			}
		}
	}
}
