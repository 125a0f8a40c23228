// Stand-in for Android.Content of the Xamarin.Android runtime: Context and ContentResolver are
// plain handles, an Intent keeps its action and data.
using System;

namespace Android.Content
{
    public class Context
    {
    }

    public class ContentResolver
    {
    }

    public class DialogClickEventArgs : EventArgs
    {
    }

    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";

        public Intent(string action)
        {
            Action = action;
        }

        public string Action { get; }

        public Android.Net.Uri Data { get; private set; }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }
    }
}

namespace Android.Content.Res
{
    /// <summary>Placeholder: the namespace is only imported.</summary>
    public class Resources
    {
    }
}
