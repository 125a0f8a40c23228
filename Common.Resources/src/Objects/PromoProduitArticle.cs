/*
 * Pairs an ordered-article ID with a quantity inside a promotional product and exposes the values
 * through getters.
 */
namespace Common.Resources.Objects
{
   public class PromoProduitArticle
    {
        private int DBID;
        private int IDArticleCmd;
        private double QTE;

        public PromoProduitArticle(int DBID, int IDArticleCmd, double QTE)
        {
            this.DBID = DBID;
            this.IDArticleCmd = IDArticleCmd;
            this.QTE = QTE;
        }

       public int GetDBID(){
           return  DBID;
       }

       public double GetQTE(){
            return QTE;
        }

       public int GetIDArticleCMD()
        {
            return IDArticleCmd;
        }
        /// <summary>
        /// Returns the ID as decimal text, e.g. 42 gives "42", for comparison with string IDs.
        /// </summary>
        public string GetIDArticleCMDString()
        {
            return IDArticleCmd+"";
        }
    }
}
