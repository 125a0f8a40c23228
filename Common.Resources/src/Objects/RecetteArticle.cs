/*
 * Links one article to one recipe with a quantity; the name is set only by the second constructor
 * and is what ToString shows.
 */
namespace Common.Resources.Objects
{
    public class RecetteArticle
    {

        private string DBID;
        private string IDArticle;
        private string IDRecette;
        private double QTE;
        string articleName;
        string barcode;

        /// <summary>
        /// Leaves articleName null, so ToString returns null for objects built this way.
        /// </summary>
        public RecetteArticle(string DBID, string IDArticle, string IDRecette, double QTE)
        {
            
            this.DBID = DBID;
            this.IDArticle = IDArticle;
            this.IDRecette = IDRecette;
            this.QTE = QTE;
          
        }

        public RecetteArticle(string DBID, string IDArticle, string IDRecette, double QTE,string articleName)
        {

            this.DBID = DBID;
            this.IDArticle = IDArticle;
            this.IDRecette = IDRecette;
            this.QTE = QTE;
            this.articleName = articleName;
        }

        public string GetIDArticle()
        {
            return this.IDArticle;
        }

        public override string ToString()
        {
            return articleName;
        }
        public string getDBID()
        {
            return DBID;
        }
        /// <summary>
        /// The only member that changes the object after construction; the quantity is read back
        /// through getQTE, e.g. by Recette.getQTEArticleForArticleID.
        /// </summary>
        public void setQTE(double q)
        {
            this.QTE= q;
        }
        public double getQTE()
        {
            return QTE;
        }
    }
}
