// Stand-in for Android.App of the Xamarin.Android runtime: there is no screen here, so a dialog
// shows by writing its title, message and button to standard output.
using System;
using Android.Content;

namespace Android.App
{
    public class AlertDialog
    {
        readonly string title, message, positiveButton;

        AlertDialog(string title, string message, string positiveButton)
        {
            this.title = title;
            this.message = message;
            this.positiveButton = positiveButton;
        }

        public void Show()
        {
            Console.WriteLine("[" + title + "] " + message + " [" + positiveButton + "]");
        }

        public class Builder
        {
            string title, message, positiveButton;

            public Builder(Context context)
            {
            }

            public Builder SetTitle(string title)
            {
                this.title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                this.message = message;
                return this;
            }

            /// <summary>
            /// The handler is ignored here, so it never runs, whereas Android calls it when the
            /// button is pressed; Show only prints.
            /// </summary>
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                positiveButton = text;
                return this;
            }

            public AlertDialog Create()
            {
                return new AlertDialog(title, message, positiveButton);
            }
        }
    }
}
