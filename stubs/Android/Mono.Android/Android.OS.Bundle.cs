// Stand-in of Mono.Android's Android.OS.Bundle: more of the typed values a bundle keeps (doubles
// and int arrays), beside the ones of Android.OS.cs.
namespace Android.OS
{
    public sealed partial class Bundle
    {
        public void PutDouble(string key, double value) => values[key] = value;

        public double GetDouble(string key) => Get(key, 0d);

        public double GetDouble(string key, double defaultValue) => Get(key, defaultValue);

        /// <summary>Keeps a copy of the array, as a parcel would.</summary>
        public void PutIntArray(string key, int[] value) => values[key] = (int[])value?.Clone();

        public int[] GetIntArray(string key) => Get<int[]>(key, null);
    }
}
