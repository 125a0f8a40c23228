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

        /// <summary>
        /// CRC-32 (zlib/IEEE) of the UTF-8 bytes, continued from the running CRC crc (0 starts),
        /// as the unsigned value in decimal digits.
        /// </summary>
        public static String getBarCodeCRC32(String myString, int crc)
        {
            uint c = ~(uint)crc;
            foreach (byte b in System.Text.Encoding.UTF8.GetBytes(myString))
            {
                c ^= b;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? (c >> 1) ^ 0xEDB88320 : c >> 1;
                }
            }
            return (~c).ToString();
        }
    }
}
