/*
 * Converts an Android Location to and from a Base64 string. It writes the Location into a pooled
 * Parcel and marshals the bytes, and it reverses this through the Location Creator. JavaWrapper
 * holds any .NET value inside a Java object.
 */
using System;
using Android.OS;
using Location = Android.Locations.Location;

namespace Utils.Android
{
	public static class LocationExt
	{
		public static string SerializeToString(this Location geoLocation)
		{
			var p = Parcel.Obtain();
			geoLocation.WriteToParcel(p, ParcelableWriteFlags.None);
			var result = Convert.ToBase64String(p.Marshall());
			p.Recycle();
			return result;
		}

		public static Location DeserializeToLocation(this string str)
		{
			Location location = null;
			if (!string.Empty.Equals(str))
			{
				var p = Parcel.Obtain();
				var source = Convert.FromBase64String(str);
				p.Unmarshall(source, 0, source.Length);
				// Reading must start at the first byte, so the position is rewound after
				// unmarshalling.
				p.SetDataPosition(0);
				location = Location.Creator.CreateFromParcel(p) as Location;
				p.Recycle();
			}
			return location;
		}
	}



	public class JavaWrapper<T> : Java.Lang.Object
	{
		public T WrappedObject { get; }

		public JavaWrapper(T obj)
		{
			WrappedObject = obj;
		}
	}
}
