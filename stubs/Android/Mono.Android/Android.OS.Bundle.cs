// Stand-in of Mono.Android's Android.OS.Bundle: more of the typed values a bundle keeps (doubles
// and int arrays), beside the ones of Android.OS.cs.
using System.Collections.Generic;

namespace Android.OS
{
    public sealed partial class Bundle
    {
        public void PutDouble(string key, double value) => values[key] = value;

        public double GetDouble(string key) => Get(key, 0d);

        /// <summary>Keeps a copy of the array, as a parcel would.</summary>
        public void PutIntArray(string key, int[] value) => values[key] = (int[])value?.Clone();

        public int[] GetIntArray(string key) => Get<int[]>(key, null);

        /// <summary>The values by their keys.</summary>
        internal IReadOnlyDictionary<string, object> Entries => values;
    }
}
