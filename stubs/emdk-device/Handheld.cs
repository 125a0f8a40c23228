// Stand-in for the handheld's Java device SDK: the com/symbol/emdk classes that Symbol.XamarinEMDK binds, with the
// names and JNI signatures it spells, registered on the in-memory Java side, and the device's
// manager handing out its PersonalShopper object. The battery numbers, result codes and texts are
// this stand-in's own, not a real device's.
using System;
using System.Linq;
using JavaSide;

namespace EmdkDevice
{
    public static class Handheld
    {
        const string PS = "com/symbol/emdk/personalshopper/";

        // The battery as this stand-in's device reports it.
        public static readonly int StateOfHealth = 91;                 // %
        /// <summary>
        /// These battery readings are fixed, so every diagnostic request returns the same values,
        /// whereas a real handheld reports its live battery state.
        /// </summary>
        public static readonly int StateOfCharge = 76;                 // %
        public static readonly string DateOfManufacture = "2022-03-14";
        public static readonly int ChargingTime = 110;                 // minutes to full when charging
        public static readonly int ChargingTimeElapsed = 0;            // minutes on the charger (not charging)
        public static readonly int TimeSinceBatteryReplaced = 412;     // days
        public static readonly int TimeSinceReboot = 1290;             // minutes
        public static readonly int RemainingCapacity = 2280;           // mAh; time to empty = capacity * 60 / average current (mA)

        static readonly JavaObject personalShopper;

        static Handheld()
        {
            Vm.Define("com/symbol/emdk/EMDKBase");
            Vm.Define(PS + "Cradle");
            Vm.Define(PS + "DiagnosticParamId").Method("<init>", "()V", (self, a) => null);
            Vm.Define(PS + "DiagnosticConfig").Field("averageCurrent", "I").Field("tripInMinutes", "I")
                .Method("<init>", "(II)V", (self, a) => { self["averageCurrent"] = a[0]; self["tripInMinutes"] = a[1]; return null; });
            Vm.Define(PS + "DiagnosticData").Field("batteryChargingTime", "I").Field("batteryChargingTimeElapsed", "I")
                .Field("batteryDateOfManufacture", "Ljava/lang/String;").Field("batteryStateOfCharge", "I").Field("batteryStateOfHealth", "I")
                .Field("batteryTimeToEmpty", "I").Field("timeSinceBatteryReplaced", "I").Field("timeSinceReboot", "I");

            DefineResultEnum(PS + "CradleResults", ("SUCCESS", 0, "Success"), ("FAILURE", 1, "Failure"), ("INVALID_VALUE", 2, "Invalid value"),
                ("INVALID_OBJECT", 3, "Invalid object"), ("FEATURE_NOT_SUPPORTED", 4, "Feature not supported"), ("NOT_ENABLED", 5, "Cradle not enabled"),
                ("ALREADY_ENABLED", 6, "Cradle already enabled"), ("ALREADY_DISABLED", 7, "Cradle already disabled"),
                ("ALREADY_IN_USE", 8, "Cradle already in use"), ("ALREADY_UNLOCKED", 9, "Cradle already unlocked"), ("UNDEFINED", -1, "Undefined"));
            DefineResultEnum(PS + "DiagnosticResults", ("SUCCESS", 0, "Success"), ("FAILURE", 1, "Failure"), ("INVALID_VALUE", 2, "Invalid value"),
                ("INVALID_OBJECT", 3, "Invalid object"), ("FEATURE_NOT_SUPPORTED", 4, "Feature not supported"), ("UNDEFINED", -1, "Undefined"));
            Vm.Define(PS + "DiagnosticException", "java/lang/Exception").Field("result", "L" + PS + "DiagnosticResults;")
                .Method("getResult", "()L" + PS + "DiagnosticResults;", (self, a) => self["result"]);
            Vm.Define(PS + "Diagnostic").Method("getDiagnosticData", "(IL" + PS + "DiagnosticConfig;)L" + PS + "DiagnosticData;",
                (self, a) => DiagnosticData((int)a[0], (JavaObject)a[1]));
            Vm.Define(PS + "PersonalShopper", "com/symbol/emdk/EMDKBase")
                .Field("cradle", "L" + PS + "Cradle;").Field("diagnostic", "L" + PS + "Diagnostic;");

            Vm.DefineEnum("com/symbol/emdk/EMDKResults$STATUS_CODE", "SUCCESS", "FAILURE", "UNKNOWN", "NULL_POINTER", "EMPTY_PROFILENAME",
                "EMDK_NOT_OPENED", "CHECK_XML", "PREVIOUS_REQUEST_IN_PROGRESS", "PROCESSING", "NO_DATA_LISTENER", "FEATURE_NOT_READY_TO_USE", "FEATURE_NOT_SUPPORTED");
            Vm.DefineEnum("com/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE", "NONE", "INVALID_VALUE", "PROFILE_NAME_FORMAT_ERROR",
                "PROFILE_NOT_FOUND_IN_CONFIG", "PROFILE_NOT_FOUND_IN_EXTRADATA", "FEATURE_TYPE_NOT_FOUND_IN_CONFIG", "FEATURE_TYPE_NOT_FOUND_IN_EXTRADATA",
                "FEATURE_NAME_NOT_FOUND_IN_CONFIG", "FEATURE_NAME_NOT_FOUND_IN_EXTRADATA", "FEATURE_NOT_UNIQUE_IN_CONFIG", "FEATURE_NOT_UNIQUE_IN_EXTRADATA",
                "NAMEVALUE_MISSMATCH_IN_CONFIG", "NAMEVALUE_MISMATCH_IN_EXTRADATA", "INVALID_PROFILE_CONFIGURATION", "APP_NOT_ALLOWED_TO_SUBMIT_XML",
                "DEPENDACY_COMPONENT_FAILURE", "ACTIVITY_SELECTION_MERGING_NOT_SUPPORTED", "GENERAL_EXCEPTION_OCCURED");
            Vm.Define("com/symbol/emdk/EMDKResults")
                .Field("statusCode", "Lcom/symbol/emdk/EMDKResults$STATUS_CODE;").Field("extendedStatusCode", "Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;")
                .Field("successFeaturesCount", "I").Field("totalFeaturesCount", "I")
                .Method("getStatusString", "()Ljava/lang/String;", (self, a) => ((JavaObject)self["statusCode"])["name"])
                .Method("getExtendedStatusMessage", "()Ljava/lang/String;", (self, a) => ((JavaObject)self["extendedStatusCode"])["name"])
                .Method("getSuccessFeaturesCount", "()I", (self, a) => self["successFeaturesCount"])
                .Method("getTotalFeaturesCount", "()I", (self, a) => self["totalFeaturesCount"]);

            personalShopper = Vm.FindClass(PS + "PersonalShopper").Alloc();
            personalShopper["cradle"] = Vm.FindClass(PS + "Cradle").Alloc();
            personalShopper["diagnostic"] = Vm.FindClass(PS + "Diagnostic").Alloc();
        }

