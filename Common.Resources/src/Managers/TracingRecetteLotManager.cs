/*
 * Creates and reads TracingRecetteLot rows, the production lots of a recipe. NumeroLot holds the
 * lot date as yyMMdd and CodeBarre a generated barcode. Listing methods return raw query text,
 * ordered by NumeroLot descending. Single-lot readers parse the first row and return null on empty
 * text; one of them also loads the recipe with its articles through RecetteManager. Creation gets
 * the recipe ID from its barcode, inserts, then re-reads the new lot by ID.
 */
using System;

using Common.Resources.Common;
using Common.Resources.Objects;

namespace Common.Resources.Managers
{
    public static class TracingRecetteLotManager
    {

        public static string getListTracingRecetteLotLast25()
        {
            // Because lot numbers are yyMMdd, the descending order puts the 25 most recent lot
            // dates first.
            return SQLQuery.FnExecSelectQuery("SELECT TracingRecetteLot.ID, TracingRecetteLot.IDRecette,  TracingRecetteLot.NumeroLot, TracingRecetteLot.CodeBarre, Recette.NomRecette , Recette.DLC  FROM TracingRecetteLot , Recette      WHERE Recette.ID=TracingRecetteLot.IDRecette ORDER BY NumeroLot DESC LIMIT 25 ; ");
        }

        public static string getListTracingRecetteLotAfterDate(int addDay)
        {
            DateTime compareDate = DateTime.Today;
            // addDay shifts today, so -7 keeps lots dated after the day one week ago. NumeroLot is
            // compared as yyMMdd text, which orders like the date within one century.
            compareDate = compareDate.AddDays(addDay);
            return SQLQuery.FnExecSelectQuery("SELECT TracingRecetteLot.ID, TracingRecetteLot.IDRecette,  TracingRecetteLot.NumeroLot, TracingRecetteLot.CodeBarre, Recette.NomRecette , Recette.DLC  FROM TracingRecetteLot , Recette      WHERE Recette.ID=TracingRecetteLot.IDRecette AND TracingRecetteLot.NumeroLot > '" + compareDate.ToString("yyMMdd") + "' ORDER BY NumeroLot DESC   ; ");
        }

        public static TracingRecetteLot CreateNewTracingRecetteLotForBarCodeAndDate(string barCodeFourn, DateTime dt)
        {
            // IDArticleCmd is left NULL. The barcode comes from the recipe barcode followed by the
            // yyMMdd lot number, so one recipe on one day yields the same code.
            int DBID = SQLQuery.FnExecInsertQueryREturnID("INSERT INTO `TracingRecetteLot` (`ID`, `IDRecette`, `NumeroLot`, `CodeBarre`, `IDArticleCmd`) VALUES (NULL, '" + RecetteManager.GetRecetteIDForBarCode(barCodeFourn) + "', '" + dt.ToString("yyMMdd") + "', '" + GenerateBarCodeForTRL(barCodeFourn + dt.ToString("yyMMdd")) + "', NULL );");

            // A zero ID from the insert means failure, so null is returned instead of a re-read.
            if (DBID == 0)
                return null;

            return GetTracingRecetteLotForID(DBID);
        }

        public static TracingRecetteLot GetTracingRecetteLotForID(int DBID)
        {
            string res = SQLQuery.FnExecSelectQuery("SELECT TracingRecetteLot.ID, TracingRecetteLot.IDRecette,TracingRecetteLot.NumeroLot, TracingRecetteLot.CodeBarre, Recette.NomRecette, Recette.DLC   FROM TracingRecetteLot , Recette  WHERE TracingRecetteLot.ID='" + DBID + "'  AND Recette.ID=TracingRecetteLot.IDRecette   ; ");

            if (res == "")
                return null;

            // Column 5 is the recipe's DLC, parsed as an integer.
            return new TracingRecetteLot(res.Split('|')[0], res.Split('|')[1], res.Split('|')[2], res.Split('|')[3], res.Split('|')[4], int.Parse(res.Split('|')[5]));
        }


