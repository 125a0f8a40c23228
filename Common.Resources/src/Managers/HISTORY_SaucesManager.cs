/*
 * Prints a day's sauce preparation list as ZPL labels and recalculates how much of each sauce to
 * prepare. PrintCurrentDay reads the NombreAPreparer values that FnRecalculateAPreparer writes
 * into HISTORY_Sauces, so recalculating before printing gives up-to-date quantities. Printing
 * starts a new label for each sauce location. The printer is found from this device's serial
 * number, through its outlet, to that outlet's small-label printer.
 */
using Common.Resources.Common;
using Common.Resources.Objects;
using System;
using System.Collections.Generic;

namespace Common.Resources.Managers
{
    public static class HISTORY_SaucesManager
    {
        public static bool PrintCurrentDay(DateTime day, string IDMainPOS)
        {

            // Rows are ordered by location and then by Ordre, so all sauces of one location are
            // consecutive and each location prints as one uninterrupted label.
            string resultHISTORYSauce = SQLQuery.FnExecSelectQuery("SELECT SauceLocation.Location, SauceArticle.Libelle, HISTORY_Sauces.NombreAPreparer  FROM SauceArticle, SauceLocation, HISTORY_Sauces WHERE SauceLocation.ID = SauceArticle.IDLocation AND HISTORY_Sauces.IDSauceArticle=SauceArticle.ID AND HISTORY_Sauces.DateCreation='" + day.ToString("yyyy-MM-dd") + "' AND SauceArticle.IDMainPOS='" + SqlText.Escape(IDMainPOS) + "' AND SauceArticle.Active='1' ORDER BY SauceArticle.IDLocation, SauceArticle.Ordre ;");
            if (resultHISTORYSauce == "")
            {
                return false;
            }

            // One row ends with each ';', so the number of removed ';' characters is the row
            // count.
            int qte = (resultHISTORYSauce.Length - resultHISTORYSauce.Replace(";", "").Length) / ";".Length;

            // These are dot coordinates. The running y is the first ^FO value and moves 30 per
            // printed line. With ^FWB rotating fields, successive lines step across the label.
            int y_label = 120;
            int y = 10 + y_label;
            int y_column_first = y;
            int x = 40;


            // Each label opens with ^XA, then ^FWB for rotated fields and ^CI28 for UTF-8 text.
            string _printingtext = "^XA                                     \r\n                                    ^FWB\r\n                                    ^CI28\r\n                                    ";

            string currentLocation = "";
            for (int i = 0; i < qte; i++)
            {
                // Every location change after the first closes one label and opens another.
                string newLocation = resultHISTORYSauce.Split(';')[i].Split('|')[0].PadRight(10);
                // Padding makes every location at least 10 characters, so the first row never
                // equals the initial empty currentLocation and always prints a title.
                if (newLocation != currentLocation)
                {
                    if (currentLocation != "")
                    {
                        _printingtext += "^XZ  ";
                        _printingtext += "^XA                                     \r\n                                    ^FWB\r\n                                    ^CI28\r\n                                    ";
                        // The new label restarts at y 130, since y_label is 120 plus 10.
                        y = y_column_first;
                    }

                    currentLocation = newLocation;
                    // The location title uses font 0 at size 24 at (y, 160), where 160 is y_label
                    // plus x. The lines that follow switch to font A at size 22.
                    _printingtext += " ^CF0,24\r\n                                    ^FO" + y + "," + (y_label + x).ToString() + "^FD" + newLocation + " ^FS \r\n                                    ^CFA,22";
                    y = y + 30;

                }
                // The name is padded and then cut to exactly 15 characters, and the quantity is
                // padded to 3, so the "[ ]" tick boxes line up in one column.
                string _SauceLibelle = resultHISTORYSauce.Split(';')[i].Split('|')[1].PadRight(15).Substring(0, 15) + ":";
                string _SauceQTE = resultHISTORYSauce.Split(';')[i].Split('|')[2].PadRight(3);

                string _startcoche = "[ ]";
                _printingtext += "^FO" + y + "," + x + " ^FD" + _SauceLibelle + _SauceQTE + _startcoche + " ^FS ";

                y = y +30;
            }

            // Orientation is set back to normal before the final ^XZ closes the last open label.
            _printingtext += "^FWN\r\n                    ^XZ  ";

                try
                {
                    // Any exception from the printer lookup or the send makes the method return
                    // false. The text is written to the console only after a successful send.
                    SendZPLToPrinter.SendZPLtoPrinter(_printingtext, DeviceMappingManager.getPrinterHostNamePerPOSAndType(DeviceMappingManager.getPOSIDForDevice(Android.OS.Build.Serial), SolConst._SMALL_ETIQ)); 
                }
                catch (Exception)
                {
                    return false;
                }
                Console.WriteLine(_printingtext);
               

            return true;

        }

        public static bool FnRecalculateAPreparer(DateTime day, string typeDay, string IDMainPOS)
        {
            List<Article_Sauce> lstArticle_Sauce = new List<Article_Sauce>();

            // The sauce list comes back as ';'-ended rows whose first field is the ID, and each ID
            // is loaded in a separate lookup.
            string IDsAvailable = Article_Sauce_Manager.getListArticle_Sauce();

            for (int i = 0; i < IDsAvailable.Length - IDsAvailable.Replace(";", "").Length; i++)
            {
                lstArticle_Sauce.Add(Article_Sauce_Manager.GetArticle_SauceForID(IDsAvailable.Split(';')[i].Split('|')[0]));// On parcourt les ID
            }

            string _recalculation = "";

                    // The day type picks the target column: QTESmall for a small day, QTEBig for a
                    // big day. For example, a target of 12 with 5 in stock gives 7 to prepare, and
                    // 15 in stock gives -3.
                    if (typeDay == SolConst._SMALL_JOURNEE)
                    {
                        _recalculation = "UPDATE HISTORY_Sauces, SauceArticle SET HISTORY_Sauces.NombreAPreparer = SauceArticle.QTESmall - HISTORY_Sauces.NombreStock WHERE HISTORY_Sauces.DateCreation = '" + day.ToString("yyyy-MM-dd") + "' AND HISTORY_Sauces.IDSauceArticle = SauceArticle.ID AND SauceArticle.IDMainPOS='" + SqlText.Escape(IDMainPOS) + "' ;";
                    }
                    else if (typeDay == SolConst._BIG_JOURNEE)
                    {
                        _recalculation = "UPDATE HISTORY_Sauces, SauceArticle SET HISTORY_Sauces.NombreAPreparer = SauceArticle.QTEBig - HISTORY_Sauces.NombreStock WHERE HISTORY_Sauces.DateCreation = '" + day.ToString("yyyy-MM-dd") + "' AND HISTORY_Sauces.IDSauceArticle = SauceArticle.ID AND SauceArticle.IDMainPOS='" + SqlText.Escape(IDMainPOS) + "' ;";
                    }

            if (SQLQuery.FnExecUpdateQuery(_recalculation))
            {
                // Negative results such as -3 are clamped to 0. This clamp filters only on the
                // date, so it applies to every outlet's rows for that day.
                _recalculation = "UPDATE HISTORY_Sauces SET HISTORY_Sauces.NombreAPreparer = '0' WHERE HISTORY_Sauces.DateCreation = '" + day.ToString("yyyy-MM-dd") + "' AND HISTORY_Sauces.NombreAPreparer<'0';";
                if (SQLQuery.FnExecUpdateQuery(_recalculation))
                {
                    return true;
                }
                else return false;

            }
            else return false;



        }
    }
}
