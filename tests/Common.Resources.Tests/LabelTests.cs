/*
 * Tests label printing and the history rows saved with it for finished products, vegetable trays,
 * sauces and recipes, on a device selected as LABEL-01. TestEnv.Printed captures the ZPL text each
 * print sends, so the tests can search it for ^FD fields. Each history row is then saved and read
 * back with SQLQuery.FnExecSelectQuery, whose reply gives each field followed by a pipe and ends
 * each row with a semicolon. Outlet and employee come from the device mapping through
 * Build.Serial, so the constructor's device choice must come before every manager call.
 */
using System;
using Android.OS;
using Common.Resources.Common;
using Common.Resources.Managers;
using Common.Resources.Objects;
using Xunit;

namespace Common.Resources.Tests
{
    /// <summary>J15-J18: finished products, vegetable trays, sauces and recipes (data/labels.sql).</summary>
    public class LabelTests
    {
        /// <summary>
        /// xUnit creates a new instance for each fact, so the device is selected again before every
        /// test; the history queries filter on IDDevice='LABEL-01', which only matches if
        /// Build.Serial reports that value.
        /// </summary>
        public LabelTests()
        {
            TestEnv.Device("LABEL-01");
        }

        [Fact]
        public void J15_FinishedProductLabelsCarryTheOutletAndUseByDate_AndTheRunIsRecorded()
        {
            // The finished-product listing for outlet 30 holds a single record for this article.
            Assert.Equal("3000|Salade liégeoise|LBLPF3000|3|;", Article_ProdManager.getListArticle_produit_finiPerPos("30"));
            Article_Prod product = Article_ProdManager.GetArticle_produit_finiForBarCode("LBLPF3000");
            Assert.Equal("Salade liégeoise", Article_ProdManager.GetArticle_produit_finiForID("3000").ToString());
            POS pos = POSManager.GetPOS(DeviceMappingManager.getPOSIDForDevice(Build.Serial));
            // useBy is three days from now in dd/MM/yy; the history row below uses
            // DateTime.Today.AddDays(product.GetDLC()) and expects the same three days, so
            // GetDLC() is expected to return 3 for this article.
            string useBy = DateTime.Now.AddDays(3).ToString("dd/MM/yy");

            // An empty lot argument makes the big label print a PRODUIT: line with today's date;
            // the lot test further down expects a LOT: line in its place.
            string big = TestEnv.Printed(() => Assert.True(product.ToPrintBigEtiq(pos, "")));
            Assert.Contains("^FDSalade liégeoise^FS", big);
            Assert.Contains("^FDRue du Moulin 30, 1300 Wavre^FS", big);
            Assert.Contains("^FDBE 3030 EG^FS", big);
            Assert.Contains("^FD" + useBy + "^FS", big);
            Assert.Contains("PRODUIT:" + DateTime.Now.ToString("dd/MM/yy"), big);

            // The small label folds the address and contact details into one field, prefixes the
            // use-by with DLC: and shows the price with a comma decimal and a euro sign.
            string small = TestEnv.Printed(() => Assert.True(product.ToPrintSmallEtiq(pos, "")));
            Assert.Contains("^FDRue du Moulin 30, 1300 Wavre BE0830300030 atelier@example.be^FS", small);
            Assert.Contains("^FDDLC:" + useBy + "^FS", small);
            Assert.Contains("^FD6,50€^FS", small);
            // The archive layout is expected to carry the same address and use-by fields as the
            // big label.
            string archive = TestEnv.Printed(() => Assert.True(product.ToPrintBigEtiqArchive20220207(pos, "")));
            Assert.Contains("^FDRue du Moulin 30, 1300 Wavre^FS", archive);
            Assert.Contains("^FD" + useBy + "^FS", archive);

            // The run covers 12 labels, and its use-by limit is worked out from today the same way
            // the label's date was, so both show three days ahead.
            var run = new HISTORY_Etiquettes_article_produit_fini(product.GetID(), DeviceMappingManager.getEmployeeIDForDevice(Build.Serial), 12, pos.GetDBID(),
                DateTime.Today.AddDays(product.GetDLC()), DateTime.Today, DateTime.Now, Build.Serial, "", "", "");
            // The lot id ends up in IDTracingRetteLot, the last column read back.
            run.AddIDTracingLot("3000");
            Assert.True(run.FnSaveToDB());
            // Expected row: article 3000, employee 3000 from the device mapping, today, 12 labels,
            // the limit three days ahead, main outlet 30 and lot 3000; the database returns dates
            // as yyyy-MM-dd, not the dd/MM/yy used on labels.
            Assert.Equal("3000|3000|" + DateTime.Today.ToString("yyyy-MM-dd") + "|12|" + DateTime.Today.AddDays(3).ToString("yyyy-MM-dd") + "|30|3000|;",
                SQLQuery.FnExecSelectQuery("SELECT IDArticleProduitFini, IDEmployee, DateCreation, NombreEtiquettes, DateLimitDLC, IDMainPos, IDTracingRetteLot FROM HISTORY_Etiquettes_article_produit_fini WHERE IDDevice='LABEL-01';"));
        }

