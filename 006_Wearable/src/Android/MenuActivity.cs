using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Wearable.Common;

namespace Wearable.Android
{
    /// <summary>
    /// The menu of the bottom bar: the panelist's profile and household, travel plans, wear
    /// reminders, the meter finder, colour theme and language, password settings, help, the legal
    /// pages and logging out. Each entry opens its screen or runs its action.
    /// </summary>
    [Activity(Label = "@string/navigation_bar_menu", Theme = "@style/Theme.WearableApp")]
    public sealed class MenuActivity : NavigationBarActivity
    {
        protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.Menu;

        protected override int? PreSelectedMenuItemId => Resource.Id.nav_menu;

        private Dictionary<int, Action> entries = new Dictionary<int, Action>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The profile screen shows the contact information as it opens, so it is loaded here.
            AddRequiredCacheDataType(RecoveryCacheDataType.PanelistContactInfo);
            SetContentView(Resource.Layout.activity_menu);

            entries = new Dictionary<int, Action>
            {
                { Resource.Id.menu_my_profile, () => StartActivity<EditPersonalInfoActivity>() },
                { Resource.Id.menu_hh_profiles, () => StartActivity<HouseholdProfilesActivity>() },
                { Resource.Id.menu_travels_plans, () => StartActivity<TravelPlanActivity>() },
                { Resource.Id.menu_wear_reminders, () => StartActivity<WearRemindersActivity>() },
                { Resource.Id.menu_find_meter, () => StartActivity<HotColdFindMeterActivity>() },
                { Resource.Id.menu_color_theme, () => StartActivity<ColorThemeActivity>() },
                { Resource.Id.menu_language, () => _ = ShowLanguageChangeDialog() },
                { Resource.Id.menu_app_settings, () => StartActivity<PasswordRecoverySettingsActivity>() },
                { Resource.Id.menu_change_password, () => StartActivity<ChangePasswordAcitvity>() },
                { Resource.Id.menu_help, () => StartActivity<BugReportActivity>() },
                { Resource.Id.menu_contact_us, () => StartActivity<ContactUsActivity>() },
                { Resource.Id.menu_terms, () => OnTosLinkClicked(this) },
                { Resource.Id.menu_privacy, () => OnPrivacyLinkClicked(this) },
                { Resource.Id.menu_logout, ShowLogoutConfirmation },
            };
        }

        protected override void OnResume()
        {
            base.OnResume();
            foreach (var id in entries.Keys)
                FindViewById<View>(id)!.Click += OnEntryClicked;
        }

        protected override void OnPause()
        {
            base.OnPause();
            foreach (var id in entries.Keys)
                FindViewById<View>(id)!.Click -= OnEntryClicked;
        }

        private void OnEntryClicked(object? sender, EventArgs _)
        {
            CheckUIThread();
            if (sender is View view && entries.TryGetValue(view.Id, out var open))
                open();
        }
    }
}
