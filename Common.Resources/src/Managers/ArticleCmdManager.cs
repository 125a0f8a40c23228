/*
 * Reads order articles from the Article_cmd table for one point of sale by building SQL text and
 * running it through SQLQuery. The parsers here read a query result as one string, split into
 * records on ';' and into fields on '|', and turn each record into an ArticleCmd. Full lookups use
 * GetArticle, which expects eleven columns including purchase price and reference and also
 * attaches today's history record. List lookups use GetArticleLightWithoutStock, which expects
 * only the first nine columns. The navigation methods walk active articles by their Ordre column
 * and can skip articles that already have a history row dated today.
 */
using System.Collections.Generic;

using System;
using Common.Resources.Common;

using Common.Resources.Objects;


namespace Common.Resources.Managers
{
    public static class ArticleCmdManager 
    {

        /// <summary>
        /// Doubles every backslash and every single quote so the value can sit inside a
        /// single-quoted SQL literal; for example l'eau becomes l''eau. A null input returns null,
        /// which string concatenation renders as an empty literal ''. The characters % and _ are
        /// left as they are, so inside the LIKE patterns below they still act as wildcards.
        /// </summary>
        internal static string EscapeSql(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }


        public static string GetArticleLibelleForID(string ID)
        {

            // Returns the raw single-value result for the Libelle column. Unlike
            // GetFournisseurIDFromDBForArticleID, it applies no empty or error-text check.
            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT Article_cmd.Libelle FROM Article_cmd  WHERE Article_cmd.ID='" + EscapeSql(ID) + "' ;");
        }


        public static ArticleCmd GetARticleCmdForID(int ID)
        {

            // The int ID is concatenated without escaping. The comma join with POS leaves out any
            // article whose IDMainPos matches no POS row. If the result string is empty,
            // GetArticle returns null.
            return GetArticle(SQLQuery.FnExecSelectQuery("SELECT Article_cmd.ID, Article_cmd.IDArticle ,IDMainPos, Libelle, Ordre, StockMin, Arrondis,  POS.LongName, DLC, Article_cmd.PrixAchat, Article_cmd.Reference  FROM Article_cmd, POS WHERE POS.ID=Article_cmd.IDMainPos  AND Article_cmd.ID='" + ID + "' ;"));
        }

        public static string GetFournisseurIDFromDBForArticleID(string ID)
        {

            string result = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT IDFournisseur FROM Article_cmd WHERE Article_cmd.ID='" + EscapeSql(ID) + "' ; ");

            // An empty result counts as no supplier. So does any text that contains "erreur" or
            // "error" in any letter case. Both cases map to "".
            if (result != "" && !result.ToLower().Contains("erreur") && !result.ToLower().Contains("error"))
            {
                return result;
            }
            

            else
            {

                return "";
            }

            
        }

        /// <summary>
        /// Returns active articles of the POS whose Libelle contains filter and whose supplier row
        /// has isFournDepannage set to 1. They are light objects, with no price, reference or
        /// history.
        /// </summary>
        public static List<ArticleCmd> GetFilteredListArticleDepannageAsObjectsCmdForPOS(string IDPOS, string filter)
        {

            List<ArticleCmd> result = new List<ArticleCmd>();

            String toSplit = getFilteredListArticleCmdDepannageForPOS(IDPOS, filter);
            String pattern = ";";
            // Counts records by the number of ';' characters. For example, "1|..;2|..;" gives
            // nbOfEnt 2, and Split yields two records plus a trailing empty string that the loop
            // never reaches.
            int nbOfEnt = (toSplit.Length - toSplit.Replace(pattern, "").Length) / pattern.Length;

            for (int i = 0; i < nbOfEnt; i++)
            {

                // The count assumes each record ends with ';', so a final record without one is
                // not counted. Split runs again on every pass of the loop.
                result.Add(GetArticleLightWithoutStock(toSplit.Split(';')[i]));

            }



            return result;



        }

        /// <summary>
        /// Same parsing as above, but returns all active articles of the POS whose Libelle contains
        /// filter, with no supplier condition.
        /// </summary>
        public static List<ArticleCmd> GetFilteredListArticleAsObjectsCmdForPOS(string IDPOS, string filter)
        {

            List<ArticleCmd> result = new List<ArticleCmd>();

            String toSplit = getFilteredListArticleCmdForPOS(IDPOS, filter);
            String pattern = ";";
            int nbOfEnt = (toSplit.Length - toSplit.Replace(pattern, "").Length) / pattern.Length;

            for (int i = 0; i < nbOfEnt; i++)
            {

                result.Add(GetArticleLightWithoutStock(toSplit.Split(';')[i]));

            }



            return result;



        }

