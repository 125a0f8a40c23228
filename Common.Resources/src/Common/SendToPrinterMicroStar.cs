/*
 * Builds a view Intent for a starpassprnt URI that asks the app handling that scheme to print HTML
 * without preview and then open the callback URI; the caller must start that intent.
 * CheckPrinterState only stores "TCP:" plus the host in the static portName and reports true,
 * without contacting a printer.
 */
using Android.Content;
using Android.Net;
using Android.Util;
using System;
using System.IO;

namespace Common.Resources.Common
{
    public static class SendToPrinterMicroStar
    {
        private static String portName = "TCP:192.168.1.6";
        private static String portSetting = "";
        private static Byte[] cmd;
        private static int port = 9100;

        public static Boolean CheckPrinterState(String hostName)
        {
            try
            {
                portName = "TCP:" + hostName;
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("-----------------Erreur durant l'impression: " + e);
                return false;

            }
        }

        public static Intent SendTexttoPrinterViaStarPassPrnt(String HTMLString, String portName , Android.Net.Uri callback)
        {

            // An empty HTML string yields null and no intent, so callers must check for null.
            if (HTMLString == "" )
            {
                return null;
            }

            try
            {
                portName = "TCP:" + portName;

                Android.Net.Uri.Builder builder = new Android.Net.Uri.Builder();
                builder.Scheme("starpassprnt");
                builder.Authority("v1");
                builder.Path("/print/nopreview");

                // Uri.Builder percent-encodes the HTML and the callback as query values.
                builder.AppendQueryParameter("html", HTMLString);
                // A null callback throws here and is caught, so the method returns null.
                builder.AppendQueryParameter("back", callback.ToString());

                Intent intent = new Intent(Intent.ActionView);
                intent.SetData(builder.Build());
                return intent;

            }
            catch (Exception e)
            {
                Console.WriteLine("-----------------Erreur durant l'impression: " + e);
                return null;

            }
        }




        public static void SendTexttoPrinter(String ZPLString, String hostName)
        {
        }

    }
}
