/*
 * Loads the dated stock entries (DLC rows) attached to one article-order history record. The query
 * result is one ';'-ended row per entry with ID, DLC and Stock separated by '|'. Each row becomes
 * a HISTORY_ArticleCmd_DLC in result order, and no match gives an empty list.
 */
using Common.Resources.Common;
using Common.Resources.Objects;
using System;
using System.Collections.Generic;

namespace Common.Resources.Managers
{
    public static class HISTORY_ArticleCmd_DLC_Manager
    {
        public static List<HISTORY_ArticleCmd_DLC> getListDLCForArticleCMDID(string ID)
        {
           string _lstDLCforIDArticle = SQLQuery.FnExecSelectQuery("SELECT ID, DLC, Stock FROM HISTORY_article_cmd_StockDLC WHERE IDHistoryArticleCmd='" + SqlText.Escape(ID) + "'");

            List<HISTORY_ArticleCmd_DLC> retourListdDLC = new List<HISTORY_ArticleCmd_DLC>();
            // The row count is the number of ';' characters, worked out by comparing lengths
            // before and after removing them. So "4|d1|2;5|d2|1;" gives two iterations, and an
            // empty result gives none.
            for (int i = 0; i < _lstDLCforIDArticle.Length - _lstDLCforIDArticle.Replace(";", "").Length; i++)
            {
                // Constructor order differs from the column order: ID from field 0, stock from
                // field 2 parsed after '.' becomes ',', then the DLC date from field 1.
                retourListdDLC.Add(new HISTORY_ArticleCmd_DLC(_lstDLCforIDArticle.Split(';')[i].Split('|')[0],double.Parse(_lstDLCforIDArticle.Split(';')[i].Split('|')[2].Replace('.', ',')),  _lstDLCforIDArticle.Split(';')[i].Split('|')[1].TranslateStringToDate()));
            }

            return retourListdDLC;

        }
        public static bool UpdateRecord(DateTime d, double q)
        {
            return true;
        }
    }
}
