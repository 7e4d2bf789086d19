using Android.OS;
using Firebase.RemoteConfig;
using System.Threading;

namespace Wearable.Android;

public sealed class FirebaseRemoteConfigFetchTaskWrapper : GmsTaskWrapper
{
    /// <summary>
    /// Fetches the remote config values, reusing a fetch younger than the cache validity period;
    /// activating them is the successor's job.
    /// </summary>
    public FirebaseRemoteConfigFetchTaskWrapper(Looper completionLooper, CancellationToken ct)
        : base(() => FirebaseRemoteConfig.Instance.Fetch((long)Common.Firebase.RemoteConfigCacheValidityPeriod.TotalSeconds), completionLooper, ct)
    {
    }
}
