// Stand-in for Org.W3c.Dom.IDocument of the Xamarin.Android runtime (the type EMDKResults.StatusDocument returns).
using Android.Runtime;

namespace Org.W3c.Dom
{
    [Register("org/w3c/dom/Document", DoNotGenerateAcw = true)]
    public interface IDocument : IJavaObject
    {
    }
}
