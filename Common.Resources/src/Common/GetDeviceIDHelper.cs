/*
 * Returns the hardware serial from Build.Serial, falling back to the Settings.Secure Android ID
 * when the serial reads exactly "unknown".
 */
using Android.Content;
using Android.OS;
using Android.Provider;


namespace Common.Resources.Common
{
    public static class GetDeviceIDHelper
    {
        public static string GetDeviceID(ContentResolver myContentResolver)
        {
            string id = Build.Serial;

            if (id == "unknown")
            {
                id = Settings.Secure.GetString(myContentResolver, Settings.Secure.AndroidId);
            }
           
            return id;
        }

    }
}
