/*
 * Wraps a Java class with one overridable method, getDiagnosticData, so C# code can call it and C#
 * subclasses can override it. Managed calls go through GetDiagnosticData, which passes an int and
 * a DiagnosticConfig handle over JNI and wraps the DiagnosticData that comes back. Java calls into
 * an overriding subclass arrive at the static n_ callback, which the runtime finds through the
 * handler name in the Register attribute. That callback then invokes the virtual managed method.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Symbol.XamarinEMDK.PersonalShopper
{
    [global::Android.Runtime.RegisterAttribute("com/symbol/emdk/personalshopper/Diagnostic", DoNotGenerateAcw=true)]
    public class Diagnostic : global::Java.Lang.Object
    {
        internal new static IntPtr java_class_handle;

        internal new static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/symbol/emdk/personalshopper/Diagnostic", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (Diagnostic); }
        }

        protected Diagnostic (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed callback. The handler below creates it once and
        /// then reuses it.
        /// </summary>
        static Delegate cb_getDiagnosticData_ILcom_symbol_emdk_personalshopper_DiagnosticConfig_;
#pragma warning disable 0169
        /// <summary>
        /// Named in GetDiagnosticData's Register attribute. The runtime calls it to get the
        /// delegate it binds to the Java method when a managed subclass overrides
        /// GetDiagnosticData.
        /// </summary>
        static Delegate GetGetDiagnosticData_ILcom_symbol_emdk_personalshopper_DiagnosticConfig_Handler ()
        {
            if (cb_getDiagnosticData_ILcom_symbol_emdk_personalshopper_DiagnosticConfig_ == null)
                cb_getDiagnosticData_ILcom_symbol_emdk_personalshopper_DiagnosticConfig_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_GetDiagnosticData_ILcom_symbol_emdk_personalshopper_DiagnosticConfig_);
            return cb_getDiagnosticData_ILcom_symbol_emdk_personalshopper_DiagnosticConfig_;
        }

        /// <summary>
        /// Entry point for calls from Java. Both wrappers use DoNotTransfer because the JNI caller
        /// still owns native__this and native_p1.
        /// </summary>
        static IntPtr n_GetDiagnosticData_ILcom_symbol_emdk_personalshopper_DiagnosticConfig_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            global::Symbol.XamarinEMDK.PersonalShopper.Diagnostic __this = global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.Diagnostic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticConfig p1 = global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticConfig> (native_p1, JniHandleOwnership.DoNotTransfer);
            // Dispatches virtually, so an override runs. Its result becomes a new local reference
            // that the Java caller takes over.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetDiagnosticData (p0, p1));
            return __ret;
        }
#pragma warning restore 0169

        static IntPtr id_getDiagnosticData_ILcom_symbol_emdk_personalshopper_DiagnosticConfig_;
        [Register ("getDiagnosticData", "(ILcom/symbol/emdk/personalshopper/DiagnosticConfig;)Lcom/symbol/emdk/personalshopper/DiagnosticData;", "GetGetDiagnosticData_ILcom_symbol_emdk_personalshopper_DiagnosticConfig_Handler")]
        public virtual unsafe global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticData GetDiagnosticData (int p0, global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticConfig p1)
        {
            // Only the virtual method ID is cached; the nonvirtual branch below looks its ID up
            // again on each call.
            if (id_getDiagnosticData_ILcom_symbol_emdk_personalshopper_DiagnosticConfig_ == IntPtr.Zero)
                id_getDiagnosticData_ILcom_symbol_emdk_personalshopper_DiagnosticConfig_ = JNIEnv.GetMethodID (class_ref, "getDiagnosticData", "(ILcom/symbol/emdk/personalshopper/DiagnosticConfig;)Lcom/symbol/emdk/personalshopper/DiagnosticData;");
            global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticData __ret;
            // When this object is exactly a Diagnostic, a normal virtual Java call is made. For a
            // managed subclass, a virtual call would reach the subclass's Java override and come
            // back into managed code, so a base call would loop forever. The nonvirtual call on
            // ThresholdClass runs Java's own Diagnostic implementation instead.
            if (GetType () == ThresholdType)
                __ret = global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticData> (JNIEnv.CallObjectMethod (Handle, id_getDiagnosticData_ILcom_symbol_emdk_personalshopper_DiagnosticConfig_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
            else
                __ret = global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticData> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDiagnosticData", "(ILcom/symbol/emdk/personalshopper/DiagnosticConfig;)Lcom/symbol/emdk/personalshopper/DiagnosticData;"), new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }
    }
}
