/*
 * Describes a promotion period and a period for changing minimum stock, and links to promotional
 * products: one set with SetPromoProduit and a separate list in lstPP. Quantity lookups read only
 * the single product set by SetPromoProduit.
 */
using System;
using System.Collections.Generic;

namespace Common.Resources.Objects
{
    public class PromotionPlanning
    {
        private DateTime startPromo;
        private DateTime endPromo;
        private DateTime startChangeStockMin;
        private DateTime endChangeStockMin;
        private int DBID;
        private int DBIDProduit;

        private PromoProduit promoProduit;

        private List<PromoProduit> lstPP = new List<PromoProduit>();

        public   PromotionPlanning(int DBID)
        {
            this.DBID = DBID;
        }


        public PromotionPlanning(int DBID, DateTime startPromo, DateTime endPromo, int DBIDProduit, DateTime startChangeStockMin, DateTime endChangeStockMin)
        {
            this.DBID = DBID;
            this.startPromo = startPromo;
            this.endPromo = endPromo;
            this.startChangeStockMin = startChangeStockMin;
            this.endChangeStockMin = endChangeStockMin;
            this.DBIDProduit = DBIDProduit;
        }



        public void SetPromoProduit(PromoProduit p){
            this.promoProduit = p;
        }

        public void AddToListPP(PromoProduit p)
       {
            this.lstPP.Add(p);
       } 
       public void SetListPP(List<PromoProduit> l)
       {
            this.lstPP = l;
        }

       public List<PromoProduit> GetListPP()
       {
            return this.lstPP;
       }

       /// <summary>
       /// Sums the quantities of the promo product's entries whose ID text equals DBIDArticleCmd,
       /// e.g. entries (12, 2) and (12, 1.5) give 3.5 for "12"; no match gives 0. SetPromoProduit
       /// must have been called first.
       /// </summary>
       public double GetQTEToAddForArticleCmd(string DBIDArticleCmd)
       {
            double qte = 0;
            foreach (PromoProduitArticle p in this.promoProduit.GetListPPA())
            {
                if (p.GetIDArticleCMDString() == DBIDArticleCmd)
                {
                    qte += p.GetQTE();
                }
            }
            return qte;
       }

    }
}
