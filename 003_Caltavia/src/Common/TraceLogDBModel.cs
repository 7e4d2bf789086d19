namespace Caltavia.Common
{
    /// <summary>
    /// Schema versions of the trace log, oldest first; the value is stored as user_version.
    /// </summary>
    public enum TraceLogDBModel
    {
        Baseline = 1,
        DataEncryption = 2,
        GatewayLog = 3,
    }
}
