/*
 * Exposes the Java class DiagnosticParamId to managed code and mirrors its integer constants.
 * Eight of them are single bits: 1, 2, 4, 8, 16, 32, 64 and 128. Two are combined masks:
 * BatteryStatusAll is 191, the OR of every bit except 64 (TimeSinceReboot), and All is 255, all
 * eight bits. The constants are compile-time values, so reading them never touches the Java side.
 * Only creating an instance goes through JNI, using the class handle that class_ref looks up once
 * and caches.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Symbol.XamarinEMDK.PersonalShopper
{
    [Register("com/symbol/emdk/personalshopper/DiagnosticParamId", DoNotGenerateAcw = true)]
    public sealed class DiagnosticParamId : global::Java.Lang.Object
    {
        /// <summary>
        /// Cached JNI class reference, filled in by the first class_ref read and zero until then.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get
            {
                // FindClass resolves the class only while java_class_handle is still zero and
                // stores the result in it, so later reads return the cached handle.
                return JNIEnv.FindClass("com/symbol/emdk/personalshopper/DiagnosticParamId", ref java_class_handle);
            }
        }

        /// <summary>
        /// Tells the Java.Lang.Object runtime which Java class this managed type is bound to,
        /// paired with ThresholdType below.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get {
                return class_ref;
            }
        }

        protected override global::System.Type ThresholdType {
            get {
                return typeof (DiagnosticParamId);
            }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer decides whether this wrapper takes ownership of
        /// the given reference.
        /// </summary>
        internal DiagnosticParamId(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Method ID of the no-argument Java constructor, looked up on first use of the public
        /// constructor and reused afterwards.
        /// </summary>
        static IntPtr id_ctor;

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticParamId']/constructor[@name='DiagnosticParamId' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe DiagnosticParamId() : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means the Java peer exists, so no new Java object is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            try {

                // For a runtime type other than DiagnosticParamId, the Java object is built from
                // that type's registered class with the ()V signature, not from the cached
                // class_ref and id_ctor.
                if (GetType () != typeof (DiagnosticParamId)) {
                    // StartCreateInstance allocates the Java object and hands its local reference
                    // to this wrapper; FinishCreateInstance then runs the constructor, so Handle
                    // is valid before the constructor call.
                    SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[0]),
                        JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "()V", new JValue[0]);
                    return;
                }
                // The constructor ID is resolved once and shared by all later instances.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue[0]),
                    JniHandleOwnership.TransferLocalRef);
                // Same two-step allocate-then-construct sequence, applied to the bound class with
                // the cached constructor ID.
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue[0]);
            } finally {
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticParamId']/field[@name='BATTERY_CHARGING_TIME']"
        [Register ("BATTERY_CHARGING_TIME")]
        public const int BatteryChargingTime = (int) 16;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticParamId']/field[@name='BATTERY_CHARGING_TIME_ELAPSED']"
        [Register ("BATTERY_CHARGING_TIME_ELAPSED")]
        public const int BatteryChargingTimeElapsed = (int) 128;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticParamId']/field[@name='BATTERY_DATE_OF_MANUFACTURE']"
        [Register ("BATTERY_DATE_OF_MANUFACTURE")]
        public const int BatteryDateOfManufacture = (int) 8;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticParamId']/field[@name='BATTERY_STATE_OF_CHARGE']"
        [Register ("BATTERY_STATE_OF_CHARGE")]
        public const int BatteryStateOfCharge = (int) 4;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticParamId']/field[@name='BATTERY_STATE_OF_HEALTH']"
        [Register ("BATTERY_STATE_OF_HEALTH")]
        public const int BatteryStateOfHealth = (int) 1;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticParamId']/field[@name='BATTERY_STATUS_ALL']"
        [Register ("BATTERY_STATUS_ALL")]
        public const int BatteryStatusAll = (int) 191;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticParamId']/field[@name='BATTERY_TIME_TO_EMPTY']"
        [Register ("BATTERY_TIME_TO_EMPTY")]
        public const int BatteryTimeToEmpty = (int) 2;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticParamId']/field[@name='TIME_SINCE_BATTERY_REPLACED']"
        [Register ("TIME_SINCE_BATTERY_REPLACED")]
        public const int TimeSinceBatteryReplaced = (int) 32;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticParamId']/field[@name='TIME_SINCE_REBOOT']"
        [Register ("TIME_SINCE_REBOOT")]
        public const int TimeSinceReboot = (int) 64;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticParamId']/field[@name='ALL']"
        [Register ("ALL")]
        public const int All = (int) 255;
    }
}
