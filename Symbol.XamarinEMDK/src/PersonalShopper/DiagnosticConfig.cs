/*
 * Wraps a Java object holding two int fields, averageCurrent and tripInMinutes, and lets C# create
 * it, read it and write it. Each property reads or writes the Java field directly through a lazily
 * cached field ID, so the managed side holds no copy. The public constructor builds a new Java
 * instance from two ints and attaches it to this wrapper; the protected one wraps an existing
 * reference.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Symbol.XamarinEMDK.PersonalShopper
{
    [global::Android.Runtime.RegisterAttribute("com/symbol/emdk/personalshopper/DiagnosticConfig", DoNotGenerateAcw=true)]
    public class DiagnosticConfig : global::Java.Lang.Object
    {
        /// <summary>
        /// Instance field IDs that stay zero until the first get or set of the matching property.
        /// The getter and setter of a property share one slot.
        /// </summary>
        static IntPtr averageCurrent_jfieldId;

        static IntPtr tripInMinutes_jfieldId;

        internal new static IntPtr java_class_handle;

        internal new static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/symbol/emdk/personalshopper/DiagnosticConfig", ref java_class_handle);
            }
        }

        [Register ("averageCurrent")]
        public int AverageCurrent {
            get {
                if (averageCurrent_jfieldId == IntPtr.Zero)
                    averageCurrent_jfieldId = JNIEnv.GetFieldID (class_ref, "averageCurrent", "I");
                return JNIEnv.GetIntField (Handle, averageCurrent_jfieldId);
            }

            // Writes straight into the Java object, so any Java code holding the same instance
            // sees the change.
            set {
                if (averageCurrent_jfieldId == IntPtr.Zero)
                    averageCurrent_jfieldId = JNIEnv.GetFieldID (class_ref, "averageCurrent", "I");
                JNIEnv.SetField (Handle, averageCurrent_jfieldId, value);
            }
        }

        [Register ("tripInMinutes")]
        public int TripInMinutes {
            get {
                if (tripInMinutes_jfieldId == IntPtr.Zero)
                    tripInMinutes_jfieldId = JNIEnv.GetFieldID (class_ref, "tripInMinutes", "I");
                return JNIEnv.GetIntField (Handle, tripInMinutes_jfieldId);
            }

            set {
                if (tripInMinutes_jfieldId == IntPtr.Zero)
                    tripInMinutes_jfieldId = JNIEnv.GetFieldID (class_ref, "tripInMinutes", "I");
                JNIEnv.SetField (Handle, tripInMinutes_jfieldId, value);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (DiagnosticConfig); }
        }

        /// <summary>
        /// Wraps an existing Java DiagnosticConfig without creating a new one; transfer decides who
        /// releases javaReference.
        /// </summary>
        protected DiagnosticConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        static IntPtr id_ctor_II;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.symbol.emdk.personalshopper']/class[@name='DiagnosticConfig']/constructor[@name='DiagnosticConfig' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [Register (".ctor", "(II)V", "")]
        public unsafe DiagnosticConfig (int p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call passes a zero handle, so a non-zero Handle here means a Java instance
            // is already attached. In that case no second instance is created.
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass needs a Java instance of its own Java type. So the object is
            // created by type with the same (II)V signature, not through DiagnosticConfig's cached
            // constructor ID.
            if (GetType () != typeof (DiagnosticConfig)) {
                SetHandle (
                    global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(II)V", new JValue (p0), new JValue (p1)),
                    JniHandleOwnership.TransferLocalRef);
                global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(II)V", new JValue (p0), new JValue (p1));
                return;
            }

            if (id_ctor_II == IntPtr.Zero)
                id_ctor_II = JNIEnv.GetMethodID (class_ref, "<init>", "(II)V");
            // Allocation and the constructor call are split so that Handle is set before the Java
            // constructor runs. The local reference from allocation is handed to the wrapper.
            SetHandle (
                    global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_II, new JValue (p0), new JValue (p1)),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_II, new JValue (p0), new JValue (p1));
        }
    }
}
