// Stand-in for Android.OS.Build and Android.Provider.Settings of the Xamarin.Android runtime:
// the hardware serial and the Android id come from the ANDROID_SERIAL and ANDROID_ID variables.
using System;
using Android.Content;

namespace Android.OS
{
    public static class Build
    {
        /// <summary>"unknown" when the device gives no serial, as on Android.</summary>
        public static string Serial => Environment.GetEnvironmentVariable("ANDROID_SERIAL") ?? "unknown";
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";

            public static string GetString(ContentResolver resolver, string name)
            {
                return name == AndroidId ? Environment.GetEnvironmentVariable("ANDROID_ID") : null;
            }
        }
    }
}
