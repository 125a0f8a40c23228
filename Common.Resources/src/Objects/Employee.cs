/*
 * Holds an employee's identifiers, first and last name, badge barcode and main point-of-sale ID,
 * and prints a badge label for that employee. PrintBarCode builds a ZPL label from the names and
 * the barcode. It then finds the printer through DeviceMappingManager: the device's Android serial
 * gives its POS ID, and that POS with the small-label type gives the printer host.
 */
using System;
using Android.OS;

using Common.Resources.Common;
using Common.Resources.Managers;

namespace Common.Resources.Objects
{
    public class Employee
    {
        private string DBID;
        private string EZHID;
        private string prenom;
        private string nom;
        private string barcode;
        private string IDMainPos;

        public Employee(string DBID,string EZHID, string p, string n,string barcode, string IDMainPos)
        {
            this.DBID = DBID;
            this.EZHID = EZHID;
            this.prenom = p;
            this.nom = n;
            this.barcode = barcode;
            this.IDMainPos = IDMainPos;
        }

        /// <summary>
        /// Leaves barcode and IDMainPos null. PrintBarCode then prints an empty barcode field,
        /// because concatenating null yields an empty string.
        /// </summary>
        public Employee(string DBID, string EZHID, string p, string n)
        {
            this.DBID = DBID;
            this.EZHID = EZHID;
            this.prenom = p;
            this.nom = n;
        }

        public string GetEZHID()
        {
            return EZHID;
        }

        public string getDBID()
        {
            return DBID;
        }
        
        public override string ToString()
        {
            return prenom + " " + nom;
        }

        public string getMainPos()
        {
            return IDMainPos;
        }


        /// <summary>
        /// Returns false only when sending throws. nom and prenom must be non-null, because ToUpper
        /// runs before the try block. The label shows the upper-cased last name at y 20, the first
        /// name at y 70, and a Code 128 barcode 150 dots high at y 110.
        /// </summary>
        public Boolean PrintBarCode()
        {

                String ZPL_TO_PRINT = "^XA\r\n" +
     "                                    ^CI28\r\n" +
         "                                    ^FWN\r\n" +
         "                                    ^FX Top section :  name\r\n" +
         "                                    ^CF0,40\r\n" +
         "                                    ^FO150,20^FD"+nom.ToUpper()+"^FS\r\n" +
         "                                    ^FO150,70^FD"+prenom.ToUpper()+"^FS\r\n" +
     " \r\n" +
         "                                    ^FX Third section with barcode.\r\n" +
         "                                    ^BY3,2,150\r\n" +
         "                                    ^FO150,110^BC^FD"+barcode+"^FS\r\n\r\n" +

    "                            \r\n\r\n" +
    "                                    ^XZ\r\n" +
    "                                    ";
            try
            {
                global::Common.Resources.Common.SendZPLToPrinter.SendZPLtoPrinter(ZPL_TO_PRINT, DeviceMappingManager.getPrinterHostNamePerPOSAndType(DeviceMappingManager.getPOSIDForDevice(Android.OS.Build.Serial), SolConst._SMALL_ETIQ));
            }
            catch (Exception e)
            {
                return false;
            }

            // Reached only after a successful send, so the console shows only labels that were
            // handed to the printer.
            System.Console.WriteLine(ZPL_TO_PRINT);

            return true;
        }
    }
}
