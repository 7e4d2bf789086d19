/*
 * Holds one app store listing address, parsed once into an Android Uri.
 */
namespace Wearable.Android;


public static class URLs
{
    public static readonly global::Android.Net.Uri CompanionAppPlayStore =
        global::Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=com.caltavia.companionapp");

}
