/*
 * Tests the stock-ordering work of an outlet: walking its order articles, counting stock split by
 * use-by date, computing the quantity to order and saving the day's history. It also covers
 * emergency, fresh, loss, complaint, return and transfer records, and article labels. Each test
 * switches to its own device through Outlet, which returns that device's stock outlet, so tests
 * work on separate outlets' rows. Count does what the count screen does: CompleteHistory attaches
 * today's HISTORY_ArticleCmd, the stock is set on it, and SaveHistory later writes it. Results are
 * read through manager lists, ToString listings and raw SQL replies; the SQL replies show a dot
 * decimal, ToString a comma.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Common.Resources.Common;
using Common.Resources.Managers;
using Common.Resources.Objects;
using Xunit;

namespace Common.Resources.Tests
{
    /// <summary>J09–J14: stock count, the day's review, promotions, emergency and fresh orders,
    /// losses/complaints/returns/transfers, the article label; then the order and use-by rules.</summary>
    public class StockTests
    {
        public StockTests()
        {
            // The default device; most tests switch through Outlet at their start.
            TestEnv.Device("STOCK-09");
        }

        /// <summary>The stock outlet the app reads from the device's mapping.</summary>
        static string Outlet(string serial)
        {
            // Selecting the device here changes Build.Serial for the rest of the test, so every
            // later mapping lookup follows it.
            TestEnv.Device(serial);
            return DeviceMappingManager.getPOSIDForDeviceStockCommander(Build.Serial);
        }

        /// <summary>What the count screen does before saving: today's history, then the stock.</summary>
        static void Count(ArticleCmd art, string pos, double stock)
        {
            // CompleteHistory runs first because it is what gives art a HISTORY_ArticleCmd for
            // today, and the stock is set on that object next.
            art.CompleteHistory(art, DeviceMappingManager.getEmployeeIDForDevice(Build.Serial), DateTime.Today, DateTime.Now, 0, false, true, pos, Build.Serial);
            art.HISTORY_ArticleCmd.SetnombreStock(stock);
        }

        static string[] Names(IEnumerable<ArticleCmd> list) => list.Select(a => a.GetLibelle()).ToArray();

        /// <summary>
        /// Replies end each row with ';', so the trailing empty entry is dropped.
        /// </summary>
        static string[] Rows(string reply) => reply.Split(';', StringSplitOptions.RemoveEmptyEntries);

        [Fact]
        public void J09_WalkCountSplitByUseByDateAndReadBack()
        {
            string pos = Outlet("STOCK-09");
            // The walk follows order values: next after the third article is null, and previous
            // from the third gives the second.
            ArticleCmd first = ArticleCmdManager.GetFirstArticleForPOS(pos);
            ArticleCmd second = ArticleCmdManager.GetNextArticleForPOS(first.GetOrder(), pos);
            ArticleCmd third = ArticleCmdManager.GetNextArticleForPOS(second.GetOrder(), pos);
            Assert.Equal(new[] { "Baguette", "Croissant", "Jus d'orange" }, Names(new[] { first, second, third }));
            Assert.Equal(new[] { "R2001", "R2002", "R2003" }, new[] { first, second, third }.Select(a => a.getRefererence()));
            Assert.Null(ArticleCmdManager.GetNextArticleForPOS(third.GetOrder(), pos));
            Assert.Equal("R2002", ArticleCmdManager.GetPreviousArticleForPOS(third.GetOrder(), pos).getRefererence());
            Assert.Equal(3, ArticleCmdManager.GetAmountArticlesForPOS(pos));

            // 7.5 counted, over two use-by dates; StockMin 10 and Arrondis 0.3: 2.5 goes up to 3.
            Count(first, pos, 7.5);
            // The two use-by lines, 4.5 and 3, add up to the 7.5 counted, which isDLCStockComplete
            // requires; the second line passes its date as a dd/MM/yyyy string.
            first.HISTORY_ArticleCmd.UpdateDLCDate(DateTime.Today.AddDays(2), 4.5, "");
            first.HISTORY_ArticleCmd.UpdateDLCDate(DateTime.Today.AddDays(5).ToString("dd/MM/yyyy"), 3, "");
            Assert.True(first.isDLCStockComplete());
            // The 0.5 fraction is above Arrondis, so it rounds up; in the last test a fraction
            // equal to Arrondis is dropped.
            Assert.Equal(3, first.CalculateACommanderForStockV3(0));
            Assert.True(first.SaveHistory());

            ArticleCmd back = ArticleCmdManager.GetARticleCmdForID(int.Parse(first.GetDBID()));
            // ToString pads the label to a fixed column and shows stock and quantity to order with
            // a comma decimal.
            Assert.Equal("Baguette                  (S:7,5 | AC:3)", back.ToString());
            // Both sides concatenate DateTime with the same current-culture format, and the lines
            // are sorted by date before the comparison.
            Assert.Equal(new[] { DateTime.Today.AddDays(2) + "=4,5", DateTime.Today.AddDays(5) + "=3" },
                back.HISTORY_ArticleCmd.GetDLCDateQTE().OrderBy(d => d.getDLCDate()).Select(d => d.getDLCDate() + "=" + d.getQTE()));
            Assert.True(back.isDLCStockComplete());

            // Without the articles counted today the walk starts at the second one.
            ArticleCmd todo = ArticleCmdManager.GetFirstArticleForPOSWithoutStock(pos);
            Assert.Equal("Croissant", todo.GetLibelle());
            Assert.Equal("R2002", todo.getRefererence());
            // Moving to the next uncounted article also passes the current article's id.
            Assert.Equal("Jus d'orange", ArticleCmdManager.GetNextArticleForPOSWithoutStock(todo.GetOrder(), pos, todo.GetDBID()).GetLibelle());
            // Baguette was counted today, so nothing uncounted comes before the second article.
            Assert.Null(ArticleCmdManager.GetPreviousArticleForPOSWithoutStock(todo.GetOrder(), pos));
            // Only the article saved above has an order for today at this outlet.
            Assert.Equal(1, HISTORY_ArticleCmd.GetAmountArticlesOrderForPOSAndDay(DateTime.Today, pos));
        }

        [Fact]
        public void J10_DayListsListingTextValidationAndClose()
        {
            string pos = Outlet("STOCK-10");
            Assert.Equal(new[] { "Baguette blanche", "Baguette grise", "Pistolets" }, Names(ArticleCmdManager.GetListArticleAsObjectsCmdForPOS(pos)));
            // The filter matches anywhere in the label, so "ette" finds the same two articles as
            // "Baguette".
            Assert.Equal(new[] { "Baguette blanche", "Baguette grise" }, Names(ArticleCmdManager.GetFilteredListArticleAsObjectsCmdForPOS(pos, "ette")));
            Assert.Equal(new[] { "Baguette blanche", "Baguette grise" }, Names(ArticleCmdManager.GetFilteredListArticleAsObjectsCmdForPOS(pos, "Baguette")));
            // Only article 2013 has no stock saved today.
            Assert.Equal(new[] { "2013" }, Rows(ArticleCmdManager.getListArticleCmdForPOSWithNoStock(pos)).Select(r => r.Split('|')[0]));
            Assert.Equal("Baguette blanche|7.5|3|1|;Baguette grise|2|8|2|;", ArticleCmdManager.getListArticleCmdForPOSWithCmdAndStockForToday(pos));
            // Each raw row is turned into the same padded text ToString gives; an article without
            // a count today shows 0 for both values.
            Assert.Equal(new[] { "Baguette blanche          (S:7,5 | AC:3)", "Baguette grise            (S:2 | AC:8)", "Pistolets                 (S:0 | AC:0)" },
                Rows(ArticleCmdManager.getListArticleCmdForPOS(pos)).Select(ArticleCmdManager.GetArticleLightForStockCommanderListing));

            Assert.False(HISTORY_ArticleCmdManager.IsQTEValidatedByEmployeeForDay("2011", DateTime.Today));
            Assert.True(HISTORY_ArticleCmdManager.IsQTEValidatedByEmployeeForDay("2012", DateTime.Today));
            Assert.Equal("four en panne", HISTORY_ArticleCmdManager.GetCommentaireForArticleForDay("2011", DateTime.Today));

            // Closing the day marks today's rows for this outlet; the count finds the two articles
            // that have history.
            Assert.True(HISTORY_ArticleCmdManager.SetStockRetrievalClosed(DateTime.Today, pos));
            Assert.Equal(2, SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM HISTORY_article_cmd WHERE IDMainPos='21' AND StockRetrievalDayClosed='1';"));
        }

        [Fact]
        public void J11_PromotionAddsToTheOrderQuantity()
        {
            string pos = Outlet("STOCK-11");
            // Exactly one promotion plan applies today here, and it gives the quantity to add per
            // article id.
            PromotionPlanning plan = Assert.Single(PromotionPlanningManager.GetPromotionPlanningListForDayAndPOS(DateTime.Today, pos));
            ArticleCmd glace = ArticleCmdManager.GetFirstArticleForPOS(pos);
            double promo = plan.GetQTEToAddForArticleCmd(glace.GetDBID());
            Assert.Equal(3.5, promo);
            Assert.Equal(4, plan.GetQTEToAddForArticleCmd("2022"));

            // StockMin 10 + promo 3.5 - stock 9.2 = 4.3, cut to 4 (Arrondis 0.5).
            Count(glace, pos, 9.2);
            // The promo is stored on the article and also passed to the calculation, and then
            // saved as NombreACommanderPromo.
            glace.SetQTEACommanderForPromo(promo);
            Assert.Equal(4, glace.CalculateACommanderForStockV3(promo));
            Assert.True(glace.SaveHistory());
            Assert.Equal("9.2|4|3.5|;", SQLQuery.FnExecSelectQuery("SELECT NombreStock, NombreACommander, NombreACommanderPromo FROM HISTORY_article_cmd WHERE IDArticleCmd='2021';"));
        }

        [Fact]
        public void J12_EmergencyAndFreshOrdersAddUpUntilTheMailIsSent()
        {
            string pos = Outlet("STOCK-12");
            ArticleCmd lait = Assert.Single(ArticleCmdManager.GetListArticleDepannageAsObjectsCmdForPOS(pos));
            ArticleCmd fraises = Assert.Single(ArticleCmdManager.GetListFreshArticleAsObjectsCmdForPOS(pos));
            Assert.Equal(new[] { "Lait entier" }, Names(ArticleCmdManager.GetFilteredListArticleDepannageAsObjectsCmdForPOS(pos, "en")));
            Assert.Equal(new[] { "Fraises des bois" }, Names(ArticleCmdManager.GetFilteredListFreshArticleAsObjectsCmdForPOS(pos, "des")));
            Assert.Equal(new[] { "Lait entier" }, Names(ArticleCmdManager.GetFilteredListArticleDepannageAsObjectsCmdForPOS(pos, "Lait")));
            Assert.Equal(new[] { "Fraises des bois" }, Names(ArticleCmdManager.GetFilteredListFreshArticleAsObjectsCmdForPOS(pos, "Fraises")));

            // Two emergency saves on the same day add up, 2 + 3 = 5, and their comments are joined
            // with a space; the fresh saves give 1 + 4 = 5 the same way.
            Assert.True(new HISTORY_CmdDepannageArticles(lait, pos, DateTime.Today, Build.Serial, 2, "urgent").FnSaveToDB());
            Assert.True(new HISTORY_CmdDepannageArticles(lait, pos, DateTime.Today, Build.Serial, 3, "rupture").FnSaveToDB());
            Assert.True(new HISTORY_CmdFreshArticles(fraises, pos, DateTime.Today, Build.Serial, 1, "").FnSaveToDB());
            Assert.True(new HISTORY_CmdFreshArticles(fraises, pos, DateTime.Today, Build.Serial, 4, "").FnSaveToDB());
            // Each reply row gives the label, the summed quantity and the reference, followed by
            // further fields; the fresh row also carries an email address.
            Assert.Equal("Lait entier|5|LAIT-1|2030|;", HISTORY_CmdDepannageArticlesManager.getListArticleDepannageCmdForPOSForToday(pos));
            Assert.Equal("Fraises des bois|5|FRAI-1|2031|frais@stock.test|;", HISTORY_CmdFreshArticlesManager.getListArticleFreshCmdForPOSForToday(pos));
            Assert.Equal("urgent rupture", SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT Comment FROM HISTORY_CmdDepannageArticles WHERE IDArticleCmd='2031';"));

            // After the mail is marked sent, the fresh list for today comes back empty, so the
            // lists only show rows not yet mailed.
            Assert.True(HISTORY_CmdDepannageArticlesManager.SetMailSent(DateTime.Today, pos));
            Assert.True(HISTORY_CmdFreshArticlesManager.SetMailSent(DateTime.Today, pos));
            Assert.Equal("", HISTORY_CmdFreshArticlesManager.getListArticleFreshCmdForPOSForToday(pos));
            // Once mailed, a new emergency order starts its own row.
            Assert.True(new HISTORY_CmdDepannageArticles(lait, pos, DateTime.Today, Build.Serial, 1, "").FnSaveToDB());
            // The new order gets its own row, so the list shows 1, not 6.
            Assert.Equal("Lait entier|1|LAIT-1|2030|;", HISTORY_CmdDepannageArticlesManager.getListArticleDepannageCmdForPOSForToday(pos));
        }

        [Fact]
        public void J13_LossComplaintReturnAndTransferPerArticleAndDay()
        {
            string pos = Outlet("STOCK-13");
            ArticleCmd yaourt = ArticleCmdManager.GetFirstArticleForPOS(pos);
            // The same-day merge applies here: losses 2 + 1 give 3 with joined comments, and
            // transfers 1.5 + 2.25 give 3.75 from outlet 24 to outlet 25.
            Assert.True(new HISTORY_PertesArticles(yaourt, pos, DateTime.Today, Build.Serial, 2, "périmé").FnSaveToDB());
            Assert.True(new HISTORY_PertesArticles(yaourt, pos, DateTime.Today, Build.Serial, 1, "tombé").FnSaveToDB());
            Assert.True(new HISTORY_ReclamationsArticles(yaourt, pos, DateTime.Today, Build.Serial, 3, "pot fendu").FnSaveToDB());
            Assert.True(new HISTORY_RetoursArticles(yaourt, pos, DateTime.Today, Build.Serial, 4, "").FnSaveToDB());
            Assert.True(new HISTORY_TransfertArticles(yaourt, pos, DateTime.Today, Build.Serial, 1.5, "", "25").FnSaveToDB());
            Assert.True(new HISTORY_TransfertArticles(yaourt, pos, DateTime.Today, Build.Serial, 2.25, "", "25").FnSaveToDB());

            // The two losses come back as one object, shown as label, colon, summed quantity.
            HISTORY_PertesArticles loss = Assert.Single(HISTORY_PertesArticlesManager.GetListPertesAsObjectsForADayAndPOS(DateTime.Today, pos));
            Assert.Equal("Yaourt nature : 3", loss.ToString());
            Assert.Equal("3|périmé tombé|;", SQLQuery.FnExecSelectQuery("SELECT QTE, Comment FROM HISTORY_PertesArticles WHERE IDPOS='24';"));
            Assert.Equal("3|pot fendu|;", SQLQuery.FnExecSelectQuery("SELECT QTE, Comment FROM HISTORY_ReclamationsArticles WHERE IDPOS='24';"));
            Assert.Equal("4||;", SQLQuery.FnExecSelectQuery("SELECT QTE, Comment FROM HISTORY_RetoursArticles WHERE IDPOS='24';"));
            Assert.Equal("3.75|24|25|;", SQLQuery.FnExecSelectQuery("SELECT QTE, IDPOSSource, IDPOSTarget FROM HISTORY_TransfertArticles WHERE IDArticleCmd='2041';"));
        }

        [Fact]
        public void J14_ArticleLabelReachesTheOutletsPrinter()
        {
            TestEnv.Device("STOCK-14");
            ArticleCmd pate = ArticleCmdManager.GetARticleCmdForID(2061);
            // The bar code printed is the reference copied in by setCodeBarre.
            pate.setCodeBarre(pate.getRefererence());
            bool sent = false;
            // The lambda stores the print's result, so the test can check it was sent as well as
            // what was printed.
            string zpl = TestEnv.Printed(() => sent = pate.PrintBarCode());
            Assert.True(sent);
            // The label prints the article name in capitals.
            Assert.Contains("^FO150,20^FDPÂTÉ DE CAMPAGNE^FS", zpl);
            Assert.Contains("^BC^FD5410000020618^FS", zpl);
        }

        [Fact]
        public void LaterSaveOfTheDayUpdatesTheRowAndKeepsDecimals()
        {
            string pos = Outlet("STOCK-27");
            ArticleCmd cafe = ArticleCmdManager.GetFirstArticleForPOS(pos);
            Count(cafe, pos, 4);
            cafe.HISTORY_ArticleCmd.UpdateDLCDate(DateTime.Today.AddDays(30), 4, "");
            // The quantity to order is set directly rather than computed, and the database keeps
            // its decimal, 2.5.
            cafe.HISTORY_ArticleCmd.SetAcommander(2.5);
            cafe.SetQTEACommanderForPromo(0.5);
            Assert.True(cafe.SaveHistory());
            string saved = "SELECT NombreStock, NombreACommander, NombreACommanderPromo FROM HISTORY_article_cmd WHERE IDArticleCmd='2071';";
            Assert.Equal("4|2.5|0.5|;", SQLQuery.FnExecSelectQuery(saved));

            // The app comes back to the article: one row for the day, its use-by lines replaced.
            ArticleCmd again = ArticleCmdManager.GetFirstArticleForPOS(pos);
            // Reading the article back brings back the saved 2.5, so the day's existing row is
            // what the next save changes.
            Assert.Equal(2.5, again.HISTORY_ArticleCmd.GetAcommander());
            Count(again, pos, 6);
            // A quantity of 0 with an existing line id removes that line; the last test shows this
            // returns an empty id.
            again.HISTORY_ArticleCmd.UpdateDLCDate(DateTime.Today, 0, Assert.Single(again.HISTORY_ArticleCmd.GetDLCDateQTE()).GetID());
            again.HISTORY_ArticleCmd.UpdateDLCDate(DateTime.Today.AddDays(20), 6, "");
            again.HISTORY_ArticleCmd.SetAcommander(1.5);
            again.SetQTEACommanderForPromo(1.5);
            Assert.True(again.SaveHistory());
            // The same query still returns a single row holding the new values, so the second save
            // updated the day's row rather than adding one.
            Assert.Equal("6|1.5|1.5|;", SQLQuery.FnExecSelectQuery(saved));
            HISTORY_ArticleCmd_DLC line = Assert.Single(ArticleCmdManager.GetFirstArticleForPOS(pos).HISTORY_ArticleCmd.GetDLCDateQTE());
            Assert.Equal((DateTime.Today.AddDays(20), 6.0), (line.getDLCDate(), line.getQTE()));
        }

        [Fact]
        public void OrderQuantityRoundsOnArrondisAndUseByLinesAddUpToTheStock()
        {
            // The expectations below fit StockMin 10 and Arrondis 0.5; with the promo of 1 used in
            // Order, the target is 11.
            var art = new ArticleCmd("1", "A1", "27", "Test", 1, 10, 0.5, "", 3);
            // The history is attached by hand, so no database read is needed to compute.
            art.SetHISTORY_ArticleCmd(new HISTORY_ArticleCmd("1", DateTime.Today));
            double Order(double stock)
            {
                art.HISTORY_ArticleCmd.SetnombreStock(stock);
                return art.CalculateACommanderForStockV3(1);
            }
            Assert.Equal(0, Order(12));    // above StockMin + promo
            Assert.Equal(0, Order(11));    // on it
            Assert.Equal(2, Order(8.5));   // 2.5: a fraction up to Arrondis is dropped
            Assert.Equal(3, Order(8.4));   // 2.6 goes up
            // The last result, 3, is also kept on the history as the quantity to order.
            Assert.Equal(3, art.HISTORY_ArticleCmd.GetAcommander());

            art.HISTORY_ArticleCmd.SetnombreStock(5);
            // UpdateDLCDate returns the line's id; 2 out of a stock of 5 leaves the count short.
            string id = art.HISTORY_ArticleCmd.UpdateDLCDate(DateTime.Today.AddDays(1), 2, "");
            Assert.False(art.isDLCStockCompleteOrHigher());
            // Reusing the id updates that line instead of adding one: 5 of 5 is complete, and 7 is
            // over the stock, so only the complete-or-higher check passes.
            Assert.Equal(id, art.HISTORY_ArticleCmd.UpdateDLCDate(DateTime.Today.AddDays(1), 5, id));
            Assert.True(art.isDLCStockComplete());
            art.HISTORY_ArticleCmd.UpdateDLCDate(DateTime.Today.AddDays(1), 7, id);
            Assert.False(art.isDLCStockComplete());
            Assert.True(art.isDLCStockCompleteOrHigher());
            // A quantity of 0 removes the line and returns an empty id.
            Assert.Equal("", art.HISTORY_ArticleCmd.UpdateDLCDate(DateTime.Today, 0, id));
            Assert.Empty(art.HISTORY_ArticleCmd.GetDLCDateQTE());
        }
    }
}
