/*
 * Converts between bool and the "1"/"0" flag form. Only the exact string "1" parses as true, so
 * "0", "true", "" or null all give false.
 */
using System;
using Android.Content;
using System.Net.NetworkInformation;
using Android.Content.Res;


namespace Common.Resources.Common
{
    public static class myBoolParser
    {
        public static bool Parse(String value)
        {
            if (value=="1")
            {
                return true;
            }
            return false;
        }
        public static int Parse(bool value)
        {
            if (value==true)
            {
                return 1;
            }
            return 0;
        }
    }
}
