/*
 * Reads and updates per-day history rows of ordered articles in HISTORY_article_cmd, each keyed by
 * article ID and creation date formatted yyyy-MM-dd. A lookup that finds nothing returns a fresh
 * in-memory HISTORY_ArticleCmd rather than null, so callers always get an object to fill in.
 * Validation and comment are read one column at a time. The close-day update marks a whole
 * outlet's rows for one date.
 */
using Common.Resources.Common;
using Common.Resources.Objects;
using System;

namespace Common.Resources.Managers
{
    public static class HISTORY_ArticleCmdManager
    {
        

        public static HISTORY_ArticleCmd GetHISTORY_ArticleCmdForIDAndDate(string IDArticleCmd, DateTime dateTime)
        {
            // The count check runs first, so a day with no history gives a new unsaved object
            // built only from the article ID and date.
            if(SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM `HISTORY_article_cmd` WHERE IDArticleCmd='" + SqlText.Escape(IDArticleCmd) + "' AND DateCreation='"+ dateTime.ToString("yyyy-MM-dd") + "' ; ")==0)
            {
                return new HISTORY_ArticleCmd(IDArticleCmd , dateTime);
            }
            string retour = SQLQuery.FnExecSelectQuery("SELECT  IDArticleCmd, IDEmployee, DateCreation, TimeCreation, NombreACommander,NombreStock,ValidBureau,ValidEmployee,IDMainPos,IDDevice, CommentaireCmdNotOK, ID  FROM `HISTORY_article_cmd` WHERE IDArticleCmd='" + SqlText.Escape(IDArticleCmd) + "' AND DateCreation='" + dateTime.ToString("yyyy-MM-dd") + "' ; ");
            // An empty result after a non-zero count also falls back to a blank object instead of
            // failing on the splits below.
            if (retour == "")
            {
                return new HISTORY_ArticleCmd(IDArticleCmd, dateTime);
            }
            // Indexes follow the SELECT list. Index 0 is not read. Index 1 is the employee, 2 and
            // 3 are the date and time, 4 is the quantity to order, 6 and 7 are the validations,
            // and 8 and 9 are outlet and device. A quantity "2.5" becomes "2,5" before
            // double.Parse, so parsing depends on a comma decimal separator.
            HISTORY_ArticleCmd retourArticleCmd = new HISTORY_ArticleCmd(null, retour.Split('|')[1], retour.Split('|')[2].TranslateStringToDate(), retour.Split('|')[3].TranslateStringToDate(), double.Parse(retour.Split('|')[4].Replace('.', ',')), myBoolParser.Parse(retour.Split('|')[6]), myBoolParser.Parse(retour.Split('|')[7]), retour.Split('|')[8],retour.Split('|')[9]);
            // The database ID, comment and stock count are not constructor arguments, so they are
            // set afterwards from indexes 11, 10 and 5.
            retourArticleCmd.SetID(retour.Split('|')[11]);
            retourArticleCmd.setCommentaireCmdNotOK(retour.Split('|')[10]);
            retourArticleCmd.setNombreStock(double.Parse(retour.Split('|')[5].Replace('.', ',')));
            return retourArticleCmd;

        }

        public static bool IsQTEValidatedByEmployeeForDay(string IDArticleCmd, DateTime dateTime)
        {
            string retour = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT ValidEmployee FROM HISTORY_article_cmd WHERE HISTORY_article_cmd.IDArticleCmd='" + SqlText.Escape(IDArticleCmd) + "' AND HISTORY_article_cmd.DateCreation='" + dateTime.ToString("yyyy-MM-dd") + "' ;");
            // No history row for the day also counts as validated. Only a stored value other than
            // "1" gives false.
            if (retour == "1" || retour == "")
            {
                return true;
            }
            return false;
        }

        public static string GetCommentaireForArticleForDay(string IDArticleCmd, DateTime dateTime)
        {
            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT CommentaireCmdNotOK FROM HISTORY_article_cmd WHERE HISTORY_article_cmd.IDArticleCmd='" + SqlText.Escape(IDArticleCmd) + "' AND HISTORY_article_cmd.DateCreation='" + dateTime.ToString("yyyy-MM-dd") + "' ;");
        }

        /// <summary>
        /// Marks that outlet's history rows of the given day closed.
        /// </summary>
        public static bool SetStockRetrievalClosed(DateTime today, string IDMainPOS)
        {
                // The result is FnExecUpdateQuery's success flag, and it holds even when no row
                // matched that outlet and date.
                return SQLQuery.FnExecUpdateQuery("UPDATE `HISTORY_article_cmd` SET `StockRetrievalDayClosed` = '1' WHERE IDMainPos='" + SqlText.Escape(IDMainPOS) + "' AND DateCreation='" + today.ToString("yyyy-MM-dd") + "' ;");
        }
    }
}
