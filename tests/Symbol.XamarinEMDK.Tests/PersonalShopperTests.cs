/*
 * Tests the personal-shopper bindings against the Java objects that Handheld hands out; Handheld
 * is booted once, under the fr-BE culture, before any test runs. Each Shopper call wraps a new JNI
 * handle in a managed PersonalShopperMgr, so state set through one wrapper must be visible through
 * another. The other tests check the result enums, the lookup from Java class to managed type, and
 * a managed subclass of EMDKResults.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using Android.Runtime;
using EmdkDevice;
using Java.Interop;
using Symbol.XamarinEMDK.PersonalShopper;
using Xunit;

namespace Symbol.XamarinEMDK.Tests
{
    public class PersonalShopperTests
    {
        [ModuleInitializer]
        internal static void Init()
        {
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("fr-BE");
            CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture;
            Handheld.Boot();
        }

        /// <summary>The app's PersonalShopperMgr over the object the device's manager hands out.</summary>
        static PersonalShopperMgr Shopper() =>
            global::Java.Lang.Object.GetObject<PersonalShopperMgr>(Handheld.PersonalShopper(), JniHandleOwnership.TransferLocalRef);

        [Fact]
        public void J29_BatteryDiagnosticsAndRefusal()
        {
            Diagnostic diagnostic = Shopper().Diagnostic;
            // With the config (300, 60), the expected time to empty is RemainingCapacity * 60 /
            // 300 in integer arithmetic, so a capacity of 1000 gives 200.
            DiagnosticData data = diagnostic.GetDiagnosticData(DiagnosticParamId.BatteryStatusAll, new DiagnosticConfig(300, 60));
            Assert.Equal(Handheld.StateOfHealth, data.BatteryStateOfHealth);
            Assert.Equal(Handheld.StateOfCharge, data.BatteryStateOfCharge);
            Assert.Equal(Handheld.DateOfManufacture, data.BatteryDateOfManufacture);
            Assert.Equal(Handheld.RemainingCapacity * 60 / 300, data.BatteryTimeToEmpty);
            Assert.Equal(0, data.TimeSinceReboot); // BATTERY_STATUS_ALL leaves TIME_SINCE_REBOOT out

            // Parameter ID 256 is refused with a DiagnosticException whose Result is InvalidValue;
            // no data object comes back.
            var refused = Assert.Throws<DiagnosticException>(() => diagnostic.GetDiagnosticData(256, new DiagnosticConfig(300, 60)));
            Assert.Equal(DiagnosticResults.InvalidValue, refused.Result);
        }

        [Fact]
        public void J30_ResultCodes()
        {
            Assert.Equal(CradleResults.NotEnabled, CradleResults.ValueOf("NOT_ENABLED"));
            // CradleResults has eleven values, AlreadyUnlocked among them. Each value carries a
            // numeric Value and a Description, and NotEnabled, for example, is 5.
            Assert.Equal(11, CradleResults.Values().Length);
            Assert.Contains(CradleResults.AlreadyUnlocked, CradleResults.Values());
            Assert.Equal(5, CradleResults.NotEnabled.Value);
            Assert.Equal("Cradle not enabled", CradleResults.NotEnabled.Description);
            Assert.Equal(DiagnosticResults.FeatureNotSupported, DiagnosticResults.ValueOf("FEATURE_NOT_SUPPORTED"));
            // The codes are expected in the order Values() returns them: 0 to 4, then -1.
            Assert.Equal(new[] { 0, 1, 2, 3, 4, -1 }, Array.ConvertAll(DiagnosticResults.Values(), r => r.Value));
            Assert.Equal("Invalid object", DiagnosticResults.InvalidObject.Description);

            // Handheld.Results builds a Java EMDKResults from the status name, the extended status
            // name and the two feature counts. The wrapper takes over its local reference.
            var results = global::Java.Lang.Object.GetObject<EMDKResults>(Handheld.Results("FAILURE", "PROFILE_NOT_FOUND_IN_CONFIG", 3, 4), JniHandleOwnership.TransferLocalRef);
            Assert.Equal(EMDKResults.STATUS_CODE.Failure, results.StatusCode);
            Assert.Equal(EMDKResults.EXTENDED_STATUS_CODE.ProfileNotFoundInConfig, results.ExtendedStatusCode);
            Assert.Equal("FAILURE", results.StatusString);
            Assert.Equal(3, results.SuccessFeaturesCount);
            Assert.Equal(4, results.TotalFeaturesCount);
        }

        [Fact]
        public void J31_CradleGetAndSet()
        {
            PersonalShopperMgr shopper = Shopper();
            Cradle cradle = shopper.Cradle;
            Assert.NotNull(cradle);
            // Setting Cradle to null through one wrapper is seen through a fresh one, and
            // restoring the saved object gives back an equal Cradle.
            shopper.Cradle = null;
            Assert.Null(Shopper().Cradle);
            shopper.Cradle = cradle;
            Assert.Equal(cradle, Shopper().Cradle);
        }

        [Fact]
        public void J32_JavaClassNameToManagedType()
        {
            // Lookups take JNI class names, with slashes between packages and $ before a nested
            // class.
            Assert.Equal(typeof(PersonalShopperMgr), TypeManager.GetJavaToManagedType("com/symbol/emdk/personalshopper/PersonalShopper"));
            Assert.Equal(typeof(EMDKResults.STATUS_CODE), TypeManager.GetJavaToManagedType("com/symbol/emdk/EMDKResults$STATUS_CODE"));
        }

        [Fact]
        public void TypeLookup_GivesNullForUnmappedOrUnboundClasses()
        {
            // An unknown class name gives null instead of throwing.
            Assert.Null(TypeManager.GetJavaToManagedType("com/symbol/emdk/personalshopper/Unknown"));
            // mapped, but its wrapper type is not in this library
            Assert.Null(TypeManager.GetJavaToManagedType("com/symbol/emdk/barcode/Scanner"));
        }

        [Fact]
        public void ValueOf_TakesTheJavaNameExactly()
        {
            // ValueOf matches the Java constant name exactly, so "Success" and "success" both
            // raise a Java exception.
            Assert.ThrowsAny<global::Java.Lang.Exception>(() => CradleResults.ValueOf("Success"));
            Assert.ThrowsAny<global::Java.Lang.Exception>(() => EMDKResults.STATUS_CODE.ValueOf("success"));
        }

        /// <summary>An app's subclass: its getters reach the Java methods through the nonvirtual branch.</summary>
        class AppResults : EMDKResults
        {
            /// <summary>
            /// The handle is passed with TransferLocalRef, so the wrapper owns the local reference
            /// that Handheld.Results returns.
            /// </summary>
            public AppResults(IntPtr handle) : base(handle, JniHandleOwnership.TransferLocalRef) { }
            /// <summary>
            /// Only StatusString is overridden, and its base call reaches the Java getter. The two
            /// counts use the inherited getters unchanged, so all three must still read the Java
            /// values.
            /// </summary>
            public override string StatusString => "app: " + base.StatusString;
        }

        [Fact]
        public void EMDKResults_SubclassReadsTheJavaGetters()
        {
            var results = new AppResults(Handheld.Results("SUCCESS", "NONE", 2, 2));
            Assert.Equal("app: SUCCESS", results.StatusString);
            Assert.Equal(2, results.SuccessFeaturesCount);
            Assert.Equal(2, results.TotalFeaturesCount);
        }
    }
}
