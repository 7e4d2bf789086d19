// Stand-in of RootBeer (root detection): this device is not rooted, so every check finds nothing,
// unless the device's setting ANDROID_ROOTED=on says it is: then the su check finds root.
using System;
using Android.Content;

namespace Com.Scottyab.Rootbeer
{
    public class RootBeer : Java.Lang.Object
    {
        public RootBeer(Context context)
        {
        }

        public void SetLogging(bool logging)
        {
        }

        public bool CheckSuExists() => string.Equals(Environment.GetEnvironmentVariable("ANDROID_ROOTED"), "on", StringComparison.OrdinalIgnoreCase);
        public bool CheckForSuBinary() => false;
        public bool CheckForRootNative() => false;
        public bool CheckForRWPaths() => false;
        public bool DetectPotentiallyDangerousApps() => false;
        public bool DetectRootCloakingApps() => false;
        public bool DetectTestKeys() => false;
        public bool DetectRootManagementApps() => false;
        public bool CheckForMagiskBinary() => false;
        public bool CheckForDangerousProps() => false;
    }
}
