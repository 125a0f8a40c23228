/*
 * Creates and reads TracingFournisseurDate rows, each tying a supplier to a scan date and a
 * generated barcode. Creation gets the supplier ID from the supplier's barcode through
 * FournisseurManager and writes the date as yyyy-MM-dd. It then re-reads the new row by ID, so the
 * returned object carries the joined supplier name. The object readers split the first row on '|'
 * and return null when the query yields no text.
 */
using System;

using Common.Resources.Common;
using Common.Resources.Objects;

namespace Common.Resources.Managers
{
    public static class TracingFournisseurDateManager
    {
        public static string GetFournisseurNameAndScanDateForIDTracingFournisseur(string DBID)
        {
            // Both separators turn into spaces, giving supplier name and scan date as one readable
            // string.
            return SQLQuery.FnExecSelectQuery("SELECT Article_cmd_Fournisseurs.NomFournisseur, TracingFournisseurDate.DateScan FROM Article_cmd_Fournisseurs,TracingFournisseurDate WHERE Article_cmd_Fournisseurs.ID=TracingFournisseurDate.IDFournisseur AND TracingFournisseurDate.ID='" + SqlText.Escape(DBID) + "'  ; ").Replace(";", " ").Replace("|", " ");
        }


        public static string GetFournisseurNameForIDTracingFournisseur(string DBID)
        {
            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT Article_cmd_Fournisseurs.NomFournisseur FROM Article_cmd_Fournisseurs,TracingFournisseurDate WHERE Article_cmd_Fournisseurs.ID=TracingFournisseurDate.IDFournisseur AND TracingFournisseurDate.ID='" + SqlText.Escape(DBID) + "'  ; ");
        }

        public static TracingFournisseurDate CreateNewTracingFournisseurDateForBarCodeAndDate(string barCodeFourn, DateTime dt)
        {
            // The barcode is derived from the supplier barcode followed by the date, so the same
            // supplier on the same day yields the same code.
            int DBID = SQLQuery.FnExecInsertQueryREturnID("INSERT INTO `TracingFournisseurDate` (`ID`, `IDFournisseur`, `DateScan`, `CodeBarre`) VALUES (NULL, '" + FournisseurManager.GetFornisseurIDForBarCode(barCodeFourn) + "', '" + dt.ToString("yyyy-MM-dd") + "', '" + GenerateBarCodeForTFD(barCodeFourn + dt.ToString("yyyy-MM-dd")) + "' );");

            // A zero ID is taken as a failed insert, so null is returned instead of re-reading.
            if (DBID == 0)
                return null;

            return GetTracingFournisseurForID(DBID);
        }


        public static TracingFournisseurDate GetTracingFournisseurForID(int DBID)
        {
            // This is an inner join, so a trace whose supplier row is absent from
            // Article_cmd_Fournisseurs yields no text and therefore null.
            string res = SQLQuery.FnExecSelectQuery("SELECT TracingFournisseurDate.ID, TracingFournisseurDate.IDFournisseur,TracingFournisseurDate.DateScan, TracingFournisseurDate.CodeBarre, Article_cmd_Fournisseurs.NomFournisseur   FROM TracingFournisseurDate , Article_cmd_Fournisseurs  WHERE TracingFournisseurDate.ID='" + DBID + "'  AND Article_cmd_Fournisseurs.ID=TracingFournisseurDate.IDFournisseur   ; ");

            if (res == "")
                return null;

            string dateScan = res.Split('|')[2];
            // DateScan is read by position as yyyy-MM-dd: characters 0–3 are the year, 5–6 the
            // month and 8–9 the day. Anything after them, such as a time part, is ignored.
            DateTime dt = new DateTime(int.Parse(dateScan.Substring(0, 4)), int.Parse(dateScan.Substring(5, 2)), int.Parse(dateScan.Substring(8, 2)));
            

            return new TracingFournisseurDate(res.Split('|')[0], res.Split('|')[1], dt, res.Split('|')[3], res.Split('|')[4]);
        }



