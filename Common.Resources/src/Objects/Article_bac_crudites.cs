/*
 * Describes a raw-vegetable tray article with a name, barcode, shelf life in days (DLC) and POS
 * id, and prints two kinds of ZPL labels for it on the small-label printer mapped to the current
 * device. PrintBarCode prints the name, barcode and DLC day count. ToPrint prints a preparation
 * label with the employee, the current date and time, the expiry date derived from DLC and a
 * quantity. Both return false when resolving the printer or sending fails, and write the ZPL to
 * the console only after a successful send.
 */
using Common.Resources.Common;
using System;

namespace Common.Resources.Objects
{
    public class Article_bac_crudites
    {
        string ID;
        string Nom;
        string DBIDPos;
        string CodeBarre;
        /// <summary>
        /// Shelf life in days; PrintBarCode prints it as a plain number and ToPrint adds it to the
        /// current date.
        /// </summary>
        int DLC;
        public Article_bac_crudites(string ID, string Nom, string CodeBarre, int DLC,string DBIDPos)
        {
            this.ID = ID;
            this.Nom = Nom;
            this.CodeBarre = CodeBarre;
            this.DLC = DLC;
            this.DBIDPos = DBIDPos;
        }
        
        public override string ToString()
        {
            return this.Nom;
        }


        public int GetDLC()
        {
            return this.DLC;
        }

        public string GetID()
        {
            return this.ID;
        }

        public bool PrintBarCode()
        {
            // Above and below the barcode, ^GB500,1,3 draws 500-dot separator lines; the DLC
            // appears as a bare day count, e.g. "DLC 3".
            string strzpl = @"^XA
                                    ^CI28
                                    ^FX Top section : Article name
                                    ^CF0,80
                                    ^FO200,20^FD"
                                    + this.Nom +
                                    @"^FS

                                    ^FX Horizontal line
                                    ^FO150,80^GB500,1,3^FS

                                  
                                    ^FX Third section with barcode.
                                    ^BY3,2,150
                                    ^FO150,100^BC^FD"
                                    + this.CodeBarre +
                                    @"^FS


                                    ^FX Horizontal line
                                    ^FO150,320^GB500,1,3^FS

                                    ^FX Second section details.
                                    ^CFA,40
                                    ^FO200,330^FDDLC "+ this.DLC + @"^FS

                                    ^XZ
                                    ";

            try
            {
                SendZPLToPrinter.SendZPLtoPrinter(strzpl, DeviceMappingManager.getPrinterHostNamePerPOSAndType(DeviceMappingManager.getPOSIDForDevice(Android.OS.Build.Serial), SolConst._SMALL_ETIQ));
            }
            catch (Exception)
            {
                return false;
            }
            Console.WriteLine(strzpl);

            return true;
        }


        public bool ToPrint(int QTE, string employeeName)
        {
            string Date;
            DateTime now = DateTime.Now;
            // dddd gives the weekday name in the current culture, followed by the date and the
            // time to the minute.
            Date = now.ToString("dddd dd/MM/yy HH:mm");

            string DLC;
            // The expiry date is now plus DLC days, e.g. a DLC of 3 prints the date three days
            // ahead; the format drops the time of day.
            now = DateTime.Now;
            now = now.AddDays(this.DLC);
            DLC = now.ToString("dd/MM/yy");

            var strzpl = @"^XA
                                    ^CI28
                                    ^FX Top section : Article name
                                    ^CF0,80
                                    ^FO200,20^FD" + Nom + @"^FS
                                    ^FX Horizontal line
                                    ^FO150,80^GB500,1,3^FS
                                    ^FX Second section details.
                                    ^CFA,30
                                    ^FO150,120^FD" + employeeName + @"^FS
                                    ^FO150,160^FDPréparé:" + Date + @"^FS
                                    ^FO150,200^FDDLC    :" + DLC + @"^FS

                                     ^FO150,240^FDQTE:" + QTE + @"^FS
                                    ^FX Horizontal line
                                    ^FO150,300^GB500,1,3^FS


                                    ^XZ
                                    ";

            try
            {
                // Uses the same small-label printer lookup as PrintBarCode; a failure here returns
                // false before anything is written to the console.
                SendZPLToPrinter.SendZPLtoPrinter(strzpl, DeviceMappingManager.getPrinterHostNamePerPOSAndType(DeviceMappingManager.getPOSIDForDevice(Android.OS.Build.Serial), SolConst._SMALL_ETIQ));
            }
            catch (Exception)
            {
                return false;
            }
            
            Console.WriteLine(strzpl);
            return true;
        }
    }
}
