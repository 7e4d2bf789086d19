using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using Utils.Common;

namespace Wearable.Common {
    /// <summary>
    /// A top-level organizational class for storing Panel App settings.
    /// </summary>
    public static class Settings {
        /// <summary>
        /// We have to support both English (United States) and Spanish, and these enumerations make managing this easier.
        /// </summary>
        public enum Language {
            [String("en")] English,
            [String("es")] Spanish
        }

        /// <summary>
        /// These are stored by name or value under KeyColorThemePreference, so renaming or
        /// reordering members can change how saved preferences are read.
        /// </summary>
        public enum ColorThemePreference {
            Light,
            Dark,
            ObeySystem
        }
        /// <summary>
        /// Every Language member needs an entry here, or a dictionary lookup for it throws
        /// KeyNotFoundException.
        /// </summary>
        public static readonly ReadOnlyDictionary<Language, CultureInfo> LanguageCulture = new ReadOnlyDictionary<Language, CultureInfo>(new Dictionary<Language, CultureInfo>() {
            { Language.English, new CultureInfo("en-US") },
            { Language.Spanish, new CultureInfo("es-ES") },
        });

        /// <summary>
        /// A list of keys we're using to store various items in the app's settings storage.
        /// </summary>
        public const string KeyLanguage = "Language";

        /// <summary>
        /// Key for remembering the panelist ID.
        /// </summary>
        public const string KeyRememberPanelistId = "RememberPanelistId";

        /// <summary>
        /// Enables or disables user notifications from the app, per user.
        /// </summary>
        public const string KeyPushNotifications = "PushNotifications_{0}";

        /// <summary>
        /// Records the users' permission status for location services.
        /// </summary>
        public const string KeyAppLocation = "AppLocation";
        /// <summary>
        /// Keys ending in "_{0}" are per-user templates and must go through string.Format with the
        /// user's identifier before use; the literal template is never a real key.
        /// </summary>
        public const string KeyLocationService = "LocationService_{0}";

        /// <summary>
        /// UUID assigned to the application installation. Used as device ID and push notification
        /// message recipient address (not an email address per se, so be careful not to validate it.)
        /// </summary>
        public const string KeyInstallationId = "InstallationId";

        /// <summary>
        /// Points to which current version of the database is live so the
        /// right migration can be called when crossing an upgrade wall.
        /// </summary>
        public const string KeyCurrentDbVersion = "CurrentDbVersion";

        /// <summary>
        /// Information about the status of reporting registration tokens.
        /// </summary>
        public const string KeyRegistrationToken = "KeyRegistrationToken";

        /// <summary>
        /// Contains the Panelist ID of the user who currently owns the installation, or null if unknown.
        /// This prevents displaying Push notifications and Warm Up data to the wrong user in the event of multiple users on the same device.
        /// </summary>
        public const string KeyAppOwnerPanelistId = "AppOwnerPanelistId";

        /// <summary>
        /// Deprecated key for logged in user name
        /// </summary>
        public const string KeyLoggedInUserNameId = "KeyLoggedInUserNameId";

        /// <summary>
        /// Configuration values for local off-device Mqtt Gateway Server.
        /// </summary>
        public const string KeyGatewayConfiguration = "GWConfig";

        /// <summary>
        /// Used during on-boarding process to keep track of stage of preferences
        /// </summary>
        public const string KeyOnBoardingPreferencesStage = "OnBoardingPreferencesStage";

        /// <summary>
        /// Determine if this app is launching for the first time.
        /// </summary>
        public const string KeyAppLaunched = "AppLaunched";

        /// <summary>
        /// Key for the number of push notifications viewed by the user
        /// </summary>
        public const string KeyPushNotificationCount = "PushNotificationCount";

        /// <summary>
        /// Key for the saved color theme preference.
        /// </summary>
        public const string KeyColorThemePreference = "ColorThemePreference";

        /// <summary>
        /// Per-user setting for the ability to set wear reminders.
        /// </summary>
        public const string KeyWearRemindersEnabled = "WearRemindersEnabled_{0}";

        /// <summary>
        /// Key for storing a boolean indicating that we encountered an IOException during secure storage operations.
        /// </summary>
        public const string KeySecureStorageIOFailed = "SecureStorageIOFailed";
    }
}
