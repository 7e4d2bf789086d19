using Utils.Common;

namespace Wearable.Common
{
    /// <summary>
    ///     Device settings the app tracks and reports in its app settings
    /// </summary>
    public static class SettingsExt
    {
        /// <summary>
        ///     Location permission of the app; the string is the value reported in the
        ///     "locationPermission" app setting
        /// </summary>
        public enum AppLocationPermission
        {
            [String("DISALLOW")] Disallow,
            [String("ALLOW_WHEN_ACTIVE_APPROXIMATE")] AllowWhenActiveApproximate,
            [String("ALLOW_WHEN_ACTIVE_PRECISE")] AllowWhenActivePrecise,
            [String("ALLOW_ALWAYS_APPROXIMATE")] AllowAlwaysApproximate,
            [String("ALLOW_ALWAYS_PRECISE")] AllowAlwaysPrecise,
            [String("APP_TO_WHOLE")] APP_TO_WHOLE
        }

        /// <summary>
        ///     State of the device's location service; the string is the value reported in the
        ///     "locationPermission" app setting
        /// </summary>
        public enum LocationServicePermission
        {
            [String("DISABLED")] Disabled,
            [String("ENABLED")] Enabled,
            [String("SERVICE_TO_ACTIVITY")] SERVICE_TO_ACTIVITY
        }

        /// <summary>
        ///     Device services whose state is kept in the settings under "{name}_{profile}"
        /// </summary>
        public enum SvcLocationSettings
        {
            LocationService
        }

        public enum SvcNotificationSettings
        {
            PushNotifications
        }

        /// <summary>
        ///     App permissions whose state is kept in the settings under their name
        /// </summary>
        public enum AppLocationSettings
        {
            AppLocation
        }

        /// <summary>
        ///     Steps of the preferences on-boarding, in order; the settings store the number of
        ///     the step reached
        /// </summary>
        public enum OnBoardingPreferenceStage
        {
            AppLocationPermission,
            LocationService,
            BatteryOptimization,
            PowerSaver
        }
    }
}
