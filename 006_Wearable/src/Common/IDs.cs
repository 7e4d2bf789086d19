using Utils.Common;

namespace Wearable.Common
{
    /// <summary>
    ///     Identifiers shared by the app and the panel server
    /// </summary>
    public static class IDs
    {
        /// <summary>
        ///     Profile avatars. The string is the profile's "profileIcon" value; the offline cache
        ///     keeps a local choice as the member's number, so members keep their order.
        /// </summary>
        public enum Avatar
        {
            [String("bee")] Bee,
            [String("frog")] Frog,
            [String("badger")] Badger,
            [String("butterfly")] Butterfly,
            [String("cock")] Cock,
            [String("dog")] Dog,
            [String("t_rex")] TRex,
            [String("cat")] Cat,
            [String("fox")] Fox,
            [String("snake")] Snake,
            [String("gold_fish")] GoldFish,
            [String("raven")] Raven,
            [String("lion")] Lion,
            [String("bear")] Bear,
            [String("dolphin")] Dolphin,
            [String("pig")] Pig
        }
    }
}
