/*
 * Shows a modal Android alert built from the given title and message, with one positive button
 * labeled "Fermer" whose tap also shows a short toast of that same word as the dialog closes.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Content;
using System;
using System.IO;

namespace Common.Resources.Common
{
    public static class DisplayAlert
    {

        public static void DisplayAnAlert(String title, String message, Context context)
        {
            AlertDialog.Builder alertDiag = new AlertDialog.Builder(context);
            alertDiag.SetTitle(title);
            alertDiag.SetMessage(message);
            alertDiag.SetPositiveButton("Fermer", (senderAlert, args) =>
            {
                Toast.MakeText(context, "Fermer", ToastLength.Short).Show();
            });
            alertDiag.Create().Show();

        }


    }
}
