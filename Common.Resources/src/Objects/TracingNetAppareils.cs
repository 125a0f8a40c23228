/*
 * Describes a piece of equipment to be cleaned, with its name, barcode, cleaning frequency and POS
 * id, and prints ZPL labels for it. PrintBarCode lets the caller choose the label type that
 * selects the printer, and writes the ZPL to the console only in debug mode. ToPrint prints a
 * cleaning label with the employee and the current date and time on the small-label printer. It
 * writes the ZPL to the console after every successful send. Both methods return false if
 * resolving the printer or sending fails.
 */
using Common.Resources.Common;
using System;

namespace Common.Resources.Objects
{
    public class TracingNetAppareils
    {
        string ID;
        string NomAppareil;
        string DBIDPos;
        string CodeBarre;
        /// <summary>
        /// Printed after "NET/SEM:" on the barcode label.
        /// </summary>
        int FreqNett;
        public TracingNetAppareils(string ID, string NomAppareil, string CodeBarre, int FreqNett,string DBIDPos)
        {
            this.ID = ID;
            this.NomAppareil = NomAppareil;
            this.CodeBarre = CodeBarre;
            this.FreqNett = FreqNett;
            this.DBIDPos = DBIDPos;
        }
        
        public override string ToString()
        {
            return this.NomAppareil;
        }

        public int GetFreqNett()
        {
            return this.FreqNett;
        }

        public string GetID()
        {
            return this.ID;
        }

        public bool PrintBarCode(string etiqType)
        {
            // Layout: name at the top, a separator, a Code 128 barcode, a second separator, then
            // the frequency line.
            string strzpl = @"^XA
                                    ^CI28
                                    ^FX Top section : Appareil name
                                    ^CF0,80
                                    ^FO200,20^FD"
                                    + this.NomAppareil +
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
                                    ^FO200,330^FDNET/SEM: " + this.FreqNett + @"^FS

                                    ^XZ
                                    ";

            try
            {
                // etiqType goes to the printer lookup together with the POS mapped to this
                // device's Android serial, so the caller decides which printer receives the label.
                SendZPLToPrinter.SendZPLtoPrinter(strzpl, DeviceMappingManager.getPrinterHostNamePerPOSAndType(DeviceMappingManager.getPOSIDForDevice(Android.OS.Build.Serial), etiqType));
            }
            catch (Exception)
            {
                return false;
            }
            // The ZPL is written out only when settingMgr reports debug mode, and only after a
            // successful send.
            if (settingMgr.getDebugMode()) {
                Console.WriteLine(strzpl);
            }
            

            return true;
        }

        public bool ToPrint(int QTE, string employeeName)
        {
            string Date;
            DateTime now = DateTime.Now;
            // The weekday name follows the current culture; the cleaning time is printed to the
            // minute.
            Date = now.ToString("dddd dd/MM/yy HH:mm");

            string Nextdate;
            now = DateTime.Now;
            now = now.AddDays(this.FreqNett);
            Nextdate = now.ToString("dd/MM/yy HH:mm");

            var strzpl = @"^XA
                                    ^CI28
                                    ^FX Top section : Article name
                                    ^CF0,80
                                    ^FO200,20^FD" + NomAppareil + @"^FS
                                    ^FX Horizontal line
                                    ^FO150,80^GB500,1,3^FS
                                    ^FX Second section details.
                                    ^CFA,30
                                    ^FO150,120^FD" + employeeName + @"^FS
                                    ^FO150,160^FDNettoyé:" + Date + @"^FS
 
                                     ^FX Horizontal line
                                    ^FO150,300^GB500,1,3^FS


                                    ^XZ
                                    ";

            try
            {
                // Unlike PrintBarCode, this always targets the small-label printer type.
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
