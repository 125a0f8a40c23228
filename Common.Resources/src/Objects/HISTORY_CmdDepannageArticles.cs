/*
 * Keeps a running per-day quantity of one ordered article in the HISTORY_CmdDepannageArticles
 * table. FnSaveToDB looks for rows with the same day and article whose MailSentToFourn is '0'.
 * When one exists, it adds this entry's quantity to the stored one and appends its comment;
 * otherwise it inserts a new row and records the returned ID. The SQL is built by string
 * concatenation, and text fields go through EscapeSql first.
 */
using System;
using Common.Resources.Common;

namespace Common.Resources.Objects
{
    public class HISTORY_CmdDepannageArticles
    {
        private int ID;
        private DateTime DateCreation;
        private String IDDevice;
        private String IDEmployee;
        private String IDMainPos;
        private String IDBadgingPos;
        private ArticleCmd article_Cmd;
        private int QTE;
        private String Comment = "";



        public HISTORY_CmdDepannageArticles(int ID, ArticleCmd article_Cmd, String IDMainPos, DateTime DateCreation, string IDDevice, int QTE, String comment)
        {
            this.ID = ID;
            this.article_Cmd = article_Cmd;
            this.IDMainPos = IDMainPos;
            this.DateCreation = DateCreation;
            this.IDDevice = IDDevice;
            this.QTE = QTE;
            this.Comment = comment;
        }



        public HISTORY_CmdDepannageArticles( ArticleCmd article_Cmd, String IDMainPos, DateTime DateCreation, string IDDevice, int QTE, String comment)
        {
            this.article_Cmd = article_Cmd;
            this.IDMainPos = IDMainPos;
            this.DateCreation = DateCreation;
            this.IDDevice = IDDevice;
            this.QTE = QTE;
            this.Comment = comment;
        }

        /// <summary>
        /// Doubles each backslash and each single quote so the value cannot close its quoted
        /// literal, e.g. O'Neil becomes O''Neil and a\b becomes a\\b; null is returned as null and
        /// concatenates as an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        public override string ToString()
        {

            return article_Cmd.GetLibelle() + " : " + QTE;
        }
        public Boolean FnSaveToDB()
        {
            if (article_Cmd == null)
            {
                return false;
            }

            // Only the yyyy-MM-dd part of DateCreation is compared, so all saves on one calendar
            // day for one article merge into the same pending row; once that row's MailSentToFourn
            // is no longer '0', the next save starts a new row.
            if (SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM HISTORY_CmdDepannageArticles WHERE DateCreation = '" + DateCreation.ToString("yyyy-MM-dd") + "' AND IDArticleCmd = '" + article_Cmd.GetDBID() + "'  AND HISTORY_CmdDepannageArticles.MailSentToFourn='0' ; ") > 0)
            {
                // The stored quantity is added to this entry's, e.g. 4 + 2 = 6, and int.Parse
                // throws if the returned text is not an integer. The comments are then joined with
                // a space, as 'late' + 'urgent' gives 'late urgent'.
                int QTE = int.Parse(SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT QTE FROM HISTORY_CmdDepannageArticles WHERE DateCreation = '" + DateCreation.ToString("yyyy-MM-dd") + "' AND IDArticleCmd = '" + article_Cmd.GetDBID() + "'   AND HISTORY_CmdDepannageArticles.MailSentToFourn='0'  ; "));
                QTE = QTE + this.QTE;
                string Comments = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT Comment FROM HISTORY_CmdDepannageArticles WHERE DateCreation = '" + DateCreation.ToString("yyyy-MM-dd") + "' AND IDArticleCmd = '" + article_Cmd.GetDBID() + "'   AND HISTORY_CmdDepannageArticles.MailSentToFourn='0'  ; ");
                Comments = Comments + " " + this.Comment;
                return SQLQuery.FnExecUpdateQuery("UPDATE `HISTORY_CmdDepannageArticles` SET `QTE` = '" + QTE + "', `Comment` = '" + EscapeSql(Comments) + "'  WHERE  DateCreation = '" + DateCreation.ToString("yyyy-MM-dd") + "' AND IDArticleCmd = '" + article_Cmd.GetDBID() + "'   AND HISTORY_CmdDepannageArticles.MailSentToFourn='0'  ; ");
            }
            else
            {
                int IDResult = SQLQuery.FnExecInsertQueryREturnID("INSERT INTO `HISTORY_CmdDepannageArticles` (`ID`, `IDArticleCmd`,   `DateCreation`,   `QTE`,   `IDPOS`, `IDDevice`, `Comment`) VALUES(NULL, '" + article_Cmd.GetDBID() + "', '" + DateCreation.ToString("yyyy-MM-dd") + "','" + QTE + "' , '" + EscapeSql(this.IDMainPos) + "', '" + EscapeSql(this.IDDevice) + "', '" + EscapeSql(this.Comment) + "');");
                // -1 from the insert means no row was created; ID then keeps its earlier value and
                // the method reports failure.
                if (IDResult == -1)
                {
                    return false;
                }
                ID = IDResult;
                return true;
            }

        }
    }
}
