/*
 * Records, for each article and day, how much was in stock and how much to order, with the stock
 * split by expiry (DLC) date, and writes that record to the HISTORY_article_cmd table. Callers
 * fill the record through the constructors, CompleteHistory and the setters, edit the DLC lines
 * with UpdateDLCDate, and then call FnSaveToDB. FnSaveToDB updates the day's existing row or
 * inserts a new one. In both cases it rewrites the matching HISTORY_article_cmd_StockDLC rows from
 * List_HISTORY_ArticleCmd_DLC, keeping only lines with a positive quantity.
 */
using System;
using System.Collections.Generic;
using Android.OS;

using Common.Resources.Common;
using Common.Resources.Managers;


namespace Common.Resources.Objects
{
    public class HISTORY_ArticleCmd
    {
        private string ID;
        private string IDEmployee;
        private DateTime DateCreation;
        private DateTime TimeCreation;
        private Boolean ValidBureau;
        private string IDMainPos;
        private string IDDevice;
        /// <summary>
        /// NombreCmd and nombreStock start at -1 and are saved as -1 when no constructor or setter
        /// has given them a value.
        /// </summary>
        private double NombreCmd = -1;
        private Boolean ValidEmployee = true;
        private string CommentaireCmdNotOK = "";
        private ArticleCmd articleCmd;
        private string IDarticleCmd;
        /// <summary>
        /// Starts as an empty list rather than null, so UpdateDLCDate and FnSaveToDB can loop over
        /// it without a check. Callers of SetListDLC(list) must pass a non-null list, because both
        /// methods iterate it unchecked.
        /// </summary>
        private List<HISTORY_ArticleCmd_DLC> List_HISTORY_ArticleCmd_DLC = new List<HISTORY_ArticleCmd_DLC>();
        private double QTEACommanderForPromo;
        private double nombreStock = -1;


        /// <summary>
        /// Sets only the article-command ID and the date. articleCmd stays null, so ToString and
        /// the insert branch of FnSaveToDB need CompleteHistory to supply it first.
        /// </summary>
        public HISTORY_ArticleCmd(string IDarticleCmd, DateTime DateCreation)
        {
            this.IDarticleCmd = IDarticleCmd;
            this.DateCreation = DateCreation;
        }

        public HISTORY_ArticleCmd( ArticleCmd articleCmd, string IDEmployee, DateTime DateCreation, DateTime TimeCreation, double NombreCmd, Boolean ValidBureau, Boolean ValidEmployee, string IDMainPos, string IDDevice)
        {
            this.articleCmd = articleCmd;
            this.IDEmployee = IDEmployee;
            this.DateCreation = DateCreation;
            this.TimeCreation = TimeCreation;
            this.NombreCmd = NombreCmd;
            this.ValidBureau = ValidBureau;
            this.ValidEmployee = ValidEmployee;
            this.IDMainPos = IDMainPos;
            this.IDDevice = IDDevice;
        }


        //PROMO
        public void SetQTEACommanderForPromo(double q)
        {
            QTEACommanderForPromo = q;
        }

        public double GetQTEACommanderForPromo()
        {
            return QTEACommanderForPromo;
        }


        public void SetID(string ID)
        {
            this.ID = ID;
            
        }
       
        public List<HISTORY_ArticleCmd_DLC> GetDLCDateQTE()
        {
            return List_HISTORY_ArticleCmd_DLC;
        }

        public Boolean IsQTEValidatedByEmployeeForDay()
        {
            return ValidEmployee;
        }

        public void SetAcommander(double value)
        {
            NombreCmd = value;
        }

        public void SetnombreStock(double d)
        {
            this.nombreStock = d;
        }
        
        public double GetAcommander()
        {
            return NombreCmd;
        }
        
