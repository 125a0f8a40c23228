/*
 * Holds a point of sale's identity and contact data. Its four constructors fill different subsets
 * of the fields. Any field a constructor does not set stays null, except numeroAgreement, which
 * starts as "".
 */
using System;
using Common.Resources.Common;


namespace Common.Resources.Objects
{
    public class POS
    {
        private String address;
        private String tva;
        private String shortname;
        private String longName;
        private String ID;
        private String email;
        private String numeroAgreement = "";


        /// <summary>
        /// Leaves email null and numeroAgreement at "".
        /// </summary>
        public POS(String ID, String a, String t, String sn, String ln)
        {
            this.ID = ID;
            this.address = a;
            this.tva = t;
            this.shortname = sn;
            this.longName = ln;

        }

        public string GETNumeroAgreement()
        {
            // Returns "" unless the seven-argument constructor supplied a value.
            return this.numeroAgreement;
        }


        /// <summary>
        /// Sets only the ID and the two names, so address, TVA and email are null.
        /// </summary>
        public POS(String ID, String sn, String ln)
        {
            this.ID = ID;
            this.shortname = sn;
            this.longName = ln;

        }

        public POS(String ID, String a, String t, String sn, String ln, String email, string numeroAgreement)
        {
            this.ID = ID;
            this.address = a;
            this.tva = t;
            this.shortname = sn;
            this.longName = ln;
            this.email = email;
            this.numeroAgreement = numeroAgreement;

        }

        public POS(String ID, String a, String t, String sn, String ln, String email)
        {
            this.ID = ID;
            this.address = a;
            this.tva = t;
            this.shortname = sn;
            this.longName = ln;
            this.email = email;
            this.numeroAgreement = "";


        }

        public override string ToString()
        {

            // The display text is the long name.
            return longName;
        }


        public string GetDBID()
        {
            return ID;
        }



        public string GetEmail()
        {
            return this.email;
        }

        public string GetAddress()
        {
            return this.address;
        }

        public string GetTVA()
        {
            return this.tva;
        }

    }

}
