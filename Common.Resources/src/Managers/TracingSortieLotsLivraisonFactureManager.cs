/*
 * Finds or creates the invoice record for goods leaving a supplying outlet on a given date. The
 * invoice is for either a client outlet or a cascade client. When no row exists, it takes the next
 * invoice number for that supplier and year, inserts the row and stores the new database ID on the
 * returned object. Both lookups use the same numbering, so client-outlet and cascade-client
 * invoices share one sequence per supplier and year.
 */
using Common.Resources.Common;
using Common.Resources.Objects;
using System;
using System.Linq;

namespace Common.Resources.Managers
{
    public static class TracingSortieLotsLivraisonFactureManager
    {
        public static TracingSortieLotsLivraisonFacture GetTracingSortieLotsLivraisonFactureForDateAndPOSFournisseur(DateTime dateSortie, string IDPOSFournisseur ,string IDPOSClient)
        {
            TracingSortieLotsLivraisonFacture retourFacture;
            string retour = SQLQuery.FnExecSelectQuery("SELECT ID, NumeroFacture from TracingSortieLotsLivraisonFacture WHERE IDPOSFournisseur = '" + SqlText.Escape(IDPOSFournisseur) + "' AND IDPOSClient = '" + SqlText.Escape(IDPOSClient) + "' AND DateSortie= '" + dateSortie.ToString("yyyy-MM-dd") + "' ;");
            // No existing invoice for this supplier, client and date, so a new one is numbered and
            // saved. A later call with the same three values finds this row instead of creating
            // another.
            if (retour == "")
            {
                retourFacture = new TracingSortieLotsLivraisonFacture("", dateSortie, IDPOSFournisseur, "", IDPOSClient);
                retourFacture.SetNumeroFacture(GetNumeroFacture(dateSortie, IDPOSFournisseur));


                int DBID = SQLQuery.FnExecInsertQueryREturnID("INSERT INTO `TracingSortieLotsLivraisonFacture` (`ID`, `NumeroFacture`, `IDPOSFournisseur`, `DateSortie`, `IDPOSClient`) VALUES" +
                            " (NULL, '" + SqlText.Escape(Convert.ToString(retourFacture.GetNumeroFacture())) + "', '" + SqlText.Escape(Convert.ToString(retourFacture.GetIDPOSFournisseur())) + "', '" + retourFacture.GetdateSortie().ToString("yyyy-MM-dd") + "' , '"+SqlText.Escape(IDPOSClient)+"' );");
                // The object gets the ID the insert returned, so callers can link delivery lines
                // to this invoice at once.
                retourFacture.SetID(DBID.ToString());
            }
            else
            {
                // For an existing invoice, the stored ID and number (fields 0 and 1) are reused
                // and no new number is taken.
                retourFacture = new TracingSortieLotsLivraisonFacture(retour.Split('|')[0],dateSortie, IDPOSFournisseur,retour.Split('|')[1], IDPOSClient);
            }
            return retourFacture;
        }

        public static string GetNumeroFacture(DateTime dateSortie, string IDPOSFournisseur)
        {
             // The highest invoice number is searched among rows whose date starts with the same
             // four-digit year, for this supplier only.
             string numeroFacture = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT NumeroFacture FROM TracingSortieLotsLivraisonFacture WHERE DateSortie LIKE '"+ dateSortie.ToString("yyyy") + "%' AND IDPOSFournisseur='"+ SqlText.Escape(IDPOSFournisseur) + "' ORDER BY NumeroFacture DESC LIMIT 1");


            if (numeroFacture == "")
            {
                // The first invoice of a year is the year followed by 0001, so numbers restart
                // every year.
                numeroFacture = dateSortie.ToString("yyyy") + "0001";
            }
            else
            {
                // Each later number is the previous one plus 1. For example, a year's fifth
                // invoice, ending in 0005, is followed by one ending in 0006.
                numeroFacture = (int.Parse(numeroFacture) + 1).ToString();
            }

            return numeroFacture;
        }

        public static TracingSortieLotsLivraisonFacture GetTracingSortieLotsLivraisonFactureForDateAndCascadeClient(DateTime dateSortie, string IDPOSFournisseur, string IDCascadeClient)
        {
            TracingSortieLotsLivraisonFacture retourFacture;
            string retour = SQLQuery.FnExecSelectQuery("SELECT ID, NumeroFacture  from TracingSortieLotsLivraisonFacture WHERE IDPOSFournisseur = '" + SqlText.Escape(IDPOSFournisseur) + "' AND IDCascadeClient = '" + SqlText.Escape(IDCascadeClient) + "' AND DateSortie= '" + dateSortie.ToString("yyyy-MM-dd") + "' ;");
            if (retour == "")
            {
                // The cascade-client invoice has empty client-outlet fields, and the insert below
                // stores IDPOSClient as SQL NULL.
                retourFacture = new TracingSortieLotsLivraisonFacture("", dateSortie, IDPOSFournisseur,"","", IDCascadeClient);
                retourFacture.SetNumeroFacture(GetNumeroFacture(dateSortie, IDPOSFournisseur));
                // The number comes from the same yearly sequence as client-outlet invoices, since
                // GetNumeroFacture filters only on year and supplier.
                int DBID = SQLQuery.FnExecInsertQueryREturnID("INSERT INTO `TracingSortieLotsLivraisonFacture` (`ID`, `NumeroFacture`, `IDPOSFournisseur`, `DateSortie`, `IDPOSClient` , `IDCascadeClient`) VALUES" +
                            " (NULL, '" + SqlText.Escape(Convert.ToString(retourFacture.GetNumeroFacture())) + "', '" + SqlText.Escape(Convert.ToString(retourFacture.GetIDPOSFournisseur())) + "', '" + retourFacture.GetdateSortie().ToString("yyyy-MM-dd") + "' , NULL ,  '" + SqlText.Escape(IDCascadeClient) + "'   );");
                retourFacture.SetID(DBID.ToString());
            }
            else
            {
                retourFacture = new TracingSortieLotsLivraisonFacture(retour.Split('|')[0], dateSortie, IDPOSFournisseur, retour.Split('|')[1],null, IDCascadeClient);
            }
            return retourFacture;
        }
    }
}