        /// <summary>Powers the device on: its Java classes are loaded from then on.</summary>
        public static void Boot() { }

        /// <summary>A local reference to the device's PersonalShopper, as its manager hands it out.</summary>
        public static IntPtr PersonalShopper() => Vm.NewRef(personalShopper);

        /// <summary>A local reference to an EMDKResults as the device's managers return one for a request.</summary>
        public static IntPtr Results(string statusCode, string extendedStatusCode, int successFeatures, int totalFeatures)
        {
            var r = Vm.FindClass("com/symbol/emdk/EMDKResults").Alloc();
            r["statusCode"] = Constant("com/symbol/emdk/EMDKResults$STATUS_CODE", statusCode);
            r["extendedStatusCode"] = Constant("com/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE", extendedStatusCode);
            r["successFeaturesCount"] = successFeatures;
            r["totalFeaturesCount"] = totalFeatures;
            return Vm.NewRef(r);
        }

        /// <summary>A result enum: constants in this order, each with its code (getValue) and text (getDescription).</summary>
        static void DefineResultEnum(string name, params (string constant, int value, string description)[] constants)
        {
            var cls = Vm.DefineEnum(name, constants.Select(c => c.constant).ToArray());
            cls.Method("getValue", "()I", (self, a) => constants[(int)self["ordinal"]].value)
               .Method("getDescription", "()Ljava/lang/String;", (self, a) => constants[(int)self["ordinal"]].description);
        }

        static object Constant(string enumClass, string name) => Vm.FindClass(enumClass).Static(name);

        /// <summary>
        /// getDiagnosticData: the requested DiagnosticParamId bits filled from the battery; a request
        /// it cannot serve throws DiagnosticException with its DiagnosticResults.
        /// </summary>
        static JavaObject DiagnosticData(int paramIds, JavaObject config)
        {
            if (config == null) throw Refuse("INVALID_OBJECT", "no DiagnosticConfig");
            if (paramIds == 0 || (paramIds & ~255) != 0) throw Refuse("INVALID_VALUE", "unknown DiagnosticParamId " + paramIds);
            int averageCurrent = (int)config["averageCurrent"];
            if ((paramIds & 2) != 0 && averageCurrent <= 0) throw Refuse("INVALID_VALUE", "time to empty needs an average current");
            var d = Vm.FindClass(PS + "DiagnosticData").Alloc();
            if ((paramIds & 1) != 0) d["batteryStateOfHealth"] = StateOfHealth;
            if ((paramIds & 2) != 0) d["batteryTimeToEmpty"] = RemainingCapacity * 60 / averageCurrent;
            if ((paramIds & 4) != 0) d["batteryStateOfCharge"] = StateOfCharge;
            if ((paramIds & 8) != 0) d["batteryDateOfManufacture"] = DateOfManufacture;
            if ((paramIds & 16) != 0) d["batteryChargingTime"] = ChargingTime;
            if ((paramIds & 32) != 0) d["timeSinceBatteryReplaced"] = TimeSinceBatteryReplaced;
            if ((paramIds & 64) != 0) d["timeSinceReboot"] = TimeSinceReboot;
            if ((paramIds & 128) != 0) d["batteryChargingTimeElapsed"] = ChargingTimeElapsed;
            return d;
        }

        static JavaThrow Refuse(string result, string message)
        {
            var t = Vm.Throw(PS + "DiagnosticException", message);
            t.Throwable["result"] = Constant(PS + "DiagnosticResults", result);
            return t;
        }
    }
}
