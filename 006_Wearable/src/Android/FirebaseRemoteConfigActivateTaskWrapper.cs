/*
 * Subclasses the Gms task wrapper with a factory that activates the Firebase Remote Config
 * singleton's fetched values.
 */
using Android.OS;
using Firebase.RemoteConfig;
using System.Threading;

namespace Wearable.Android;

public sealed class FirebaseRemoteConfigActivateTaskWrapper : GmsTaskWrapper
{
    public FirebaseRemoteConfigActivateTaskWrapper(Looper completionLooper, CancellationToken ct)
        : base(() => FirebaseRemoteConfig.Instance.Activate(), completionLooper, ct)
    {
    }
}
