// Stand-in of the app's native library Wearable.Native.Android.NcaObstruction, which hides the
// app's own strings (salts, URLs, a phone number). This stand-in hands out the value of a setting
// (an environment variable) instead, never the app's real strings, in a NUL-terminated UTF-8
// buffer that the caller frees with the matching Free method:
//   WEARABLE_ENVLOOKUP_URL  environment lookup URL, e.g. http://127.0.0.1:5080/envlookup
//   PANEL_AUTH_SALT         environment lookup salt; the panel server stand-in reads the same
//                           variable and has the same default
//   WEARABLE_USERID_SALT    salt of the user ID hash
//   WEARABLE_PRS_PHONE      default phone number of Panel Relations
//   WEARABLE_DCR_URL        DCR data collection URL, e.g. http://127.0.0.1:5080/dcr
//   WEARABLE_PINNING_MAP    certificate pinning map, JSON host pattern -> CA key fingerprints;
//                           default {} (no host pinned)
// A URL or phone number that is not set is handed out empty.
using System;
using System.Runtime.InteropServices;

namespace Wearable.Native.Android
{
    public static class NcaObstruction
    {
        private const string DefaultAuthSalt = "panel-stand-in-salt", DefaultUserIdSalt = "user-id-stand-in-salt";

        public static void GetEnvLookupApiUrl(out IntPtr url) => url = Setting("WEARABLE_ENVLOOKUP_URL", string.Empty);

        public static void FreeEnvLookupApiUrl(IntPtr url) => Marshal.FreeCoTaskMem(url);

        public static void GetEnvLookupApiHashingSalt(out IntPtr salt) => salt = Setting("PANEL_AUTH_SALT", DefaultAuthSalt);

        public static void FreeEnvLookupApiHashingSalt(IntPtr salt) => Marshal.FreeCoTaskMem(salt);

        public static void GetDefaultPrsPhoneNumber(out IntPtr phoneNo) => phoneNo = Setting("WEARABLE_PRS_PHONE", string.Empty);

        public static void FreePrsPhoneNumber(IntPtr phoneNo) => Marshal.FreeCoTaskMem(phoneNo);

        public static void GetUserIdHashingSalt(out IntPtr salt) => salt = Setting("WEARABLE_USERID_SALT", DefaultUserIdSalt);

        public static void FreeUserIdHashingSalt(IntPtr salt) => Marshal.FreeCoTaskMem(salt);

        public static void GetProtectedDomainMap(out IntPtr jsonMap) => jsonMap = Setting("WEARABLE_PINNING_MAP", "{}");

        public static void FreeProtectedDomainMap(IntPtr jsonMap) => Marshal.FreeCoTaskMem(jsonMap);

        public static void GetDcrDataCollectionUrl(out IntPtr url) => url = Setting("WEARABLE_DCR_URL", string.Empty);

        public static void FreeDcrDataCollectionUrl(IntPtr url) => Marshal.FreeCoTaskMem(url);

        private static IntPtr Setting(string name, string fallback)
        {
            var value = Environment.GetEnvironmentVariable(name);
            return Marshal.StringToCoTaskMemUTF8(string.IsNullOrWhiteSpace(value) ? fallback : value.Trim());
        }
    }
}
