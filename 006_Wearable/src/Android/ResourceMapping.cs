/*
 * Maps app-level enum values and notification channel ids to Android resource ids for strings and
 * drawables, so UI code can resolve a localized name or image from a model value. Each table is a
 * dictionary wrapped read-only at type initialization.
 */
namespace Wearable.Android
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using static Wearable.Common.Auth;
    using static Wearable.Common.IDs;
    using static Wearable.Common.Settings;

    public static class ResourceMapping
    {
        /// <summary>
        /// Only two languages are mapped. The indexer throws KeyNotFoundException for any other
        /// Language value, so adding a language needs an entry here.
        /// </summary>
        public static readonly ReadOnlyDictionary<Language, int> LanguageNameResId = new ReadOnlyDictionary<Language, int>(new Dictionary<Language, int>
        {
            { Language.English, Resource.String.language_name_english },
            { Language.Spanish, Resource.String.language_name_spanish },
        });

        /// <summary>
        /// Sixteen avatars, each mapped to its own background drawable.
        /// </summary>
        public static readonly ReadOnlyDictionary<Avatar, int> AvatarResId = new ReadOnlyDictionary<Avatar, int>(new Dictionary<Avatar, int>
        {
            { Avatar.Bee, Resource.Drawable.bee_bg },
            { Avatar.Frog, Resource.Drawable.frog_bg },
            { Avatar.Badger, Resource.Drawable.badger_bg },
            { Avatar.Butterfly, Resource.Drawable.butterfly_bg },
            { Avatar.Cock, Resource.Drawable.cock_bg },
            { Avatar.Dog, Resource.Drawable.dog_bg },
            { Avatar.TRex, Resource.Drawable.t_rex_bg },
            { Avatar.Cat, Resource.Drawable.cat_bg },
            { Avatar.Fox, Resource.Drawable.fox_bg },
            { Avatar.Snake, Resource.Drawable.snake_bg },
            { Avatar.GoldFish, Resource.Drawable.gold_fish_bg },
            { Avatar.Raven, Resource.Drawable.raven_bg },
            { Avatar.Lion, Resource.Drawable.lion_bg },
            { Avatar.Bear, Resource.Drawable.bear_bg },
            { Avatar.Dolphin, Resource.Drawable.dolphin_bg },
            { Avatar.Pig, Resource.Drawable.pig_bg },
        });

        /// <summary>
        /// Default and session-expired errors both resolve to the same generic sign-in text, and
        /// only a locked account gets a distinct message. Codes not listed here are absent, so
        /// callers should look them up with TryGetValue.
        /// </summary>
        public static readonly ReadOnlyDictionary<AuthErrorCode, int> AuthErrorsResId = new ReadOnlyDictionary<AuthErrorCode, int>(new Dictionary<AuthErrorCode, int>
        {
            { AuthErrorCode.AuthDefaultError, Resource.String.text_signin_error_generic },
            { AuthErrorCode.AuthSessionExpiredError, Resource.String.text_signin_error_generic },
            { AuthErrorCode.AuthAccountLockedError, Resource.String.text_signin_error_locked },
        });

        /// <summary>
        /// Keyed by notification channel id string, using ordinal, case-sensitive matching. Each
        /// value is the string resource shown for that channel.
        /// </summary>
        public static readonly ReadOnlyDictionary<string, int> NotificationChannels = new ReadOnlyDictionary<string, int>(new Dictionary<string, int>()
        {
            { "notification_channel_firebase", Resource.String.notifications_channel_firebase },
            { "notification_channel_wear_reminder", Resource.String.notifications_channel_wear_reminder },
            { "com.caltavia.mqttsn.gateway", Resource.String.notifications_channel_sdk },
        });
    }
}