        /// <summary>
        /// Same parsing, limited to articles with isExtraFresh set to 1 whose Libelle contains
        /// filter.
        /// </summary>
        public static List<ArticleCmd> GetFilteredListFreshArticleAsObjectsCmdForPOS(string IDPOS, string filter)
        {

            List<ArticleCmd> result = new List<ArticleCmd>();

            String toSplit = getFilteredListFreshArticleCmdForPOS(IDPOS, filter);
            String pattern = ";";
            int nbOfEnt = (toSplit.Length - toSplit.Replace(pattern, "").Length) / pattern.Length;

            for (int i = 0; i < nbOfEnt; i++)
            {

                result.Add(GetArticleLightWithoutStock(toSplit.Split(';')[i]));

            }



            return result;



        }

        /// <summary>
        /// Same parsing, returning every extra-fresh active article of the POS with no text filter.
        /// </summary>
        public static List<ArticleCmd> GetListFreshArticleAsObjectsCmdForPOS(string IDPOS)
        {

            List<ArticleCmd> result = new List<ArticleCmd>();

            String toSplit = getListFreshArticleCmdForPOS(IDPOS);
            String pattern = ";";
            int nbOfEnt = (toSplit.Length - toSplit.Replace(pattern, "").Length) / pattern.Length;

            for (int i = 0; i < nbOfEnt; i++)
            {

                result.Add(GetArticleLightWithoutStock(toSplit.Split(';')[i]));

            }



            return result;



        }

        /// <summary>
        /// Same parsing, returning every active article from a supplier with isFournDepannage set,
        /// with no text filter.
        /// </summary>
        public static List<ArticleCmd> GetListArticleDepannageAsObjectsCmdForPOS(string IDPOS)
        {

            List<ArticleCmd> result = new List<ArticleCmd>();

            String toSplit = getListArticleCmdDepannageForPOS(IDPOS);
            String pattern = ";";
            int nbOfEnt = (toSplit.Length - toSplit.Replace(pattern, "").Length) / pattern.Length;

            for (int i = 0; i < nbOfEnt; i++)
            {

                result.Add(GetArticleLightWithoutStock(toSplit.Split(';')[i]));

            }



            return result;



        }



        /// <summary>
        /// Same parsing, returning every active article of the POS in Ordre order.
        /// </summary>
        public static List<ArticleCmd> GetListArticleAsObjectsCmdForPOS(string IDPOS)
        {

            List<ArticleCmd> result = new List<ArticleCmd>();

            String toSplit = getListArticleCmdForPOS(IDPOS);
            String pattern = ";";
            int nbOfEnt = (toSplit.Length - toSplit.Replace(pattern, "").Length) / pattern.Length;

            for (int i = 0; i < nbOfEnt; i++)
            {

                result.Add(GetArticleLightWithoutStock(toSplit.Split(';')[i]));

            }



            return result;



        }




        

          public static int GetAmountArticlesForPOS(string IDMainPOS)
        {

            // Counts only the active articles whose IDMainPos equals the given POS.
            return SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM Article_cmd WHERE Article_cmd.Active='1' AND Article_cmd.IDMainPos='" + EscapeSql(IDMainPOS) + "' ; ");


        }

        /// <summary>
        /// Finds the active article with the lowest Ordre at or after CurrentOrder that is not
        /// currentDBID and has no HISTORY_article_cmd row dated today. The &gt;= test combined with
        /// the ID exclusion lets the walk reach another article that shares the current Ordre.
        /// Example: the current article is ID 12 with Ordre 5. ID 13 has Ordre 5 but is already
        /// recorded today, and ID 20 has Ordre 7 and is not. The method returns ID 20.
        /// </summary>
        public static ArticleCmd GetNextArticleForPOSWithoutStock(int CurrentOrder, string IDMainPOS, string currentDBID)
        {

            return GetArticle(SQLQuery.FnExecSelectQuery("SELECT Article_cmd.ID, Article_cmd.IDArticle ,IDMainPos, Libelle, Ordre, StockMin, Arrondis,  POS.LongName, DLC, Article_cmd.PrixAchat, Article_cmd.Reference  FROM Article_cmd, POS WHERE POS.ID=Article_cmd.IDMainPos  AND Article_cmd.Ordre>='" + CurrentOrder + "' " +
                "AND Article_cmd.ID<>'" + EscapeSql(currentDBID) + "'   AND Article_cmd.IDMainPOS='" + EscapeSql(IDMainPOS) + "'  AND Article_cmd.Active='1'" +
                "          AND(SELECT COUNT(*) FROM HISTORY_article_cmd WHERE HISTORY_article_cmd.IDArticleCmd = Article_cmd.ID AND HISTORY_article_cmd.DateCreation = '" + DateTime.Today.ToString("yyyy-MM-dd") + "') = 0 " +
            "ORDER BY Ordre ASC LIMIT 1"));

        }

