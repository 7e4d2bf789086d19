/*
 * Defines the intent action strings that the wearable app uses to tag broadcasts and activity
 * starts, so that senders and receivers agree on one value. Most are static readonly fields built
 * at type initialization from the activity type's full name plus an .ACTION_ suffix. The rest are
 * compile-time constants with a fixed package prefix. Receivers match these by exact string
 * equality, so every value must stay distinct.
 */
namespace Wearable.Android
{
    public static class Actions
    {
        /*
         * NOTE: For actions registered in the manifest file, make sure they're prefixed with
         * the application package name (otherwise Android keeps complaining).
         */

        public static readonly string Logout = typeof(WearableAppActivity).FullName + ".ACTION_LOGOUT";
        /// <summary>
        /// Each field of this kind evaluates to the activity type's namespace-qualified name
        /// followed by its suffix, for example that name plus .ACTION_AUTO_LOGIN. Renaming or
        /// moving the activity class changes every such value, so anything registered or stored
        /// outside this code as a literal string would stop matching.
        /// </summary>
        public static readonly string AutoLogin = typeof(WearableAppActivity).FullName + ".ACTION_AUTO_LOGIN";
        public static readonly string AutoLoginExpired = typeof(WearableAppActivity).FullName + ".ACTION_AUTO_LOGIN_EXPIRED";

        public static readonly string AuthGrantAdd = typeof(WearableAppActivity).FullName + ".ACTION_AUTH_GRANT_ADD";
        public static readonly string AuthGrantAutoAdd = typeof(WearableAppActivity).FullName + ".ACTION_AUTH_GRANT_AUTO_ADD";
        public static readonly string AuthGrantRemove = typeof(WearableAppActivity).FullName + ".ACTION_AUTH_GRANT_REMOVE";

        public static readonly string FindMeterSuccess = typeof(WearableAppActivity).FullName + ".ACTION_FIND_METER_SUCCESS";
        public static readonly string FindMeterFailure = typeof(WearableAppActivity).FullName + ".ACTION_FIND_METER_FAILURE";
        public static readonly string FindMeterOverdue = typeof(WearableAppActivity).FullName + ".ACTION_FIND_METER_OVERDUE";

        public static readonly string UpdatePanelistData = typeof(WearableAppActivity).FullName + ".ACTION_UPDATE_PANELIST_DATA";
        public static readonly string UpdateAppOwnerData = typeof(WearableAppActivity).FullName + ".ACTION_UPDATE_APP_OWNER_DATA";
        public static readonly string UpdateHouseholdData = typeof(WearableAppActivity).FullName + ".ACTION_UPDATE_HOUSEHOLD_DATA";
        /// <summary>
        /// The suffix here says PANELISTS while the field says Panelist. Code that compares against
        /// a literal must copy the suffix rather than derive it from the field name.
        /// </summary>
        public static readonly string UpdateAuthPanelistData = typeof(WearableAppActivity).FullName + ".ACTION_UPDATE_AUTH_PANELISTS_DATA";
        public static readonly string UpdatePanelistContactInfo = typeof(WearableAppActivity).FullName + ".ACTION_UPDATE_PANELIST_CONTACT_INFO";
        public static readonly string UpdateUnreadNotificationsCount = typeof(WearableAppActivity).FullName + ".ACTION_UPDATE_UNREAD_NOTIFICATIONS_COUNT";
        public static readonly string UpdateNotificationsData = typeof(WearableAppActivity).FullName + ".ACTION_UPDATE_NOTIFICATIONS_DATA";
        /// <summary>
        /// The field name and the suffix differ here and on the next two lines: NAVIGATION_ITEM,
        /// and SHOW_LAST_SYNC_INFO without the Home part. Refer to the field rather than rebuilding
        /// the string.
        /// </summary>
        public static readonly string SwitchToNavigationItem = typeof(WearableAppActivity).FullName + ".ACTION_SWITCH_NAVIGATION_ITEM";
        public static readonly string LoggedInUiFlowActivated = typeof(WearableAppActivity).FullName + ".ACTION_LOGGED_IN_UI_FLOW_ACTIVATED";
        public static readonly string HomeShowLastSyncInfo = typeof(WearableAppActivity).FullName + ".ACTION_SHOW_LAST_SYNC_INFO";
        public static readonly string ProfileSetupLogin = typeof(WearableAppActivity).FullName + ".ACTION_PROFILE_SETUP_LOGIN";
        public static readonly string OnboardingWizardDone = typeof(WearableAppActivity).FullName + ".ACTION_ONBOARDING_WIZARD_DONE";

        public static readonly string CreateTravelPlan = typeof(WearableAppActivity).FullName + ".ACTION_CREATE_TRAVEL_PLAN";
        public static readonly string EditTravelPlan = typeof(WearableAppActivity).FullName + ".ACTION_EDIT_TRAVEL_PLAN";

        public static readonly string HotColdFinderStateChanged = typeof(WearableAppActivity).FullName + ".ACTION_HOT_COLD_FINDER_STATE_CHANGED";
        public static readonly string HotColdFinderRestart = typeof(WearableAppActivity).FullName + ".ACTION_HOT_COLD_FINDER_RESTART";
        /// <summary>
        /// Unlike the readonly fields, this is a const with a fixed package prefix. That lets it
        /// appear in attribute arguments such as intent-filter declarations, which require
        /// compile-time constants.
        /// </summary>
        public const string AutoReloadNotifications = "com.caltavia.companionapp.ACTION_AUTO_RELOAD_NOTIFICATIONS";
        public static readonly string CreateWearReminder = typeof(WearableAppActivity).FullName + ".ACTION_CREATE_WEAR_REMINDER";
        public static readonly string EditWearReminder = typeof(WearableAppActivity).FullName + ".ACTION_EDIT_WEAR_REMINDER";

        /// <summary>
        /// These four constants share the same fixed prefix. Their values do not depend on the
        /// activity type, so they stay stable if that class is renamed or moved.
        /// </summary>
        public const string MoveToHotColdMeterFinder = "com.caltavia.companionapp.ACTION_MOVE_TO_HCMF";
        public const string MoveToMessages = "com.caltavia.companionapp.ACTION_MOVE_TO_MESSAGES";
        public const string MoveToRewards = "com.caltavia.companionapp.ACTION_MOVE_TO_REWARDS";
        public const string MoveToDashboard = "com.caltavia.companionapp.ACTION_MOVE_TO_DASHBOARD";

        public const string RefreshGatewayCertificate = "com.caltavia.companionapp.ACTION_REFRESH_GATEWAY_CERTIFICATE";
        public const string ProcessWakefulnessCheckUp = "com.caltavia.companionapp.ACTION_PROCESS_WAKEFULLNESS_CHECKUP";
        public const string NotifyWearReminder = "com.caltavia.companionapp.ACTION_NOTIFY_WEAR_REMINDER";

        public const string RetryInitGateway = "com.caltavia.companionapp.ACTION_RETRY_INIT_GATEWAY";

        public const string ShowDatabaseFaultedError = "com.caltavia.companionapp.ACTION_SHOW_DATABASE_FAULTED_ERROR";
    }
}
