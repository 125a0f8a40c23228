/*
 * Looks up suppliers and their per-supplier ordering settings by ID or barcode. Names, lists and
 * barcode lookups read Article_cmd_Fournisseurs, while the e-mail and quantity-mode getters read
 * StockCmd_Fournisseurs. Every result comes back as a '|'-separated field string from SQLQuery. An
 * empty result becomes null, or false for the boolean getter, so callers must check for null
 * before using an address.
 */
using Common.Resources.Common;
using Common.Resources.Objects;
using System;

namespace Common.Resources.Managers
{
    public static class FournisseurManager
    {
        public static string getFournisseurNameForID(string ID)
        {
            // Both separators are replaced with spaces, so a name returned as "X;" comes back as
            // "X " with a trailing space.
            return SQLQuery.FnExecSelectQuery("SELECT NomFournisseur FROM Article_cmd_Fournisseurs WHERE Article_cmd_Fournisseurs.ID='"+SqlText.Escape(ID)+"'; ").Replace("|", " ").Replace(";", " ");
        }

        public static string getListFournisseur()
        {
            // Only suppliers with Active='1' are listed, sorted by name, as raw '|' and ';' text
            // that the caller parses.
            return SQLQuery.FnExecSelectQuery(
                "SELECT ID, NomFournisseur, Telephone, Fax, email, CodeBarre FROM Article_cmd_Fournisseurs WHERE Active='1' ORDER BY NomFournisseur  ; ");
        }

        public static Fournisseur GetFournisseurForBarCode(string barCode)
        {
            string retour = SQLQuery.FnExecSelectQuery("SELECT ID, NomFournisseur, Telephone, Fax, email, CodeBarre  FROM Article_cmd_Fournisseurs WHERE CodeBarre='" + SqlText.Escape(barCode) + "'  ; ");
            // An unknown barcode gives null instead of a Fournisseur with empty fields.
            if (retour == "")
            {
                return null;
            }
            // Constructor arguments follow the SELECT order: ID, NomFournisseur, Telephone, Fax,
            // email, CodeBarre.
            return new Fournisseur(retour.Split('|')[0], retour.Split('|')[1], retour.Split('|')[2], retour.Split('|')[3], retour.Split('|')[4], retour.Split('|')[5]);
        }

        public static string GetFornisseurIDForBarCode(string barCodeScanned)
        {
            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT ID FROM Article_cmd_Fournisseurs WHERE CodeBarre='" + SqlText.Escape(barCodeScanned) + "'  ; ");
        }

        public static string GetemailFournDepannageDayForID(string ID)
        {
            // The daytime emergency-order address comes from StockCmd_Fournisseurs, a different
            // table from the supplier list above.
            string retour= SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT emailFournDepannageDay FROM StockCmd_Fournisseurs WHERE ID='" + SqlText.Escape(ID) + "';");
            // An empty column value and a missing supplier row both come back as null, so the two
            // cases look the same to the caller.
            if (retour == "")
            {
                return null;
            }
            return retour;
        }

        public static string GetemailFournBISDepannageForID(string ID)
        {
            string retour = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT emailFournDepannageBis FROM StockCmd_Fournisseurs WHERE ID='" + SqlText.Escape(ID) + "';");
            if (retour == "")
            {
                return null;
            }
            return retour;
        }

        public static string GetemailFournDepannageEveningForID(string ID)
        {
            string retour = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT emailFournDepannageEvening FROM StockCmd_Fournisseurs WHERE ID='" + SqlText.Escape(ID) + "';");
            if (retour == "")
            {
                return null;
            }
            return retour;
        }

        public static string GetemailFournORDERepannageForID(string ID)
        {
            string retour = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT emailFournDepannageOrder FROM StockCmd_Fournisseurs WHERE ID='" + SqlText.Escape(ID) + "';");
            if (retour == "")
            {
                return null;
            }
            return retour;
        }

       

        /// <summary>
        /// Only the exact text "1" means the emergency quantity is calculated from minimum stock.
        /// An empty value, "0" or any other value gives false, and so does an unknown supplier ID.
        /// </summary>
        public static bool GetisQTECmdDepannageCalculatedViaStockMinForID(string dBIDFourn)
        {
            string retour = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT isQTECmdDepannageCalculatedViaStockMin FROM StockCmd_Fournisseurs WHERE ID='" + SqlText.Escape(dBIDFourn) + "';");
            if (retour == "")
            {
                return false;
            }
            if (retour == "1")
            {
                return true;
            }
            return false;
        }
    }
}
