/*
 * Creates a new travel plan or edits an existing one, depending on the intent action; any other
 * action throws NotSupportedException. The user picks start and return dates in a popup: a
 * CalendarView inside an alert dialog on API 22 and up, or a DatePickerDialog below that. The user
 * also selects travelling household members through a list adapter. Both dates use
 * DateTime.MinValue to mean "not set". The dates and the adapter's selection are saved to and
 * restored from the bundle. Each change re-runs SetupContinueButtonUI. Clicking the enabled button
 * sends a DraftTravelPlan serialized as JSON to TravelPlansConfirmationActivity. Event handlers
 * are attached in OnResume and removed in OnPause.
 */
using System;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Wearable.Common;
using Utils.Common;
using Caltavia.Android;

namespace Wearable.Android
{
    [Activity(Theme = "@style/Theme.WearableApp",
        Label = "",
        WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan,
        ScreenOrientation = ScreenOrientation.Portrait)]
    public sealed class TravelPlanCreationActivity : TravelPlanBaseActivity
    {
        /// <summary>
        /// Receives the DatePickerDialog result on older API levels. It holds the activity weakly
        /// and adds one to Android's zero-based month, so month 0 becomes January. Its start/return
        /// role is fixed at construction, which is why the activity caches one listener of each
        /// kind.
        /// </summary>
        private sealed class DateTimePickerListener : Java.Lang.Object, DatePickerDialog.IOnDateSetListener
        {
            private readonly WeakReference<TravelPlanCreationActivity> wActivity;
            private readonly bool isStartDatePicking;

            public DateTimePickerListener(TravelPlanCreationActivity act, bool isStartDatePicking)
            {
                wActivity = new WeakReference<TravelPlanCreationActivity>(act);
                this.isStartDatePicking = isStartDatePicking;
            }

            void DatePickerDialog.IOnDateSetListener.OnDateSet(DatePicker _1, int year, int month, int dayOfMonth)
            {
                if (wActivity.TryGetTarget(out var act))
                {
                    act.OnDateConfirmed(new DateTime(year, month + 1, dayOfMonth), isStartDatePicking);
                }
            }
        }

        /// <summary>
        /// Bundle keys for the two dates, which are stored as DateTime ticks.
        /// </summary>
        private static readonly string StateStartDate =
            $"{typeof(TravelPlanCreationActivity).FullName}.{nameof(StateStartDate)}";
        private static readonly string StateEndDate =
            $"{typeof(TravelPlanCreationActivity).FullName}.{nameof(StateEndDate)}";

        private OneClickButton createPlanButton;
        private EditText startDateEditText;
        private EditText returnDateEditText;
        private TextView membersQuantityTextView;
        private CalendarView calendarView;
        private TravelPlanCreationAdapter tripMembersListAdapter;
        private AlertDialog datePickerPopup;
        /// <summary>
        /// DateTime.MinValue marks an unset date; every check in this class compares against it.
        /// </summary>
        private DateTime startDate = DateTime.MinValue;
        private DateTime returnDate = DateTime.MinValue;
        /// <summary>
        /// The date highlighted in the open picker. OnDateChanged updates it, and the OK button
        /// passes it to OnDateConfirmed.
        /// </summary>
        private DateTime currentlySelectedDate;
        // Can be null
        private ReadOnlyTravelPlan editedTravelPlan;
        private DateTimePickerListener startDatePickerListener;
        private DateTimePickerListener endDatePickerListener;

        protected override WearableAppTrace.Screen ScreenId
        {
            get { return WearableAppTrace.Screen.TravelPlanCreation; }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_travel_plan_creation);

            switch (Intent.Action)
            {
                // The action bar title depends on whether the intent creates or edits a plan.
                case var action when action == Actions.CreateTravelPlan:
                    SetActionBarTitle(Resource.String.create_travel_plan_title);
                    break;
                case var action when action == Actions.EditTravelPlan:
                    SetActionBarTitle(Resource.String.travel_plans_edit_title);
                    break;
                default:
                    throw new NotSupportedException();
            }

            // For editing, the plan is deserialized from JSON in the "ExtraEditedTravelPlan"
            // extra; creating leaves it null.
            editedTravelPlan = Intent.Action switch
            {
                var action when action == Actions.CreateTravelPlan => null,
                var action when action == Actions.EditTravelPlan => new ReadOnlyTravelPlan(
                    JsonConvert.DeserializeObject<TravelPlan>(Intent.GetStringExtra("ExtraEditedTravelPlan"))),
                _ => throw new NotSupportedException()
            };

