/*
 * Links a supplier to a date under a database ID and a barcode, and prints a label for it.
 * ToString and the label both show the supplier name, which comes from the five-argument
 * constructor or from setFournisseurName. PrintBarCode sends the ZPL to the large-label printer
 * mapped to this device's POS.
 */
using System;
using Android.OS;

using Common.Resources.Common;


namespace Common.Resources.Objects
{
    public class TracingFournisseurDate
    {
        private string DBID;
        private string IDFournisseur;
        private DateTime date;
        private string barcode;
        /// <summary>
        /// Defaults to an empty string, so ToString and the ToUpper call in PrintBarCode still work
        /// when the four-argument constructor leaves the name unset.
        /// </summary>
        String fournisseurName = "";


        public TracingFournisseurDate(string DBID, string IDFournisseur, DateTime date,string barcode)
        {
            this.DBID = DBID;
            this.IDFournisseur = IDFournisseur;
            this.date =date;
            this.barcode = barcode;
        }
        public TracingFournisseurDate(string DBID, string IDFournisseur, DateTime date, string barcode,String fournisseurName)
        {
            this.DBID = DBID;
            this.IDFournisseur = IDFournisseur;
            this.date = date;
            this.barcode = barcode;
            this.fournisseurName = fournisseurName;
        }



        public string getbarcode()
        {
            return barcode;
        }

        public string getDBID()
        {
            return DBID;
        }

        public override string ToString()
        {
            // The date shows as yyyy-MM-dd here but as dd/MM/yyyy on the printed label.
            return fournisseurName +" - "+ date.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Prints the upper-cased supplier name at y 20, the date at y 70 and a Code 128 barcode at
        /// y 110. Returns false only when the send throws.
        /// </summary>
        public Boolean PrintBarCode()
        {

                String ZPL_TO_PRINT = "^XA\r\n" +
     "                                    ^CI28\r\n" +
         "                                    ^FWN\r\n" +
         "                                    ^FX Top section :  name\r\n" +
         "                                    ^CF0,40\r\n" +
         "                                    ^FO150,20^FD"+fournisseurName.ToUpper()+"^FS\r\n" +
         "                                    ^FO150,70^FD"+date.ToString("dd/MM/yyyy")+"^FS\r\n" +
     " \r\n" +
         "                                    ^FX Third section with barcode.\r\n" +
         "                                    ^BY3,2,150\r\n" +
         "                                    ^FO150,110^BC^FD"+barcode+"^FS\r\n\r\n" +

    "                            \r\n\r\n" +
    "                                    ^XZ\r\n" +
    "                                    ";
            try
            {
                global::Common.Resources.Common.SendZPLToPrinter.SendZPLtoPrinter(ZPL_TO_PRINT, DeviceMappingManager.getPrinterHostNamePerPOSAndType(DeviceMappingManager.getPOSIDForDevice(Android.OS.Build.Serial), SolConst._BIG_ETIQ));
            }
            catch (Exception e)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Changes only the date held in memory; nothing in this class writes it back to the
        /// database.
        /// </summary>
        public void setDate(DateTime dt)
        {
            date = dt;
        }

        public DateTime GetDate()
        {
            return date;
        }
        
        public void setFournisseurName(string v)
        {
            this.fournisseurName = v;
        }

        public string getIDFournisseur()
        {
            return IDFournisseur;
        }
    }
}
