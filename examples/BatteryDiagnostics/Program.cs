// Reads the handheld's battery diagnostics through PersonalShopperMgr, on the device stand-in.
using System;
using System.Globalization;
using Android.Runtime;
using EmdkDevice;
using Symbol.XamarinEMDK.PersonalShopper;

// Sets fr-BE as the culture of this and later threads, so printed numbers follow that culture's
// format, then wraps the device's PersonalShopper handle as a PersonalShopperMgr. One
// GetDiagnosticData call with DiagnosticParamId.All fills a DiagnosticData, and each battery and
// uptime field is printed with its unit. A second call asks for time to empty with an average
// current of 0, and only a DiagnosticException from it is reported.
CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("fr-BE");
CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture;

// The PersonalShopper object the device's manager hands out, as the app's PersonalShopperMgr.
var shopper = Java.Lang.Object.GetObject<PersonalShopperMgr>(Handheld.PersonalShopper(), JniHandleOwnership.TransferLocalRef);

// Average current 300 mA, trip of 480 minutes.
DiagnosticData data = shopper.Diagnostic.GetDiagnosticData(DiagnosticParamId.All, new DiagnosticConfig(300, 480));
Console.WriteLine("State of health:             " + data.BatteryStateOfHealth + " %");
Console.WriteLine("State of charge:             " + data.BatteryStateOfCharge + " %");
Console.WriteLine("Time to empty:               " + data.BatteryTimeToEmpty + " min");
Console.WriteLine("Charging time:               " + data.BatteryChargingTime + " min");
Console.WriteLine("Charging time elapsed:       " + data.BatteryChargingTimeElapsed + " min");
Console.WriteLine("Date of manufacture:         " + data.BatteryDateOfManufacture);
Console.WriteLine("Time since battery replaced: " + data.TimeSinceBatteryReplaced + " days");
Console.WriteLine("Time since reboot:           " + data.TimeSinceReboot + " min");

try
{
    // The returned data is discarded; if the call returns normally, nothing is printed.
    shopper.Diagnostic.GetDiagnosticData(DiagnosticParamId.BatteryTimeToEmpty, new DiagnosticConfig(0, 480));
}
catch (DiagnosticException e)
{
    // The exception's Result carries the refusal's description and value, printed as "description
    // (value)".
    Console.WriteLine("Refused without an average current: " + e.Result.Description + " (" + e.Result.Value + ")");
}