            // Saved state takes priority over the edited plan's dates, so the user's changes
            // survive recreation. Ticks come back with Local kind.
            if (savedInstanceState != null)
            {
                startDate = new DateTime(savedInstanceState.GetLong(StateStartDate), DateTimeKind.Local);
                returnDate = new DateTime(savedInstanceState.GetLong(StateEndDate), DateTimeKind.Local);
            }
            else if (editedTravelPlan != null)
            {
                startDate = editedTravelPlan.StartDate;
                returnDate = editedTravelPlan.EndDate;
            }

            createPlanButton = FindViewById<OneClickButton>(Resource.Id.continue_button);
            startDateEditText = FindViewById<EditText>(Resource.Id.start_date_edittext);
            returnDateEditText = FindViewById<EditText>(Resource.Id.return_date_edittext);
            membersQuantityTextView = FindViewById<TextView>(Resource.Id.members_quantity);
            ListView tripMembersList = FindViewById<ListView>(Resource.Id.travelling_list);

            tripMembersListAdapter = new TravelPlanCreationAdapter();
            tripMembersList.Adapter = tripMembersListAdapter;
        }

        // Must be called on the UI thread
        private void UpdatePossibleTravellers()
        {
            CaltaviaAppActivity<WearableApp>.CheckUIThread();
            tripMembersListAdapter.UpdateData(HouseholdProfile?.Panelists);
        }

        protected override void OnCacheDataLoaded(Bundle savedInstanceState)
        {
            base.OnCacheDataLoaded(savedInstanceState);
            UpdatePossibleTravellers();

            // Members are preselected from the edited plan only on first creation. After
            // recreation, OnRestoreInstanceState restores the adapter's saved selection instead.
            if (savedInstanceState == null)
            {
                tripMembersListAdapter.SetSelectedPanelists(
                    editedTravelPlan?.Members?.Select(m => m.PanelistId));
            }
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutLong(StateStartDate, startDate.Ticks);
            outState.PutLong(StateEndDate, returnDate.Ticks);
            tripMembersListAdapter.OnSaveInstanceState(outState);
        }

        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
            // The adapter is refilled with panelists before its saved selection is restored, then
            // the button and the member count are refreshed.
            UpdatePossibleTravellers();
            tripMembersListAdapter.OnRestoreInstanceState(savedInstanceState);
            SetupContinueButtonUI();
            SetupSelectedMembersTextView();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Closes any open date picker so it does not outlive the activity.
            if (datePickerPopup != null && datePickerPopup.Handle != IntPtr.Zero)
            {
                datePickerPopup.Dismiss();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            createPlanButton.Click += OnCreatePlanButtonClicked;
            startDateEditText.Click += OnDatePickerClicked;
            returnDateEditText.Click += OnDatePickerClicked;
            tripMembersListAdapter.SelectedMembersChanged += OnSelectedMembersChanged;

            if (calendarView != null)
            {
                calendarView.DateChange += OnDateChanged;
            }

            if (!startDate.Equals(DateTime.MinValue))
            {
                startDateEditText.Text = startDate.ToString(ShortDatePattern, CultureInfo.DefaultThreadCurrentCulture);
            }

            if (!returnDate.Equals(DateTime.MinValue))
            {
                returnDateEditText.Text = returnDate.ToString(ShortDatePattern, CultureInfo.DefaultThreadCurrentCulture);
            }

            SetupContinueButtonUI();
            SetupSelectedMembersTextView();
        }

        protected override void OnPause()
        {
            base.OnPause();
            createPlanButton.Click -= OnCreatePlanButtonClicked;
            startDateEditText.Click -= OnDatePickerClicked;
            returnDateEditText.Click -= OnDatePickerClicked;
            tripMembersListAdapter.SelectedMembersChanged -= OnSelectedMembersChanged;

            if (calendarView != null)
            {
                calendarView.DateChange -= OnDateChanged;
            }
        }

