/*
 * Shows a user's wear reminders in a list with an on/off switch, and opens the creation screen to
 * add or edit reminders. The user comes from the ExtraUserNameId intent extra, falling back to the
 * app owner's panelist id. That id keys both the cached reminder list and the per-user enabled
 * setting. A settings warning fragment gates the screen: while it reports a warning, the controls
 * and the New menu item are disabled and a curtain covers them. Creating and editing share one
 * request code, so either result reloads the list when it returns Ok.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Caltavia.Android;
using Caltavia.Common;
using AndroidX.RecyclerView.Widget;
using AndroidX.Fragment.App;
using Wearable.Common;
using Object = Java.Lang.Object;

namespace Wearable.Android;

///
/// This activity is used to manage the wear reminders.
///

[Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.WearableApp", Label = "@string/popup_menu_wear_reminders")]
public sealed class WearRemindersActivity : WearableAppActivity
{
    Switch? remindersOffOnSwitch;
    View? remindersOffOnView;

    View? listArea;
    View? emptyArea;
    /// <summary>
    /// Shown over the list when reminders are switched off and no settings warning is active;
    /// hidden otherwise.
    /// </summary>
    View? remindersObscureCurtain;
    
    HomeSettingsOffFragment? settingsOffFragment;

    /// <summary>
    /// Covers the controls while the settings fragment reports a warning.
    /// </summary>
    View? controlDisableCurtain;

    WearRemindersAdapter? remindersAdapter;

    /// <summary>
    /// Set when the creation screen is launched and cleared in OnActivityResult, so repeated taps
    /// start only one screen.
    /// </summary>
    bool reminderCreationRequested;


    protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.WearReminders;


    #region Event handlers
    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.wear_reminders_act);

        remindersOffOnSwitch = FindViewById<Switch>(Resource.Id.remindersOffOnSwitch);
        remindersOffOnView = FindViewById(Resource.Id.remindersOffOnView);
        listArea = FindViewById(Resource.Id.listArea);
        emptyArea = FindViewById(Resource.Id.emptyArea);
        var remindersList = FindViewById<RecyclerView>(Resource.Id.remindersList);

        remindersAdapter = new();
        remindersList!.SetLayoutManager(new LinearLayoutManager(this!));
        remindersList.SetAdapter(remindersAdapter);

        remindersObscureCurtain = FindViewById(Resource.Id.remindersObscureCurtain);

        controlDisableCurtain = FindViewById(Resource.Id.controlDisableCurtain);

        settingsOffFragment = SupportFragmentManager.FindFragmentById(Resource.Id.settingsOffFragment) as HomeSettingsOffFragment;
        // Restricts the fragment to the wear-reminder notification warning. Its
        // ActiveWarningChanged event drives the curtains and enabled states in
        // OnSettingsWarningChanged.
        settingsOffFragment!.NotifiedWarningsMask = HomeSettingsOffFragment.WarningType.WearRemindersNotificationsDisabled;
        settingsOffFragment.ActiveWarningChanged += OnSettingsWarningChanged;
        InitializeUI();
    }

    protected override void OnResume()
    {
        base.OnResume();
        // Handlers are attached only while the activity is resumed and removed in OnPause, so each
        // is subscribed once per resume.
        remindersOffOnView!.Click += OnRemindersOffOnClicked;
        remindersOffOnSwitch!.CheckedChange += OnRemindersOffOnCheckedChanged;
        remindersAdapter!.ReminderItemClicked += OnReminderClicked;
    }
    protected override void OnPause()
    {
        base.OnPause();
        remindersOffOnView!.Click -= OnRemindersOffOnClicked;
        remindersOffOnSwitch!.CheckedChange -= OnRemindersOffOnCheckedChanged;
        remindersAdapter!.ReminderItemClicked -= OnReminderClicked;
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        // The fragment handler is attached in OnCreate, so its removal is paired with OnDestroy
        // rather than OnPause.
        settingsOffFragment!.ActiveWarningChanged -= OnSettingsWarningChanged;
    }
    protected override void OnCacheDataLoaded(Bundle? savedInstanceState)
    {
        base.OnCacheDataLoaded(savedInstanceState);
        // Gives the fragment the profiles once the cached data is available.
        settingsOffFragment!.UpdateContentView(PanelistProfile, HouseholdProfile);
    }
    #endregion

    #region Handlers for menu items
    public override bool OnCreateOptionsMenu(IMenu? menu)
    {
        MenuInflater.Inflate(Resource.Menu.wear_reminders, menu);
        return base.OnCreateOptionsMenu(menu);
    }
    public override bool OnPrepareOptionsMenu(IMenu? menu)
    {
        var ret = base.OnPrepareOptionsMenu(menu);
        if (ret)
        {
            // New is enabled only when no warning is active; OnSettingsWarningChanged calls
            // InvalidateOptionsMenu so that this check runs again.
            menu!.FindItem(Resource.Id.menuNew)!.SetEnabled(settingsOffFragment!.ActiveWarning == HomeSettingsOffFragment.WarningType.None);
        }
        return ret;
    }
    public override bool OnOptionsItemSelected(IMenuItem item)
    {
        switch (item.ItemId)
        {
            case Resource.Id.menuNew:
                // Prevent the animation that is about to start from being spammed
                if (!reminderCreationRequested)
                {
                    reminderCreationRequested = true;
                    // Request code 5013 is also used when editing a reminder, so both results
                    // reach the same branch in OnActivityResult.
                    StartActivityForResult<WearReminderCreationActivity>(Actions.CreateWearReminder, 5013);
                }
                break;
        }
        return base.OnOptionsItemSelected(item);
    }
    protected override void OnActivityResult(int requestCode, Result resultCode, Intent? data)
    {
        base.OnActivityResult(requestCode, resultCode, data);
        switch (requestCode)
        {
            case 5013:
                // This is set to false only when not expected for an activity result request.
                // Set that we can receive another request just in case a return is not received
                // when it is expected.
                reminderCreationRequested = false;
                // Only an Ok result reloads the list; a cancelled screen leaves the list as it is.
                if (resultCode == Result.Ok) _ = UpdateReminderList();
                break;
        }
    }
    #endregion

    #region Other UI handling
    async Task UpdateReminderList()
    {
        CheckUIThread();

        ShowWaitingAnimation(false, Resource.String.wear_reminders_act_waiting, 0);
        var reminders = await OfflineCacheDB.GetWearReminders(Intent!.GetStringExtra("ExtraUserNameId") ?? AppOwnerProfile.PanelistId!);
        HideWaitingAnimation(false);
        // An empty list swaps the list area for the empty-state area.
        if (reminders.Count > 0)
        {
            listArea!.Visibility = ViewStates.Visible;
            emptyArea!.Visibility = ViewStates.Gone;
        }
        else
        {
            listArea!.Visibility = ViewStates.Gone;
            emptyArea!.Visibility = ViewStates.Visible;
        }
        remindersAdapter!.UpdateReminders(reminders);
    }
    async Task InitializeUI()
    {
        CheckUIThread();

        // Prep the list
        ShowWaitingAnimation(false, Resource.String.wear_reminders_act_waiting, 0);
        var userNameId = Intent!.GetStringExtra("ExtraUserNameId") ?? AppOwnerProfile.PanelistId;

        // The enabled setting and the reminder list load at the same time; the switch is set only
        // once both have finished.
        var enabledTask = PersistentSettings.GetBoolAsync($"WearRemindersEnabled_{userNameId}");
        var updateRemindersTask = UpdateReminderList();
        await Task.WhenAll(enabledTask, updateRemindersTask);

        // Set the on/off switch
        remindersOffOnSwitch!.CheckedChange -= OnRemindersOffOnCheckedChanged;
        // The handler is detached first, so setting Checked here does not save the value back, and
        // a missing setting counts as enabled. It is reattached only if the activity is resumed,
        // because otherwise OnResume attaches it and it would be subscribed twice.
        if (enabledTask.Result ?? true)
        {
            remindersOffOnSwitch.Checked = true;
            remindersObscureCurtain!.Visibility = ViewStates.Invisible;
        }
        else
        {
            remindersOffOnSwitch.Checked = false;
            // With reminders off, the curtain shows only when no settings warning is active; a
            // warning keeps it hidden, as in OnSettingsWarningChanged.
            remindersObscureCurtain!.Visibility = settingsOffFragment!.ActiveWarning == HomeSettingsOffFragment.WarningType.None ?
                ViewStates.Visible : ViewStates.Invisible;
        }
        if (IsResumed) remindersOffOnSwitch.CheckedChange += OnRemindersOffOnCheckedChanged;
        HideWaitingAnimation(false);
    }
    /// <summary>
    /// Tapping the row toggles the switch, which raises CheckedChange and so saves the new state.
    /// </summary>
    void OnRemindersOffOnClicked(object? _1, EventArgs _2) => remindersOffOnSwitch!.Toggle();
    void OnRemindersOffOnCheckedChanged(object? _1, CompoundButton.CheckedChangeEventArgs args)
    {
        remindersObscureCurtain!.Visibility = !args.IsChecked && settingsOffFragment!.ActiveWarning == HomeSettingsOffFragment.WarningType.None ?
            ViewStates.Visible : ViewStates.Invisible;
        _ = SetRemindersEnabled(args.IsChecked);
    }
    async Task SetRemindersEnabled(bool areEnabled)
    {
        CheckUIThread();

        var key = $"WearRemindersEnabled_{Intent!.GetStringExtra("ExtraUserNameId") ?? AppOwnerProfile.PanelistId}";
        // default value is true.
        var wasEnabled = await PersistentSettings.GetBoolAsync(key) ?? true;
        // Work happens only on a real change. With no stored value and areEnabled true, wasEnabled
        // is true, so nothing is saved, traced or sent.
        if (wasEnabled != areEnabled)
        {
            await PersistentSettings.SetBoolAsync(key, areEnabled);
            TraceLogDB!.AddUITrace(UIScreenId, CaltaviaAppTrace.ScreenEvent.OnNewSetting, $"reminders {(areEnabled ? "on" : "off")}");
            if (ApplicationContext is WearableApp app)
            {
                // Sends an event named for the new state, carrying the hashed id from the intent
                // or N/A when it is absent. This happens only when the application context is the
                // app's own type.
                app.SendWearReminderPingRequest(
                    areEnabled ? "reminders-enabled" : "reminders-disabled",
                    new DcrRemindersOnOffData()
                    {
                        PanelistIdHash = Intent!.GetStringExtra("ExtraUserNameIdHash") ?? "N/A"
                    });
                app.SetupWearReminderAlarm();
            }
        }
    }
    void OnReminderClicked(object? _1, WearReminder reminder)
    {
        // Prevent the animation that is about to start from being spammed
        if (!reminderCreationRequested)
        {
            reminderCreationRequested = true;
            // The reminder is serialized to JSON in an extra and the edit action is set, reusing
            // the creation screen's request code.
            StartActivityForResult(
                new Intent(this, typeof(WearReminderCreationActivity))
                    .SetAction(Actions.EditWearReminder)
                    .PutExtra("ExtraEditedWearReminder", JsonConvert.SerializeObject(reminder)), 5013);
        }
    }
    void OnSettingsWarningChanged(object? _1, HomeSettingsOffFragment.WarningType activeWarning)
    {
        CheckUIThread();
        InvalidateOptionsMenu();
        // With no warning, the control curtain is lifted, and the reminders curtain shows only if
        // the switch is off. The switch, its row and the list are re-enabled.
        if (activeWarning == HomeSettingsOffFragment.WarningType.None)
        {
            controlDisableCurtain!.Visibility = ViewStates.Invisible;
            remindersObscureCurtain!.Visibility = remindersOffOnSwitch!.Checked ? ViewStates.Invisible : ViewStates.Visible;
            remindersOffOnView!.Enabled = remindersOffOnSwitch!.Enabled = true;
            remindersAdapter!.Enabled = true;
        }
        else
        {
            // A warning disables all controls and list items and hides the reminders curtain, so
            // only the control curtain covers them.
            controlDisableCurtain!.Visibility = ViewStates.Visible;
            remindersObscureCurtain!.Visibility = ViewStates.Invisible;
            remindersOffOnView!.Enabled = remindersOffOnSwitch!.Enabled = false;
            remindersAdapter!.Enabled = false;
        }
    }

    public override void OnBackPressed()
    {
        // Returns Canceled and echoes back the settings-off mask received in the intent, or None
        // as an int when the mask is absent.
        SetResult(Result.Canceled, new Intent().PutExtra("ExtraSettingsOffCanceledMask",
            Intent!.GetIntExtra("ExtraSettingsOffCanceledMask", Convert.ToInt32(HomeSettingsOffFragment.WarningType.None))));
        base.OnBackPressed();
    }
    #endregion
}
