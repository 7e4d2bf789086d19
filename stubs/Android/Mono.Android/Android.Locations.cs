// Stand-in of Mono.Android's Android.Locations.Location: a fix that writes itself to a Parcel and
// is read back by its Creator.
using Android.OS;

namespace Android.Locations
{
    public class Location : Java.Lang.Object, IParcelable
    {
        public Location(string provider)
        {
            Provider = provider;
        }

        public string Provider { get; set; }
        public long Time { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        public static IParcelableCreator Creator { get; } = new LocationCreator();

        public int DescribeContents() => 0;

        public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags)
        {
            dest.WriteString(Provider);
            dest.WriteLong(Time);
            dest.WriteDouble(Latitude);
            dest.WriteDouble(Longitude);
        }

        private sealed class LocationCreator : Java.Lang.Object, IParcelableCreator
        {
            public Java.Lang.Object CreateFromParcel(Parcel source) =>
                new Location(source.ReadString())
                {
                    Time = source.ReadLong(),
                    Latitude = source.ReadDouble(),
                    Longitude = source.ReadDouble(),
                };
        }
    }
}

namespace Android.Locations
{
    /// <summary>There is no location provider here: every provider is off.</summary>
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";

        public const string PassiveProvider = "passive";

        private readonly System.Collections.Generic.List<ILocationListener> listeners = new System.Collections.Generic.List<ILocationListener>();

        /// <summary>The GPS and network providers are on when the ANDROID_LOCATION setting is "on" (default off).</summary>
        public bool IsProviderEnabled(string provider) => provider != PassiveProvider
            && string.Equals(System.Environment.GetEnvironmentVariable("ANDROID_LOCATION"), "on", System.StringComparison.OrdinalIgnoreCase);

        /// <summary>No position is ever fixed, so the listener only waits.</summary>
        public void RequestLocationUpdates(string provider, long minTimeMs, float minDistanceM, ILocationListener listener) => listeners.Add(listener);

        public void RemoveUpdates(ILocationListener listener) => listeners.Remove(listener);
    }

    public enum Availability
    {
        OutOfService = 0,
        TemporarilyUnavailable = 1,
        Available = 2,
    }

    public interface ILocationListener : Android.Runtime.IJavaObject
    {
        void OnLocationChanged(Location location);

        void OnProviderDisabled(string provider);

        void OnProviderEnabled(string provider);

        void OnStatusChanged(string provider, [Android.Runtime.GeneratedEnum] Availability status, Android.OS.Bundle extras);
    }
}