        private void OnDatePickerClicked(object sender, EventArgs args)
        {
            CaltaviaAppActivity<WearableApp>.CheckUIThread();

            // The tapped field decides whether the start or the return date is being picked.
            bool isStartDatePicking = (sender as TextView).Id == Resource.Id.start_date_edittext;
            var todayDatePlus1 = DateTimeProvider.Today.AddDays(1);
            // Opens on the field's own date if it is set, otherwise on the other field's date,
            // otherwise on tomorrow. Example: picking the return date with only start set to March
            // 10 opens on March 10.
            currentlySelectedDate =
                isStartDatePicking ?
                    (startDate.Equals(DateTime.MinValue) ? (returnDate.Equals(DateTime.MinValue) ? todayDatePlus1 : returnDate) : startDate) :
                    (returnDate.Equals(DateTime.MinValue) ? (startDate.Equals(DateTime.MinValue) ? todayDatePlus1 : startDate) : returnDate);

            // The start date may range from tomorrow to the return date, or without a limit if the
            // return date is unset. The return date may range from the start date, or from
            // tomorrow, up to DateTime.MaxValue. Example: with start March 10 and return March 20,
            // the start picker allows tomorrow through March 20 and the return picker allows March
            // 10 onward.
            long minTime =
                DateTimeToMilliseconds(isStartDatePicking || startDate.Equals(DateTime.MinValue) ? todayDatePlus1 : startDate);
            long maxTime =
                DateTimeToMilliseconds(isStartDatePicking && !returnDate.Equals(DateTime.MinValue) ? returnDate : DateTime.MaxValue);

            // Any earlier picker is dismissed, and its calendar unsubscribed, before a new one is
            // built.
            if (datePickerPopup != null && datePickerPopup.Handle != IntPtr.Zero)
            {
                datePickerPopup.Dismiss();
                datePickerPopup = null;
            }

            if (calendarView != null)
            {
                calendarView.DateChange -= OnDateChanged;
                calendarView = null;
            }

            // Builds the CalendarView popup on API 22 and up; older versions get a
            // DatePickerDialog.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.LollipopMr1)
            {
                var rootView = Inflater.Inflate(Resource.Layout.popup_calendar, null, false);
                calendarView = rootView.FindViewById<CalendarView>(Resource.Id.calendar_view);
                calendarView.MinDate = minTime;
                calendarView.MaxDate = maxTime;
                calendarView.Date = DateTimeToMilliseconds(currentlySelectedDate);

                // Subscribes only while resumed; otherwise OnResume attaches the handler.
                if (IsResumed)
                {
                    calendarView.DateChange += OnDateChanged;
                }

                // OK commits currentlySelectedDate for the field being picked; Cancel discards the
                // choice.
                datePickerPopup =
                    new WearableAlertBuilder(this)
                    .SetTitle(isStartDatePicking ? Resource.String.travel_plans_select_start_date : Resource.String.travel_plans_select_return_date)
                    .SetView(rootView)
                    .SetCancelable(false)
                    .SetNegativeButton(Resource.String.cancel, (_1, _2) => { })
                    .SetPositiveButton(Resource.String.ok, (_1, _2) => OnDateConfirmed(currentlySelectedDate, isStartDatePicking))
                    .Create();
            }
            else
            {
                // One listener of each kind is created on first use and reused for later dialogs.
                datePickerPopup = new DatePickerDialog(
                    this,
                    Resource.Style.CalendarViewDatePicker,
                    isStartDatePicking ? (startDatePickerListener ??= new DateTimePickerListener(this, true)) : (endDatePickerListener ??= new DateTimePickerListener(this, false)),
                    currentlySelectedDate.Year,
                    currentlySelectedDate.Month,
                    currentlySelectedDate.Day);
                datePickerPopup.SetTitle(
                    isStartDatePicking ? Resource.String.travel_plans_select_start_date : Resource.String.travel_plans_select_return_date);
                datePickerPopup.SetCancelable(false);

                (datePickerPopup as DatePickerDialog).DatePicker.MinDate = minTime;
                (datePickerPopup as DatePickerDialog).DatePicker.MaxDate = maxTime;
                (datePickerPopup as DatePickerDialog).DatePicker.DateTime = currentlySelectedDate;
            }

            datePickerPopup.SetCanceledOnTouchOutside(false);

            ShowPopup(datePickerPopup, 3);
        }

        private void OnDateChanged(object sender, CalendarView.DateChangeEventArgs args)
        {
            // CalendarView reports a zero-based month, so one is added before building the date.
            currentlySelectedDate = new DateTime(args.Year, args.Month + 1, args.DayOfMonth).Date;
        }

