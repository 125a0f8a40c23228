/*
 * Saves and reloads delivery-output lines for production lots in TracingSortieLotsLivraison.
 * Saving first resolves the scanned lot barcode to a lot ID, then inserts the row and writes the
 * new database ID back onto the same object. Values go through SqlValue, which turns null, or the
 * text NULL in any case, into SQL NULL and quotes everything else. Loading by ID rebuilds the
 * object field by field.
 */
using Common.Resources.Common;
using Common.Resources.Objects;
using System;

namespace Common.Resources.Managers
{
    public static class TracingSortieLotsLivraisonManager
    {
        public static TracingSortieLotsLivraison SaveTracingSortieLotsLivraisonInDB(TracingSortieLotsLivraison tracingSortieLotsLivraison, string barCodeLot)
        {
            // The barcode is expected to resolve to a lot, because the lot's ID is read from the
            // result without a null check.
            TracingRecetteLot  _tracingRecetteLot = TracingRecetteLotManager.GetTracingRecetteLotForBarCode(barCodeLot);
            tracingSortieLotsLivraison.SetIDLot(_tracingRecetteLot.getDBID());

            // Unlike the other columns, the date, HeureSortie and IDFacture are always quoted, so
            // a missing invoice ID is stored as text and not as SQL NULL.
            int DBID = SQLQuery.FnExecInsertQueryREturnID("INSERT INTO `TracingSortieLotsLivraison` " +
                "(`ID`, `IDLot`, `IDPOSFournisseur`, `IDPOSClient`, `DateSortie`, `IDEmploye`, `QTE`, `HeureSortie`, `IDFacture`, `IDCascadeClient`) VALUES" +
                "(NULL, " + SqlValue(tracingSortieLotsLivraison.GetIDLot()) + " , " + SqlValue(tracingSortieLotsLivraison.GetIDPOSFournisseur()) + " , " + SqlValue(tracingSortieLotsLivraison.GetIDPOSClient()) + " , '" + tracingSortieLotsLivraison.GetDateSortie().ToString("yyyy-MM-dd") + "' , " + SqlValue(tracingSortieLotsLivraison.GetIDEmploye()) + " , " + SqlValue(tracingSortieLotsLivraison.GetQTEForDB()) + " , '" + SqlText.Escape(Convert.ToString(tracingSortieLotsLivraison.GetHeureSortie())) + "' , '" + SqlText.Escape(Convert.ToString(tracingSortieLotsLivraison.GetIDFacture())) + "' , " + SqlValue(tracingSortieLotsLivraison.GetIDCASCADECLIENT()) + " ) ; ");
            // An insert ID of 0 is taken as failure. The object then gets no DBID and the caller
            // receives null.
            if (DBID == 0)
            {
                return null;
            }
            tracingSortieLotsLivraison.SetDBID(DBID.ToString());

            return tracingSortieLotsLivraison;
        }

        private static string SqlValue(object value)
        {
            // For example, null or " null " gives the bare keyword NULL, while 12 gives '12' after
            // SqlText.Escape.
            string text = value == null ? null : value.ToString();
            if (text == null || string.Equals(text.Trim(), "NULL", StringComparison.OrdinalIgnoreCase))
            {
                return "NULL";
            }
            return "'" + SqlText.Escape(text) + "'";
        }

        public static TracingSortieLotsLivraison GetTracingSortieLotsLivraisonForID(int DBID)
        {
            string retour = SQLQuery.FnExecSelectQuery(  "SELECT  ID,  IDLot, IDPOSFournisseur,  IDPOSClient,DateSortie,  IDEmploye, QTE, HeureSortie , IDFacture, IDCascadeClient FROM TracingSortieLotsLivraison  WHERE TracingSortieLotsLivraison.ID='"+DBID+"'    ; ");            
            if (retour == "")
            {
                return null;
            }
            // QTE is parsed as int after '.' becomes ','. Field 9, the cascade client, goes to the
            // constructor, and field 8, the invoice ID, is set afterwards.
            TracingSortieLotsLivraison tracingSortieLotsLivraison= new TracingSortieLotsLivraison(retour.Split('|')[0], retour.Split('|')[1], retour.Split('|')[2], retour.Split('|')[3], retour.Split('|')[4].TranslateStringToDate(), retour.Split('|')[5], int.Parse(retour.Split('|')[6].Replace('.', ',')) , retour.Split('|')[7], retour.Split('|')[9]);
            tracingSortieLotsLivraison.SetIDFacture(retour.Split('|')[8]);
            return tracingSortieLotsLivraison;
        }
    }
}