        public static TracingRecetteLot GetTracingRecetteLotWithRecetteAndArticlesForBarCode(string CodeBarre)
        {

            string res = SQLQuery.FnExecSelectQuery("SELECT TracingRecetteLot.ID, TracingRecetteLot.IDRecette, TracingRecetteLot.NumeroLot, TracingRecetteLot.CodeBarre, Recette.NomRecette  FROM TracingRecetteLot, Recette WHERE TracingRecetteLot.CodeBarre='" + SqlText.Escape(CodeBarre) + "'  AND Recette.ID=TracingRecetteLot.IDRecette     ; ");

            if (res == "")
                return null;

            // A second lookup by the same lot barcode loads the recipe with its article list; it
            // is null if that lookup yields no text.
            Recette r = RecetteManager.GetRecetteWithArticlesForBarCodeLot(CodeBarre);


            // This constructor takes the loaded Recette instead of the name and DLC columns.
            return new TracingRecetteLot(res.Split('|')[0], res.Split('|')[1], res.Split('|')[2], res.Split('|')[3], r);
        }

        public static TracingRecetteLot GetTracingRecetteLotForBarCode(string CodeBarre)
        {

            string res = SQLQuery.FnExecSelectQuery("SELECT TracingRecetteLot.ID, TracingRecetteLot.IDRecette, TracingRecetteLot.NumeroLot, TracingRecetteLot.CodeBarre, Recette.NomRecette, Recette.DLC  FROM TracingRecetteLot, Recette WHERE TracingRecetteLot.CodeBarre='" + SqlText.Escape(CodeBarre) + "'  AND Recette.ID=TracingRecetteLot.IDRecette     ; ");

            if (res == "")
                return null;

            return new TracingRecetteLot(res.Split('|')[0], res.Split('|')[1], res.Split('|')[2], res.Split('|')[3], res.Split('|')[4], int.Parse(res.Split('|')[5]));
        }

        public static TracingRecetteLot GetTracingRecetteLotForBarCodeRecetteAndDate(String barCodeRecette, DateTime dt)
        {
            // The recipe barcode must match a recipe. Otherwise GetRecetteForBarCode returns null,
            // and calling getDBID() on it throws NullReferenceException.
            string dateYYMMDD = dt.ToString("yyMMdd");

            /// we get the recette item
            string res = SQLQuery.FnExecSelectQuery("SELECT TracingRecetteLot.ID, TracingRecetteLot.IDRecette, TracingRecetteLot.CodeBarre, Recette.NomRecette, Recette.DLC  FROM TracingRecetteLot, Recette WHERE Recette.ID ='" + RecetteManager.GetRecetteForBarCode(barCodeRecette).getDBID() + "' AND TracingRecetteLot.NumeroLot='" + dateYYMMDD + "'    AND Recette.ID=TracingRecetteLot.IDRecette  ; ");

            if (res == "")
                return null;

            // NumeroLot is not selected, so the computed dateYYMMDD fills that field, and the DLC
            // is column 4.
            return new TracingRecetteLot(res.Split('|')[0], res.Split('|')[1], dateYYMMDD, res.Split('|')[2], res.Split('|')[3], int.Parse(res.Split('|')[4]));
        }

        public static TracingRecetteLot GetRecetteLotForBarCode(String barCode)
        {
            // There is no join with Recette, so only the four lot columns are used.
            string res = SQLQuery.FnExecSelectQuery("SELECT ID, IDRecette, NumeroLot, CodeBarre  FROM TracingRecetteLot WHERE CodeBarre='" + SqlText.Escape(barCode) + "'  ; ");

            if (res == "")
                return null;

            return new TracingRecetteLot(res.Split('|')[0], res.Split('|')[1], res.Split('|')[2], res.Split('|')[3]);
        }

        public static string GetTracingFournisseurIDForBarCode(string barCodeScanned)
        {
            // Returns the ID of the TracingRecetteLot row whose barcode matches the scanned one.
            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT ID FROM TracingRecetteLot WHERE CodeBarre='" + SqlText.Escape(barCodeScanned) + "'  ; ");
        }

        public static String GenerateBarCodeForTRL(string s)
        {
            string barCode = GenerateBarCode.getBarCodeCRC32(s);
            // Cuts the CRC32-based code to its first 13 characters when it is longer. The method
            // of the same name in TracingRecetteLotArticleFournDateManager does the same.
            if (barCode.Length >= 13)
            {
                barCode = barCode.Substring(0, 13);
            }
            return barCode;
        }
    }
}
