/*
 * Represents a recipe with a name, a barcode, an integer DLC and a list of ingredient articles. A
 * cursor index lets callers walk the list with getFirst, getNext and getPrevious. PrintBarCode
 * sends a ZPL label with the name and barcode to the printer mapped to this device's POS.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Resources.Common;

namespace Common.Resources.Objects
{
    public class Recette
    {
        string DBID;

        string name;
        int DLC;
        string barcode;
        List<RecetteArticle> listRecetteArticles = new List<RecetteArticle>();
        /// <summary>
        /// Index of the article last returned by the walk methods; it ranges from 0 to the list's
        /// Count, where Count means past the end.
        /// </summary>
        int lastElementArticleReturned = 0;
        public Recette(string DBID, string name,string barcode, int DLC) {
            this.DBID = DBID;
        
            this.name = name;
            this.DLC = DLC;
            this.barcode = barcode;
        }


        public void addArticle(RecetteArticle a) {
            listRecetteArticles.Add(a);
        }

        public RecetteArticle getFirstRecetteArticle() {
            if (listRecetteArticles.Count == 0)
                return null;
            lastElementArticleReturned = 0;
            return listRecetteArticles.ElementAt(0);
        }
        /// <summary>
        /// Advances the cursor, capping it at Count. With 3 articles, first gives index 0, next
        /// then gives 1 and 2, then null, and further calls stay at 3 and keep returning null.
        /// Without a prior getFirst, the cursor starts at 0 and next returns index 1.
        /// </summary>
        public RecetteArticle getNextRecetteArticle()
        {
            if (listRecetteArticles.Count == 0)
                return null;

            lastElementArticleReturned = Math.Min(lastElementArticleReturned + 1, listRecetteArticles.Count);
            if (lastElementArticleReturned >= listRecetteArticles.Count)
                    return null;
            return listRecetteArticles.ElementAt(lastElementArticleReturned);
        }

        /// <summary>
        /// Steps back one place, and at index 0 it returns null. After next has run past the end
        /// (cursor 3 of 3), previous returns the last article.
        /// </summary>
        public RecetteArticle getPreviousRecetteArticle()
        {
            if (listRecetteArticles.Count == 0)
                return null;

            if( lastElementArticleReturned <=0)
                return null;
            
                
            lastElementArticleReturned--;

            return listRecetteArticles.ElementAt(lastElementArticleReturned);
        }

        public List<RecetteArticle> GetListArticleCmd()
        {
            return this.listRecetteArticles;
        }
        public void setListArticles(List<RecetteArticle> l)
        {
            this.listRecetteArticles = l;
        }

        /// <summary>
        /// Returns the quantity of the first article whose ID matches, or 0 when none does.
        /// </summary>
        public double getQTEArticleForArticleID(string IDArticle)
        {
            foreach (RecetteArticle r in GetListArticleCmd())
            {
                if (r.GetIDArticle() == IDArticle)
                    return r.getQTE();
            }
            return 0;
      }
        public string getDBID()
        {
            return this.DBID;
        }
        public override string ToString()
        {
            return name;           
        }

        public bool PrintBarCode(string typePrinter)
            
        {
            
            // The label is ZPL: ^CI28 selects UTF-8, the upper-cased name is printed at the top
            // and the barcode below as Code 128 (^BC). A null name throws here, outside the try,
            // so it is not turned into false.
            string message = "^XA\r\n" +
       "                                    ^CI28\r\n" +
       "                                    ^FWN\r\n" +
       "                                    ^FX Top section :  name\r\n" +
       "                                    ^CF0,40\r\n" +
        "                                    ^FO150,20^FD" + this.name.ToUpper() + "^FS\r\n" +
         "                                    ^FO150,70^FD        ^FS\r\n" +
       " \r\n" +
       "                                    ^FX Third section with barcode.\r\n" +
       "                                    ^BY3,2,150\r\n" +
       "                                    ^FO150,110^BC^FD" + this.barcode + "^FS\r\n" +
       "\r\n" +
       "                            \r\n" +
       "\r\n" +
       "                                    ^XZ\r\n" +
       "                                    ";
            try
            {
                // The printer host is found from this device's serial via its POS and the printer
                // type; any exception in the lookup or the send makes the method return false.
                SendZPLToPrinter.SendZPLtoPrinter(message, DeviceMappingManager.getPrinterHostNamePerPOSAndType(DeviceMappingManager.getPOSIDForDevice(Android.OS.Build.Serial), typePrinter));
            }
            catch (Exception)
            {

                return false;
            }

            return true;
        }
    }
}
