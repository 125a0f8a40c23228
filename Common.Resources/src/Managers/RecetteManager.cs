/*
 * Looks up recipes (Recette) by ID or barcode, returning either raw query text or Recette objects.
 * The objects are built from the first row's ID, name, barcode and DLC columns. The two
 * WithArticles methods also attach the recipe's article list through RecetteArticleManager. One
 * matches the recipe's own barcode and the other matches a lot barcode in TracingRecetteLot.
 * Object lookups that yield no text return null.
 */
using System;

using Common.Resources.Common;
using Common.Resources.Objects;

namespace Common.Resources.Managers
{
    public static class RecetteManager
    {


        public static string getRecetteNameForID(string ID)
        {
            // Row and column separators become spaces, so the result reads as plain text, and
            // several matching rows would run together in one string.
            return SQLQuery.FnExecSelectQuery("SELECT NomRecette FROM Recette WHERE Recette.ID='" + SqlText.Escape(ID) + "'; ").Replace("|", " ").Replace(";", " ");
        }

        public static string getListRecette()
        {
            // Returns the raw ';' and '|' text for the caller to parse.
            return SQLQuery.FnExecSelectQuery("SELECT ID, NomRecette, CodeBarre, DLC FROM Recette WHERE Active='1' ORDER BY NomRecette  ; ");
        }


        public static Recette GetRecetteWithArticlesForBarCode(String barCode)
        {
            string res = SQLQuery.FnExecSelectQuery("SELECT ID, NomRecette,   CodeBarre, DLC  FROM Recette WHERE CodeBarre='" + SqlText.Escape(barCode) + "'  ; ");

            if (res == "")
                return null;

            Recette r = new Recette(res.Split('|')[0], res.Split('|')[1], res.Split('|')[2], int.Parse(res.Split('|')[3]));
            r.setListArticles(RecetteArticleManager.GetListArticleForRecette(r));

            return r;
        }

        public static Recette GetRecetteWithArticlesForBarCodeLot(String barCode)
        {
            // Here the barcode belongs to a TracingRecetteLot row, and the join maps it to that
            // lot's recipe.
            string res = SQLQuery.FnExecSelectQuery("SELECT Recette.ID, Recette.NomRecette,   Recette.CodeBarre, Recette.DLC  FROM Recette, TracingRecetteLot WHERE TracingRecetteLot.CodeBarre='" + SqlText.Escape(barCode) + "' AND Recette.ID = TracingRecetteLot.IDRecette  ; ");

            if (res == "")
                return null;

            Recette r = new Recette(res.Split('|')[0], res.Split('|')[1], res.Split('|')[2], int.Parse(res.Split('|')[3]));            
            r.setListArticles(RecetteArticleManager.GetListArticleForRecette(r));

            return r;
        }

        public static Recette GetRecetteForBarCode(String barCode)
        {
            string res = SQLQuery.FnExecSelectQuery("SELECT ID, NomRecette,   CodeBarre, DLC  FROM Recette WHERE CodeBarre='" + SqlText.Escape(barCode) + "'  ; ");

            if (res == "")
                return null;

            // Same parse as the WithArticles variant, but the article list is left unset.
            return new Recette(res.Split('|')[0], res.Split('|')[1], res.Split('|')[2], int.Parse(res.Split('|')[3]));
        }

        public static string GetRecetteIDForBarCode(string barCodeScanned)
        {
            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT ID FROM Recette WHERE CodeBarre='" + SqlText.Escape(barCodeScanned) + "'  ; ");
        }

    }
}
