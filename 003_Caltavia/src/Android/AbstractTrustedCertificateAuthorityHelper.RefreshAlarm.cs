using Android.App;
using Android.OS;

namespace Caltavia.Android
{
    public abstract partial class AbstractTrustedCertificateAuthorityHelper
    {
        /// <summary>
        /// Asks for the refresh broadcast once the cache has gone stale; a new alarm replaces the
        /// previous one for the same pending intent.
        /// </summary>
        private void SetupRefreshAlarm()
        {
            CaltaviaApp.CheckUIThread();
            if (context.GetSystemService("alarm") is AlarmManager alarmManager)
                alarmManager.Set(AlarmType.ElapsedRealtime,
                    SystemClock.ElapsedRealtime() + (long)TrustedCacheValidityInterval.TotalMilliseconds, pIntent);
        }
    }
}
