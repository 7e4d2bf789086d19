namespace Wearable.Common
{
    /// <summary>
    ///     Trace log identifiers of the app's own screens and UI events
    /// </summary>
    public static class WearableAppTrace
    {
        /// <summary>
        ///     Screen a UI trace comes from; the trace log stores the number, so new screens go at
        ///     the end
        /// </summary>
        public enum Screen
        {
            Splash,
            LoginChooser,
            Login,
            LoginSuccess,
            ForgotPassword,
            ForgotPanelistId,
            ResetPasswordConfirmation,
            UnableResetPassword,
            ProfileOnboarding,
            AuthGrant,
            RecoverySettings,
            ChangePassword,
            Dashboard,
            HouseholdProfiles,
            HouseholdCompetition,
            PointsDetails,
            SweepstakesInfo,
            Rewards,
            MeterChargeHistory,
            Messages,
            MessageView,
            ContactUs,
            SendMessage,
            BugReport,
            EditPersonalInfo,
            ChangeAvatar,
            ColorTheme,
            TravelPlan,
            TravelPlanCreation,
            TravelPlanConfirmation,
            AddTravelPlanResult,
            WearReminders,
            WearReminderCreation,
            FindMeter,
            FindMeterConnecting,
            FindMeterConnected,
            FindMeterConnectionTimedOut,
            FindMeterUnableConnect,
            Menu
        }

        /// <summary>
        ///     UI events the app traces beyond the framework's screen events
        /// </summary>
        public enum UIEvent
        {
            /// <summary>
            ///     The user sent a problem report from the help screen
            /// </summary>
            Action_Help_Submit_Report = Caltavia.Common.CaltaviaAppTrace.ScreenEvent.StateChanged2 + 1
        }
    }

    public static class WearableAppTraceExtensions
    {
        /// <summary>
        ///     Traces an app UI event; its number follows the framework's screen events
        /// </summary>
        public static System.Threading.Tasks.Task AddUITraceAsync(this Caltavia.Common.ITraceLogDatabase traceLog, int screenId,
            WearableAppTrace.UIEvent ev, string data = null) =>
            traceLog.AddUITraceAsync(screenId, (Caltavia.Common.CaltaviaAppTrace.ScreenEvent)ev, data);
    }
}
