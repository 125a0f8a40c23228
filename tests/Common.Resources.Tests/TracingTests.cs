/*
 * Integration tests that drive the tracing managers against the shared database and read back the
 * ZPL the label printer received. Each test maps itself to one handheld serial in the constructor,
 * creates or looks up records by barcode, and then checks stored rows, derived codes and the label
 * text captured by TestEnv.Printed. The expected values, invoice numbers above all, depend on the
 * seeded rows and on what earlier writes left in the shared database, so the tests run one at a
 * time.
 */
using System;
using Android.OS;
using Common.Resources.Common;
using Common.Resources.Managers;
using Common.Resources.Objects;
using Xunit;

namespace Common.Resources.Tests
{
    /// <summary>J19-J23: supplier and recipe lots, dispatches, cleaning, checklists (data/labels.sql).</summary>
    public class TracingTests
    {
        public TracingTests()
        {
            // xUnit builds a new instance for every test, so the serial is set again before each
            // one. Build.Serial reads it back, and the history query in J19 filters on the same
            // value.
            TestEnv.Device("LABEL-01");
        }

        [Fact]
        public void J19_SupplierLotCreatedWithItsCrc32Code_FoundAgain_LabelPrintedAndRecorded()
        {
            DateTime day = new DateTime(2024, 3, 14);
            TracingFournisseurDate created = TracingFournisseurDateManager.CreateNewTracingFournisseurDateForBarCodeAndDate("LBLF3000", day);
            // The barcode is the CRC32 of the supplier barcode followed by the day as yyyy-MM-dd,
            // here of "LBLF30002024-03-14".
            Assert.Equal(GenerateBarCode.getBarCodeCRC32("LBLF30002024-03-14"), created.getbarcode());
            // ToString joins the supplier name and the ISO date with " - ".
            Assert.Equal("Huilerie Lambert - 2024-03-14", created.ToString());

            // A lookup by the generated barcode and a lookup by supplier barcode plus day must
            // both return the row just created, with the same DB ID and date.
            TracingFournisseurDate found = TracingFournisseurDateManager.GetTracingFournisseurForBarCode(created.getbarcode());
            Assert.Equal(created.getDBID(), found.getDBID());
            Assert.Equal(day, found.GetDate());
            Assert.Equal(created.getDBID(), TracingFournisseurDateManager.GetTracingFournisseurDateForBarCodeFournAndDate("LBLF3000", day).getDBID());

            // Printed notes the label file's length before the call and returns only the text
            // appended during it, so earlier labels cannot match these checks. The label carries
            // the supplier name in capitals, the date as dd/MM/yyyy and the barcode in a ^BC
            // field.
            string label = TestEnv.Printed(() => Assert.True(found.PrintBarCode()));
            Assert.Contains("^FDHUILERIE LAMBERT^FS", label);
            Assert.Contains("^FD14/03/2024^FS", label);
            Assert.Contains("^BC^FD" + created.getbarcode() + "^FS", label);

            // The device column comes from Build.Serial, which the constructor set, and the SELECT
            // below filters on that serial. The query result is pipe-separated columns with a
            // semicolon after each row.
            Assert.True(new HISTORY_Etiquettes_FournisseurDateBC(found.getIDFournisseur(), "3000", 2, "30", DateTime.Today, DateTime.Now, Build.Serial, day).FnSaveToDB());
            Assert.Equal("3000|2|" + DateTime.Today.ToString("yyyy-MM-dd") + "|2024-03-14|;",
                SQLQuery.FnExecSelectQuery("SELECT IDFournisseur, NombreEtiquettes, DateCreation, DateSurEtiq FROM HISTORY_Etiquettes_FournisseurDateBC WHERE IDDevice='LABEL-01';"));
        }

