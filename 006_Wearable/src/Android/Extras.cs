namespace Wearable.Android
{
    /// <summary>
    /// Names of the intent extras the screens pass one another. The values are the literals that
    /// other screens put and read directly ("ExtraIsAdmin", ...), so both spellings meet.
    /// </summary>
    public static class Extras
    {
        public const string IsAdmin = "ExtraIsAdmin";
        public const string RequiredCacheData = "ExtraRequiredCacheData";
        public const string ReturnIntent = "ExtraReturnIntent";
        public const string SignInEchoCallsResult = "ExtraSignInEchoCallsResult";
        public const string SignInTimeLeft = "ExtraSignInTimeLeft";
        public const string ViewedPanelistId = "ExtraViewedPanelistId";
    }
}