        public void SetListDLC(List<HISTORY_ArticleCmd_DLC> l)
        {
            this.List_HISTORY_ArticleCmd_DLC = l;
        }
        /// <summary>
        /// Reloads the DLC lines from the database using this record's ID, which must already have
        /// been set through SetID.
        /// </summary>
        public void SetListDLC()
        {
            List_HISTORY_ArticleCmd_DLC = HISTORY_ArticleCmd_DLC_Manager.getListDLCForArticleCMDID(ID);
        }

        private void FnFillListDLC()
        {
            List_HISTORY_ArticleCmd_DLC= HISTORY_ArticleCmd_DLC_Manager.getListDLCForArticleCMDID(ID);
        }

       
        public double GetnombreStock()
        {
            return nombreStock;
        }

        public void setCommentaireCmdNotOK(string CommentaireCmdNotOK)
        {
            this.CommentaireCmdNotOK = CommentaireCmdNotOK;
        }


        public string getCommentaireCmdNotOK()
        {
            return CommentaireCmdNotOK;
        }

        internal void setNombreStock(double v)
        {
            this.nombreStock = v;
        }

        /// <summary>
        /// Needs articleCmd to be set. Shows the article's text and the to-order value from
        /// ArticleCmd, not this record's NombreCmd.
        /// </summary>
        public override string ToString()
        {
            return articleCmd.ToString()+ " : "  +articleCmd.GetACommanderValue();
        }