        /// <summary>
        /// Stores the chosen date and shows it in the field. Start-before-return is not checked
        /// here; SetupContinueButtonUI enforces it.
        /// </summary>
        private void OnDateConfirmed(DateTime date, bool isStartDatePicked)
        {
            if (isStartDatePicked)
            {
                startDate = date;
                startDateEditText.Text = startDate.ToString(ShortDatePattern, CultureInfo.DefaultThreadCurrentCulture);
            }
            else
            {
                returnDate = date;
                returnDateEditText.Text = returnDate.ToString(ShortDatePattern, CultureInfo.DefaultThreadCurrentCulture);
            }

            SetupContinueButtonUI();
        }

        /// <summary>
        /// Enables the button only when both dates are set, start is not after return, at least one
        /// member is selected, and something differs from the edited plan. When creating,
        /// editedTravelPlan is null, so any set dates count as a change. Except runs only after the
        /// counts matched, and they can only match when members is non-null.
        /// </summary>
        private void SetupContinueButtonUI()
        {
            CaltaviaAppActivity<WearableApp>.CheckUIThread();
            var selectedPanelists = tripMembersListAdapter?.GetSelectedPanelists();
            var members = editedTravelPlan?.Members?.Select(m => m.PanelistId).ToArray();

            createPlanButton.Enabled =
                startDate != DateTime.MinValue &&
                returnDate != DateTime.MinValue &&
                startDate.CompareTo(returnDate) <= 0 &&
                tripMembersListAdapter != null &&
                selectedPanelists != null &&
                selectedPanelists.Any() &&
                (startDate != editedTravelPlan?.StartDate ||
                returnDate != editedTravelPlan?.EndDate ||
                selectedPanelists.Count != members?.Length ||
                selectedPanelists.Except(members!).Any());

            // True only when dates and members exactly match the edited plan. When creating,
            // members is null, so this is always false.
            ExternalNavigationEnabled = startDate == (editedTravelPlan?.StartDate ?? DateTime.MinValue) &&
                returnDate == (editedTravelPlan?.EndDate ?? DateTime.MinValue) &&
                members != null &&
                selectedPanelists != null &&
                selectedPanelists.Count == members.Length &&
                !selectedPanelists.Except(members).Any();
        }

        private void SetupSelectedMembersTextView()
        {
            CaltaviaAppActivity<WearableApp>.CheckUIThread();
            var selectedPanelists = tripMembersListAdapter.GetSelectedPanelists();
            // Shows a pluralized member count, or a prompt to select travellers when none are
            // selected.
            membersQuantityTextView.Text =
                selectedPanelists.Any() ?
                    Resources.GetQuantityString(
                        Resource.Plurals.travel_plans_household_members,
                        selectedPanelists.Count,
                        selectedPanelists.Count) :
                    GetString(Resource.String.travel_plans_select_travelers);
        }

        private void OnCreatePlanButtonClicked(object sender, EventArgs args)
        {
            // Selected members are sorted with this activity's comparer, so they follow household
            // profile order.
            StartActivity(
                new Intent(this, typeof(TravelPlansConfirmationActivity))
                    .PutExtra("ExtraTravelPlan",
                        JsonConvert.SerializeObject(
                            new DraftTravelPlan()
                            {
                                StartDate = startDate,
                                EndDate = returnDate,
                                Members = tripMembersListAdapter.GetSelectedPanelists().OrderBy(pid => pid, this).ToList()
                            })));
        }

        /// <summary>
        /// Converts the date to local-midnight epoch milliseconds through Java's Calendar. One is
        /// subtracted from the month because Calendar months are zero-based.
        /// </summary>
        private long DateTimeToMilliseconds(DateTime dateTime)
        {
            Java.Util.Calendar cal = Java.Util.Calendar.Instance;
            cal.Set(dateTime.Year, dateTime.Month - 1, dateTime.Day, 0, 0, 0);
            return cal.TimeInMillis;
        }

        /// <summary>
        /// async void override: after the profile changes, it waits for the resumed state, stops if
        /// that wait returns false, and then refreshes the traveller list, the button and the
        /// member count.
        /// </summary>
        protected override async void OnHouseholdProfileUpdated()
        {
            base.OnHouseholdProfileUpdated();

            if (!await WaitForResumedStateAsync())
            {
                return;
            }

            UpdatePossibleTravellers();
            SetupContinueButtonUI();
            SetupSelectedMembersTextView();
        }

        /// <summary>
        /// Runs when the adapter's selection changes, refreshing the button state and the member
        /// count.
        /// </summary>
        private void OnSelectedMembersChanged()
        {
            CaltaviaAppActivity<WearableApp>.CheckUIThread();
            SetupContinueButtonUI();
            SetupSelectedMembersTextView();
        }
    }
}
