namespace Wearable.Common
{
    /// <summary>
    ///     Schema versions of the offline cache, oldest first. The database upgrades through every
    ///     later member in this order and stamps the last one; the numbers are stored, so a new
    ///     step goes at the end.
    /// </summary>
    public enum OfflineCacheModel
    {
        Baseline = 1,
        NotificationsSpanish,
        IdentifiedNotifications,
        NotificationsMarkAsDelete,
        NotificationsNoTitle,
        LinkedNotifications,
        FindMeterResultCache,
        WearReminders,
        RemindersHistory,
        AppUserIsAdmin,

        /// <summary>
        ///     Adds the table that keeps the time of the last connection attempt
        /// </summary>
        ConnectionAttempt,

        /// <summary>
        ///     Adds the table that keeps the away-from-home records fetched for a panelist
        /// </summary>
        AwayFromHomeCache
    }
}