        /// <summary>
        /// IDArticle is the key used to find today's row. When no row exists, the insert takes the
        /// article ID from articleCmd instead, and the employee ID from DeviceMappingManager for
        /// IDDevice rather than from the IDEmployee field. Returns false if the update, the DLC
        /// delete or the insert fails, or if the insert returns no positive ID.
        /// </summary>
        public Boolean FnSaveToDB(string IDArticle)
        {
            // The flags are stored as the strings 0 or 1.
            int iempvalid = 0;
            if (this.ValidEmployee)
                iempvalid = 1;

            int ibhvalid = 0;
            if (this.ValidBureau)
                ibhvalid = 1;

            // Only the date part of DateCreation is compared, so a second save on the same day for
            // the same article updates the row instead of adding another.
            string SQLQuery = "SELECT COUNT(*) FROM HISTORY_article_cmd WHERE DateCreation = '" + DateCreation.ToString("yyyy-MM-dd") + "' AND IDArticleCmd = '" + EscapeSql(IDArticle) + "'  ; ";

            
            if (global::Common.Resources.Common.SQLQuery.FnExecSelectCount(SQLQuery) > 0)
            {
                // Numbers go through ToString and then Replace, so a culture with a decimal comma
                // still yields SQL decimals: 2.5 formatted as "2,5" is written as '2.5'. On
                // update, ValidBureau is always reset to 0. The creation time, employee, POS and
                // device columns keep their stored values.
                SQLQuery = "UPDATE `HISTORY_article_cmd` SET `NombreStock` = '" + nombreStock.ToString().Replace(",", ".") + "', `NombreACommander` = '" + NombreCmd.ToString().Replace(",", ".") + "' , `ValidEmployee` = '" + iempvalid + "' , `ValidBureau` = '0' , `CommentaireCmdNotOK` = '" + EscapeSql(CommentaireCmdNotOK) + "', `NombreACommanderPromo` = '"+QTEACommanderForPromo.ToString().Replace(",", ".")+"' WHERE  `HISTORY_article_cmd`.`DateCreation` = '" + DateCreation.ToString("yyyy-MM-dd") + "' AND `HISTORY_article_cmd`.`IDArticleCmd` = '" + EscapeSql(IDArticle) + "'   ; ";

                if (global::Common.Resources.Common.SQLQuery.FnExecUpdateQuery(SQLQuery))
                {
                    // The DLC rows are deleted and rewritten rather than merged, so lines removed
                    // from the list also disappear from the table. The rows are keyed by this
                    // record's ID.
                    SQLQuery = "DELETE FROM `HISTORY_article_cmd_StockDLC` WHERE `IDHistoryArticleCmd` = '" + EscapeSql(ID) + "'; ";

                    if (global::Common.Resources.Common.SQLQuery.FnExecDeleteQuery(SQLQuery))
                    {
                        SQLQuery = "INSERT INTO `HISTORY_article_cmd_StockDLC` (`ID`, `DLC`, `Stock`, `IDHistoryArticleCmd`) VALUES ";
                        foreach (HISTORY_ArticleCmd_DLC h in List_HISTORY_ArticleCmd_DLC)
                        {
                            if (h.getQTE() > 0)
                                SQLQuery += "   (NULL, '" + h.getDLCDate().ToString("yyyy-MM-dd") + "', '" + h.getQTE().ToString().Replace(",", ".") + "', '" + EscapeSql(ID) + "'),";
                         }
                        // With two lines of quantity 3 and 0, one tuple is added. TrimEnd removes
                        // its trailing comma, and " ;" closes the statement.
                        SQLQuery = SQLQuery.TrimEnd(',');
                        SQLQuery += " ;";
                        // Every added tuple starts with NULL, so a query without NULL means no
                        // line had a positive quantity. The bare INSERT prefix is then skipped,
                        // and the save counts as successful.
                        if(!SQLQuery.Contains("NULL"))
                            return true;

                        return global::Common.Resources.Common.SQLQuery.FnExecInsertQuery(SQLQuery);
                    }

                    return false;
                }
                    
            }
            else
            {
                // ValidBureau is written from the field here, unlike in the update.
                // PrixAchatHistory stores the article's current price from GetPrix.
                SQLQuery = "INSERT INTO `HISTORY_article_cmd` (`ID`, `IDArticleCmd`, `IDEmployee`, `DateCreation`, `TimeCreation`,    `NombreStock`, `NombreACommander`,  `ValidBureau`, `ValidEmployee`,`IDMainPos`, `IDDevice`, `CommentaireCmdNotOK`, `NombreACommanderPromo` , `PrixAchatHistory` ) VALUES(NULL, '" + articleCmd.GetDBID() + "' , '" + DeviceMappingManager.getEmployeeIDForDevice(IDDevice) + "', '" + DateCreation.ToString("yyyy-MM-dd") + "', '" + TimeCreation.ToString("HH:mm:ss") + "', '" + nombreStock.ToString().Replace(",", ".") + "',   '" + NombreCmd.ToString().Replace(",", ".") + "'   ,    '" + ibhvalid + "' ,    '" + iempvalid + "'       ,    '" + EscapeSql(IDMainPos) + "', '" + EscapeSql(IDDevice) + "',  '" + EscapeSql(CommentaireCmdNotOK) + "',  '" + QTEACommanderForPromo.ToString().Replace(",", ".") + "',  '" + articleCmd.GetPrix().ToString().Replace(",", ".") + "'     );";

                // The returned ID becomes IDHistoryArticleCmd for the DLC rows below. A value of 0
                // or less is treated as a failed insert.
                int idHAC = global::Common.Resources.Common.SQLQuery.FnExecInsertQueryREturnID(SQLQuery);

                // Add the DLC Date
                if (idHAC > 0)
                {
                    SQLQuery = "INSERT INTO `HISTORY_article_cmd_StockDLC` (`ID`, `DLC`, `Stock`, `IDHistoryArticleCmd`) VALUES ";
                    foreach (HISTORY_ArticleCmd_DLC h in List_HISTORY_ArticleCmd_DLC)
                    {
                        if (h.getQTE() > 0)
                            SQLQuery += "   (NULL, '" + h.getDLCDate().ToString("yyyy-MM-dd") + "', '" + h.getQTE().ToString().Replace(",", ".") + "', '" + idHAC + "'),";
                    }
                    SQLQuery = SQLQuery.TrimEnd(',');
                    SQLQuery += " ;";
                    if (!SQLQuery.Contains("NULL"))
                        return true;
                    return global::Common.Resources.Common.SQLQuery.FnExecInsertQuery(SQLQuery);
                }
            }


            return false;

        }

