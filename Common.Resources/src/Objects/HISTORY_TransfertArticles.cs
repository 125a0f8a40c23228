/*
 * Records transfers of an ordered article from one POS to another in HISTORY_TransfertArticles,
 * keeping one row per day, article and target POS. FnSaveToDB counts matching rows. If any exist,
 * it adds this quantity to the stored one and appends the comment; otherwise it inserts a row
 * carrying the source and target POS and keeps the new ID. Quantities are doubles, so they are
 * moved between a dot and a comma decimal separator on the way in and out.
 */
using System;
using Common.Resources.Common;

namespace Common.Resources.Objects
{
    public class HISTORY_TransfertArticles
    {
        private double ID;
        private DateTime DateCreation;
        private String IDDevice;
        private String IDEmployee;
        private String IDMainPos;
        private String IDBadgingPos;
        private String IDMainPosTarget;
        private ArticleCmd article_Cmd;
        private double QTE;
        private String Comment = "";



        /// <summary>
        /// The int quantity and ID are widened to double; ID is set here and not by the other
        /// constructor.
        /// </summary>
        public HISTORY_TransfertArticles(int ID, ArticleCmd article_Cmd, String IDMainPos, DateTime DateCreation, string IDDevice, int QTE, String comment, String IDMainPosTarget)
        {
            this.ID = ID;
            this.article_Cmd = article_Cmd;
            this.IDMainPos = IDMainPos;
            this.DateCreation = DateCreation;
            this.IDDevice = IDDevice;
            this.QTE = QTE;
            this.Comment = comment;
            this.IDMainPosTarget = IDMainPosTarget;
        }

        public HISTORY_TransfertArticles(ArticleCmd article_Cmd, String IDMainPos, DateTime DateCreation, string IDDevice, double QTE, String comment, String IDMainPosTarget)
        {
            this.article_Cmd = article_Cmd;
            this.IDMainPos = IDMainPos;
            this.DateCreation = DateCreation;
            this.IDDevice = IDDevice;
            this.QTE = QTE;
            this.Comment = comment;
            this.IDMainPosTarget = IDMainPosTarget;
        }

        /// <summary>
        /// Doubles backslashes and single quotes, so a target such as O'Neil is written into the
        /// SQL as O''Neil; null stays null.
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

            // The target POS is part of the key: transfers of one article on one day to two
            // different targets go to two rows.
            if (SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM HISTORY_TransfertArticles WHERE DateCreation = '" + DateCreation.ToString("yyyy-MM-dd") + "' AND IDArticleCmd = '" + article_Cmd.GetDBID() + "' AND IDPOSTarget='" + EscapeSql(IDMainPosTarget) + "' ; ") > 0)
            {
                // The stored text has its dot turned into a comma before double.Parse, which
                // expects the current culture to use a comma separator: '2.5' becomes '2,5', read
                // as 2.5, and plus 1.5 gives 4.
                double QTE = double.Parse(SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT QTE FROM HISTORY_TransfertArticles WHERE DateCreation = '" + DateCreation.ToString("yyyy-MM-dd") + "' AND IDArticleCmd = '" + article_Cmd.GetDBID() + "'  AND IDPOSTarget='" + EscapeSql(IDMainPosTarget) + "' ; ").Replace(".", ","));
                QTE = QTE + this.QTE;
                string Comments = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT Comment FROM HISTORY_TransfertArticles WHERE DateCreation = '" + DateCreation.ToString("yyyy-MM-dd") + "' AND IDArticleCmd = '" + article_Cmd.GetDBID() + "'  AND IDPOSTarget='" + EscapeSql(IDMainPosTarget) + "' ; ");
                Comments = Comments + " " + this.Comment;
                // ToString on the sum is turned back into dot notation, e.g. 3,75 is written as
                // 3.75.
                return SQLQuery.FnExecUpdateQuery("UPDATE `HISTORY_TransfertArticles` SET `QTE` = '" + QTE.ToString().Replace(",", ".") + "', `Comment` = '" + EscapeSql(Comments) + "'  WHERE  DateCreation = '" + DateCreation.ToString("yyyy-MM-dd") + "' AND IDArticleCmd = '" + article_Cmd.GetDBID() + "'  AND IDPOSTarget='" + EscapeSql(IDMainPosTarget) + "' ; ");
            }
            else
            {
                int IDResult = SQLQuery.FnExecInsertQueryREturnID("INSERT INTO `HISTORY_TransfertArticles` (`ID`, `IDArticleCmd`,   `DateCreation`,   `QTE`,   `IDPOSSource`, `IDDevice`, `Comment`, `IDPOSTarget`) VALUES(NULL, '" + article_Cmd.GetDBID() + "', '" + DateCreation.ToString("yyyy-MM-dd") + "','" + QTE.ToString().Replace(",", ".") + "' , '" + EscapeSql(this.IDMainPos) + "', '" + EscapeSql(this.IDDevice) + "', '" + EscapeSql(this.Comment) + "', '" + EscapeSql(IDMainPosTarget) + "');");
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
