/*
 * Shows the dashboard: a column of home panel fragments, a status bar with the viewed panelist's
 * name and avatar, and a profile list that can be opened to switch which household member is
 * viewed. Panels are added once the activity is resumed. Profile and household updates,
 * swipe-to-refresh, profile switches and recreation all lead to UpdateContentView, which sends the
 * current profiles to each tagged panel. Click, refresh, link and broadcast handlers are attached
 * in OnResume and detached in OnPause, so they only run while the screen is resumed. The
 * can't-switch popup and the open profile list are restored after recreation through saved state
 * and the fragment manager.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.LocalBroadcastManager.Content;
using Caltavia.Android;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Wearable.Common;
using static Wearable.Android.HomeSettingsOffFragment;

namespace Wearable.Android
{
    [Activity(
        Label = "@string/navigation_bar_dashboard",
        Theme = "@style/Theme.WearableApp",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public sealed class DashboardActivity : NavigationBarActivity
    {
        /// <summary>
        /// Each panel is added under one of these tags so UpdateContentView can find it again; the
        /// household competition tag has a fragment only when the household has more than one
        /// panelist.
        /// </summary>
        const string HomePointsFragmentTag = "HomePoints";
        const string HomeHouseholdCompetitionTag = "HomeHHCompetition";
        const string HomeMeterChargeTag = "HomeMeterCharge";
        const string LastUpdateStatusFragmentTag = "LastUpdateStatus";
        const string HomeSettingsOffTag = "SettingsOff";

        /// <summary>
        /// Bundle key for whether the can't-switch popup was showing; the full type name prefix
        /// keeps it apart from other keys in the same bundle.
        /// </summary>
        static readonly string StateCantSwitchProfileErrorPopupShowing =
            typeof(DashboardActivity).FullName + ".StateCantSwitchProfileErrorPopupShowing";

        /// <summary>
        /// The order in which UpdateContentView visits panels; a tag with no fragment behind it,
        /// such as the competition tag in a one-panelist household, is skipped.
        /// </summary>
        static readonly List<string> FragmentTags = new List<string>
        {
            LastUpdateStatusFragmentTag, HomeSettingsOffTag, HomePointsFragmentTag,
            HomeHouseholdCompetitionTag, HomeMeterChargeTag ,
        };

        protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.Dashboard;
        protected override int? PreSelectedMenuItemId => Resource.Id.nav_dashboard;

        LocalBroadcastManager localBcMgr;
        LinearLayout statusBarExpandCollapseLinearLayout;
        ImageView statusBarAvatarImageView;
        TextView statusBarNameTextView;
        ImageView statusBarChevron;
        AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout refreshContainer;
        /// <summary>
        /// Built once and shown again on later calls; it is rebuilt only when it is null or its
        /// native handle is gone.
        /// </summary>
        AlertDialog cantSwitchProfileErrorPopup;
        /// <summary>
        /// Null until the can't-switch popup is first built; from then on its Click is attached and
        /// detached with the other handlers.
        /// </summary>
        ClickableTextSpan contactUsLink;
        /// <summary>
        /// Receives HomeShowLastSyncInfo broadcasts; it is registered only between OnResume and
        /// OnPause.
        /// </summary>
        HomeFragmentEventListener frEventListener;
        IntentFilter frIntentFilter;

        /// <summary>
        /// Only finds views and builds the broadcast receiver; the panel fragments are added later
        /// from OnCacheDataLoaded.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ActivityDashboard);

            statusBarExpandCollapseLinearLayout = FindViewById<LinearLayout>(Resource.Id.dashboardActivityStatusBarExpandCollapseLinearLayout);
            statusBarAvatarImageView = FindViewById<ImageView>(Resource.Id.dashboardActivityStatusBarAvatarImageView);
            statusBarAvatarImageView.SetViewClipToOutline();
            statusBarNameTextView = FindViewById<TextView>(Resource.Id.dashboardActivityStatusBarNameTextView);
            statusBarChevron = FindViewById<ImageView>(Resource.Id.dashboardActivityStatusBarChevron);

            refreshContainer = FindViewById<AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout>(Resource.Id.dashboardActivityRefreshContainer);
            refreshContainer.SetColorSchemeResources(Resource.Color.colorPrimary);
            refreshContainer.SetProgressBackgroundColorSchemeResource(Resource.Color.colorPrimarySwipeToRefreshBackground);

            localBcMgr = LocalBroadcastManager.GetInstance(this);
            frEventListener = new HomeFragmentEventListener(this);
            // The filter takes only HomeShowLastSyncInfo, the one action OnReceive acts on.
            frIntentFilter = new IntentFilter();
            frIntentFilter.AddAction(Actions.HomeShowLastSyncInfo);
        }

        protected override void OnCacheDataLoaded(Bundle savedInstanceState)
        {
            base.OnCacheDataLoaded(savedInstanceState);

            // Not awaited: it waits for the resumed state on its own, so this method can return
            // before any panel exists.
            InitializeFragmentsIf();

            // After recreation the fragment manager brings the panels back, so all of them are
            // refreshed; on a first start only the status bar is updated here, and OnResume
            // refreshes the panels.
            if (savedInstanceState != null)
                UpdateContentView();
            else if (IsResumed)
                UpdateStatusBar();
        }

        protected override void OnResume()
        {
            base.OnResume();

            statusBarExpandCollapseLinearLayout.Click += OnStatusBarExpandCollapseClicked;
            // Clears any spinner left from before the pause; OnDataRefreshInitiated acts only
            // while Refreshing is true.
            refreshContainer.Refreshing = false;
            refreshContainer.Refresh += OnDataRefreshInitiated;
            // The link exists only after the popup was first built; a popup built while resumed
            // attaches this handler itself in ShowCantSwitchProfileErrorPopup.
            if (contactUsLink != null)
                contactUsLink.Click += OnContactUsClicked;

            localBcMgr.RegisterReceiver(frEventListener, frIntentFilter);

            // Each resume redraws the status bar and panels, so changes made while the screen was
            // in the background are shown.
            UpdateContentView();
        }

        protected override void OnPause()
        {
            base.OnPause();

            // Mirrors OnResume; without these removals the next resume would attach each handler a
            // second time and one click would run twice.
            statusBarExpandCollapseLinearLayout.Click -= OnStatusBarExpandCollapseClicked;
            refreshContainer.Refresh -= OnDataRefreshInitiated;
            if (contactUsLink != null)
                contactUsLink.Click -= OnContactUsClicked;

            localBcMgr.UnregisterReceiver(frEventListener);
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            // A popup that was never built counts as not showing.
            outState.PutBoolean(
                StateCantSwitchProfileErrorPopupShowing,
                cantSwitchProfileErrorPopup?.IsShowing ?? false);
        }

        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);

            // A new activity instance starts with a null popup field, so the popup is built again
            // here when it was showing.
            if (savedInstanceState.GetBoolean(StateCantSwitchProfileErrorPopupShowing))
                ShowCantSwitchProfileErrorPopup();

            // The fragment manager restores the open profile list but not its event subscriptions,
            // so they are joined again here.
            if (SupportFragmentManager.FindFragmentById(Resource.Id.dashboardActivityActionFragmentContainer) is ProfilesFragment profilesFragment)
            {
                JoinProfilesFragment(profilesFragment);
                // Use "SetDuration(0)" to prevent the animation from running, so that
                // the popup can be restored in the correct state. Otherwise, the chevron
                // indicator will stays at its default state after the activity is destroyed/restored.
                statusBarChevron.Animate().SetDuration(0).ScaleY(-1);
            }
        }

        /// <summary>
        /// Adds the panels once. The container is checked before and after waiting for the resumed
        /// state because a second call may fill it during the wait; if the wait returns false,
        /// nothing is added. The order of the Add calls sets the panel order: a three-panelist
        /// household gets five panels, and a one-panelist household gets four, with no competition
        /// panel.
        /// </summary>
        async Task InitializeFragmentsIf()
        {
            CaltaviaAppActivity<WearableApp>.CheckUIThread();

            var frContainer = FindViewById<ViewGroup>(Resource.Id.dashboardActivityFragmentContainer);
            if (frContainer.ChildCount == 0 && await WaitForResumedStateAsync() && frContainer.ChildCount == 0)
            {
                var transaction = SupportFragmentManager.BeginTransaction();
                transaction.Add(Resource.Id.dashboardActivityFragmentContainer, new HomeLastUpdateStatusFragment(PanelistProfile, HouseholdProfile), LastUpdateStatusFragmentTag);
                // The settings panel warns on the six conditions in this mask, and the map picks
                // its message for the current location permission level;
                // AllowWhenActiveApproximate and Disallow share one message, and levels not listed
                // have no entry.
                transaction.Add(Resource.Id.dashboardActivityFragmentContainer, new HomeSettingsOffFragment
                {
                    NotifiedWarningsMask = WarningType.BluetoothOff | WarningType.LocationPermissionDisabled
                        | WarningType.LocationServicesDisabled | WarningType.NetDisconnected
                        | WarningType.BatteryOptimizationEnabled | WarningType.PowerSaverEnabled,
                    EnableLocationPermissionWarningTextResId = new System.Collections.ObjectModel.ReadOnlyDictionary<SettingsExt.AppLocationPermission, int>(new Dictionary<SettingsExt.AppLocationPermission, int>
                    {
                        { SettingsExt.AppLocationPermission.AllowAlwaysApproximate, Resource.String.home_settingsOffFragment_allowApproxLocationMessage },
                        { SettingsExt.AppLocationPermission.AllowWhenActivePrecise, Resource.String.home_settingsOffFragment_allowAllTheTimeMessage },
                        { SettingsExt.AppLocationPermission.AllowWhenActiveApproximate, Resource.String.home_settingsOffFragment_allowApproxAndAllTheTimeMessage },
                        { SettingsExt.AppLocationPermission.Disallow, Resource.String.home_settingsOffFragment_allowApproxAndAllTheTimeMessage },
                    })
                }, HomeSettingsOffTag);

                transaction.Add(Resource.Id.dashboardActivityFragmentContainer, new HomePointsFragment(PanelistProfile, HouseholdProfile), HomePointsFragmentTag);
                // A null household or panelist list makes this lifted comparison false, so no
                // competition panel is added.
                if (HouseholdProfile?.Panelists?.Count > 1)
                {
                    transaction.Add(Resource.Id.dashboardActivityFragmentContainer, new HomeHouseholdCompetitionFragment(PanelistProfile, HouseholdProfile), HomeHouseholdCompetitionTag);
                }
                transaction.Add(Resource.Id.dashboardActivityFragmentContainer, new HomeMeterChargeFragment(PanelistProfile, HouseholdProfile), HomeMeterChargeTag);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Toggles the profile list. With nothing in the action container, it fetches the
        /// household's permitted panelists, builds the list, joins its events, adds it and flips
        /// the chevron over 500 ms; otherwise it closes the list. The finally block hides the
        /// waiting animation even when the fetch throws.
        /// </summary>
        async void OnStatusBarExpandCollapseClicked(object sender, EventArgs args)
        {
            ProfilesFragment profilesFragment = (ProfilesFragment)SupportFragmentManager.FindFragmentById(Resource.Id.dashboardActivityActionFragmentContainer);
            if (profilesFragment == null)
            {
                try
                {
                    ShowWaitingAnimation(false, Resource.String.common_loadingMessage, 0);
                    var filteredPanelists = await GetPanelistPermissionsForHousehold();
                    // The panelist being viewed is left out. For a household of A, B and C viewed
                    // as B, the list holds A and C.
                    profilesFragment = ProfilesFragment.NewInstance(filteredPanelists.Where(p => !string.Equals(p.PanelistId, PanelistProfile.PanelistId)).ToList().AsReadOnly());
                    JoinProfilesFragment(profilesFragment);
                    SupportFragmentManager.BeginTransaction().Add(Resource.Id.dashboardActivityActionFragmentContainer, profilesFragment).Commit();
                    // ScaleY(-1) mirrors the chevron vertically to mark the list as open;
                    // RemoveProfilesFragment sets it back to 1.
                    statusBarChevron.Animate().SetDuration(500).ScaleY(-1);
                }
                finally
                {
                    HideWaitingAnimation(false);
                }
            }
            else
            {
                RemoveProfilesFragment();
            }
        }

        /// <summary>The open profile list tells this screen of the profile picked, of its add row and of a touch outside it.</summary>
        void JoinProfilesFragment(ProfilesFragment profilesFragment)
        {
            profilesFragment.ProfileSwitched += OnProfileSwitched;
            profilesFragment.AddProfileSelected += OnAddProfileSelected;
            profilesFragment.TouchedOutside += RemoveProfilesFragment;
        }

        /// <summary>Closes the open profile list, and the chevron turns back.</summary>
        void RemoveProfilesFragment()
        {
            // Does nothing when no list is open, so a touch outside followed by a status bar click
            // cannot remove twice.
            if (SupportFragmentManager.FindFragmentById(Resource.Id.dashboardActivityActionFragmentContainer) is ProfilesFragment profilesFragment)
            {
                SupportFragmentManager.BeginTransaction().Remove(profilesFragment).Commit();
                statusBarChevron.Animate().SetDuration(500).ScaleY(1);
            }
        }

        /// <summary>
        /// Closes the list and fetches the chosen profile. A null result shows the can't-switch
        /// popup, but only once resumed. A 200 with a body makes it the viewed panelist and
        /// redraws. A 401 revalidates the user, error code 301 shows the guest-link message, and
        /// any other result shows the can't-switch popup.
        /// </summary>
        async void OnProfileSwitched(ReadOnlyHouseholdPanelistProfile hhProfile)
        {
            RemoveProfilesFragment();

            try
            {
                ShowWaitingAnimation(false, Resource.String.common_loadingMessage, 0);

                var profile = await GetProfileFromHouseholdProfile(hhProfile);

                if (profile == null)
                {
                    if (await WaitForResumedStateAsync())
                        ShowCantSwitchProfileErrorPopup();
                }
                else if (profile.StatusCode == (HttpStatusCode?)200 && profile.Body != null)
                {
                    PanelistProfile = new ReadOnlyPanelistProfile(profile.Body);
                    // Viewing anyone other than the app owner sets the required cache type and the
                    // intent extra together; switching back to the owner clears both. A null owner
                    // profile makes the comparison false, which counts as another profile.
                    if (!string.Equals(PanelistProfile.PanelistId, AppOwnerProfile?.PanelistId))
                    {
                        AddRequiredCacheDataType(RecoveryCacheDataType.ViewedPanelistProfile);
                        Intent.PutExtra("ExtraViewedPanelistId", PanelistProfile.PanelistId);
                    }
                    else
                    {
                        RemoveRequiredCacheDataType(RecoveryCacheDataType.ViewedPanelistProfile);
                        Intent.RemoveExtra("ExtraViewedPanelistId");
                    }
                    // The unread count is fetched for the new panelist before the screen is
                    // redrawn.
                    await FetchUnreadNotificationsCount();
                    UpdateContentView();
                }
                else if (profile.StatusCode == (HttpStatusCode?)401)
                    await ValidateUser(hhProfile);
                else if (profile.ErrorCode == 301)
                    ShowErrorPopup(Resource.String.common_apiErrorLinkOthersAsGuestMessage);
                else if (await WaitForResumedStateAsync())
                    ShowCantSwitchProfileErrorPopup();
            }
            catch (SessionExpiredException)
            {
                // A session expiry from any awaited call above ends here; the finally block still
                // hides the waiting animation.
                ShowSessionExpiredPopup();
            }
            finally
            {
                HideWaitingAnimation(false);
            }
        }

        void OnAddProfileSelected()
        {
            CaltaviaAppActivity<WearableApp>.CheckUIThread();

            // The list is closed before leaving, so it is not still open when the user comes back.
            RemoveProfilesFragment();
            StartActivity<HouseholdProfilesActivity>(null);
        }

        /// <summary>
        /// Returns without drawing if the resumed state is never reached. Tagged fragments that are
        /// missing or are not DashboardFragment are skipped.
        /// </summary>
        async Task UpdateContentView()
        {
            CaltaviaAppActivity<WearableApp>.CheckUIThread();

            if (!await WaitForResumedStateAsync()) return;

            UpdateStatusBar();
            FragmentTags.ForEach(tag =>
            {
                if (!(SupportFragmentManager.FindFragmentByTag(tag) is DashboardFragment frag)) return;
                frag.UpdateContentView(PanelistProfile, HouseholdProfile);
            });
        }

        void UpdateStatusBar()
        {
            CaltaviaAppActivity<WearableApp>.CheckUIThread();

            statusBarNameTextView.Text = PanelistProfile.UsedName;
            statusBarAvatarImageView.SetAvatar(PanelistProfile.ProfileIcon);

            // Uses the same more-than-one-panelist test as the competition panel; a null household
            // hides the chevron.
            if (HouseholdProfile?.Panelists?.Count > 1)
                statusBarChevron.Visibility = ViewStates.Visible;
            else
                statusBarChevron.Visibility = ViewStates.Gone;
        }

        void ShowCantSwitchProfileErrorPopup()
        {
            CaltaviaAppActivity<WearableApp>.CheckUIThread();

            // A zero Handle means the managed wrapper no longer has a native dialog, so a new
            // popup is built; otherwise the existing one is shown again.
            if (cantSwitchProfileErrorPopup == null || cantSwitchProfileErrorPopup.Handle == System.IntPtr.Zero)
            {
                cantSwitchProfileErrorPopup = new WearableAlertBuilder(this)
                    .SetMessageWithLinks(Resource.String.profileSelect_cantSwitchProfileMessage, out ClickableTextSpan[] links, Resource.String.profileSelect_clickToContactContributeCustomerServiceTextLink)
                    .SetCancelable(false)
                    .SetPositiveButton(Resource.String.common_okBtnText,(s, a) => { })
                    .Create();
                cantSwitchProfileErrorPopup.SetCanceledOnTouchOutside(false);
                // One link resource is passed, so the link for it is at index 0; it replaces any
                // link from an earlier popup.
                contactUsLink = links[0];
                // When not resumed, OnResume attaches this handler later.
                if (IsResumed)
                    contactUsLink.Click += OnContactUsClicked;
            }

            ShowPopup(cantSwitchProfileErrorPopup);
        }

        /// <summary>
        /// Redraws only while resumed; otherwise the redraw in OnResume covers the update.
        /// </summary>
        protected override void OnPanelistProfileUpdated()
        {
            base.OnPanelistProfileUpdated();

            if (IsResumed)
                UpdateContentView();
        }

        protected override void OnHouseholdProfileUpdated()
        {
            base.OnHouseholdProfileUpdated();

            if (IsResumed)
                UpdateContentView();
        }

        /// <summary>
        /// Refreshes the open profile list's data when the authorized panelists change; the call is
        /// not awaited.
        /// </summary>
        protected override void OnAuthorizedPanelistsUpdated()
        {
            base.OnAuthorizedPanelistsUpdated();

            if (IsResumed && SupportFragmentManager.FindFragmentById(Resource.Id.dashboardActivityActionFragmentContainer) is ProfilesFragment profilesFragment)
            {
                GetPanelistPermissionsAndUpdateFragmentUI(profilesFragment);
            }
        }

        /// <summary>
        /// Refetches the household's permitted panelists and hands the list, minus the viewed
        /// panelist, to the open profile list, using the same filter as
        /// OnStatusBarExpandCollapseClicked.
        /// </summary>
        async Task GetPanelistPermissionsAndUpdateFragmentUI(ProfilesFragment profilesFragment)
        {
            CaltaviaAppActivity<WearableApp>.CheckUIThread();
            ShowWaitingAnimation(false, Resource.String.common_loadingMessage, 0);
            try
            {
                var filteredPanelists = await GetPanelistPermissionsForHousehold();
                // The waiting animation is hidden in a finally block here, so an exception from
                // the fetch does not leave it visible.
                profilesFragment.UpdateData(filteredPanelists.Where(p => !string.Equals(p.PanelistId, PanelistProfile.PanelistId)).ToList().AsReadOnly());
            }
            finally
            {
                HideWaitingAnimation(false);
            }
        }

        /// <summary>
        /// Acts only on a swipe that set Refreshing. It swaps the swipe spinner for the waiting
        /// animation and fetches the household and panelist profiles at the same time. If either
        /// result is SessionExpired, the session popup is shown.
        /// </summary>
        async void OnDataRefreshInitiated(object sender, EventArgs args)
        {
            if (refreshContainer.Refreshing)
            {
                refreshContainer.Refreshing = false;
                ShowWaitingAnimation(false, Resource.String.common_loadingMessage, 0);
                var results = await Task.WhenAll(FetchHouseholdProfile(), FetchPanelistProfile());
                HideWaitingAnimation(false);
                if (results.Any(status => status == CachedDataLoadStatus.SessionExpired))
                    ShowSessionExpiredPopup();
            }
        }

        /// <summary>
        /// Ignored while not resumed or while the popup is already showing, so repeated broadcasts
        /// add only one popup. Replace leaves this fragment alone in the popup container.
        /// </summary>
        void ShowLastSyncPopup()
        {
            CaltaviaAppActivity<WearableApp>.CheckUIThread();

            if (!IsResumed) return;
            if (SupportFragmentManager.FindFragmentById(Resource.Id.dashboardActivityPopupContainer) is HomeLastSyncInfoFragment)
                return;

            var frag = new HomeLastSyncInfoFragment();
            frag.PopupHid += OnLastSyncPopupHid;
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.dashboardActivityPopupContainer, frag).Commit();
        }

        void OnLastSyncPopupHid(object _1, EventArgs _2)
        {
            CaltaviaAppActivity<WearableApp>.CheckUIThread();

            // The handler is detached before removal so the removed fragment keeps no reference to
            // this activity's handler.
            if (SupportFragmentManager.FindFragmentById(Resource.Id.dashboardActivityPopupContainer) is HomeLastSyncInfoFragment frag)
            {
                frag.PopupHid -= OnLastSyncPopupHid;
                SupportFragmentManager.BeginTransaction().Remove(frag).Commit();
            }
        }

        public override sealed void OnBackPressed()
        {
            // Back closes the last sync popup first, if it is showing; only without it does normal
            // back handling run.
            if (SupportFragmentManager.FindFragmentById(Resource.Id.dashboardActivityPopupContainer) is HomeLastSyncInfoFragment frag)
            {
                // Although we can change this property name to something more generalized in the future,
                // the HomeLastSyncInfoFragment is the only popup that uses HidePopup() to hide and popBackStack is not used.
                frag.HidePopup();
            }
            else
            {
                base.OnBackPressed();
            }
        }

        protected override void SwitchToDashboardOnExternalNavigation() { /* no-op since already at dashboard */ }

        /// <summary>
        /// Holds only a weak reference, so the registered receiver does not keep the activity
        /// alive; broadcasts that arrive after the activity is collected are ignored.
        /// </summary>
        sealed class HomeFragmentEventListener : BroadcastReceiver
        {
            readonly WeakReference<DashboardActivity> wActivity ;
            public HomeFragmentEventListener(DashboardActivity act) => wActivity = new WeakReference<DashboardActivity>(act);

            public override void OnReceive(Context context, Intent intent)
            {
                if (wActivity.TryGetTarget(out var act))
                {
                    // Other actions are ignored, although the filter set up in OnCreate only lets
                    // this one through.
                    if (string.Equals(Actions.HomeShowLastSyncInfo, intent.Action))
                        act.ShowLastSyncPopup();
                }
            }
        }
    }
}
