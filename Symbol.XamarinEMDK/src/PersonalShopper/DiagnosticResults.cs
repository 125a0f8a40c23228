/*
 * Wraps the Java enum DiagnosticResults, whose constants are read from the Java side rather than
 * stored in C#. Every member follows the same pattern: it resolves a JNI field or method ID on
 * first use and keeps it in a static field. It then calls through JNI on class_ref or on this
 * instance's Handle. Results that come back as Java local references are converted with
 * TransferLocalRef, so the wrapper or conversion takes ownership of that reference. Value and
 * Description read per-constant data from the Java enum, while ValueOf and Values map to the
 * enum's standard static lookups.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Symbol.XamarinEMDK.PersonalShopper
{
    [Register("com/symbol/emdk/personalshopper/DiagnosticResults", DoNotGenerateAcw = true)]
    public sealed class DiagnosticResults : global::Java.Lang.Enum
    {
        /// <summary>
        /// Holds the JNI class reference once class_ref has been read; every member below passes
        /// class_ref, so the first access of any member triggers the lookup.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get
            {
                // FindClass looks the class up only while java_class_handle is zero and caches it
                // there for later calls.
                return JNIEnv.FindClass("com/symbol/emdk/personalshopper/DiagnosticResults", ref java_class_handle);
            }
        }

        /// <summary>
        /// Reports the bound Java class to the Java.Lang.Object runtime, paired with ThresholdType
        /// below.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get {
                return class_ref;
            }
        }

        protected override global::System.Type ThresholdType {
            get {
                return typeof (DiagnosticResults);
            }
        }

        /// <summary>
        /// Only the binding runtime creates instances, wrapping the Java enum objects fetched
        /// through the properties below; Java enum constants cannot be constructed from outside, so
        /// there is no public constructor.
        /// </summary>
        internal DiagnosticResults(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Zero until Description is first read, then holds the getDescription method ID.
        /// </summary>
        static IntPtr id_getDescription;
        public string Description {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticResults']/method[@name='getDescription' and count(parameter)=0]"
            [Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
            get {
                if (id_getDescription == IntPtr.Zero)
                    id_getDescription = JNIEnv.GetMethodID (class_ref, "getDescription", "()Ljava/lang/String;");
                // CallObjectMethod returns a local reference to a Java string; GetString copies it
                // into a managed string and, with TransferLocalRef, releases that reference.
                return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDescription), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Field ID for the static FAILURE constant, resolved on the first Failure read.
        /// </summary>
        static IntPtr FAILURE_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticResults']/field[@name='FAILURE']"
        [Register ("FAILURE")]
        public static global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults Failure {
            get {
                if (FAILURE_jfieldId == IntPtr.Zero)
                    FAILURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FAILURE", "Lcom/symbol/emdk/personalshopper/DiagnosticResults;");
                // Each read fetches the static field again and wraps the returned local reference,
                // so the property goes to JNI every time; only the field ID is cached.
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FAILURE_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr FEATURE_NOT_SUPPORTED_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticResults']/field[@name='FEATURE_NOT_SUPPORTED']"
        [Register ("FEATURE_NOT_SUPPORTED")]
        public static global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults FeatureNotSupported {
            get {
                if (FEATURE_NOT_SUPPORTED_jfieldId == IntPtr.Zero)
                    FEATURE_NOT_SUPPORTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FEATURE_NOT_SUPPORTED", "Lcom/symbol/emdk/personalshopper/DiagnosticResults;");
                // Identical to Failure apart from the field name; the descriptor string must match
                // the Java enum type exactly or GetStaticFieldID fails.
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FEATURE_NOT_SUPPORTED_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr INVALID_OBJECT_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticResults']/field[@name='INVALID_OBJECT']"
        [Register ("INVALID_OBJECT")]
        public static global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults InvalidObject {
            get {
                if (INVALID_OBJECT_jfieldId == IntPtr.Zero)
                    INVALID_OBJECT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVALID_OBJECT", "Lcom/symbol/emdk/personalshopper/DiagnosticResults;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INVALID_OBJECT_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr INVALID_VALUE_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticResults']/field[@name='INVALID_VALUE']"
        [Register ("INVALID_VALUE")]
        public static global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults InvalidValue {
            get {
                if (INVALID_VALUE_jfieldId == IntPtr.Zero)
                    INVALID_VALUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVALID_VALUE", "Lcom/symbol/emdk/personalshopper/DiagnosticResults;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INVALID_VALUE_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr SUCCESS_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticResults']/field[@name='SUCCESS']"
        [Register ("SUCCESS")]
        public static global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults Success {
            get {
                if (SUCCESS_jfieldId == IntPtr.Zero)
                    SUCCESS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SUCCESS", "Lcom/symbol/emdk/personalshopper/DiagnosticResults;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SUCCESS_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr UNDEFINED_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticResults']/field[@name='UNDEFINED']"
        [Register ("UNDEFINED")]
        public static global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults Undefined {
            get {
                if (UNDEFINED_jfieldId == IntPtr.Zero)
                    UNDEFINED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNDEFINED", "Lcom/symbol/emdk/personalshopper/DiagnosticResults;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNDEFINED_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Method ID for getValue, resolved on the first Value read.
        /// </summary>
        static IntPtr id_getValue;
        public int Value {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticResults']/method[@name='getValue' and count(parameter)=0]"
            [Register ("getValue", "()I", "GetGetValueHandler")]
            get {
                if (id_getValue == IntPtr.Zero)
                    id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()I");
                // Returns the integer the Java enum associates with this constant, read through
                // JNI on every call rather than cached.
                return JNIEnv.CallIntMethod  (Handle, id_getValue);
            }
        }

        static IntPtr id_valueOf_Ljava_lang_String_;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticResults']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/symbol/emdk/personalshopper/DiagnosticResults;", "")]
        public static unsafe global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults ValueOf (string p0)
        {
            // The static valueOf method ID is resolved once and reused by later calls.
            if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/symbol/emdk/personalshopper/DiagnosticResults;");
            // The managed string is copied into a new Java string whose local reference this
            // method owns.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                // The Java enum's valueOf matches the constant's exact Java name, for example
                // "SUCCESS" rather than the managed property name "Success"; an unknown name makes
                // the Java call throw.
                global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults __ret = global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
                return __ret;
            } finally {
                // Deleting the temporary string reference in finally frees it whether valueOf
                // returns or throws.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Method ID for the static values method, resolved on the first Values call.
        /// </summary>
        static IntPtr id_values;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticResults']/method[@name='values' and count(parameter)=0]"
        [Register ("values", "()[Lcom/symbol/emdk/personalshopper/DiagnosticResults;", "")]
        public static unsafe global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults[] Values ()
        {
            if (id_values == IntPtr.Zero)
                id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/symbol/emdk/personalshopper/DiagnosticResults;");
            // values returns a Java array of the constants in declaration order; GetArray converts
            // it into a managed DiagnosticResults array and, through TransferLocalRef, takes over
            // the array reference.
            return (global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults));
        }
    }
}
