/*
 * Holds one entry of a TracingRecetteLot: its lot, its article command, its supplier-date record
 * and the quantity used. TracingRecetteLot groups these entries with GetIDArticleCmd, adds up
 * getQTE for each article, and finds or replaces entries with getDBID.
 */
using Common.Resources.Common;

namespace Common.Resources.Objects
{
    public class TracingRecetteLotArticleFournDate
    {
        private string DBID;
        private string IDTracingRecetteLot;
        private string IDArticleCmd;
        private string IDRecetteArticle;
        private string IDTracingFournisseurDate;
        private string barcode;
        private double QTE;


        /// <summary>
        /// IDRecetteArticle comes last in the parameter list even though IDArticleCmd comes third,
        /// so callers passing arguments by position must follow that order.
        /// </summary>
        public TracingRecetteLotArticleFournDate(string DBID, string IDTracingRecetteLot, string IDArticleCmd, string IDTracingFournisseurDate, double QTE,string IDRecetteArticle)
        {
            this.DBID = DBID;
            this.IDTracingRecetteLot = IDTracingRecetteLot;
            this.IDRecetteArticle = IDRecetteArticle;
            this.IDTracingFournisseurDate = IDTracingFournisseurDate;
            this.QTE = QTE;
            this.IDArticleCmd = IDArticleCmd;
        }


        public string GetIDArticleCmd()
        {
            return IDArticleCmd;
        }


        public void setQTE(double QTE)
        {
            this.QTE = QTE;
        }

        public double getQTE()
        {
            return QTE;
        }

        public string getbarcode()
        {
            return barcode;
        }

        public string getDBID()
        {
            return DBID;
        }

        public override string ToString()
        {
            return "";
        }

        public bool PrintBarCode()
        {
            return true;
        }
        public string GetIDTracingFournisseurDate()
        {
            return IDTracingFournisseurDate;
        }
    }
}
