/*
 * Loads the active articles of a recipe as RecetteArticle objects, in RecetteArticle.Ordre order.
 * It parses the text that SQLQuery returns, where ';' ends each row and '|' splits the columns.
 */
using System;
using System.Collections.Generic;

using Common.Resources.Common;
using Common.Resources.Objects;

namespace Common.Resources.Managers
{
    public static class RecetteArticleManager
    {

        public static List<RecetteArticle> GetListArticleForRecette(Recette r)
        {
            string res = SQLQuery.FnExecSelectQuery("SELECT RecetteArticle.ID as IDRA,Article_cmd.ID as IDArt, Article_cmd.Libelle, RecetteArticle.QTE FROM Article_cmd, RecetteArticle WHERE Article_cmd.ID IN ( SELECT RecetteArticle.IDArticleCmd FROM RecetteArticle WHERE RecetteArticle.IDRecette='" + r.getDBID() + "'  AND RecetteArticle.Active='1'   ) AND RecetteArticle.IDArticleCmd=Article_cmd.ID AND RecetteArticle.IDRecette='" + r.getDBID() + "'  AND RecetteArticle.Active='1' ORDER BY RecetteArticle.Ordre ;");
            List<RecetteArticle> l = new List<RecetteArticle>();
            string sep = ";";
            // Rows are counted by their ';' characters. A result such as "a|b|c|d;e|f|g|h;" gives
            // 2, and an empty result gives 0 and an empty list.
            int count = (res.Length - res.Replace(sep, "").Length) / sep.Length;
            for (int i = 0; i < count; i++)
            {
                // Columns are the RecetteArticle ID, article ID, label and quantity. The
                // quantity's '.' is turned into ',' before Double.Parse.
                l.Add(new RecetteArticle(res.Split(';')[i].Split('|')[0], res.Split(';')[i].Split('|')[1], r.getDBID(), Double.Parse(res.Split(';')[i].Split('|')[3].Replace('.', ',')), res.Split(';')[i].Split('|')[2]));
            }
            return l;
        }
    }
}
