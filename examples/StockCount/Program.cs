// The stock count of a handheld app, without its screen: walks the outlet mapped to this device
// (ANDROID_SERIAL), records one count, prints that article's label and shows the day's listing.
using System;
using System.Globalization;
using Android.OS;
using Common.Resources.Common;
using Common.Resources.Managers;
using Common.Resources.Objects;

// Sets the fr-BE culture and the gateway address, finds the outlet mapped to this device's serial,
// and exits with 1 when there is none. It then lists the outlet's articles in order and records
// today's count for the first uncounted article, including its promotion quantity. It saves that
// count, reloads the article by id to print its label, and finally prints the outlet's listing row
// by row.
CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("fr-BE");
CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture;
settingMgr.httpPath = Environment.GetEnvironmentVariable("GATEWAY_URL") ?? "http://127.0.0.1:8088/";

string device = Build.Serial;
string pos = DeviceMappingManager.getPOSIDForDeviceStockCommander(device);
// The mapping lookup answers an empty string, not null, for a device with no outlet.
if (pos == "")
{
    Console.WriteLine("Device " + device + " is not mapped to an outlet.");
    return 1;
}
Console.WriteLine("Device " + device + ": " + DeviceMappingManager.getPOSNameForDeviceStockCommander(device) + ", " + ArticleCmdManager.GetAmountArticlesForPOS(pos) + " articles");
// Each step asks for the article that follows the current article's order number, and a null ends
// the walk.
for (ArticleCmd a = ArticleCmdManager.GetFirstArticleForPOS(pos); a != null; a = ArticleCmdManager.GetNextArticleForPOS(a.GetOrder(), pos))
{
    Console.WriteLine("  " + a.GetOrder().ToString().PadLeft(3) + "  " + a);
}

// The first article not yet counted today: 7,5 counted over two use-by dates.
ArticleCmd art = ArticleCmdManager.GetFirstArticleForPOSWithoutStock(pos);
if (art != null)
{
    art.CompleteHistory(art, DeviceMappingManager.getEmployeeIDForDevice(device), DateTime.Today, DateTime.Now, 0, false, true, pos, device);
    art.HISTORY_ArticleCmd.SetnombreStock(7.5);
    // The two use-by entries, 5 and 2,5, add up to the 7,5 set as the count.
    art.HISTORY_ArticleCmd.UpdateDLCDate(DateTime.Today.AddDays(2), 5, "");
    art.HISTORY_ArticleCmd.UpdateDLCDate(DateTime.Today.AddDays(4), 2.5, "");
    double promo = 0;
    // Adds up the quantity that each of today's promotion plans at this outlet gives this article;
    // with no plan, promo stays 0.
    foreach (PromotionPlanning plan in PromotionPlanningManager.GetPromotionPlanningListForDayAndPOS(DateTime.Today, pos))
    {
        promo += plan.GetQTEToAddForArticleCmd(art.GetDBID());
    }
    art.SetQTEACommanderForPromo(promo);
    art.CalculateACommanderForStockV3(promo);
    Console.WriteLine("Counted: " + art + " saved: " + art.SaveHistory());

    // int.Parse throws a FormatException if GetDBID does not return a whole number.
    ArticleCmd saved = ArticleCmdManager.GetARticleCmdForID(int.Parse(art.GetDBID()));
    saved.setCodeBarre(saved.getRefererence());
    Console.WriteLine("Label " + saved.getRefererence() + " sent: " + saved.PrintBarCode());
}

Console.WriteLine("Today's listing:");
// Empty pieces, such as the one after a trailing ';', are dropped.
foreach (string row in ArticleCmdManager.getListArticleCmdForPOS(pos).Split(';', StringSplitOptions.RemoveEmptyEntries))
{
    Console.WriteLine("  " + ArticleCmdManager.GetArticleLightForStockCommanderListing(row));
}
return 0;
