/*
 * Holds one lot leaving a supplying POS for a delivery: the lot, client, quantity, exit date and
 * time, and an invoice ID set afterwards. The getters for the two client IDs return the text NULL
 * in place of an empty string.
 */
namespace Common.Resources.Objects
{
    using System;

    public class TracingSortieLotsLivraison
    {

        string DBID;
        string IDLot;
        /// <summary>
        /// These "" defaults are always overwritten by the constructor. A null argument therefore
        /// stays null, and the getters' "NULL" substitution does not apply to it.
        /// </summary>
        string IDPOSFournisseur = "";
        string IDPOSClient = "";
        string IDCASCADECLIENT = "";
        DateTime DateSortie;
        string IDEmploye;

        int QTE;

        /// <summary>
        /// The exit time is kept as the string passed in, separate from the DateTime DateSortie.
        /// </summary>
        string HeureSortie;

        /// <summary>
        /// Not set by the constructor. It stays "" until SetIDFacture is called.
        /// </summary>
        string IDFacture = "";


        public TracingSortieLotsLivraison(string DBID, string IDLot, string IDPOSFournisseur, string IDPOSClient, DateTime DateSortie, string IDEmploye, int QTE, string HeureSortie, string IDCASCADECLIENT)

        {
            this.DBID = DBID;
            this.IDLot = IDLot;
            this.IDPOSFournisseur = IDPOSFournisseur;
            this.IDPOSClient = IDPOSClient;
            this.QTE = QTE;

            this.DateSortie = DateSortie;
            this.IDEmploye = IDEmploye;
            this.HeureSortie = HeureSortie;
            this.IDCASCADECLIENT = IDCASCADECLIENT;

        }

        public string GetDBID()
        {
            return this.DBID;
        }


        public void SetDBID(string newBDID)
        {
            this.DBID = newBDID;
        }

        public void SetIDLot(string IDLot)
        {
            this.IDLot = IDLot;
        }

        public void SetIDFacture(string IDFacture)
        {
            this.IDFacture = IDFacture;
        }

        public string GetIDLot()
        {
            return IDLot;
        }

        public string GetIDPOSFournisseur()
        {
            return IDPOSFournisseur;
        }

        public string GetIDPOSClient()
        {
            // An empty ID is returned as the four-letter text "NULL", and any other value is
            // returned unchanged.
            if (IDPOSClient == "")
            {
                return "NULL";
            }
            return IDPOSClient;
        }

        public string GetIDCASCADECLIENT()
        {
            if (IDCASCADECLIENT == "")
            {
                return "NULL";
            }
            return IDCASCADECLIENT;
        }

        public DateTime GetDateSortie()
        {
            return DateSortie;
        }

        public string GetIDEmploye()
        {
            return IDEmploye;
        }

        public int GetQTE()
        { return this.QTE; }

        /// <summary>
        /// Returns the quantity as plain integer text, for example 12 becomes "12".
        /// </summary>
        public string GetQTEForDB()
        { return this.QTE.ToString(); }

        public string GetHeureSortie()
        {
            return this.HeureSortie;
        }

        public string GetIDFacture()
        {
            return this.IDFacture;
        }

    }
}
