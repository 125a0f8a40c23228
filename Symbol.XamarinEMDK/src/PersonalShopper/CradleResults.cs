/*
 * Exposes a Java enum from the personal shopper API to C# through JNI, so managed code can read
 * its constants and call its methods on live Java objects. Each constant property finds and caches
 * a static field ID on first use, then reads the Java field on every access and wraps the
 * reference it gets. Description and Value call instance methods on the wrapped object, and
 * ValueOf and Values call the enum's static methods. Every lookup goes through class_ref, which
 * finds the Java class once and keeps it in java_class_handle. DoNotGenerateAcw tells the build
 * that the Java class already exists, so no Java wrapper class is made for this type.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Symbol.XamarinEMDK.PersonalShopper
{
    [global::Android.Runtime.RegisterAttribute("com/symbol/emdk/personalshopper/CradleResults", DoNotGenerateAcw=true)]
    public sealed class CradleResults : global::Java.Lang.Enum
    {
        /// <summary>
        /// Static field IDs for the eleven enum constants, one per property below. IntPtr.Zero
        /// means the ID has not been looked up yet; each getter fills its own slot on first use and
        /// reuses it afterwards.
        /// </summary>
        static IntPtr ALREADY_DISABLED_jfieldId;

        static IntPtr ALREADY_ENABLED_jfieldId;

        static IntPtr ALREADY_IN_USE_jfieldId;

        static IntPtr ALREADY_UNLOCKED_jfieldId;

        static IntPtr FAILURE_jfieldId;

        static IntPtr FEATURE_NOT_SUPPORTED_jfieldId;

        static IntPtr INVALID_OBJECT_jfieldId;

        static IntPtr INVALID_VALUE_jfieldId;

        static IntPtr NOT_ENABLED_jfieldId;

        static IntPtr SUCCESS_jfieldId;

        static IntPtr UNDEFINED_jfieldId;

        /// <summary>
        /// Cached JNI class reference that FindClass fills in through its ref parameter. It hides
        /// the base class's handle with new, so this type resolves its own Java class.
        /// </summary>
        internal new static IntPtr java_class_handle;

        /// <summary>
        /// Every JNI lookup in this type starts here. FindClass searches for the class only while
        /// java_class_handle is still zero; later calls return the cached handle.
        /// </summary>
        internal new static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/symbol/emdk/personalshopper/CradleResults", ref java_class_handle);
            }
        }

        /// <summary>
        /// Reads the ALREADY_DISABLED constant from the Java class. The field descriptor names this
        /// enum type, so the lookup needs that exact descriptor to find the field.
        /// </summary>
        [Register ("ALREADY_DISABLED")]
        public static global::Symbol.XamarinEMDK.PersonalShopper.CradleResults AlreadyDisabled {
            get {
                if (ALREADY_DISABLED_jfieldId == IntPtr.Zero)
                    ALREADY_DISABLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALREADY_DISABLED", "Lcom/symbol/emdk/personalshopper/CradleResults;");
                // The static field is read through JNI on every access. Only its field ID is
                // cached, not the constant itself.
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ALREADY_DISABLED_jfieldId);
                // TransferLocalRef hands the local reference to the wrapper, which releases it, so
                // no DeleteLocalRef is needed here.
                return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.CradleResults> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The remaining constants repeat the AlreadyDisabled steps. Each has its own cached field
        /// ID and its own Java field name.
        /// </summary>
        [Register ("ALREADY_ENABLED")]
        public static global::Symbol.XamarinEMDK.PersonalShopper.CradleResults AlreadyEnabled {
            get {
                if (ALREADY_ENABLED_jfieldId == IntPtr.Zero)
                    ALREADY_ENABLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALREADY_ENABLED", "Lcom/symbol/emdk/personalshopper/CradleResults;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ALREADY_ENABLED_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.CradleResults> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("ALREADY_IN_USE")]
        public static global::Symbol.XamarinEMDK.PersonalShopper.CradleResults AlreadyInUse {
            get {
                if (ALREADY_IN_USE_jfieldId == IntPtr.Zero)
                    ALREADY_IN_USE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALREADY_IN_USE", "Lcom/symbol/emdk/personalshopper/CradleResults;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ALREADY_IN_USE_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.CradleResults> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("ALREADY_UNLOCKED")]
        public static global::Symbol.XamarinEMDK.PersonalShopper.CradleResults AlreadyUnlocked {
            get {
                if (ALREADY_UNLOCKED_jfieldId == IntPtr.Zero)
                    ALREADY_UNLOCKED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALREADY_UNLOCKED", "Lcom/symbol/emdk/personalshopper/CradleResults;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ALREADY_UNLOCKED_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.CradleResults> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("FAILURE")]
        public static global::Symbol.XamarinEMDK.PersonalShopper.CradleResults Failure {
            get {
                if (FAILURE_jfieldId == IntPtr.Zero)
                    FAILURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FAILURE", "Lcom/symbol/emdk/personalshopper/CradleResults;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FAILURE_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.CradleResults> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("FEATURE_NOT_SUPPORTED")]
        public static global::Symbol.XamarinEMDK.PersonalShopper.CradleResults FeatureNotSupported {
            get {
                if (FEATURE_NOT_SUPPORTED_jfieldId == IntPtr.Zero)
                    FEATURE_NOT_SUPPORTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FEATURE_NOT_SUPPORTED", "Lcom/symbol/emdk/personalshopper/CradleResults;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FEATURE_NOT_SUPPORTED_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.CradleResults> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("INVALID_OBJECT")]
        public static global::Symbol.XamarinEMDK.PersonalShopper.CradleResults InvalidObject {
            get {
                if (INVALID_OBJECT_jfieldId == IntPtr.Zero)
                    INVALID_OBJECT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVALID_OBJECT", "Lcom/symbol/emdk/personalshopper/CradleResults;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INVALID_OBJECT_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.CradleResults> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("INVALID_VALUE")]
        public static global::Symbol.XamarinEMDK.PersonalShopper.CradleResults InvalidValue {
            get {
                if (INVALID_VALUE_jfieldId == IntPtr.Zero)
                    INVALID_VALUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVALID_VALUE", "Lcom/symbol/emdk/personalshopper/CradleResults;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INVALID_VALUE_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.CradleResults> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("NOT_ENABLED")]
        public static global::Symbol.XamarinEMDK.PersonalShopper.CradleResults NotEnabled {
            get {
                if (NOT_ENABLED_jfieldId == IntPtr.Zero)
                    NOT_ENABLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_ENABLED", "Lcom/symbol/emdk/personalshopper/CradleResults;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NOT_ENABLED_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.CradleResults> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("SUCCESS")]
        public static global::Symbol.XamarinEMDK.PersonalShopper.CradleResults Success {
            get {
                if (SUCCESS_jfieldId == IntPtr.Zero)
                    SUCCESS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SUCCESS", "Lcom/symbol/emdk/personalshopper/CradleResults;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SUCCESS_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.CradleResults> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("UNDEFINED")]
        public static global::Symbol.XamarinEMDK.PersonalShopper.CradleResults Undefined {
            get {
                if (UNDEFINED_jfieldId == IntPtr.Zero)
                    UNDEFINED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNDEFINED", "Lcom/symbol/emdk/personalshopper/CradleResults;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNDEFINED_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.CradleResults> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Tells the Java.Lang.Object base which Java class this wrapper binds. It returns the same
        /// cached handle as class_ref.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Paired with ThresholdClass. Because the class is sealed, GetType() of any instance
        /// equals this type.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (CradleResults); }
        }

        /// <summary>
        /// Wraps an existing Java enum instance; transfer decides whether the wrapper takes over
        /// and later releases the reference. In this type, instances come from the constant
        /// properties, ValueOf and Values.
        /// </summary>
        internal CradleResults (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Method ID for getDescription, looked up on the first read of Description and reused
        /// afterwards.
        /// </summary>
        static IntPtr id_getDescription;
        public unsafe string Description {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='CradleResults']/method[@name='getDescription' and count(parameter)=0]"
            [Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
            get {
                if (id_getDescription == IntPtr.Zero)
                    id_getDescription = JNIEnv.GetMethodID (class_ref, "getDescription", "()Ljava/lang/String;");
                // Calls getDescription on this object's Handle and turns the returned Java string
                // into a managed string. The local reference is released along the way.
                return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDescription), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getValue;
        /// <summary>
        /// Each read makes a fresh JNI call to getValue, so the int is never cached on the managed
        /// side.
        /// </summary>
        public unsafe int Value {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='CradleResults']/method[@name='getValue' and count(parameter)=0]"
            [Register ("getValue", "()I", "GetGetValueHandler")]
            get {
                if (id_getValue == IntPtr.Zero)
                    id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()I");
                return JNIEnv.CallIntMethod  (Handle, id_getValue);
            }
        }

        static IntPtr id_valueOf_Ljava_lang_String_;
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/symbol/emdk/personalshopper/CradleResults;", "")]
        public static unsafe global::Symbol.XamarinEMDK.PersonalShopper.CradleResults ValueOf (string p0)
        {
            if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/symbol/emdk/personalshopper/CradleResults;");
            // p0 is copied into a new Java string, which creates a local reference that this
            // method owns.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                // Calls the enum's static valueOf. Matching is by exact, case-sensitive constant
                // name: ValueOf("SUCCESS") gives the same Java constant as Success, while
                // ValueOf("Success") matches nothing, and Java's valueOf throws.
                global::Symbol.XamarinEMDK.PersonalShopper.CradleResults __ret = global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.PersonalShopper.CradleResults> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
                return __ret;
            } finally {
                // Done in finally, so the string's local reference is released even when valueOf
                // throws. The wrapper returned above does not need that reference.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Method ID for the static values method, cached on the first call to Values.
        /// </summary>
        static IntPtr id_values;
        [Register ("values", "()[Lcom/symbol/emdk/personalshopper/CradleResults;", "")]
        public static unsafe global::Symbol.XamarinEMDK.PersonalShopper.CradleResults[] Values ()
        {
            if (id_values == IntPtr.Zero)
                id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/symbol/emdk/personalshopper/CradleResults;");
            // values returns a Java array of all the constants. GetArray builds a managed array of
            // wrappers of the requested element type and releases the array's local reference.
            return (global::Symbol.XamarinEMDK.PersonalShopper.CradleResults[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Symbol.XamarinEMDK.PersonalShopper.CradleResults));
        }
    }
}
