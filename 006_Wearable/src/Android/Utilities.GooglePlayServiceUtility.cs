/*
 * Holds the day threshold that both relative-time methods share.
 */
namespace Wearable.Android
{
    public static partial class Utilities
    {
        private const int DaysElapsedCountThreshold = 4;
    }
}
