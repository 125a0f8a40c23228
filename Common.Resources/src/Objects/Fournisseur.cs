/*
 * Holds a supplier's database ID, name, contact details and barcode, and prints a supplier label.
 * PrintBarCode lays out the upper-cased name and a Code 128 barcode in ZPL. It sends the label to
 * the printer mapped to this device's POS for the printer type the caller passes.
 */
using System;
using Android.OS;

using Common.Resources.Common;

namespace Common.Resources.Objects
{
    public class Fournisseur
    {
        private string DBID;
        private string name;
        private string tel;
        private string fax;
        private string mail;
        private string barcode;

        public Fournisseur(string DBID, string name, string tel, string fax, string mail, string barcode)
        {
            this.DBID = DBID;
            this.name = name;
            this.tel = tel;
            this.fax = fax;
            this.mail = mail;
            this.barcode = barcode;
        }



        public string getDBID()
        {
            return DBID;
        }

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// typePrinter chooses which printer of the device's POS gets the label, unlike the fixed
        /// label types used by the employee and supplier-date labels. Returns false only when the
        /// send throws. name must be non-null, because ToUpper runs outside the try block.
        /// </summary>
        public Boolean PrintBarCode(String typePrinter)
        {

                // The second text line at y 70 holds only spaces, which keeps the same layout as
                // the two-line employee label.
                String ZPL_TO_PRINT = "^XA\r\n" +
     "                                    ^CI28\r\n" +
         "                                    ^FWN\r\n" +
         "                                    ^FX Top section :  name\r\n" +
         "                                    ^CF0,40\r\n" +
         "                                    ^FO150,20^FD"+name.ToUpper()+"^FS\r\n" +
         "                                    ^FO150,70^FD        ^FS\r\n" +
     " \r\n" +
         "                                    ^FX Third section with barcode.\r\n" +
         "                                    ^BY3,2,150\r\n" +
         "                                    ^FO150,110^BC^FD"+barcode+"^FS\r\n\r\n" +

    "                            \r\n\r\n" +
    "                                    ^XZ\r\n" +
    "                                    ";
            try
            {
                global::Common.Resources.Common.SendZPLToPrinter.SendZPLtoPrinter(ZPL_TO_PRINT, DeviceMappingManager.getPrinterHostNamePerPOSAndType(DeviceMappingManager.getPOSIDForDevice(Android.OS.Build.Serial), typePrinter));
            }
            catch (Exception e)
            {
                return false;
            }

            return true;
        }


    }
}
