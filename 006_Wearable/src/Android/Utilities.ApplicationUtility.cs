/*
 * Reports the app's version name and whether the device looks rooted or looks like an emulator.
 * The root check chains RootBeer tests and uses the emulator checks below to decide whether the
 * dangerous-props test runs. Emulator detection matches Build fields against known emulator values
 * and also reads the ro.kernel.qemu system property. That property is read by reflection on
 * android.os.SystemProperties, and if that throws, by running getprop.
 */
using System;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Java.Lang.Reflect;
using Com.Scottyab.Rootbeer;
using Object = Java.Lang.Object;
using StringBuilder = System.Text.StringBuilder;

namespace Wearable.Android
{
    public static partial class Utilities
    {
        public static string GetAppVersion(Context context)
        {
            PackageInfo pInfo = context.ApplicationContext.PackageManager.GetPackageInfo(context.ApplicationContext.PackageName, 0);
            
            // A null VersionName gives an empty string instead of null.
            string version = new StringBuilder(pInfo.VersionName ?? string.Empty).ToString();
            
            return version;
        }

        public static bool IsDeviceRooted(Context context)
        {
            using (var rootBeer = new RootBeer(context))
            {
                rootBeer.SetLogging(false);
                // The || chain stops at the first positive check, so later checks are skipped.
                // Because && binds tighter than ||, CheckForDangerousProps runs only when
                // IsEmulator is false.
                return rootBeer.CheckSuExists() || rootBeer.CheckForSuBinary() || rootBeer.CheckForRootNative()
                    || rootBeer.CheckForRWPaths() || rootBeer.DetectPotentiallyDangerousApps()
                    || rootBeer.DetectRootCloakingApps() || rootBeer.DetectTestKeys()
                    || rootBeer.DetectRootManagementApps() || rootBeer.CheckForMagiskBinary()
                    || !IsEmulator && rootBeer.CheckForDangerousProps();
            }
        }

        public static bool IsEmulator => IsGoogleEmulator || IsGenericSdkEmulator || IsGenymotionEmulator || IsHmsEmulator;

        private static bool IsGoogleEmulator => Regex.IsMatch(Build.Fingerprint, "^google/sdk_gphone(?:64)?_\\S*/(?:release|dev)-keys$")
            && string.Equals(Build.Manufacturer, "Google", StringComparison.Ordinal)
            && Regex.IsMatch(Build.Product, "^sdk_gphone(?:64)?_")
            && string.Equals(Build.Brand, "google", StringComparison.Ordinal)
            && Regex.IsMatch(Build.Model, "^sdk_gphone(?:64)?_");

        private static bool IsGenericSdkEmulator => Build.Fingerprint.StartsWith("generic") || Build.Fingerprint.StartsWith("unknown")
            || Build.Model.Contains("google_sdk") || Build.Model.Contains("Emulator")
            || Regex.IsMatch(Build.Model, "Android SDK built for x(?:86|64)");

        /// <summary>
        /// By precedence, the Board-and-not-Xiaomi pair forms one clause and the Brand-and-Device
        /// "generic" pair another. Either pair, or any of the single tests, makes this true.
        /// </summary>
        private static bool IsGenymotionEmulator => string.Equals(Build.Board, "QC_Reference_Phone", StringComparison.Ordinal)
            && !string.Equals(Build.Manufacturer, "Xiaomi", StringComparison.OrdinalIgnoreCase) || Build.Manufacturer.Contains("Genymotion")
            || string.Equals(Build.Host, "Build2", StringComparison.Ordinal)
            || Build.Brand.StartsWith("generic") && Build.Device.StartsWith("generic")
            || string.Equals(Build.Product, "google_sdk", StringComparison.Ordinal);

        /// <summary>
        /// Only the exact value "1" counts. An empty or unreadable property counts as not an
        /// emulator.
        /// </summary>
        private static bool IsHmsEmulator => string.Equals(GetSystemProperty("ro.kernel.qemu"), "1", StringComparison.Ordinal);

        private static string GetSystemProperty(string propName)
        {
            try
            {
                Java.Lang.Class sysProps = Java.Lang.Class.ForName("android.os.SystemProperties");
                Java.Lang.Class type = Java.Lang.Class.FromType(typeof(Java.Lang.String));
                // Looks up the two-argument get(String, String), which takes the name and a
                // default. The empty default passed below makes an unset property return an empty
                // string.
                Method getMethod = sysProps.GetMethod("get", new[] { type, type });
                string result = (getMethod?.Invoke(null, new Object[] { propName, string.Empty }) as Java.Lang.String)?.ToString() ?? string.Empty;
                return result;
            }
            catch
            {
                // Runs only if reflection throws. It starts getprop and reads only the first
                // output line, returning an empty string if that fails. The finally block destroys
                // the process in both cases.
                Java.Lang.Process process = null;
                try
                {
                    string result = null;
                    process = Java.Lang.Runtime.GetRuntime().Exec(new[] { "getprop", propName ?? string.Empty });
                    using (var reader = new System.IO.StreamReader(process.InputStream))
                    {
                        result = reader.ReadLine();
                    }

                    // ReadLine returns null when getprop prints nothing, so this path can return
                    // null, unlike the others.
                    return result;
                }
                catch
                {
                    return string.Empty;
                }
                finally
                {
                    process?.Destroy();
                }
            }
        }
    }
}