        [Fact]
        public void J20_RecipeLotWithTwoSupplierDeliveries_IncompleteThenComplete_LabelPrinted()
        {
            DateTime day = new DateTime(2024, 3, 14);
            TracingRecetteLot created = TracingRecetteLotManager.CreateNewTracingRecetteLotForBarCodeAndDate("LBLREC3000", day);
            // The lot number is the day as yyMMdd, so 2024-03-14 gives 240314. The barcode is the
            // CRC32 of the recipe barcode followed by that number.
            Assert.Equal("240314", created.getNumeroLot());
            Assert.Equal(GenerateBarCode.getBarCodeCRC32("LBLREC3000240314"), created.getbarcode());
            Assert.Equal(created.getDBID(), TracingRecetteLotManager.GetTracingRecetteLotForBarCodeRecetteAndDate("LBLREC3000", day).getDBID());

            TracingRecetteLot lot = TracingRecetteLotManager.GetTracingRecetteLotWithRecetteAndArticlesForBarCode(created.getbarcode());
            // Recipe lines 3000 (oil, 0.5) and 3001 (vinegar, 0.25), from deliveries 3000 and 3001.
            TracingRecetteLotArticleFournDate oil = TracingRecetteLotArticleFournDateManager.CreateNewTracingRecetteLotArticleFournDateAndSaveToDB(lot.getDBID(), "3000", "3000", 0.5);
            // The vinegar line starts at 0.1, below the recipe's 0.25, so that article counts as
            // incomplete until the update below raises it.
            TracingRecetteLotArticleFournDate vinegar = TracingRecetteLotArticleFournDateManager.CreateNewTracingRecetteLotArticleFournDateAndSaveToDB(lot.getDBID(), "3001", "3001", 0.1);
            Assert.Equal(0.5, oil.getQTE());
            // The completeness checks read the lot's own list, so it is replaced with the lines
            // now stored for the lot.
            lot.setlistRecetteLotArticleFournDate(TracingRecetteLotArticleFournDateManager.getListTracingRecetteLotArticleFournDateForRecetteLot(lot.getDBID()));
            Assert.True(lot.CheckIfArticleIsComplete("3000"));
            Assert.False(lot.CheckIfArticleIsComplete("3001"));

            // The update returns the changed line, and AddTracingRecetteLotArticleFournDateForID
            // puts it into the lot's list. The single-entry check below shows that it replaces the
            // 0.1 entry instead of adding a second one.
            lot.AddTracingRecetteLotArticleFournDateForID(TracingRecetteLotArticleFournDateManager.UpdateTracingRecetteLotArticleFournDateQTEAndSaveToDB(vinegar.getDBID(), 0.25));
            Assert.True(lot.CheckIfArticleIsComplete("3001"));
            Assert.Equal("3001", Assert.Single(lot.getlistRecetteLotArticleFournDateForIDArticle("3001")).GetIDTracingFournisseurDate());

            // Printing goes through a freshly loaded lot. The DLC on the label is today plus four
            // days, not the lot day, so the expected text is built from DateTime.Today.
            string label = TestEnv.Printed(() => Assert.True(TracingRecetteLotManager.GetTracingRecetteLotForBarCode(created.getbarcode()).PrintBarCode(SolConst._BIG_ETIQ)));
            Assert.Contains("^FDVINAIGRETTE MAISON^FS", label);
            Assert.Contains("^FD240314^FS", label);
            Assert.Contains("^FDDLC:" + DateTime.Today.AddDays(4).ToString("dd/MM/yyyy") + "^FS", label);
            Assert.Contains("^BC^FD" + created.getbarcode() + "^FS", label);
        }

        /// <summary>Dispatches lot LBLLOT3000 from outlet 30 to outlet 31 and returns the day's invoice.</summary>
        static TracingSortieLotsLivraisonFacture Dispatch(DateTime day, int qte, out TracingSortieLotsLivraison sortie)
        {
            // The invoice for the day and outlet pair is fetched or created before the dispatch,
            // so the dispatch can carry its ID when it is saved. A null result from the save fails
            // the test.
            TracingSortieLotsLivraisonFacture invoice = TracingSortieLotsLivraisonFactureManager.GetTracingSortieLotsLivraisonFactureForDateAndPOSFournisseur(day, "30", "31");
            sortie = new TracingSortieLotsLivraison("", "", "30", "31", day, "3000", qte, "10:30", "");
            sortie.SetIDFacture(invoice.GetID());
            Assert.NotNull(TracingSortieLotsLivraisonManager.SaveTracingSortieLotsLivraisonInDB(sortie, "LBLLOT3000"));
            return invoice;
        }

