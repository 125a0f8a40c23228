/*
 * Holds a promotional product and the list of PromoProduitArticle entries that make it up; entries
 * are added one by one with AddToListPPA, or the list is replaced as a whole.
 */
using System.Collections.Generic;

namespace Common.Resources.Objects
{
    public class PromoProduit
    {
        private int DBID;
        private int IDMainPOS;
        private string nomProduit;
        private bool active = true;
        private string codeBarre = "";
        private List<PromoProduitArticle> lstPPA = new List<PromoProduitArticle>();

        public PromoProduit(int DBID)
        {
            this.DBID = DBID;
        }

        public PromoProduit(int DBID, string nomProduit, int IDMainPOS)
        {
            this.DBID = DBID;
            this.nomProduit = nomProduit;
            this.IDMainPOS = IDMainPOS;
        }

        public void AddToListPPA(PromoProduitArticle p){
            lstPPA.Add(p);
        }

        public List<PromoProduitArticle> GetListPPA()
        {
            return lstPPA;
        }
        /// <summary>
        /// Replaces the list reference itself, so later AddToListPPA calls add to the caller's
        /// list.
        /// </summary>
        public void SetlstPPA(List<PromoProduitArticle> l)
        {
            lstPPA = l;
        }
    }
}