       public static ArticleCmd GetNextArticleForPOS(int CurrentOrder, string IDMainPOS)
        {

            // The strict > skips any article sharing CurrentOrder. Articles already recorded today
            // are still included.
            return GetArticle(SQLQuery.FnExecSelectQuery("SELECT Article_cmd.ID, Article_cmd.IDArticle ,IDMainPos, Libelle, Ordre, StockMin, Arrondis,  POS.LongName, DLC, Article_cmd.PrixAchat, Article_cmd.Reference FROM Article_cmd, POS WHERE POS.ID=Article_cmd.IDMainPos  AND Article_cmd.Ordre>'" + CurrentOrder + "'  AND Article_cmd.IDMainPOS='" + EscapeSql(IDMainPOS) + "'  AND Article_cmd.Active='1' ORDER BY Ordre ASC LIMIT 1"));

        }


        public static ArticleCmd GetFirstArticleForPOS(string IDMainPOS)
        {

            // Returns the active article with the lowest Ordre for the POS, whether or not it has
            // been recorded today.
            return GetArticle(SQLQuery.FnExecSelectQuery("SELECT Article_cmd.ID, Article_cmd.IDArticle, IDMainPos, Libelle, Ordre, StockMin, Arrondis,  POS.LongName, DLC, Article_cmd.PrixAchat, Article_cmd.Reference  FROM Article_cmd, POS WHERE POS.ID=Article_cmd.IDMainPos  AND Article_cmd.IDMainPOS='" + EscapeSql(IDMainPOS) + "'   AND Article_cmd.Active='1' ORDER BY Ordre ASC LIMIT 1 ; "));
          
        }
        public static ArticleCmd GetFirstArticleForPOSWithoutStock(string IDMainPOS)
        {

            // Returns the lowest-Ordre active article that has no history row for today's date,
            // formatted as yyyy-MM-dd.
            return GetArticle(SQLQuery.FnExecSelectQuery("SELECT Article_cmd.ID, Article_cmd.IDArticle, IDMainPos, Libelle, Ordre, StockMin, Arrondis,  POS.LongName, DLC, Article_cmd.PrixAchat, Article_cmd.Reference  FROM Article_cmd, POS WHERE POS.ID=Article_cmd.IDMainPos  AND Article_cmd.IDMainPOS='" + EscapeSql(IDMainPOS) + "'   AND Article_cmd.Active='1'  AND(SELECT COUNT(*) FROM HISTORY_article_cmd WHERE HISTORY_article_cmd.IDArticleCmd = Article_cmd.ID AND HISTORY_article_cmd.DateCreation = '" + DateTime.Today.ToString("yyyy-MM-dd") + "') = 0 ORDER BY Ordre ASC LIMIT 1 ; "));

        }

