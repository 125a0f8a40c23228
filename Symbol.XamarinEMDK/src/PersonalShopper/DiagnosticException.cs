/*
 * Wraps a Java exception type from the personal shopper API, so such an exception can be handled
 * in C# as a Java.Lang.Exception, and exposes its getResult value as Result. Managed reads of
 * Result call getResult over JNI, choosing a virtual or nonvirtual call depending on whether the
 * object is a managed subclass. Java calls to getResult on such a subclass enter through
 * n_GetResult.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Symbol.XamarinEMDK.PersonalShopper
{
    [global::Android.Runtime.RegisterAttribute("com/symbol/emdk/personalshopper/DiagnosticException", DoNotGenerateAcw=true)]
    public class DiagnosticException : global::Java.Lang.Exception
    {
        internal new static IntPtr java_class_handle;

        internal new static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/symbol/emdk/personalshopper/DiagnosticException", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (DiagnosticException); }
        }

        /// <summary>
        /// The only constructor, and it wraps an existing Java exception reference; nothing here
        /// creates a new Java exception.
        /// </summary>
        protected DiagnosticException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        static Delegate cb_getResult;
#pragma warning disable 0169
        /// <summary>
        /// Named by Result's Register attribute. The runtime uses the returned delegate to route
        /// Java getResult calls to a managed override.
        /// </summary>
        static Delegate GetGetResultHandler ()
        {
            if (cb_getResult == null)
                cb_getResult = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResult);
            return cb_getResult;
        }

        static IntPtr n_GetResult (IntPtr jnienv, IntPtr native__this)
        {
            global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticException __this = global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads Result virtually, so a managed override supplies the value. It is returned as
            // a new local reference for the Java caller.
            return JNIEnv.ToLocalJniHandle (__this.Result);
        }
#pragma warning restore 0169

        static IntPtr id_getResult;
        public virtual unsafe global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults Result {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticException']/method[@name='getResult' and count(parameter)=0]"
            [Register ("getResult", "()Lcom/symbol/emdk/personalshopper/DiagnosticResults;", "GetGetResultHandler")]
            get {
                if (id_getResult == IntPtr.Zero)
                    id_getResult = JNIEnv.GetMethodID (class_ref, "getResult", "()Lcom/symbol/emdk/personalshopper/DiagnosticResults;");
                // For a managed subclass, the nonvirtual call runs Java's own getResult, which
                // keeps base.Result inside an override from looping back into managed code.
                if (GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults> (JNIEnv.CallObjectMethod (Handle, id_getResult), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResult", "()Lcom/symbol/emdk/personalshopper/DiagnosticResults;")), JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
