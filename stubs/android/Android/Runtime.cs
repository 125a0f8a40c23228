// Stand-in for Android.Runtime.ResourceIdManager of the Xamarin.Android runtime: there are no
// app resources here, so no id needs updating.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
