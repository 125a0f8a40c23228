/*
 * Holds one expiry-date line of an article's stock history: its ID, the quantity counted and the
 * DLC date. HISTORY_ArticleCmd keeps these lines in a list, matches them by ID in UpdateDLCDate,
 * and saves only those with a quantity above zero.
 */
using System;


namespace Common.Resources.Objects
{
    public class HISTORY_ArticleCmd_DLC
    {
        private string ID;
        private double QTE;
        private DateTime DLCDate;

        public HISTORY_ArticleCmd_DLC(string ID, double QTE, DateTime date)
        {
            this.QTE = QTE;
            this.DLCDate = date;
            this.ID = ID;
        }
        public void SetID(string ID)
        {
            this.ID = ID;
        }

        public string GetID()
        {
            return this.ID;
        }

        public double getQTE()
        {
            return this.QTE;
        }

        public void setQTE(double Q)
        {
            this.QTE = Q;
        }

        public DateTime getDLCDate()
        {
            return this.DLCDate;
        }

        public void setDLCDate(DateTime d)
        {
            this.DLCDate = d;
        }
    }
}
