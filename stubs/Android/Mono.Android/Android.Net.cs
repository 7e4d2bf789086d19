// Stand-in of Mono.Android's Android.Net: the content Uri type and the connectivity manager, which
// reports this machine's own network state (System.Net.NetworkInformation) and tells registered
// callbacks and CONNECTIVITY_ACTION receivers when it changes.
using System.Collections.Generic;
using System.Net.NetworkInformation;
using Android.Content;

namespace Android.Net
{
    public abstract class Uri : Java.Lang.Object
    {
        public static Uri Parse(string uriString) => new StringUri(uriString);

        public static Uri FromParts(string scheme, string ssp, string fragment) =>
            new StringUri(scheme + ":" + ssp + (fragment == null ? string.Empty : "#" + fragment));

        private sealed class StringUri : Uri
        {
            private readonly string text;

            public StringUri(string text) => this.text = text;

            public override string ToString() => text;
        }
    }

    public sealed class Network : Java.Lang.Object
    {
        internal Network()
        {
        }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo(bool isConnected)
        {
            IsConnected = isConnected;
        }

        public bool IsConnected { get; }
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";

        private readonly List<NetworkCallback> callbacks = new List<NetworkCallback>();

        internal ConnectivityManager()
        {
            NetworkChange.NetworkAvailabilityChanged += (s, e) =>
            {
                List<NetworkCallback> targets;
                lock (callbacks)
                    targets = new List<NetworkCallback>(callbacks);
                foreach (var callback in targets)
                {
                    Android.OS.Looper.MainLooper.Invoke(() =>
                    {
                        if (e.IsAvailable)
                            callback.OnAvailable(new Network());
                        else
                            callback.OnLost(new Network());
                    });
                }
                Android.App.ActivityThread.SendBroadcast(new Intent(ConnectivityAction));
            };
        }

        public NetworkInfo ActiveNetworkInfo =>
            NetworkInterface.GetIsNetworkAvailable() ? new NetworkInfo(true) : null;

        public void RegisterDefaultNetworkCallback(NetworkCallback networkCallback)
        {
            lock (callbacks)
                callbacks.Add(networkCallback);
        }

        public void UnregisterNetworkCallback(NetworkCallback networkCallback)
        {
            lock (callbacks)
                callbacks.Remove(networkCallback);
        }

        public class NetworkCallback : Java.Lang.Object
        {
            public virtual void OnAvailable(Network network)
            {
            }

            public virtual void OnLost(Network network)
            {
            }
        }
    }
}

namespace Android.Net.Http
{
    public enum SslErrorType
    {
        Notyetvalid = 0,
        Expired = 1,
        Idmismatch = 2,
        Untrusted = 3,
        DateInvalid = 4,
        Invalid = 5,
    }

    /// <summary>A certificate error of a page load: the page and the first problem found.</summary>
    public class SslError : Java.Lang.Object
    {
        public SslError(SslErrorType error, string url)
        {
            PrimaryError = error;
            Url = url;
        }

        public SslErrorType PrimaryError { get; }
        public string Url { get; }
    }
}