        [Fact]
        public void J21_TwoDispatchesSameDayShareAnInvoiceNumber_NextDayGetsANewOne()
        {
            DateTime day = new DateTime(2024, 3, 14);
            // Only the first dispatch is kept, for the read-back checks below.
            TracingSortieLotsLivraisonFacture first = Dispatch(day, 5, out TracingSortieLotsLivraison sortie);
            TracingSortieLotsLivraisonFacture second = Dispatch(day, 3, out _);
            TracingSortieLotsLivraisonFacture nextDay = Dispatch(day.AddDays(1), 2, out _);
            // An invoice number is the year followed by a four-digit counter. The second dispatch
            // on the 14th reuses invoice 20240001, and the 15th gets 20240002.
            Assert.Equal("20240001", first.GetNumeroFacture());
            Assert.Equal(first.GetID(), second.GetID());
            Assert.Equal("20240001", second.GetNumeroFacture());
            Assert.Equal("20240002", nextDay.GetNumeroFacture());

            TracingSortieLotsLivraison stored = TracingSortieLotsLivraisonManager.GetTracingSortieLotsLivraisonForID(int.Parse(sortie.GetDBID()));
            Assert.Equal("3000", stored.GetIDLot());
            Assert.Equal(day, stored.GetDateSortie());
            Assert.Equal(5, stored.GetQTE());
            Assert.Equal(first.GetID(), stored.GetIDFacture());
            // With no cascade client given, the stored field reads back as the text "NULL", not as
            // a null reference.
            Assert.Equal("NULL", stored.GetIDCASCADECLIENT());
        }

        [Fact]
        public void J22_EquipmentLabelsPrinted_CleaningRecordedAndListed()
        {
            // Equipment is looked up by barcode within an outlet. The outlet's list gives ID,
            // name, barcode and the count 7, which the small label shows after NET/SEM.
            TracingNetAppareils slicer = TracingNetAppareilsManager.GetTracingNetAppareilsForBarCodeForPOS("LBLNET3000", "30");
            Assert.Equal("3000|Trancheuse|LBLNET3000|7|;", TracingNetAppareilsManager.getListTracingNetAppareilsPerPos("30"));
            string label = TestEnv.Printed(() => Assert.True(slicer.PrintBarCode(SolConst._SMALL_ETIQ)));
            Assert.Contains("^BC^FDLBLNET3000^FS", label);
            Assert.Contains("^FDNET/SEM: 7^FS", label);
            // ToPrint takes 1 and the employee mapped to this device, and it prints a label that
            // holds a "Nettoyé:" line.
            Assert.Contains("^FDNettoyé:", TestEnv.Printed(() => Assert.True(slicer.ToPrint(1, DeviceMappingManager.getEmployeeForDevice(Build.Serial)))));

            DateTime at = new DateTime(2024, 3, 14, 10, 30, 0);
            Assert.True(new TracingNetHistory(slicer.GetID(), "3000", "30", at, Build.Serial).FnSaveToDB());
            // The range runs from one day before the cleaning up to its exact time, and the one
            // recorded row must fall inside it. ToStringWithDays gives the date and time as
            // dd/MM/yyyy HH:mm, then the equipment name and the employee's name.
            TracingNetHistory cleaning = Assert.Single(TracingNetHistoryManager.GetListTracingNetHistoryForRangeAndPOS(at.AddDays(-1), at, "30"));
            Assert.Equal("14/03/2024 10:30 Trancheuse Dupont Marie", cleaning.ToStringWithDays());
        }

        [Fact]
        public void J23_ChecklistHtmlSheetHasItsActiveLinesInOrder_LabelPrinted()
        {
            CheckList checklist = CheckListManager.GetCheckListForBarCode("LBLCHK3000");
            string html = checklist.ToPrint();
            Assert.Contains("<font size=\"+5\">Ouverture cuisine</font>", html);
            // The sheet lists the checklist's lines in order, each as a table row with an empty
            // tick box, and it closes the table and body straight after the last line.
            Assert.Contains("[ &nbsp;&nbsp; ]Vérifier les frigos</font></td></tr><tr><td><font size=\"+3\">[ &nbsp;&nbsp; ]Allumer la hotte</font></td></tr></table></body>", html);

            string label = TestEnv.Printed(() => Assert.True(checklist.PrintBarCode()));
            Assert.Contains("^FDOuverture cuisine^FS", label);
            Assert.Contains("^BC^FDLBLCHK3000^FS", label);
        }