        /// <summary>
        /// Fills only the fields that are still empty, except the date, time and
        /// employee-validation flag, which are always overwritten. NombreCmd and ValidBureau are ignored.
        /// </summary>
        internal void CompleteHistory(ArticleCmd articleCmd, string EmpID, DateTime today, DateTime now, int NombreCmd, Boolean ValidBureau, Boolean ckbValidEmp, string IDMainPos, string deviceID)
        {
            if(this.articleCmd == null)
            {
                this.articleCmd = articleCmd;
            }

            if (this.IDEmployee == "" || this.IDEmployee == null)
            {
                this.IDEmployee = EmpID;
            }
            this.DateCreation = today;
            this.TimeCreation = now;
            this.ValidEmployee = ckbValidEmp;
            if (this.IDDevice == "" || this.IDDevice == null)
            {
                this.IDDevice = deviceID;
            }

            if (this.IDMainPos == "" || this.IDMainPos == null)
            {
                this.IDMainPos = IDMainPos;
            }

        }

        /// <summary>
        /// Counts the rows stored for one POS on one calendar day.
        /// </summary>
        public static int GetAmountArticlesOrderForPOSAndDay(DateTime today, string IDMainPOS)
        {
            return global::Common.Resources.Common.SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM HISTORY_article_cmd WHERE HISTORY_article_cmd.DateCreation='" + today.ToString("yyyy-MM-dd") + "' AND HISTORY_article_cmd.IDMainPos='" + EscapeSql(IDMainPOS) + "' ; ");
        }

        /// <summary>
        /// Parses DLCDate with TranslateDate and passes the result to the DateTime overload.
        /// </summary>
        public string UpdateDLCDate(string DLCDate, double QTE, string idDLC)
        {
            return UpdateDLCDate(TranslateDate.TranslateStringToDate(DLCDate), QTE, idDLC);
        }

        /// <summary>
        /// Updates, removes or adds the DLC line with ID idDLC. Returns the ID of the line kept, or
        /// an empty string when nothing remains. A quantity of 0 removes a matching line and never
        /// adds a new one.
        /// </summary>
        public string UpdateDLCDate(DateTime DLCDate, double QTE, string idDLC)
        {
            foreach (HISTORY_ArticleCmd_DLC h in List_HISTORY_ArticleCmd_DLC)
            {
                if (h.GetID() == idDLC)
                {
                    if (QTE == 0)
                    {
                        h.setQTE(0);
                        // Removing from the list being looped over works here only because the
                        // method returns at once, without moving the foreach to the next item.
                        List_HISTORY_ArticleCmd_DLC.Remove(h);
                        return "";
                    }
                    h.setQTE(QTE);
                    h.setDLCDate(DLCDate);

                    return h.GetID();
                }

            }
            if (QTE == 0)
            {
                return "";
            }

            // New lines get an ID made from the time of day as HHmmss; a line added within the
            // same second gets a numbered suffix so that no two lines share an ID.
            string secondID = DateTime.Now.ToString("HHmmss");
            string timeID = secondID;
            // For example, at 14:05:09 with a line already holding "140509", the loop tries
            // "140509-1" and keeps it if no line uses it.
            for (int n = 1; List_HISTORY_ArticleCmd_DLC.Exists(h => h.GetID() == timeID); n++)
            {
                timeID = secondID + "-" + n;
            }
            
            List_HISTORY_ArticleCmd_DLC.Add(new HISTORY_ArticleCmd_DLC(timeID, QTE, DLCDate));
            return timeID;
        }

        /// <summary>
        /// Doubles backslashes and single quotes so the value can sit inside quoted SQL text; for
        /// example, l'eau becomes l''eau. A null value comes back as null, which concatenation
        /// turns into empty text between the quotes.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null)
                return null;
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
