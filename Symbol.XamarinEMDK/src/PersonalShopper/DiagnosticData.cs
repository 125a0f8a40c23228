/*
 * Wraps a Java object whose fields hold diagnostic values: seven int fields and one string field,
 * batteryDateOfManufacture. Every property passes straight through to its Java field: the getter
 * reads it and the setter writes it over JNI, and both first resolve and cache that field's ID, so
 * the wrapper keeps no copy. There is no public constructor; a wrapper is built around an existing
 * Java reference, such as the one Diagnostic.GetDiagnosticData returns.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Symbol.XamarinEMDK.PersonalShopper
{
    [global::Android.Runtime.RegisterAttribute("com/symbol/emdk/personalshopper/DiagnosticData", DoNotGenerateAcw=true)]
    public class DiagnosticData : global::Java.Lang.Object
    {
        /// <summary>
        /// Per-field JNI IDs, one for each property below. Zero marks a field that has not been
        /// looked up; the getter and setter of a property fill and reuse the same slot.
        /// </summary>
        static IntPtr batteryChargingTime_jfieldId;

        static IntPtr batteryChargingTimeElapsed_jfieldId;

        static IntPtr batteryDateOfManufacture_jfieldId;

        static IntPtr batteryStateOfCharge_jfieldId;

        static IntPtr batteryStateOfHealth_jfieldId;

        static IntPtr batteryTimeToEmpty_jfieldId;

        static IntPtr timeSinceBatteryReplaced_jfieldId;

        static IntPtr timeSinceReboot_jfieldId;

        internal new static IntPtr java_class_handle;

        /// <summary>
        /// Every field lookup uses this. The class is found once and then reused from
        /// java_class_handle.
        /// </summary>
        internal new static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/symbol/emdk/personalshopper/DiagnosticData", ref java_class_handle);
            }
        }

        /// <summary>
        /// Reads and writes the Java int field directly. No range or unit checks happen here, so
        /// the value is whatever the Java object holds.
        /// </summary>
        [Register ("batteryChargingTime")]
        public int BatteryChargingTime {
            get {
                if (batteryChargingTime_jfieldId == IntPtr.Zero)
                    batteryChargingTime_jfieldId = JNIEnv.GetFieldID (class_ref, "batteryChargingTime", "I");
                return JNIEnv.GetIntField (Handle, batteryChargingTime_jfieldId);
            }

            set {
                if (batteryChargingTime_jfieldId == IntPtr.Zero)
                    batteryChargingTime_jfieldId = JNIEnv.GetFieldID (class_ref, "batteryChargingTime", "I");
                // Setting changes the Java object itself, so a DiagnosticData returned by
                // GetDiagnosticData is edited in place.
                JNIEnv.SetField (Handle, batteryChargingTime_jfieldId, value);
            }
        }

        [Register ("batteryChargingTimeElapsed")]
        public int BatteryChargingTimeElapsed {
            get {
                if (batteryChargingTimeElapsed_jfieldId == IntPtr.Zero)
                    batteryChargingTimeElapsed_jfieldId = JNIEnv.GetFieldID (class_ref, "batteryChargingTimeElapsed", "I");
                return JNIEnv.GetIntField (Handle, batteryChargingTimeElapsed_jfieldId);
            }

            set {
                if (batteryChargingTimeElapsed_jfieldId == IntPtr.Zero)
                    batteryChargingTimeElapsed_jfieldId = JNIEnv.GetFieldID (class_ref, "batteryChargingTimeElapsed", "I");
                JNIEnv.SetField (Handle, batteryChargingTimeElapsed_jfieldId, value);
            }
        }

        [Register ("batteryDateOfManufacture")]
        public string BatteryDateOfManufacture {
            get {
                // This field's descriptor is Ljava/lang/String; rather than I, so it is read with
                // GetObjectField and written with a Java string handle.
                if (batteryDateOfManufacture_jfieldId == IntPtr.Zero)
                    batteryDateOfManufacture_jfieldId = JNIEnv.GetFieldID (class_ref, "batteryDateOfManufacture", "Ljava/lang/String;");
                // Returns a local reference to the Java string. GetString turns it into a managed
                // string and, through TransferLocalRef, releases that reference.
                IntPtr __ret = JNIEnv.GetObjectField (Handle, batteryDateOfManufacture_jfieldId);
                return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
            }

            set {
                if (batteryDateOfManufacture_jfieldId == IntPtr.Zero)
                    batteryDateOfManufacture_jfieldId = JNIEnv.GetFieldID (class_ref, "batteryDateOfManufacture", "Ljava/lang/String;");
                // The managed value becomes a new Java string whose local reference this setter
                // owns.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JNIEnv.SetField (Handle, batteryDateOfManufacture_jfieldId, native_value);
                } finally {
                    // Releasing the local reference in finally frees it even if SetField throws.
                    // The Java field keeps its own reference to the string, so the stored value
                    // survives.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Both accessors check the cached ID, so either one may be called first.
        /// </summary>
        [Register ("batteryStateOfCharge")]
        public int BatteryStateOfCharge {
            get {
                if (batteryStateOfCharge_jfieldId == IntPtr.Zero)
                    batteryStateOfCharge_jfieldId = JNIEnv.GetFieldID (class_ref, "batteryStateOfCharge", "I");
                return JNIEnv.GetIntField (Handle, batteryStateOfCharge_jfieldId);
            }

            set {
                if (batteryStateOfCharge_jfieldId == IntPtr.Zero)
                    batteryStateOfCharge_jfieldId = JNIEnv.GetFieldID (class_ref, "batteryStateOfCharge", "I");
                JNIEnv.SetField (Handle, batteryStateOfCharge_jfieldId, value);
            }
        }

        [Register ("batteryStateOfHealth")]
        public int BatteryStateOfHealth {
            get {
                if (batteryStateOfHealth_jfieldId == IntPtr.Zero)
                    batteryStateOfHealth_jfieldId = JNIEnv.GetFieldID (class_ref, "batteryStateOfHealth", "I");
                return JNIEnv.GetIntField (Handle, batteryStateOfHealth_jfieldId);
            }

            set {
                if (batteryStateOfHealth_jfieldId == IntPtr.Zero)
                    batteryStateOfHealth_jfieldId = JNIEnv.GetFieldID (class_ref, "batteryStateOfHealth", "I");
                JNIEnv.SetField (Handle, batteryStateOfHealth_jfieldId, value);
            }
        }

        [Register ("batteryTimeToEmpty")]
        public int BatteryTimeToEmpty {
            get {
                if (batteryTimeToEmpty_jfieldId == IntPtr.Zero)
                    batteryTimeToEmpty_jfieldId = JNIEnv.GetFieldID (class_ref, "batteryTimeToEmpty", "I");
                return JNIEnv.GetIntField (Handle, batteryTimeToEmpty_jfieldId);
            }

            set {
                if (batteryTimeToEmpty_jfieldId == IntPtr.Zero)
                    batteryTimeToEmpty_jfieldId = JNIEnv.GetFieldID (class_ref, "batteryTimeToEmpty", "I");
                JNIEnv.SetField (Handle, batteryTimeToEmpty_jfieldId, value);
            }
        }

        [Register ("timeSinceBatteryReplaced")]
        public int TimeSinceBatteryReplaced {
            get {
                if (timeSinceBatteryReplaced_jfieldId == IntPtr.Zero)
                    timeSinceBatteryReplaced_jfieldId = JNIEnv.GetFieldID (class_ref, "timeSinceBatteryReplaced", "I");
                return JNIEnv.GetIntField (Handle, timeSinceBatteryReplaced_jfieldId);
            }

            set {
                if (timeSinceBatteryReplaced_jfieldId == IntPtr.Zero)
                    timeSinceBatteryReplaced_jfieldId = JNIEnv.GetFieldID (class_ref, "timeSinceBatteryReplaced", "I");
                JNIEnv.SetField (Handle, timeSinceBatteryReplaced_jfieldId, value);
            }
        }

        [Register ("timeSinceReboot")]
        public int TimeSinceReboot {
            get {
                if (timeSinceReboot_jfieldId == IntPtr.Zero)
                    timeSinceReboot_jfieldId = JNIEnv.GetFieldID (class_ref, "timeSinceReboot", "I");
                return JNIEnv.GetIntField (Handle, timeSinceReboot_jfieldId);
            }

            set {
                if (timeSinceReboot_jfieldId == IntPtr.Zero)
                    timeSinceReboot_jfieldId = JNIEnv.GetFieldID (class_ref, "timeSinceReboot", "I");
                JNIEnv.SetField (Handle, timeSinceReboot_jfieldId, value);
            }
        }

        /// <summary>
        /// Lets the Java.Lang.Object base find this wrapper's Java class from the cached class_ref.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (DiagnosticData); }
        }

        /// <summary>
        /// Wraps an existing Java DiagnosticData. transfer says whether the wrapper takes over
        /// releasing javaReference, as TransferLocalRef does for a value just returned over JNI.
        /// </summary>
        protected DiagnosticData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}
