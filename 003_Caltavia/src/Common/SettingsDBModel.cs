namespace Caltavia.Common
{
    /// <summary>
    /// Schema versions of the settings database; the value is stored as user_version.
    /// </summary>
    public enum SettingsDBModel
    {
        Baseline = 1,
    }
}