        [Fact]
        public void J16_TrayLabelShowsWhoPreparedItUseByAndQuantity_AndTheRunIsRecorded()
        {
            // The tray is looked up by bar code within outlet 30.
            Article_bac_crudites tray = Article_bac_cruditesManager.GetArticle_Bac_CruditesForBarCodeForPOS("LBLBAC3000", "30");
            Assert.Equal("Carottes râpées", Article_bac_cruditesManager.GetLibelleArticle_Bac_CruditesForBarCode("LBLBAC3000"));

            // ToPrint gets a quantity of 4 and the device's employee, whose name is printed; the
            // use-by is two days from now in a padded DLC field.
            string label = TestEnv.Printed(() => Assert.True(tray.ToPrint(4, DeviceMappingManager.getEmployeeForDevice(Build.Serial))));
            Assert.Contains("^FDCarottes râpées^FS", label);
            Assert.Contains("^FDMarie Dupont", label);
            Assert.Contains("^FDDLC    :" + DateTime.Now.AddDays(2).ToString("dd/MM/yy") + "^FS", label);
            Assert.Contains("^FDQTE:4^FS", label);
            // The separate bar code print uses a Code 128 field (^BC) holding the tray's bar code.
            Assert.Contains("^BC^FDLBLBAC3000^FS", TestEnv.Printed(() => Assert.True(tray.PrintBarCode())));

            // The row records employee "3000", 4 labels and outlet "30"; its limit, read back
            // below, is two days ahead.
            Assert.True(new HISTORY_Etiquettes_article_bac_crudites(tray.GetID(), "3000", 4, "30", DateTime.Today.AddDays(tray.GetDLC()), DateTime.Today, DateTime.Now, Build.Serial).FnSaveToDB());
            Assert.Equal("3000|" + DateTime.Today.ToString("yyyy-MM-dd") + "|4|" + DateTime.Today.AddDays(2).ToString("yyyy-MM-dd") + "|;",
                SQLQuery.FnExecSelectQuery("SELECT IDArticleBacCrudite, DateCreation, NombreEtiquettes, DateLimitDLC FROM HISTORY_Etiquettes_article_bac_crudites WHERE IDDevice='LABEL-01';"));
        }

        [Fact]
        public void J17_SaucesWalkedStockSavedQuantityForSmallThenBigDay_SheetPrinted()
        {
            string pos = DeviceMappingManager.getPOSIDForDevice(Build.Serial);
            // One stock value for each sauce the walk is expected to reach, in walk order: two in
            // all.
            int[] stock = { 2, 1 };
            string walked = "";
            // The walk starts at the first sauce the manager reports without stock for this outlet
            // and moves on by order value until it gets null.
            Article_Sauce sauce = Article_Sauce_Manager.GetFirstSauceForPOSWithoutStock(pos);
            for (int i = 0; sauce != null; i++)
            {
                sauce.SetStockValue(stock[i]);
                // Each count is saved before the next sauce is fetched.
                Assert.True(new HISTORY_Sauces(sauce, pos, DateTime.Today, DateTime.Now, Build.Serial).FnSaveToDB());
                walked += sauce.GetLocation() + "/" + sauce + ";";
                sauce = Article_Sauce_Manager.GetNextSauceForPOSWithoutStock(sauce.GetOrder(), pos);
            }
            // The inactive Tartare is not walked; the device's day is a small one.
            Assert.Equal("Frigobar/Andalouse(S:2|AP:4);Chambrefroide/Samouraï(S:1|AP:3);", walked.Replace(" ", ""));

            // Recalculating for a big day replaces the to-prepare amounts seen during the walk, 4
            // and 3, with 10 and 9.
            Assert.True(HISTORY_SaucesManager.FnRecalculateAPreparer(DateTime.Today, SolConst._BIG_JOURNEE, pos));
            Assert.Equal(10, Article_Sauce_Manager.GetQTEAPreparerForArticleSauceAndDay("3000", DateTime.Today));
            Assert.Equal(9, Article_Sauce_Manager.GetQTEAPreparerForArticleSauceAndDay("3001", DateTime.Today));

            // The printed sheet groups sauces under their location and pads each name before the
            // quantity and a [ ] tick box.
            string sheet = TestEnv.Printed(() => Assert.True(HISTORY_SaucesManager.PrintCurrentDay(DateTime.Today, pos)));
            Assert.Contains("^FDFrigo bar  ^FS", sheet);
            Assert.Contains("^FDChambre froide ^FS", sheet);
            Assert.Contains("^FDAndalouse      :10 [ ]", sheet);
            Assert.Contains("^FDSamouraï       :9  [ ]", sheet);
        }