        /// <summary>
        /// Parses one eleven-field record whose order follows the full SELECT lists: ID, IDArticle,
        /// IDMainPos, Libelle, Ordre, StockMin, Arrondis, POS long name, DLC, PrixAchat, Reference.
        /// It then runs one more query to load today's history.
        /// </summary>
        public static ArticleCmd GetArticle(String hayStack)
        {
            if (hayStack == "")
            {
                return null;
            }

            // Ordre and DLC are read as int, and StockMin and Arrondis as double. Each dot is
            // turned into a comma before double.Parse, so "2.5" becomes "2,5"; reading it relies
            // on the current culture using ',' as its decimal separator. A record with too few
            // fields throws IndexOutOfRangeException.
            ArticleCmd result = new ArticleCmd(hayStack.Split('|')[0], hayStack.Split('|')[1], hayStack.Split('|')[2], hayStack.Split('|')[3], int.Parse(hayStack.Split('|')[4]), double.Parse(hayStack.Split('|')[5].Replace('.', ',')), double.Parse(hayStack.Split('|')[6].Replace('.', ',')), hayStack.Split('|')[7], int.Parse(hayStack.Split('|')[8]));
            result.setPrix(double.Parse(hayStack.Split('|')[9].Replace('.', ',')));
            result.setRefererence((hayStack.Split('|')[10]));
            // The history record for today may be null. SetListDLC is only called when a record
            // exists.
            result.SetHISTORY_ArticleCmd(HISTORY_ArticleCmdManager.GetHISTORY_ArticleCmdForIDAndDate(result.GetDBID(), DateTime.Today));
            if(result.HISTORY_ArticleCmd!=null)
                result.HISTORY_ArticleCmd.SetListDLC();
         
        
        
            return result;
        }

        /// <summary>
        /// Parses the nine-column layout that the list queries produce. It sets no price, reference
        /// or history, so it costs no extra query.
        /// </summary>
        public static ArticleCmd GetArticleLightWithoutStock(String hayStack)
        {
            if (hayStack == "")
            {
                return null;
            }

            return new ArticleCmd(hayStack.Split('|')[0], hayStack.Split('|')[1], hayStack.Split('|')[2], hayStack.Split('|')[3], int.Parse(hayStack.Split('|')[4]), double.Parse(hayStack.Split('|')[5].Replace('.', ',')), double.Parse(hayStack.Split('|')[6].Replace('.', ',')), hayStack.Split('|')[7], int.Parse(hayStack.Split('|')[8]));
        }

        public static string GetArticleLightForStockCommanderListing(String hayStack)
        {
            if (hayStack == "")
            {
                return null;
            }

           

            // Index 3 is Libelle and index 0 is the ID. The label is padded to 25 characters and
            // followed by today's stock and quantity to order, each fetched by its own query.
            // Example: stock 3 and 5 to order give the label padded to 25, then " (S:3 | AC:5)".
            return  hayStack.Split('|')[3].PadRight(25) +" (S:"+GetStockForArticleCmdAndDay(hayStack.Split('|')[0], DateTime.Today) + " | AC:"+GetQTEACommanderForArticleCmdAndDay(hayStack.Split('|')[0], DateTime.Today)  +")";
           
        }
        public static string getFilteredListFreshArticleCmdForPOS(string IDMainPOS, string filter)
        {
            // Like the other get...ForPOS list queries below, this selects the nine-column layout
            // read by GetArticleLightWithoutStock. It returns the raw result string, which the
            // ...AsObjects methods split.
            return SQLQuery.FnExecSelectQuery("SELECT Article_cmd.ID, Article_cmd.IDArticle, IDMainPos, Libelle, Ordre, StockMin, Arrondis,  POS.LongName, DLC  FROM Article_cmd, POS WHERE POS.ID=Article_cmd.IDMainPos  AND Article_cmd.IDMainPOS='" + EscapeSql(IDMainPOS) + "'   AND Article_cmd.Active='1' AND Article_cmd.isExtraFresh='1' AND Article_cmd.Libelle LIKE '%" + EscapeSql(filter) + "%' ORDER BY Ordre ASC  ; ");
        }


        public static string getFilteredListArticleCmdDepannageForPOS(string IDMainPOS, string filter)
        {
            // Joins StockCmd_Fournisseurs on IDFournisseur. Articles whose supplier row is missing
            // or not flagged isFournDepannage are dropped.
            return SQLQuery.FnExecSelectQuery("SELECT Article_cmd.ID, Article_cmd.IDArticle, IDMainPos, Libelle, Ordre, StockMin, Arrondis,  POS.LongName, DLC  FROM Article_cmd, POS, StockCmd_Fournisseurs WHERE POS.ID=Article_cmd.IDMainPos  AND Article_cmd.IDMainPOS='" + EscapeSql(IDMainPOS) + "'   AND Article_cmd.Active='1' AND    Article_cmd.Libelle LIKE '%" + EscapeSql(filter) + "%' AND Article_cmd.IDFournisseur=StockCmd_Fournisseurs.ID AND StockCmd_Fournisseurs.isFournDepannage='1'   ORDER BY Article_cmd.Ordre ASC  ; ");
        }




