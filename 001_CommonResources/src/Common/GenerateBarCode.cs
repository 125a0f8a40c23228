using System;
using Android.Content;
using System.Net.NetworkInformation;
using Android.Media;



namespace Common.Resources.Common
{
    public static partial class GenerateBarCode
    {
        /// <summary>
        /// Read once when the class is first used; later setting changes are not seen.
        /// </summary>
        private static bool DEBUG = settingMgr.getDebugMode();
        private static String httpPath = settingMgr.getHTTPPath();

        public static String getBarCodeCRC32(String myString)
        {
            // Same as the overload with zero as second argument.
            return getBarCodeCRC32(myString, 0);

        }
    }
}
