// Stand-in of Xamarin.Essentials: SecureStorage keeps each value in a file of the app's data folder
// (the served package throws on this platform), and Platform knows the activity on top.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        private static string PathOf(string key) =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create),
                "securestorage", Convert.ToHexString(System.Text.Encoding.UTF8.GetBytes(key)));

        /// <summary>Completes at once, as the Android implementation does (callers may block on it on the UI thread).</summary>
        public static Task<string> GetAsync(string key) =>
            Task.FromResult(File.Exists(PathOf(key)) ? File.ReadAllText(PathOf(key)) : null);

        public static Task SetAsync(string key, string value)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(PathOf(key)));
            File.WriteAllText(PathOf(key), value);
            return Task.CompletedTask;
        }
    }

    public static class Platform
    {
        public static Android.App.Activity CurrentActivity => Android.App.ActivityThread.TopActivity;
    }
}