        [Fact]
        public void BigLabelWithALotAndNoApprovalNumber()
        {
            // Outlet 31 with lot 240314: a LOT: line replaces PRODUIT:, outlet 31's address is
            // printed, and the label holds neither the "  Be" text nor a ^GFA graphic field.
            Article_Prod product = Article_ProdManager.GetArticle_produit_finiForBarCode("LBLPF3000");
            string label = TestEnv.Printed(() => Assert.True(product.ToPrintBigEtiq(POSManager.GetPOS("31"), "240314")));
            Assert.Contains("LOT: 240314", label);
            Assert.DoesNotContain("PRODUIT:", label);
            Assert.Contains("^FDPlace Galilée 31, 1340 Ottignies^FS", label);
            Assert.DoesNotContain("  Be", label);
            Assert.DoesNotContain("^GFA", label);
        }

        [Fact]
        public void SauceQuantityToPrepareNeverGoesBelowZero()
        {
            // A fixed day rather than today, passed to every save and read below.
            DateTime day = new DateTime(2024, 3, 14);
            Article_Sauce andalouse = Article_Sauce_Manager.GetArticle_SauceForID("3000");
            Article_Sauce samourai = Article_Sauce_Manager.GetArticle_SauceForID("3001");
            // By J17's figures the big-day level is 12 for Andalouse (10 to prepare with 2 in
            // stock) and the small-day level is 4 for Samouraï (3 with 1), so these stocks would
            // give -3 and -1; both are expected as 0.
            andalouse.SetStockValue(15);
            samourai.SetStockValue(5);
            Assert.Equal(0, andalouse.GetAPreparerValue(SolConst._BIG_JOURNEE));
            Assert.Equal(0, samourai.GetAPreparerValue(SolConst._SMALL_JOURNEE));
            Assert.Equal(0, samourai.GetAPreparerValue("2"));
            Assert.True(new HISTORY_Sauces(andalouse, "30", day, DateTime.Now, Build.Serial).FnSaveToDB());
            Assert.True(new HISTORY_Sauces(samourai, "30", day, DateTime.Now, Build.Serial).FnSaveToDB());
            Article_Sauce cocktail = Article_Sauce_Manager.GetArticle_SauceForID("3003");
            cocktail.SetStockValue(1);
            // Outlet 31's sauce is saved on the same day, so the recalculation for outlet 30 below
            // can be seen to leave it alone.
            Assert.True(new HISTORY_Sauces(cocktail, "31", day, DateTime.Now, Build.Serial).FnSaveToDB());

            // Samouraï's big-day level of 10 less 5 in stock gives 5; Andalouse stays at 0.
            Assert.True(HISTORY_SaucesManager.FnRecalculateAPreparer(day, SolConst._BIG_JOURNEE, "30"));
            Assert.Equal(0, Article_Sauce_Manager.GetQTEAPreparerForArticleSauceAndDay("3000", day));
            Assert.Equal(5, Article_Sauce_Manager.GetQTEAPreparerForArticleSauceAndDay("3001", day));
            // Outlet 31's sauce keeps the small-day quantity it was saved with.
            Assert.Equal(1, Article_Sauce_Manager.GetQTEAPreparerForArticleSauceAndDay("3003", day));
        }

        [Fact]
        public void J18_RecipeWithItsLinesNavigated_LabelPrinted()
        {
            // The recipe keeps a cursor over its lines: previous is null before any move, and next
            // past the last line keeps returning null while leaving the cursor one step past the
            // end, so the first previous after that returns the last line again.
            Recette recipe = RecetteManager.GetRecetteWithArticlesForBarCode("LBLREC3000");
            Assert.Equal("Vinaigrette maison", recipe.ToString());
            Assert.Null(recipe.getPreviousRecetteArticle());
            Assert.Equal("Huile de tournesol", recipe.getFirstRecetteArticle().ToString());
            RecetteArticle vinegar = recipe.getNextRecetteArticle();
            Assert.Equal("Vinaigre de vin", vinegar.ToString());
            Assert.Equal(0.25, vinegar.getQTE());
            Assert.Null(recipe.getNextRecetteArticle());
            Assert.Null(recipe.getNextRecetteArticle());
            Assert.Equal("Vinaigre de vin", recipe.getPreviousRecetteArticle().ToString());
            Assert.Equal("Huile de tournesol", recipe.getPreviousRecetteArticle().ToString());
            // The quantity is looked up by the article id of a line, without moving the cursor.
            Assert.Equal(0.5, recipe.getQTEArticleForArticleID("3000"));

            // The big recipe label prints the name in capitals above a Code 128 bar code of the
            // recipe.
            string label = TestEnv.Printed(() => Assert.True(recipe.PrintBarCode(SolConst._BIG_ETIQ)));
            Assert.Contains("^FDVINAIGRETTE MAISON^FS", label);
            Assert.Contains("^BC^FDLBLREC3000^FS", label);
        }
    }
}
