// Stand-in for namespaces of the Xamarin.Android runtime that the code only imports: one
// placeholder type each, so the using directives resolve.
namespace Android.Media
{
    public class AudioManager
    {
    }
}

namespace Android.Util
{
    public static class Log
    {
    }
}

namespace Android.Views
{
    public class View
    {
    }
}

namespace Java.Security
{
    public abstract class MessageDigest
    {
    }
}
