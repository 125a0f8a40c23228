/*
 * Binds the Java class PersonalShopper as a subclass of EMDKBase and exposes two of its instance
 * fields, cradle and diagnostic, as read-write properties. Each accessor resolves the field ID
 * once, then reads or writes the field on this object's Handle. As a result, the managed property
 * and the Java field always show the same value.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Symbol.XamarinEMDK.PersonalShopper
{
    [Register("com/symbol/emdk/personalshopper/PersonalShopper", DoNotGenerateAcw = true)]
    public class PersonalShopperMgr : EMDKBase
    {
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get
            {
                // The class handle is looked up once and cached in java_class_handle; the field ID
                // lookups below depend on it.
                return JNIEnv.FindClass("com/symbol/emdk/personalshopper/PersonalShopper", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass
        {
            get {
                return class_ref;
            }
        }

        protected override global::System.Type ThresholdType {
            get {
                return typeof (PersonalShopperMgr);
            }
        }

        /// <summary>
        /// Protected, so only the runtime or subclasses wrap an existing Java PersonalShopper
        /// object; this type has no public constructor.
        /// </summary>
        protected PersonalShopperMgr(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Field ID for cradle, shared by getter and setter; whichever runs first resolves it.
        /// </summary>
        static IntPtr cradle_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='PersonalShopper']/field[@name='cradle']"
        [Register ("cradle")]
        public global::Symbol.XamarinEMDK.PersonalShopper.Cradle Cradle
        {
            get { 
                if (cradle_jfieldId == IntPtr.Zero)
                    cradle_jfieldId = JNIEnv.GetFieldID (class_ref, "cradle", "Lcom/symbol/emdk/personalshopper/Cradle;");
                // Reads the Java field on each access, so changes made on the Java side are seen
                // at once; the returned local reference is handed to the Cradle wrapper.
                IntPtr __ret = JNIEnv.GetObjectField (Handle, cradle_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.Cradle> (__ret, JniHandleOwnership.TransferLocalRef);
			}
            set {
                if (cradle_jfieldId == IntPtr.Zero)
                    cradle_jfieldId = JNIEnv.GetFieldID (class_ref, "cradle", "Lcom/symbol/emdk/personalshopper/Cradle;");
                // ToLocalJniHandle makes a temporary local reference to the Java peer of value;
                // SetField stores the object in the field, and the finally block deletes only that
                // temporary reference.
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                try {
                    JNIEnv.SetField (Handle, cradle_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr diagnostic_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='PersonalShopper']/field[@name='diagnostic']"
        [Register ("diagnostic")]
        public global::Symbol.XamarinEMDK.PersonalShopper.Diagnostic Diagnostic
        {
            get { 
                if (diagnostic_jfieldId == IntPtr.Zero)
                    diagnostic_jfieldId = JNIEnv.GetFieldID (class_ref, "diagnostic", "Lcom/symbol/emdk/personalshopper/Diagnostic;");
                // Same pattern as Cradle: a fresh JNI read each time, with ownership of the local
                // reference moved into the Diagnostic wrapper.
                IntPtr __ret = JNIEnv.GetObjectField (Handle, diagnostic_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.Diagnostic> (__ret, JniHandleOwnership.TransferLocalRef);
			}
            set {
                if (diagnostic_jfieldId == IntPtr.Zero)
                    diagnostic_jfieldId = JNIEnv.GetFieldID (class_ref, "diagnostic", "Lcom/symbol/emdk/personalshopper/Diagnostic;");
                // As in the Cradle setter, the temporary local reference is released after
                // SetField, while the Java field keeps the object.
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                try {
                    JNIEnv.SetField (Handle, diagnostic_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }
    }
}
