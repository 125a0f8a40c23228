/*
 * Holds an invoice header for lot deliveries: its ID, exit date, supplying POS, client POS,
 * optional cascade client and invoice number. Setters for the ID and the invoice number allow them
 * to be filled after construction.
 */
using Common.Resources.Common;
using Common.Resources.Managers;
using System;

namespace Common.Resources.Objects
{
    public class TracingSortieLotsLivraisonFacture
    {

        string ID;
        DateTime dateSortie;
        string IDPOSFournisseur;
        string IDPOSClient;
        string IDCASCADECLIENT;
        /// <summary>
        /// Both constructors overwrite this default, so it is only "" if an empty string is passed.
        /// </summary>
        string NumeroFacture = "";


        /// <summary>
        /// This constructor leaves IDCASCADECLIENT null.
        /// </summary>
        public TracingSortieLotsLivraisonFacture(string ID, DateTime dateSortie, string IDPOSFournisseur, string NumeroFacture, string IDPOSClient)
        {



            this.ID = ID;
            this.dateSortie = dateSortie;
            this.IDPOSFournisseur = IDPOSFournisseur;
            this.NumeroFacture = NumeroFacture;
            this.IDPOSClient = IDPOSClient;



        }
        public TracingSortieLotsLivraisonFacture(string ID, DateTime dateSortie, string IDPOSFournisseur, string NumeroFacture, string IDPOSClient,string IDCASCADECLIENT)
        {



            this.ID = ID;
            this.dateSortie = dateSortie;
            this.IDPOSFournisseur = IDPOSFournisseur;
            this.NumeroFacture = NumeroFacture;
            this.IDPOSClient = IDPOSClient;
            this.IDCASCADECLIENT = IDCASCADECLIENT;



        }

        public string GetID()
        {
            return this.ID;
        }


        public DateTime GetdateSortie()
        {
            return this.dateSortie;
        }


        public string GetIDPOSFournisseur()
        {
            return this.IDPOSFournisseur;
        }

        public string GetIDPOSClient()
        {
            return this.IDPOSClient;
        }

        public string GetNumeroFacture()
        {
            return this.NumeroFacture;
        }

        /// <summary>
        /// Returns the stored value as is, with no "NULL" substitution as in
        /// TracingSortieLotsLivraison, so it may be null.
        /// </summary>
        public string GetIDCASCADECLIENT()
        {
            return this.IDCASCADECLIENT;
        }


        public void SetNumeroFacture(string s)
        {
            this.NumeroFacture = s;
        }

        public void SetID(string ID)
        {
            this.ID = ID;
        }







    }
}