        public static TracingFournisseurDate GetTracingFournisseurForBarCode(string CodeBarre)
        {

            string res = SQLQuery.FnExecSelectQuery("SELECT TracingFournisseurDate.ID, TracingFournisseurDate.IDFournisseur, TracingFournisseurDate.DateScan, TracingFournisseurDate.CodeBarre, Article_cmd_Fournisseurs.NomFournisseur  FROM TracingFournisseurDate, Article_cmd_Fournisseurs WHERE TracingFournisseurDate.CodeBarre='" + SqlText.Escape(CodeBarre) + "'  AND Article_cmd_Fournisseurs.ID=TracingFournisseurDate.IDFournisseur    ; ");

            if (res == "")
                return null;

            string dateScan = res.Split('|')[2];
            DateTime dt = new DateTime(int.Parse(dateScan.Substring(0, 4)), int.Parse(dateScan.Substring(5, 2)), int.Parse(dateScan.Substring(8, 2)));


            return new TracingFournisseurDate(res.Split('|')[0], res.Split('|')[1], dt, res.Split('|')[3], res.Split('|')[4]);
        }


        public static TracingFournisseurDate GetTracingFournisseurDateForBarCodeFournAndDate(String barCodeFourn, DateTime dt)
        {
            // DateScan is not selected here. The date passed in fills that field instead, which
            // moves the barcode and supplier name to columns 2 and 3.
            string res = SQLQuery.FnExecSelectQuery("SELECT TracingFournisseurDate.ID, TracingFournisseurDate.IDFournisseur, TracingFournisseurDate.CodeBarre, Article_cmd_Fournisseurs.NomFournisseur  FROM TracingFournisseurDate, Article_cmd_Fournisseurs WHERE TracingFournisseurDate.IDFournisseur='" + FournisseurManager.GetFornisseurIDForBarCode(barCodeFourn) + "' AND TracingFournisseurDate.DateScan='" + dt.ToString("yyyy-MM-dd") + "'  AND Article_cmd_Fournisseurs.ID=TracingFournisseurDate.IDFournisseur  ; ");

            if (res == "")
                return null;

            return new TracingFournisseurDate(res.Split('|')[0], res.Split('|')[1], dt, res.Split('|')[2], res.Split('|')[3]); 
        }

        public static TracingFournisseurDate GetFournisseurForBarCode(String barCode)
        {
            // There is no join with the supplier table, so the object is built without a supplier
            // name, using the four-argument constructor.
            string res = SQLQuery.FnExecSelectQuery("SELECT ID, IDFournisseur, DateScan, CodeBarre  FROM TracingFournisseurDate WHERE CodeBarre='" + SqlText.Escape(barCode) + "'  ; ");

            if (res == "")
                return null;

            string dateScan = res.Split('|')[2];

            DateTime dt = new DateTime(int.Parse(dateScan.Substring(0, 4)), int.Parse(dateScan.Substring(5, 2)), int.Parse(dateScan.Substring(8, 2)));

            return new TracingFournisseurDate(res.Split('|')[0], res.Split('|')[1], dt, res.Split('|')[3]);
        }

        public static string GetTracingFournisseurIDForBarCode(string barCodeScanned)
        {
            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT ID FROM TracingFournisseurDate WHERE CodeBarre='" + SqlText.Escape(barCodeScanned) + "'  ; ");
        }

        /// <summary>
        /// Keeps at most the first 13 characters of the CRC32-based code. A 15-character result is
        /// cut to 13, and a 10-character one is returned unchanged.
        /// </summary>
        public static String GenerateBarCodeForTFD(string s)
        {
            string barCode = GenerateBarCode.getBarCodeCRC32(s);

            if (barCode.Length >= 13)
            {
                barCode = barCode.Substring(0, 13);
            }
            return barCode;
        }
    }
}
