using System;
using Android.Runtime;
using Java.Lang;

namespace Symbol.XamarinEMDK.PersonalShopper
{
    /// <summary>
    /// Binds the Java Cradle class, reached through the PersonalShopper cradle field. Only the
    /// runtime wraps existing instances; no public constructor is bound.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/symbol/emdk/personalshopper/Cradle", DoNotGenerateAcw=true)]
    public class Cradle : global::Java.Lang.Object
    {
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/symbol/emdk/personalshopper/Cradle", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (Cradle); }
        }

        protected Cradle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}