        public static string getFilteredListArticleCmdForPOS(string IDMainPOS, string filter)
        {
            return SQLQuery.FnExecSelectQuery("SELECT Article_cmd.ID, Article_cmd.IDArticle, IDMainPos, Libelle, Ordre, StockMin, Arrondis,  POS.LongName, DLC  FROM Article_cmd, POS WHERE POS.ID=Article_cmd.IDMainPos  AND Article_cmd.IDMainPOS='" + EscapeSql(IDMainPOS) + "'   AND Article_cmd.Active='1' AND Article_cmd.Libelle LIKE '%" + EscapeSql(filter) + "%' ORDER BY Ordre ASC  ; ");
        }
        public static string getListArticleCmdForPOS(string IDMainPOS)
        {
            return SQLQuery.FnExecSelectQuery("SELECT Article_cmd.ID, Article_cmd.IDArticle, IDMainPos, Libelle, Ordre, StockMin, Arrondis,  POS.LongName, DLC  FROM Article_cmd, POS WHERE POS.ID=Article_cmd.IDMainPos  AND Article_cmd.IDMainPOS='" + EscapeSql(IDMainPOS) + "'   AND Article_cmd.Active='1' ORDER BY Ordre ASC  ; ");
        }
        public static string getListArticleCmdDepannageForPOS(string IDMainPOS)
        {
            return SQLQuery.FnExecSelectQuery("SELECT Article_cmd.ID, Article_cmd.IDArticle, IDMainPos, Libelle, Ordre, StockMin, Arrondis,  POS.LongName, DLC  FROM Article_cmd, POS, StockCmd_Fournisseurs WHERE POS.ID=Article_cmd.IDMainPos  AND Article_cmd.IDMainPOS='" + EscapeSql(IDMainPOS) + "'   AND Article_cmd.Active='1' AND Article_cmd.IDFournisseur=StockCmd_Fournisseurs.ID AND StockCmd_Fournisseurs.isFournDepannage='1'   ORDER BY Article_cmd.Ordre ASC  ; ");
        }


        public static string getListFreshArticleCmdForPOS(string IDMainPOS)
        {
            return SQLQuery.FnExecSelectQuery("SELECT Article_cmd.ID, Article_cmd.IDArticle, IDMainPos, Libelle, Ordre, StockMin, Arrondis,  POS.LongName, DLC  FROM Article_cmd, POS WHERE POS.ID=Article_cmd.IDMainPos  AND Article_cmd.IDMainPOS='" + EscapeSql(IDMainPOS) + "'   AND Article_cmd.Active='1' AND Article_cmd.isExtraFresh='1' ORDER BY Ordre ASC  ; ");
        }

         public static string getListArticleCmdForPOSWithNoStock(string IDMainPOS)
        {
            // Keeps only active articles that have no HISTORY_article_cmd row for today.
            return SQLQuery.FnExecSelectQuery("SELECT Article_cmd.ID, Article_cmd.IDArticle, Article_cmd.IDMainPos, Libelle, Ordre, StockMin, Arrondis,  POS.LongName , DLC FROM Article_cmd, POS WHERE POS.ID = Article_cmd.IDMainPos  AND Article_cmd.IDMainPOS = '" + EscapeSql(IDMainPOS) + "'  AND Article_cmd.Active = '1'  AND(SELECT COUNT(*) FROM HISTORY_article_cmd WHERE HISTORY_article_cmd.IDArticleCmd = Article_cmd.ID AND HISTORY_article_cmd.DateCreation = '" + DateTime.Today.ToString("yyyy-MM-dd") + "') = 0 ORDER BY Ordre ASC  ; ");
        }

