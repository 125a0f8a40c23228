/*
 * Represents one production lot of a recipe: its lot number, barcode, recipe name and a number of
 * days used for the label's DLC, plus the TracingRecetteLotArticleFournDate entries linked to it.
 * The entry list is filled through the setter and AddTracingRecetteLotArticleFournDateForID, and
 * it can be queried per article. CheckIfArticleIsComplete checks an article's entries against the
 * quantity the recipe requires. Deleting an entry removes it from the list and deletes its
 * database row. PrintBarCode prints the lot label, adding a DLC line when a day count is set.
 */
using System;
using System.Collections.Generic;

using Common.Resources.Common;
using Android.OS;

namespace Common.Resources.Objects
{
    public class TracingRecetteLot
    {
        private string DBID;
        private string IDRecette;
        private string NumeroLot;
        private string barcode;
        private string NomRecette = "";
        /// <summary>
        /// The number of days added to today for the label's DLC line. With 0, the default left by
        /// the first and third constructors, no DLC is printed.
        /// </summary>
        private int DLCRecette;
        /// <summary>
        /// Set only by the third constructor. getQTEArticleForArticleID, and therefore
        /// CheckIfArticleIsComplete, need it to be non-null.
        /// </summary>
        private Recette recette;
        private string IDArticle = "";

        private List<TracingRecetteLotArticleFournDate> listRecetteLotArticleFournDate = new List<TracingRecetteLotArticleFournDate>();
        public TracingRecetteLot(string DBID, string IDRecette, string NumeroLot, string barcode)
        {
            this.DBID = DBID;
            this.IDRecette = IDRecette;
            this.NumeroLot = NumeroLot;
            this.barcode = barcode;
        }
        public TracingRecetteLot(string DBID, string IDRecette, string NumeroLot, string barcode,string NomRecette,int DLCRecette)
        {
            this.DBID = DBID;
            this.IDRecette = IDRecette;
            this.NumeroLot = NumeroLot;
            this.DLCRecette = DLCRecette;
            this.barcode = barcode;
            this.NomRecette = NomRecette;
        }


        /// <summary>
        /// recetteArticle must be non-null, because its ToString becomes NomRecette.
        /// </summary>
        public TracingRecetteLot(string DBID, string IDRecette, string NumeroLot, string barcode,Recette recetteArticle)
        {
            this.DBID = DBID;
            this.IDRecette = IDRecette;
            this.NumeroLot = NumeroLot;
            this.barcode = barcode;
            this.recette = recetteArticle;
            NomRecette = recette.ToString();
        }

        public string getNumeroLot()
        {
            return NumeroLot;
        }

        /// <summary>
        /// Splits the first six characters of NumeroLot into pairs; for example, "ABCDEF" gives "AB
        /// CD EF". A lot number shorter than six characters makes Substring throw.
        /// </summary>
        public string getNumeroLotWithSpaces()
        {
            return NumeroLot.Substring(0, 2) + " " + NumeroLot.Substring(2, 2) + " " + NumeroLot.Substring(4, 2) ;
        }

        public string getDBID()
        {
            return DBID;
        }
        public Recette GetRecette()
        {
            return recette;
        }
        /// <summary>
        /// Takes the first six characters of NumeroLot as pairs and writes them in reverse order,
        /// adding "20" before the first pair; for example, "ABCDEF" gives "EF/CD/20AB". This also
        /// needs at least six characters.
        /// </summary>
        public string getDateDDMMYYYY()
        {
            return NumeroLot.Substring(4, 2) + "/" + NumeroLot.Substring(2, 2) +"/20"+ NumeroLot.Substring(0, 2);
        }
        public string getbarcode()
        {
            return barcode;
        }

        public override string ToString()
        {
            return NomRecette +" - " +NumeroLot;
        }


        /// <summary>
        /// A null argument is ignored and the current list is kept, so later loops never see null.
        /// </summary>
        public void setlistRecetteLotArticleFournDate(List<TracingRecetteLotArticleFournDate> listRecetteLotArticleFournDate)
        {
            if (listRecetteLotArticleFournDate == null)
                return;
            this.listRecetteLotArticleFournDate = listRecetteLotArticleFournDate;
        }

        public double getQTEArticleForArticleID(string IDArticle)
        {
            return recette.getQTEArticleForArticleID(IDArticle);
        }

        /// <summary>
        /// Adds up the quantities of every entry whose IDArticleCmd equals IDArticle. Returns 0
        /// when no entry matches.
        /// </summary>
        private double GetQTEScannedInLotForArticle(String IDArticle)
        {
            double q = 0;

            foreach (TracingRecetteLotArticleFournDate t in listRecetteLotArticleFournDate)
            {
                if (t.GetIDArticleCmd()== IDArticle)
                {
                    q +=t.getQTE();
                }
            }
            return q;
        }