        [Fact]
        public void DeliveryQuantityKeepsItsDecimalsOnEveryWritePath()
        {
            // Every test runs under fr-BE, where decimals are written with a comma. These values
            // check that each of the three write paths (create, update with save, plain update)
            // stores 0.75, 0.125 and 1.5 unchanged.
            TracingRecetteLot lot = TracingRecetteLotManager.CreateNewTracingRecetteLotForBarCodeAndDate("LBLREC3000", new DateTime(2024, 3, 16));
            TracingRecetteLotArticleFournDate line = TracingRecetteLotArticleFournDateManager.CreateNewTracingRecetteLotArticleFournDateForBarCodeAndDate(lot.getDBID(), "3000", "3000", 0.75);
            Assert.Equal(0.75, line.getQTE());
            Assert.Equal(0.125, TracingRecetteLotArticleFournDateManager.UpdateTracingRecetteLotArticleFournDateAndSaveToDB(line.getDBID(), "3001", 0.125).getQTE());
            Assert.True(TracingRecetteLotArticleFournDateManager.UpdateTracingRecetteLotArticleFournDate(line.getDBID(), lot.getDBID(), "3000", "3000", 1.5));
            Assert.Equal(1.5, TracingRecetteLotArticleFournDateManager.GetTracingRecetteLotArticleFournDateForID(line.getDBID()).getQTE());
        }

        [Fact]
        public void InvoiceNumbersRunPerSupplierOutletAndYear_CascadeClientsGetTheirOwnInvoice()
        {
            // Outlet "32" supplies nobody else in the data.
            Assert.Equal("20230001", TracingSortieLotsLivraisonFactureManager.GetTracingSortieLotsLivraisonFactureForDateAndPOSFournisseur(new DateTime(2023, 12, 29), "32", "31").GetNumeroFacture());
            // For outlet 32 the counter restarts each year and is shared by cascade-client and
            // outlet invoices. The cascade invoice on 2 January takes 20240001, so the outlet
            // invoice that day gets 20240002. Asking again for the cascade client returns its
            // existing invoice and takes no new number.
            DateTime day = new DateTime(2024, 1, 2);
            TracingSortieLotsLivraisonFacture cascade = TracingSortieLotsLivraisonFactureManager.GetTracingSortieLotsLivraisonFactureForDateAndCascadeClient(day, "32", "3000");
            Assert.Equal("20240001", cascade.GetNumeroFacture());
            Assert.Equal("20240002", TracingSortieLotsLivraisonFactureManager.GetTracingSortieLotsLivraisonFactureForDateAndPOSFournisseur(day, "32", "31").GetNumeroFacture());
            TracingSortieLotsLivraisonFacture again = TracingSortieLotsLivraisonFactureManager.GetTracingSortieLotsLivraisonFactureForDateAndCascadeClient(day, "32", "3000");
            Assert.Equal(cascade.GetID(), again.GetID());
            Assert.Equal("20240001", again.GetNumeroFacture());
        }

        [Fact]
        public void UnknownBarcodesGiveNoObject()
        {
            Assert.Null(Article_ProdManager.GetArticle_produit_finiForBarCode("LBL-NONE"));
            // Barcodes that exist for another outlet still give null here, because these lookups
            // are scoped to the outlet passed in.
            Assert.Null(Article_bac_cruditesManager.GetArticle_Bac_CruditesForBarCodeForPOS("LBLBAC3000", "31"));
            Assert.Null(RecetteManager.GetRecetteWithArticlesForBarCode("LBL-NONE"));
            Assert.Null(TracingFournisseurDateManager.GetTracingFournisseurForBarCode("LBL-NONE"));
            Assert.Null(TracingRecetteLotManager.GetTracingRecetteLotForBarCode("LBL-NONE"));
            Assert.Null(TracingNetAppareilsManager.GetTracingNetAppareilsForBarCodeForPOS("LBLNET3000", "31"));
            Assert.Null(CheckListManager.GetCheckListForBarCode("LBL-NONE"));
        }
    }
}
