/*
 * Reads the debug flag and two HTTP paths from settingMgr once, when the static class is first
 * initialized.
 */
using System;
using Android.Content;
using System.Net.NetworkInformation;
using Common.Resources.Managers;


namespace Common.Resources.Common
{
    public static class SendMail
    {
        private static bool DEBUG = settingMgr.getDebugMode();
        private static String httpPath = settingMgr.getHTTPPath();
        private static String httpPathForCSV = settingMgr.getHTTPPathForCSV();





    }
}
