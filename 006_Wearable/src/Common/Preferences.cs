namespace Wearable.Common
{
    /// <summary>
    ///     Names of stored preferences and of the intent extras that carry them
    /// </summary>
    public static class Preferences
    {
        /// <summary>
        ///     Stored panelist ID of the installation's owner
        /// </summary>
        public const string AppOwnerPanelistId = Settings.KeyAppOwnerPanelistId;

        /// <summary>
        ///     Stored number of the preferences on-boarding step reached
        /// </summary>
        public const string OnBoardingPreferencesStage = Settings.KeyOnBoardingPreferencesStage;

        /// <summary>
        ///     Intent extra: the user name ID the screen is about
        /// </summary>
        public const string ExtraUserNameId = "ExtraUserNameId";

        /// <summary>
        ///     Intent extra: name of the screen to open after signing in
        /// </summary>
        public const string ExtraLoginDestinationScreen = "ExtraLoginDestinationScreen";

        /// <summary>
        ///     Intent extra: true when the user has just signed in
        /// </summary>
        public const string ExtraJustLoggedIn = "ExtraJustLoggedIn";
    }
}
