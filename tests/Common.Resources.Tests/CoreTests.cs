/*
 * Runs the query helpers and the managers built on them against a database seeded with known rows:
 * outlets 1 and 2 plus the inactive 99, employees, suppliers, clients and settings. Select results
 * come back as text with each value ended by "|" and each row by ";", and several asserts compare
 * that text exactly. The constructor sets the device serial to J07-PDA and deletes the rows these
 * tests insert, so that a rerun against the same database starts from the same state. The test
 * that changes the gateway path restores it in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Resources.Common;
using Common.Resources.Managers;
using Common.Resources.Objects;
using Xunit;

namespace Common.Resources.Tests
{
    /// <summary>J01-J08 against the gateway stand-in, rows from data/core.sql.</summary>
    public class CoreTests
    {
        public CoreTests()
        {
            TestEnv.Device("J07-PDA");
            // Rows the tests create themselves, so that a second run starts like the first.
            SQLQuery.FnExecDeleteQuery("DELETE FROM DeviceMapping WHERE IDDevice IN ('J03-NEW', 'J03-LOTS');");
            // Badging rows have no key the test can predict, so they are removed by device before
            // J07 inserts its row; otherwise the select in J07 would return one row per run.
            SQLQuery.FnExecDeleteQuery("DELETE FROM HISTORY_Badging_Employee WHERE IDDevice='J07-PDA';");
        }

        [Fact]
        public void J01_EveryQueryFormThroughTheGateway()
        {
            // The Header variant adds the column names as a first row, and the XML variant wraps
            // each row in a row element with one child per column.
            Assert.Equal("1|NOR|;2|ELS|;", SQLQuery.FnExecSelectQuery("SELECT ID, ShortName FROM POS WHERE ID IN (1, 2) ORDER BY ID;"));
            Assert.Equal("ID|ShortName|;1|NOR|;", SQLQuery.FnExecSelectQueryHeader("SELECT ID, ShortName FROM POS WHERE ID=1;"));
            Assert.Equal("<rows><row><ID>1</ID><ShortName>NOR</ShortName></row></rows>", SQLQuery.FnExecSelectQueryXML("SELECT ID, ShortName FROM POS WHERE ID=1;"));
            // With ID DESC the first row is outlet 2, and the ID query is expected to return that
            // row's first column.
            Assert.Equal("2", SQLQuery.FnExecSelectIDQuery("SELECT ID, ShortName FROM POS WHERE ID IN (1, 2) ORDER BY ID DESC;"));
            Assert.Equal("Snack Elsania", SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT LongName FROM POS WHERE ID=2;"));
            // No matching row gives an empty string, not null.
            Assert.Equal("", SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT LongName FROM POS WHERE ID=-7;"));
            Assert.Equal(2, SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM POS WHERE ID IN (1, 2);"));

            // ID is inserted as NULL so that the database assigns it; the returned value is that
            // new key, which must be greater than 2, past the seeded clients.
            int id = SQLQuery.FnExecInsertQueryREturnID("INSERT INTO CASCADE_CLIENTS (ID, NomClient, Active) VALUES (NULL, 'J01 client', 0);");
            Assert.True(id > 2);
            Assert.True(SQLQuery.FnExecUpdateQuery("UPDATE CASCADE_CLIENTS SET NomClient='J01 renamed' WHERE ID='" + id + "';"));
            Assert.Equal("J01 renamed", SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT NomClient FROM CASCADE_CLIENTS WHERE ID='" + id + "';"));
            Assert.True(SQLQuery.FnExecDeleteQuery("DELETE FROM CASCADE_CLIENTS WHERE ID='" + id + "';"));
            // Updating the row just deleted still reports true, so the bool tells that the
            // statement ran, not that a row changed.
            Assert.True(SQLQuery.FnExecUpdateQuery("UPDATE CASCADE_CLIENTS SET NomClient='none' WHERE ID='" + id + "';"));
            Assert.True(SQLQuery.FnExecInsertQuery("INSERT INTO CASCADE_CLIENTS (ID, NomClient, Active) VALUES (NULL, 'J01 other', 0);"));
        }

        [Fact]
        public void J01_SqlErrorsAreReportedNotThrown()
        {
            // A bad column makes the text-returning calls return a string starting with ERROR
            // instead of throwing; the count gives 0, the update false and the insert -1.
            Assert.StartsWith("ERROR", SQLQuery.FnExecSelectQuery("SELECT NoSuchColumn FROM POS;"));
            Assert.StartsWith("ERROR", SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT NoSuchColumn FROM POS;"));
            Assert.Equal(0, SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM NoSuchTable;"));
            Assert.False(SQLQuery.FnExecUpdateQuery("UPDATE NoSuchTable SET a=1;"));
            Assert.Equal(-1, SQLQuery.FnExecInsertQueryREturnID("INSERT INTO NoSuchTable (a) VALUES (1);"));
        }

        [Fact]
        public void J02_SettingsAndUpdateCheck()
        {
            Assert.Equal("bureau@brilatro.example", settingMgr.GetEmailBureau());
            Assert.Equal("social@brilatro.example", settingMgr.GetEmailSocial());
            Assert.Equal("noreply@brilatro.example", settingMgr.GetEmailFrom());
            Assert.Equal("commandes@brilatro.example", settingMgr.GetEmailFromStockCommander());
            Assert.Equal("grossiste@brilatro.example", settingMgr.GetEmailGrossiste());
            // The update check is true for version 41 and false for 42.
            Assert.True(settingMgr.checkIfUpdateAvailable(41));
            Assert.False(settingMgr.checkIfUpdateAvailable(42));

            // setHttpPath changes the public httpPath, so the current value is saved here and put
            // back in finally; without that, later tests would keep the demo-qa setting.
            string gateway = settingMgr.httpPath;
            try
            {
                // From the name "demo-qa" the manager derives the host URL, the demo and QA flags,
                // the "QA/" environment folder, an FTP user and a PDF URL under the host;
                // "Elrevio" clears both flags and the environment.
                Assert.True(settingMgr.setHttpPath("demo-qa"));
                Assert.Equal("http://demo-qa.brilatro.example/", settingMgr.getHTTPPath());
                Assert.True(settingMgr.isDemo() && settingMgr.isQA());
                Assert.Equal("QA/", settingMgr.getEnvironment());
                Assert.Equal("brilatro-demo-qa", settingMgr.getFTPUser());
                Assert.Equal("http://demo-qa.brilatro.example/PDF", settingMgr.getDocOnlineURL());
                settingMgr.setHttpPath("Elrevio");
                Assert.False(settingMgr.isDemo() || settingMgr.isQA());
                Assert.Equal("", settingMgr.getEnvironment());
            }
            finally
            {
                settingMgr.httpPath = gateway;
            }
        }

        [Fact]
        public void J03_DeviceMappingsReadBack()
        {
            // The constructor deletes J03-NEW's mapping, so this test starts with no mapping for
            // that device.
            string dev = "J03-NEW";
            // J03-AUTH and DEV-J03 are seeded rows, while a newly mapped device is expected to
            // stay unauthorised.
            Assert.True(DeviceMappingManager.IsPDAAuthorized("J03-AUTH"));
            Assert.Equal("1", DeviceMappingManager.getPOSIDForBarCode("DEV-J03"));

            Assert.True(DeviceMappingManager.MapDeviceToPOS(dev, 2));
            Assert.False(DeviceMappingManager.IsPDAAuthorized(dev));
            Assert.Equal("2", DeviceMappingManager.getPOSIDForDevice(dev));
            Assert.Equal("Snack Elsania", DeviceMappingManager.getPOSNameForDevice(dev));
            // Mapping the device again replaces its outlet instead of failing on the existing row.
            Assert.True(DeviceMappingManager.MapDeviceToPOS(dev, 1));
            Assert.Equal("1", DeviceMappingManager.getPOSIDForDevice(dev));

            Assert.True(DeviceMappingManager.MapDeviceToPOSStockCommander(dev, 2));
            Assert.Equal("2", DeviceMappingManager.getPOSIDForDeviceStockCommander(dev));
            Assert.Equal("Snack Elsania", DeviceMappingManager.getPOSNameForDeviceStockCommander(dev));
            Assert.True(DeviceMappingManager.MapDeviceToPOSMyBadging(dev, 1));
            Assert.Equal("1", DeviceMappingManager.getPOSIDForDeviceMyBadging(dev));
            Assert.Equal("Snack Norrania", DeviceMappingManager.getPOSNameForDeviceMyBadging(dev));
            Assert.True(DeviceMappingManager.MapDeviceToPOSPertesEtCasses(dev, 2));
            Assert.Equal("2", DeviceMappingManager.getPOSIDForDevicePosPertesEtCasses(dev));
            Assert.Equal("Snack Elsania", DeviceMappingManager.getPOSNameForDevicePertesEtCasses(dev));
            // Each module mapping moves the main outlet too.
            Assert.Equal("2", DeviceMappingManager.getPOSIDForDevice(dev));

            // The type of day is stored as its code: _SMALL_JOURNEE reads back as "0", and the
            // text form gives the upper-case label.
            Assert.True(DeviceMappingManager.MapDeviceToTypeJournee(dev, SolConst._SMALL_JOURNEE));
            Assert.Equal("0", DeviceMappingManager.getTypeJourneeForDevice(dev));
            Assert.Equal("PETITE JOURNÉE", DeviceMappingManager.getTypeJourneeTextForDevice(dev));
            Assert.True(DeviceMappingManager.MapDeviceToTypeJournee(dev, SolConst._BIG_JOURNEE));
            Assert.Equal("GROSSE JOURNÉE", DeviceMappingManager.getTypeJourneeTextForDevice(dev));

            // An empty employee id is refused.
            Assert.False(DeviceMappingManager.mapDeviceToEmployee(dev, ""));
            Assert.True(DeviceMappingManager.mapDeviceToEmployee(dev, "2"));
            Assert.Equal("2", DeviceMappingManager.getEmployeeIDForDevice(dev));
            // The name comes back with two trailing spaces, as getEmployeeFirstNameAndNameForID in
            // J07 also shows.
            Assert.Equal("Anne Martin  ", DeviceMappingManager.getEmployeeForDevice(dev));

            Assert.True(DeviceMappingManager.MapDeviceToBarCode(dev, "DEV-NEW"));
            Assert.Equal("DEV-NEW", DeviceMappingManager.getBarCodeForDevice(dev));

            // Only the article id is read back; the third argument is not checked here.
            Assert.True(DeviceMappingManager.MapDeviceToIDArticle(dev, "17", "2"));
            Assert.Equal("17", DeviceMappingManager.getArticleCmdIDForDevice(dev));
        }

        [Fact]
        public void J03_RecipeLotSlotsFillInOrderThenRefuse()
        {
            string dev = "J03-LOTS";
            // A device has three lot slots: each call fills the next free one and the fourth call
            // is refused. getBarCodeForDevice also returns the first lot.
            Assert.True(DeviceMappingManager.MapDeviceToBarCodeRecetteLot(dev, "LOT-A"));
            Assert.Equal("LOT-A", DeviceMappingManager.getBarCodeForDevice(dev));
            Assert.True(DeviceMappingManager.MapDeviceToBarCodeRecetteLot(dev, "LOT-B"));
            Assert.True(DeviceMappingManager.MapDeviceToBarCodeRecetteLot(dev, "LOT-C"));
            Assert.False(DeviceMappingManager.MapDeviceToBarCodeRecetteLot(dev, "LOT-D"));
            // The slot is given as text: null or an empty string reads slot 1, and "3; DROP TABLE
            // POS" is still expected to read slot 3.
            Assert.Equal("LOT-A", DeviceMappingManager.getBarCodeRecetteLotForDevice(dev, null));
            Assert.Equal("LOT-B", DeviceMappingManager.getBarCodeRecetteLotForDevice(dev, "2"));
            Assert.Equal("LOT-C", DeviceMappingManager.getBarCodeRecetteLotForDevice(dev, "3; DROP TABLE POS"));

            // OnlyOne replaces slot 1 and leaves slot 2 as it was.
            Assert.True(DeviceMappingManager.MapDeviceToBarCodeOnlyOneRecetteLot(dev, "LOT-E"));
            Assert.Equal("LOT-E", DeviceMappingManager.getBarCodeRecetteLotForDevice(dev, null));
            Assert.Equal("LOT-B", DeviceMappingManager.getBarCodeRecetteLotForDevice(dev, "2"));

            // After clearing, the checked slot 3 reads empty and the next lot goes into slot 1
            // again.
            Assert.True(DeviceMappingManager.ClearDeviceToBarCodeRecetteLot(dev));
            Assert.Equal("", DeviceMappingManager.getBarCodeRecetteLotForDevice(dev, "3"));
            Assert.True(DeviceMappingManager.MapDeviceToBarCodeRecetteLot(dev, "LOT-F"));
            Assert.Equal("LOT-F", DeviceMappingManager.getBarCodeRecetteLotForDevice(dev, ""));
        }

        [Fact]
        public void J05_Outlets()
        {
            List<POS> active = POSManager.GetListActivePOS();
            // An outlet's ToString is its long name, and the inactive outlet 99 is left out of the
            // active list.
            Assert.Contains(active, p => p.GetDBID() == "1" && p.ToString() == "Snack Norrania");
            Assert.DoesNotContain(active, p => p.GetDBID() == "99");
            Assert.Equal("Snack Elsania", POSManager.GetPOSLongNameForID("2"));
            // Lookups accept the id as a string or an int; an unknown id gives null rather than an
            // empty string.
            Assert.Null(POSManager.GetPOSLongNameForID(-7));
            Assert.Equal("2", POSManager.GetPOSIDForLongName("Snack Elsania"));
            Assert.Equal("C-0001", POSManager.GetClientNumberPOSForID("1"));
            // Outlet 2 has no client number, so null.
            Assert.Null(POSManager.GetClientNumberPOSForID(2));

            POS pos = POSManager.GetPOS("1");
            Assert.Equal("Rue de Thorembais 1, 1360 Perwez", pos.GetAddress());
            Assert.Equal("BE0123456789", pos.GetTVA());
            Assert.Equal("norrania@brilatro.example", pos.GetEmail());
            Assert.Equal("AG-1001", pos.GETNumeroAgreement());
            Assert.Null(POSManager.GetPOS("-7"));

            // The switch from the day to the evening emergency address falls between 16:45 and
            // 16:46, so 16:45 still counts as day.
            Assert.Equal("jour@fourn.example", POSManager.GetemailFournDepannageForPOS("1", new DateTime(2024, 3, 9, 16, 45, 0)));
            Assert.Equal("soir@fourn.example", POSManager.GetemailFournDepannageForPOS("1", new DateTime(2024, 3, 9, 16, 46, 0)));
            // The Day and Evening variants are called with the current time and are expected to
            // give the same address whatever the hour.
            Assert.Equal("jour@fourn.example", POSManager.GetemailFournDepannageDayForPOS("1", DateTime.Now));
            Assert.Equal("soir@fourn.example", POSManager.GetemailFournDepannageEveningForPOS("1", DateTime.Now));
            Assert.Equal("bis@fourn.example", POSManager.GetemailFournBISDepannageForPOS("1"));
            Assert.Equal("order@fourn.example", POSManager.GetemailFournORDERepannageForPOS("1"));
            Assert.Equal("fresh@fourn.example", POSManager.GetemailFournCmdFresh("1", DateTime.Now));
            // Outlet 2 has no emergency supplier address and gives null.
            Assert.Null(POSManager.GetemailFournDepannageForPOS("2", new DateTime(2024, 3, 9, 9, 0, 0)));
            Assert.Contains("1|NOR|Snack Norrania|;", POSManager.getListPOS());
        }

        [Fact]
        public void J06_AddressFallsBackToTheOutletsGeoLocation()
        {
            // These addresses match no built-in rule, so the id comes from the outlets' stored
            // geolocation fragments.
            Assert.Equal(1, GeoLocalizationHelper.GetIDForAddress("Avenue des Combattants 4, 1340 ZZ-Ottignies"));
            Assert.Equal(2, GeoLocalizationHelper.GetIDForAddress("zz-tubize"));
            // Outlet 99 stores "ZZ-Pos-99," : upper case, and an empty fragment after the comma.
            Assert.Equal(99, GeoLocalizationHelper.GetIDForAddress("Rue Haute 9, zz-pos-99"));
            // When no rule and no fragment matches, the result is -1.
            Assert.Equal(-1, GeoLocalizationHelper.GetIDForAddress("Grand-Place 1, 1000 Bruxelles"));
        }

        [Fact]
        public void J07_EmployeesBadgeLabelAndScan()
        {
            Assert.Equal("Jean Dupont  ", EmployeeManager.getEmployeeFirstNameAndNameForID("1"));
            Assert.Contains("|EMP0001|", EmployeeManager.getListEmployee());
            Assert.DoesNotContain("EMP0003", EmployeeManager.getListEmployee());
            // The per-outlet list is compared exactly, so its row order (employee 2 before
            // employee 1) matters.
            Assert.Equal("2|EZH-2|Anne|Martin|EMP0002|1|;1|EZH-1|Jean|Dupont|EMP0001|1|;", EmployeeManager.getListEmployeePerPos("1"));
            Assert.Equal("2", EmployeeManager.GetEmployeeIDForBarCode("EMP0002"));
            Assert.Null(EmployeeManager.GetEmployeeForBarCode("NOBODY"));

            Employee jean = EmployeeManager.GetEmployeeForBarCode("EMP0001");
            Assert.Equal("Jean Dupont", jean.ToString());
            Assert.Equal("EZH-1", jean.GetEZHID());
            // TestEnv.Printed captures the ZPL sent to the label printer while the action runs.
            // The label is expected to hold the surname at x=150, y=20 and the first name at y=70,
            // both in upper case, then a Code 128 barcode (^BC) of the badge code.
            string zpl = TestEnv.Printed(() => Assert.True(jean.PrintBarCode()));
            Assert.Contains("^FO150,20^FDDUPONT^FS", zpl);
            Assert.Contains("^FO150,70^FDJEAN^FS", zpl);
            Assert.Contains("^BC^FDEMP0001^FS", zpl);

            // The saved row holds the date passed in (here today), the time to the second, the
            // employee's main outlet 1 and the badging outlet 2 passed in.
            Assert.True(new HISTORY_BadgingEmployee(jean, "2", DateTime.Today, new DateTime(2024, 3, 9, 7, 58, 30), "J07-PDA").FnSaveToDB());
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd") + "|07:58:30|1|2|;",
                SQLQuery.FnExecSelectQuery("SELECT DateCreation, TimeCreation, IDMainPos, IDBadgingPos FROM HISTORY_Badging_Employee WHERE IDEmployee='1' AND IDDevice='J07-PDA';"));
            // Without an employee, nothing is saved.
            Assert.False(new HISTORY_BadgingEmployee(null, "2", DateTime.Today, DateTime.Now, "J07-PDA").FnSaveToDB());
        }

        [Fact]
        public void J08_SuppliersLabelEmailsAndClients()
        {
            // Supplier names also come back with two trailing spaces.
            Assert.Equal("Boulangerie Léon  ", FournisseurManager.getFournisseurNameForID("1"));
            Assert.Contains("1|Boulangerie Léon|010 11 22 33|010 11 22 34|leon@fourn.example|FOU0001|;", FournisseurManager.getListFournisseur());
            Assert.DoesNotContain("FOU0002", FournisseurManager.getListFournisseur());
            Assert.Equal("1", FournisseurManager.GetFornisseurIDForBarCode("FOU0001"));
            Assert.Null(FournisseurManager.GetFournisseurForBarCode("NOPE"));

            Assert.Equal("jour@leon.example", FournisseurManager.GetemailFournDepannageDayForID("1"));
            Assert.Equal("soir@leon.example", FournisseurManager.GetemailFournDepannageEveningForID("1"));
            Assert.Equal("bis@leon.example", FournisseurManager.GetemailFournBISDepannageForID("1"));
            Assert.Equal("order@leon.example", FournisseurManager.GetemailFournORDERepannageForID("1"));
            Assert.Null(FournisseurManager.GetemailFournDepannageDayForID("2"));
            // The stock-minimum flag is true for supplier 1 and false for supplier 2.
            Assert.True(FournisseurManager.GetisQTECmdDepannageCalculatedViaStockMinForID("1"));
            Assert.False(FournisseurManager.GetisQTECmdDepannageCalculatedViaStockMinForID("2"));
            Assert.Equal("cmd@leon.example", StockCmd_FournisseursManager.GetEMAILForID("1"));
            // An unknown supplier here gives an empty string, while the other supplier lookups
            // give null.
            Assert.Equal("", StockCmd_FournisseursManager.GetEMAILForID("2"));

            Assert.Contains(CASCADE_CLIENTSManager.GetListActiveClients(), c => c.GetNomClient() == "Traiteur Wavre");
            Assert.DoesNotContain(CASCADE_CLIENTSManager.GetListActiveClients(), c => c.GetNomClient() == "Client Fermé");
            // Lookup by client name finds inactive clients too, returning the id as text.
            Assert.Equal("2", CASCADE_CLIENTSManager.GetClientForNomClient("Client Fermé"));
            Assert.Null(CASCADE_CLIENTSManager.GetClientForNomClient("Inconnu"));

            // The device's outlet sends small labels to 127.0.0.2, where no printer listens: the
            // big label must reach the printer on 127.0.0.1.
            TestEnv.Device("J08-PDA");
            Fournisseur leon = FournisseurManager.GetFournisseurForBarCode("FOU0001");
            Assert.Equal("1", leon.getDBID());
            // _BIG_ETIQ selects the big label; the supplier name is upper-cased with its accent
            // kept.
            string zpl = TestEnv.Printed(() => Assert.True(leon.PrintBarCode(SolConst._BIG_ETIQ)));
            Assert.Contains("^FO150,20^FDBOULANGERIE LÉON^FS", zpl);
            Assert.Contains("^BC^FDFOU0001^FS", zpl);
        }
    }
}