        public static string getListArticleCmdForPOSWithCmdAndStockForToday(string IDMainPOS)
        {
            // Returns a different four-column layout: Libelle, NombreStock, NombreACommander and
            // Ordre. The join keeps only articles that already have a history row for today.
            // Neither article parser can read this layout.
            return SQLQuery.FnExecSelectQuery("SELECT  Libelle, HISTORY_article_cmd.NombreStock , HISTORY_article_cmd.NombreACommander , Ordre   FROM Article_cmd, HISTORY_article_cmd WHERE Article_cmd.IDMainPOS='" + EscapeSql(IDMainPOS) + "'   AND Article_cmd.Active='1' AND HISTORY_article_cmd.IDArticleCmd=Article_cmd.ID  AND HISTORY_article_cmd.DateCreation='" + DateTime.Today.ToString("yyyy-MM-dd") + "'  ORDER BY Ordre ASC; ");
        }

   
        public static double GetStockForArticleCmdAndDay(string DBIDCmd, DateTime day)
        {

            // Yields the day's NombreStock, or 0 when there is no row. The dot is turned into a
            // comma before parsing, so "4.5" is read as 4.5 under a culture with a comma decimal
            // separator.
            string toConvert = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT  NombreStock  FROM HISTORY_article_cmd WHERE IDArticleCmd='" + EscapeSql(DBIDCmd) + "' AND DateCreation='" + day.ToString("yyyy-MM-dd") + "'  ;");


            if (toConvert == "")
            {
                return 0;
            }
            else
            {
                return double.Parse(toConvert.Replace('.', ','));

            }
        }

        public static int GetQTEACommanderForArticleCmdAndDay(string DBIDCmd, DateTime day)
        {

            string toConvert = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT  NombreACommander  FROM HISTORY_article_cmd WHERE IDArticleCmd='" + EscapeSql(DBIDCmd) + "' AND DateCreation='" + day.ToString("yyyy-MM-dd") + "'   ;");


            // An empty result means no history row for that article and day, and the method
            // returns 0.
            if (toConvert == "")
            {
                return 0;
            }
            else
            {
                return int.Parse(toConvert.Replace('.', ','));

            }
        }

        public static int GetRecalculQTEACommanderForArticleCmdAndDay(string DBIDCmd, DateTime day)
        {

            string toConvert = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT NombreACommander FROM HISTORY_article_cmd WHERE IDArticleCmd='" + EscapeSql(DBIDCmd) + "' AND DateCreation='" + day.ToString("yyyy-MM-dd") + "' ;");

            return 99;

        }
        public static ArticleCmd GetPreviousArticleForPOSWithoutStock(int CurrentOrder, string IDMainPOS)
        {

            // Ordre is strictly below CurrentOrder, and DESC LIMIT 1 picks the nearest lower one
            // that is not yet recorded today. Example: with orders 2, 4 and 6 and current 6, it
            // returns 4 unless 4 is recorded, in which case it returns 2.
            return GetArticle(SQLQuery.FnExecSelectQuery("SELECT Article_cmd.ID, Article_cmd.IDArticle ,IDMainPos, Libelle, Ordre, StockMin, Arrondis,  POS.LongName, DLC, Article_cmd.PrixAchat, Article_cmd.Reference FROM Article_cmd, POS WHERE POS.ID=Article_cmd.IDMainPos  AND Article_cmd.Ordre<'" + CurrentOrder + "'  AND Article_cmd.IDMainPOS='" + EscapeSql(IDMainPOS) + "'  AND Article_cmd.Active='1' AND(SELECT COUNT(*) FROM HISTORY_article_cmd WHERE HISTORY_article_cmd.IDArticleCmd = Article_cmd.ID AND HISTORY_article_cmd.DateCreation = '" + DateTime.Today.ToString("yyyy-MM-dd") + "') = 0  ORDER BY Ordre DESC LIMIT 1"));

        }

        public static ArticleCmd GetPreviousArticleForPOS(int CurrentOrder, string IDMainPOS)
        {

            // Same nearest-lower search, but it includes articles already recorded today.
            return GetArticle(SQLQuery.FnExecSelectQuery("SELECT Article_cmd.ID, Article_cmd.IDArticle ,IDMainPos, Libelle, Ordre, StockMin, Arrondis,  POS.LongName , DLC, Article_cmd.PrixAchat, Article_cmd.Reference FROM Article_cmd, POS WHERE POS.ID=Article_cmd.IDMainPos  AND Article_cmd.Ordre<'" + CurrentOrder + "'  AND Article_cmd.IDMainPOS='" + EscapeSql(IDMainPOS) + "'  AND Article_cmd.Active='1' ORDER BY Ordre DESC LIMIT 1"));

        }
        public static string getStockMinForIDArticle(string iDArticleCmd)
        {


            string result = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT  StockMin  FROM Article_cmd WHERE ID='" + EscapeSql(iDArticleCmd) + "'     ;");

            // A missing StockMin becomes the text "0". Otherwise the dot is swapped for a comma,
            // so "1.5" is returned as "1,5".
            if (result == "")
            {
                return "0";
            }
            return result.Replace('.', ',');

        }



    }

}
