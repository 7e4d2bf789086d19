namespace Wearable.Common
{
    /// <summary>
    ///     Data a screen needs loaded before it can show; saved with the screen by number
    /// </summary>
    public enum RecoveryCacheDataType
    {
        AppOwnerProfile,
        ViewedPanelistProfile,
        HouseholdProfile,
        PanelistContactInfo,
        TravelPlans,
        Notifications,
        UnreadNotificationsCount
    }
}
