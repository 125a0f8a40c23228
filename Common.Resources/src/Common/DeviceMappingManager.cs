/*
 * Reads and writes the per-device row of the DeviceMapping table, which links a device ID to
 * points of sale, an employee, a day type, an ordered article and barcodes; it also does one
 * PrinterMapping lookup. Every query is built as SQL text and handed to SQLQuery. String arguments
 * go through EscapeSql, one column suffix is filtered to digits, and int POS IDs are concatenated
 * directly. The writing methods share one shape: they count the device's rows, UPDATE the existing
 * row when the count is above zero, and otherwise INSERT a new row, often with '0' placeholders in
 * ID columns they do not set.
 */
using System;
using System.Linq;

namespace Common.Resources.Common
{
    public static class  DeviceMappingManager
    {

        /// <summary>
        /// Prepares a value to be spliced between single quotes in the SQL below by doubling every
        /// backslash and then every single quote. Null is returned unchanged, and C# string
        /// concatenation then turns it into an empty literal.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null)
            {
                return value;
            }
            // For example a\b'c becomes a\\b''c: the single backslash becomes two and the quote is
            // doubled.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Reads the Authorized column of the device's row and returns true only when the helper
        /// returns exactly the text "1". Any other text, such as "0" or whatever comes back for a
        /// device without a row, yields false.
        /// </summary>
        public static bool IsPDAAuthorized(string DeviceID)
        {

            // check if there is a 1 in the  Authorized
            if (SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT DeviceMapping.Authorized from DeviceMapping WHERE DeviceMapping.IDDevice = '" + EscapeSql(DeviceID) + "'  ;") == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        public static bool SetAddressForDevice(string address,string DeviceID)
        {

            return true;
        }

        public static string getPOSIDForBarCode(string BarCode)
        {

            // Reverse lookup: finds the IDMainPos of the row whose BarCode equals the given
            // barcode. That is the column that MapDeviceToBarCode and the insert paths of the
            // RecetteLot mappers write.
            return SQLQuery.FnExecSelectIDQuery("SELECT DeviceMapping.IDMainPos from DeviceMapping WHERE DeviceMapping.BarCode = '" + EscapeSql(BarCode) + "'  ;");
        }

        public static string getPrinterHostNamePerPOSAndType(string IDMainPOS, string typePrinter)
        {

            // Looks up PrinterMapping by both the POS ID and the printer type, escaping both
            // values, and returns the HostName of the matching row.
            return SQLQuery.FnExecSelectIDQuery("SELECT PrinterMapping.HostName from PrinterMapping WHERE PrinterMapping.IDMainPOS = '" + EscapeSql(IDMainPOS) + "' AND PrinterMapping.typePrinter = '" + EscapeSql(typePrinter) + "' ;");
        
        }

        public static string getPOSNameForDevice(string DeviceID)
        {

            // Joins POS on DeviceMapping.IDMainPos to return the POS LongName instead of its ID.
            // The three methods that follow run the same join on IDMainPosStockCommander,
            // IDMainPosMyBadging and IDMainPosPertesCasses.
            return SQLQuery.FnExecSelectIDQuery("SELECT POS.LongName FROM POS, DeviceMapping WHERE DeviceMapping.IDMainPos=POS.ID AND DeviceMapping.IDDevice = '" + EscapeSql(DeviceID) + "'  ;");
        }

        public static string getPOSNameForDeviceStockCommander(string DeviceID)
        {

            return SQLQuery.FnExecSelectIDQuery("SELECT POS.LongName FROM POS, DeviceMapping WHERE DeviceMapping.IDMainPosStockCommander=POS.ID AND DeviceMapping.IDDevice = '" + EscapeSql(DeviceID) + "'  ;");
        }

        public static string getPOSNameForDeviceMyBadging(string DeviceID)
        {

            return SQLQuery.FnExecSelectIDQuery("SELECT POS.LongName FROM POS, DeviceMapping WHERE DeviceMapping.IDMainPosMyBadging=POS.ID AND DeviceMapping.IDDevice = '" + EscapeSql(DeviceID) + "'  ;");
        }
        public static string getPOSNameForDevicePertesEtCasses(string DeviceID)
        {

            return SQLQuery.FnExecSelectIDQuery("SELECT POS.LongName FROM POS, DeviceMapping WHERE DeviceMapping.IDMainPosPertesCasses=POS.ID AND DeviceMapping.IDDevice = '" + EscapeSql(DeviceID) + "'  ;");
        }
        
        public static string getPOSIDForDevice(string DeviceID)
        {

            // Returns the raw IDMainPos column. MapDeviceToPOS and also the PertesEtCasses,
            // StockCommander and MyBadging mappers write this column, so it reflects whichever of
            // them ran last.
            return SQLQuery.FnExecSelectIDQuery("SELECT DeviceMapping.IDMainPos from DeviceMapping WHERE DeviceMapping.IDDevice = '" + EscapeSql(DeviceID) + "'  ;");
        }


        public static string getPOSIDForDeviceStockCommander(string DeviceID)
        {

            return SQLQuery.FnExecSelectIDQuery("SELECT DeviceMapping.IDMainPosStockCommander from DeviceMapping WHERE DeviceMapping.IDDevice = '" + EscapeSql(DeviceID) + "'  ;");
        }

        public static string getPOSIDForDevicePosPertesEtCasses(string DeviceID)
        {

            return SQLQuery.FnExecSelectIDQuery("SELECT DeviceMapping.IDMainPosPertesCasses from DeviceMapping WHERE DeviceMapping.IDDevice = '" + EscapeSql(DeviceID) + "'  ;");
        }



        public static string getPOSIDForDeviceMyBadging(string DeviceID)
        {

            return SQLQuery.FnExecSelectIDQuery("SELECT DeviceMapping.IDMainPosMyBadging from DeviceMapping WHERE DeviceMapping.IDDevice = '" + EscapeSql(DeviceID) + "'  ;");
        }

        public static string getTypeJourneeForDevice(string DeviceID)
        {

            return SQLQuery.FnExecSelectIDQuery("SELECT DeviceMapping.TypeJournee from DeviceMapping WHERE DeviceMapping.IDDevice = '" + EscapeSql(DeviceID) + "'  ;");
        }

        public static string getTypeJourneeTextForDevice(string DeviceID)
        {
            // Runs the same query as getTypeJourneeForDevice and maps the result to a label. Only
            // a value equal to SolConst._SMALL_JOURNEE gives the first label; every other value
            // gives the second.
            if (SQLQuery.FnExecSelectIDQuery("SELECT DeviceMapping.TypeJournee from DeviceMapping WHERE DeviceMapping.IDDevice = '" + EscapeSql(DeviceID) + "'  ;") == SolConst._SMALL_JOURNEE)
            {
                return "PETITE JOURNÉE";

            }
            else
            {
                return "GROSSE JOURNÉE";
            }
        }


        /// <summary>
        /// Two-step upsert: a COUNT for the device chooses between an UPDATE of the existing row
        /// and an INSERT of a new one, and the bool from the chosen write is returned. The Map*
        /// methods below follow the same shape.
        /// </summary>
        public static bool MapDeviceToTypeJournee(string DeviceID, string TypeJournee)
        {

            //trying update...
            if (SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM DeviceMapping  WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;") > 0)
            {
                return SQLQuery.FnExecUpdateQuery("UPDATE DeviceMapping set TypeJournee='" + EscapeSql(TypeJournee) + "' WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;");
            }
            else // trying insert.
            {
                // A new row gets NULL for ID and '0' for IDEmployee and IDMainPos, so the row
                // starts with those placeholders rather than leaving the columns out.
                return SQLQuery.FnExecUpdateQuery("INSERT INTO `DeviceMapping` (`ID`, `IDDevice`, `IDEmployee`, `IDMainPos` , `TypeJournee`  ) VALUES (NULL, '" + EscapeSql(DeviceID) + "', '0', '0' , '" + EscapeSql(TypeJournee) + "' ); ");
            }
  
        }


        public static bool MapDeviceToPOS(string DeviceID, int POSID)
        {

            //trying update...
            if (SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM DeviceMapping  WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;") > 0)
            {
                // POSID is an int, so it is concatenated without escaping and still quoted; for
                // example, 7 produces IDMainPos='7'.
                return SQLQuery.FnExecUpdateQuery("UPDATE DeviceMapping set IDMainPos='" + POSID + "' WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;");
            }
            else // trying insert.
            {
                // The insert path sets IDEmployee to '0' and IDMainPos to the given POS;
                // TypeJournee is not set.
                return SQLQuery.FnExecUpdateQuery("INSERT INTO `DeviceMapping` (`ID`, `IDDevice`, `IDEmployee`, `IDMainPos`) VALUES (NULL, '" + EscapeSql(DeviceID) + "', '0', '" + POSID + "');");
            }
        }


        public static bool MapDeviceToPOSPertesEtCasses(string DeviceID, int POSID)
        {
            //trying update...
            if (SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM DeviceMapping  WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;") > 0)
            {
                // Writes the same POS to both IDMainPosPertesCasses and IDMainPos, so afterwards
                // getPOSIDForDevice returns that POS too. The insert below does the same.
                return SQLQuery.FnExecUpdateQuery("UPDATE DeviceMapping set IDMainPosPertesCasses='" + POSID + "',  IDMainPos='"+POSID+"'  WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;");
            }
            else // trying insert.
            {
                return SQLQuery.FnExecUpdateQuery("INSERT INTO `DeviceMapping` (`ID`, `IDDevice`, `IDEmployee`, `IDMainPos` , `IDMainPosPertesCasses`) VALUES (NULL, '" + EscapeSql(DeviceID) + "', '0', '" + POSID + "', '" + POSID + "');");
            }


        }

        public static bool MapDeviceToPOSStockCommander(string DeviceID, int POSID)
        {

            //trying update...
            if (SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM DeviceMapping  WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;") > 0)
            {
                // Same double write as the PertesEtCasses mapper: IDMainPosStockCommander and
                // IDMainPos both receive POSID.
                return SQLQuery.FnExecUpdateQuery("UPDATE DeviceMapping set IDMainPosStockCommander='" + POSID + "',  IDMainPos='" + POSID + "'  WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;");
            }
            else // trying insert.
            {
                return SQLQuery.FnExecUpdateQuery("INSERT INTO `DeviceMapping` (`ID`, `IDDevice`, `IDEmployee`, `IDMainPos` , `IDMainPosStockCommander`) VALUES (NULL, '" + EscapeSql(DeviceID) + "', '0', '" + POSID + "', '" + POSID + "');");
            }


        }

        public static bool MapDeviceToPOSMyBadging(string DeviceID, int POSID)
        {
            //trying update...
            if (SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM DeviceMapping  WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;") > 0)
            {
                // IDMainPosMyBadging and IDMainPos both receive POSID, so mapping a device for
                // badging also moves its main POS.
                return SQLQuery.FnExecUpdateQuery("UPDATE DeviceMapping set IDMainPosMyBadging='" + POSID + "',  IDMainPos='" + POSID + "'  WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;");
            }
            else // trying insert.
            {
                return SQLQuery.FnExecUpdateQuery("INSERT INTO `DeviceMapping` (`ID`, `IDDevice`, `IDEmployee`, `IDMainPos` , `IDMainPosMyBadging`) VALUES (NULL, '" + EscapeSql(DeviceID) + "', '0', '" + POSID + "', '" + POSID + "');");
            }


        }



        // for DEMO OF SOLUTION.... 
        //*************************************************



        public static string getBarCodeForDevice(string DeviceID)
        {

            // Returns the BarCode column through the one-record helper, not the ID helper that the
            // POS lookups use.
            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT DeviceMapping.BarCode FROM DeviceMapping WHERE DeviceMapping.IDDevice = '" + EscapeSql(DeviceID) + "'  ;");
        }

        public static string getBarCodeRecetteLotForDevice(string DeviceID,string idx)
        {
            // Strips every non-digit from idx and treats null as empty, because idx becomes part
            // of a column name rather than a quoted value. "2" selects BarCodeRecetteLot2, "a3"
            // selects BarCodeRecetteLot3, and "" or null selects BarCodeRecetteLot.
            idx = new string((idx ?? "").Where(char.IsDigit).ToArray());

            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT DeviceMapping.BarCodeRecetteLot"+ idx +" FROM DeviceMapping WHERE DeviceMapping.IDDevice = '" + EscapeSql(DeviceID) + "'  ;");
        }

        public static bool MapDeviceToBarCode(string DeviceID, string barcode)
        {

            //trying update...
            if (SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM DeviceMapping  WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;") > 0)
            {
                return SQLQuery.FnExecUpdateQuery("UPDATE DeviceMapping set barcode='" + EscapeSql(barcode) + "' WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;");
            }
            else // trying insert.
            {
                // A new row gets '0' in IDEmployee, IDMainPos and IDMainPosStockCommander, besides
                // the barcode.
                return SQLQuery.FnExecUpdateQuery("INSERT INTO `DeviceMapping` (`ID`, `IDDevice`, `IDEmployee`, `IDMainPos`, `IDMainPosStockCommander`,   `BarCode`  ) VALUES (NULL, '" + EscapeSql(DeviceID) + "', '0', '0', '0','" + EscapeSql(barcode) + "');");
            }
        }

        /// <summary>
        /// Empties all three lot barcode slots, so MapDeviceToBarCodeRecetteLot starts filling
        /// again from BarCodeRecetteLot.
        /// </summary>
        public static bool ClearDeviceToBarCodeRecetteLot(string DeviceID)
        {
            // for RESET ALL : CLEAR DATA BARCODE
            string barCode = "";

            //trying update...
            if (SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM DeviceMapping  WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;") > 0)
            {
                // The three UPDATEs are joined with &&, so a false from one skips the rest. The
                // method then returns false with the earlier slots already cleared.
                return SQLQuery.FnExecUpdateQuery("UPDATE DeviceMapping set BarCodeRecetteLot='" + barCode + "' WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;")
                 && SQLQuery.FnExecUpdateQuery("UPDATE DeviceMapping set BarCodeRecetteLot2='" + barCode + "' WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;")
                      && SQLQuery.FnExecUpdateQuery("UPDATE DeviceMapping set BarCodeRecetteLot3='" + barCode + "' WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;");
            }
            else // trying insert.
            {
                // With no row yet, a row is inserted with empty BarCode and BarCodeRecetteLot;
                // slots 2 and 3 are not listed in the insert.
                return SQLQuery.FnExecUpdateQuery("INSERT INTO `DeviceMapping` (`ID`, `IDDevice`, `IDEmployee`, `IDMainPos`, `IDMainPosStockCommander`,   `BarCode`, `BarCodeRecetteLot`  ) VALUES (NULL, '" + EscapeSql(DeviceID) + "', '0', '0', '0','" + barCode + "','" + barCode + "');");
            }
        }

        /// <summary>
        /// Stores barcode in the first of three slots that reads back as an empty string, checking
        /// BarCodeRecetteLot, then BarCodeRecetteLot2, then BarCodeRecetteLot3, with one query
        /// each. For example, with slot 1 filled and slot 2 empty, the second check passes and the
        /// barcode goes into BarCodeRecetteLot2.
        /// </summary>
        public static bool MapDeviceToBarCodeRecetteLot(string DeviceID, string barcode)
        {

            //trying update...
            if (SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM DeviceMapping  WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;") > 0)
            {
                if (SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT BarCodeRecetteLot FROM DeviceMapping WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;") == "")
                {
                    return SQLQuery.FnExecUpdateQuery("UPDATE DeviceMapping set BarCodeRecetteLot='" + EscapeSql(barcode) + "' WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;");
                }
                else
                {
                    if (SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT BarCodeRecetteLot2 FROM DeviceMapping WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;") == "")
                    {
                        return SQLQuery.FnExecUpdateQuery("UPDATE DeviceMapping set BarCodeRecetteLot2='" + EscapeSql(barcode) + "' WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;");
                    }
                    else 
                    {
                        
                        if (SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT BarCodeRecetteLot3 FROM DeviceMapping WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;") == "")
                        {
                            return SQLQuery.FnExecUpdateQuery("UPDATE DeviceMapping set BarCodeRecetteLot3='" + EscapeSql(barcode) + "' WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;");
                        }

                    }

                }


                // Reached only when all three slots hold a non-empty value: nothing is written and
                // false is returned.
                return false;

            }
            else // trying insert.
            {
                // With no row, the barcode is written to both BarCode and BarCodeRecetteLot, so
                // the new row starts with slot 1 already filled.
                return SQLQuery.FnExecUpdateQuery("INSERT INTO `DeviceMapping` (`ID`, `IDDevice`, `IDEmployee`, `IDMainPos`, `IDMainPosStockCommander`,   `BarCode`, `BarCodeRecetteLot`  ) VALUES (NULL, '" + EscapeSql(DeviceID) + "', '0', '0', '0','" + EscapeSql(barcode) + "','" + EscapeSql(barcode) + "');");
            }
        }


        public static bool MapDeviceToBarCodeOnlyOneRecetteLot(string DeviceID, string barcode)
        {

            //trying update...
            if (SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM DeviceMapping  WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;") > 0)
            {
                
                    // Always overwrites slot 1, whatever it held, and leaves BarCodeRecetteLot2
                    // and 3 untouched. MapDeviceToBarCodeRecetteLot instead fills the next empty
                    // slot.
                    return SQLQuery.FnExecUpdateQuery("UPDATE DeviceMapping set BarCodeRecetteLot='" + EscapeSql(barcode) + "' WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;");
                

            }
            else // trying insert.
            {
                // This insert path is the same as MapDeviceToBarCodeRecetteLot's.
                return SQLQuery.FnExecUpdateQuery("INSERT INTO `DeviceMapping` (`ID`, `IDDevice`, `IDEmployee`, `IDMainPos`, `IDMainPosStockCommander`,   `BarCode`, `BarCodeRecetteLot`  ) VALUES (NULL, '" + EscapeSql(DeviceID) + "', '0', '0', '0','" + EscapeSql(barcode) + "','" + EscapeSql(barcode) + "');");
            }
        }




        public static string getEmployeeIDForDevice(string DeviceID)
        {

            // Joins Employee on DeviceMapping.IDEmployee. A device still holding the '0'
            // placeholder from the insert paths yields an ID only if an Employee row with that ID
            // exists.
            return SQLQuery.FnExecSelectIDQuery("SELECT Employee.ID from Employee, DeviceMapping WHERE DeviceMapping.IDDevice = '" + EscapeSql(DeviceID) + "' AND Employee.ID=DeviceMapping.IDEmployee ;");
        }

        public static string getEmployeeForDevice(string DeviceID)
        {


            // Selects Prenom and Nom and replaces every '|' and ';' in the helper's text with a
            // space, so the two columns come back as one space-separated string.
            return SQLQuery.FnExecSelectQuery("SELECT Employee.Prenom, Employee.Nom from Employee, DeviceMapping WHERE DeviceMapping.IDDevice = '" + EscapeSql(DeviceID) + "' AND Employee.ID=DeviceMapping.IDEmployee ;").Replace("|", " ").Replace(";", " ");
        }



        public static bool mapDeviceToEmployee(string DeviceID, string EmployeeID)
        {

            // An empty EmployeeID returns false before any query runs. Null is not caught here; it
            // reaches the write as an empty literal.
            if (EmployeeID == "")
            {
                return false;
            }

            //trying update...
            if (SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM DeviceMapping  WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;") > 0)
            {
                return SQLQuery.FnExecUpdateQuery("UPDATE DeviceMapping set IDEmployee='" + EscapeSql(EmployeeID) + "' WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;");
            }
            else // trying insert.
            {
                // Unlike the other insert paths, this one goes through FnExecInsertQuery and sets
                // only IDDevice and IDEmployee.
                return SQLQuery.FnExecInsertQuery("INSERT INTO `DeviceMapping` (`ID`, `IDDevice`, `IDEmployee`) VALUES (NULL, '" + EscapeSql(DeviceID) + "', '" + EscapeSql(EmployeeID) + "');");
            }
          
        }

        public static string getArticleCmdIDForDevice(string DeviceID)
        {

            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT DeviceMapping.IDArticleCmd FROM DeviceMapping WHERE DeviceMapping.IDDevice = '" + EscapeSql(DeviceID) + "'  ;");
        }

        // CHOIX PRODUIT PRINCIPAL

        public static bool MapDeviceToIDArticle(string DeviceID, string IDArticleCmd,string POSID)
        {

            //trying update...
            if (SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM DeviceMapping  WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;") > 0)
            {
                // POSID is used only when a row has to be inserted; an existing row keeps its
                // IDMainPos and only IDArticleCmd changes.
                return SQLQuery.FnExecUpdateQuery("UPDATE DeviceMapping set IDArticleCmd='" + EscapeSql(IDArticleCmd) + "' WHERE DeviceMapping.IDDevice='" + EscapeSql(DeviceID) + "' ;");
            }
            else // trying insert.
            {
                // On insert, the string POSID is escaped and stored as IDMainPos, and IDEmployee
                // gets '0'.
                return SQLQuery.FnExecUpdateQuery("INSERT INTO `DeviceMapping` (`ID`, `IDDevice`, `IDEmployee`, `IDMainPos` , `IDArticleCmd`) VALUES (NULL, '" + EscapeSql(DeviceID) + "', '0', '" + EscapeSql(POSID) + "', '" + EscapeSql(IDArticleCmd) + "');");
            }   
               
            
        }

    }
}