        /// <summary>
        /// True only when the scanned total equals the recipe quantity exactly; a total above or
        /// below it returns false.
        /// </summary>
        public bool CheckIfArticleIsComplete(string IDArticle)
        {
            if (getQTEArticleForArticleID(IDArticle) == GetQTEScannedInLotForArticle(IDArticle))
                return true;
            return false;
        }

        /// <summary>
        /// Replaces any entry with the same DBID. The first match is removed and the loop stops at
        /// once, then t is added at the end, so a replaced entry moves to the back of the list.
        /// </summary>
        public void AddTracingRecetteLotArticleFournDateForID(TracingRecetteLotArticleFournDate t)
        {
            int i = 0;
            foreach (TracingRecetteLotArticleFournDate tct in listRecetteLotArticleFournDate)
            {
                if (tct.getDBID() == t.getDBID())
                {
                    listRecetteLotArticleFournDate.RemoveAt(i);
                    break;
                }
                i++;
            }
            listRecetteLotArticleFournDate.Add(t);
        }

        
        public TracingRecetteLotArticleFournDate getTracingRecetteLotArticleFournDateForID(string DBID)
        {
            foreach (TracingRecetteLotArticleFournDate t in listRecetteLotArticleFournDate)
            {
                if (t.getDBID() == DBID)
                {
                    return t;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns false for an empty or null DBID, or when no entry matches. Otherwise it removes
        /// the first match from the list and returns the result of deleting its database row.
        /// Returning right after RemoveAt keeps the foreach from moving on over the changed list.
        /// </summary>
        public bool deleteTracingRecetteLotArticleFournDateForID(string DBID)
        {
            if(DBID == "" || DBID == null)
            {
                return false;
            }
            int i = 0;
            foreach (TracingRecetteLotArticleFournDate t in listRecetteLotArticleFournDate)
            {


                if (t.getDBID() == DBID)
                {
                    listRecetteLotArticleFournDate.RemoveAt(i);
                    return SQLQuery.FnExecDeleteQuery("DELETE FROM `TracingRecetteLotArticleFournDate` WHERE `TracingRecetteLotArticleFournDate`.`ID` = '" + EscapeSql(DBID) + "'");
                }
            i++;
            }
            return false;
        }


        /// <summary>
        /// Returns a new list, so adding to it or removing from it leaves the lot's own list
        /// unchanged. The entries themselves are shared with the lot.
        /// </summary>
        public List<TracingRecetteLotArticleFournDate> getlistRecetteLotArticleFournDateForIDArticle(string IDArticle)
        {
            List<TracingRecetteLotArticleFournDate> l = new List<TracingRecetteLotArticleFournDate>();
            foreach (TracingRecetteLotArticleFournDate t in listRecetteLotArticleFournDate)
            {
                if (t.GetIDArticleCmd() == IDArticle)
                {
                    l.Add(t);
                }
               
            }
            return l;
        }
        
        /// <summary>
        /// With DLCRecette at 3, the third line reads "DLC:" followed by today plus 3 days as
        /// dd/MM/yyyy; otherwise that line is empty. The barcode moves down to y 150 to make room
        /// for that line. typePrint chooses the printer of this device's POS. Returns false only
        /// when the send throws.
        /// </summary>
        public  Boolean PrintBarCode(string typePrint)
        {
            string dlc = "";
            if(DLCRecette > 0)
            {
                dlc = "DLC:" + DateTime.Today.AddDays(DLCRecette).ToString("dd/MM/yyyy");
            }

    String ZPL_TO_PRINT = "^XA\r\n" +
     "                                    ^CI28\r\n" +
         "                                    ^FWN\r\n" +
         "                                    ^FX Top section :  name\r\n" +
         "                                    ^CF0,40\r\n" +
         "                                    ^FO150,20^FD"+NomRecette.ToUpper()+"^FS\r\n" +
         "                                    ^FO150,70^FD"+NumeroLot+"^FS\r\n" +
         "                                    ^FO150,110^FD" + dlc + "^FS\r\n" +
     " \r\n" +
         "                                    ^FX Third section with barcode.\r\n" +
         "                                    ^BY3,2,150\r\n" +
         "                                    ^FO150,150^BC^FD"+barcode+"^FS\r\n\r\n" +

    "                            \r\n\r\n" +
    "                                    ^XZ\r\n" +
    "                                    ";
            try
            {
                global::Common.Resources.Common.SendZPLToPrinter.SendZPLtoPrinter(ZPL_TO_PRINT, DeviceMappingManager.getPrinterHostNamePerPOSAndType(DeviceMappingManager.getPOSIDForDevice(Build.Serial), typePrint));
            }
            catch (Exception e)
            {
                return false;
            }

            return true;
        }

        public void setRecetteName(string v)
        {
            this.NomRecette = v;
        }

        public string getIDRecette()
        {
            return IDRecette;
        }

        /// <summary>
        /// Doubles backslashes and single quotes before DBID is placed inside the quoted DELETE
        /// condition. A null value is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null)
                return null;
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
