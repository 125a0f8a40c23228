using System;
using Android.Runtime;
using Java.Lang;

namespace Symbol.XamarinEMDK
{
    /// <summary>
    /// Binds the Java EMDKBase class, the common base of the feature objects the EMDK manager hands
    /// out, such as PersonalShopper. Only the runtime wraps existing instances.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/symbol/emdk/EMDKBase", DoNotGenerateAcw=true)]
    public class EMDKBase : global::Java.Lang.Object
    {
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/symbol/emdk/EMDKBase", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (EMDKBase); }
        }

        protected EMDKBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}
