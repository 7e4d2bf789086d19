// Stand-in of Mono.Android's Android.Provider.Settings and Android.Manifest: the names of the
// system settings screens and of the permissions the app asks for.
namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionInternalStorageSettings = "android.settings.INTERNAL_STORAGE_SETTINGS";
        public const string ActionRequestIgnoreBatteryOptimizations = "android.settings.REQUEST_IGNORE_BATTERY_OPTIMIZATIONS";
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessBackgroundLocation = "android.permission.ACCESS_BACKGROUND_LOCATION";
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
        }
    }
}
