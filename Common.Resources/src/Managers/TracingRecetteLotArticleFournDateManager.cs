/*
 * Stores and reads TracingRecetteLotArticleFournDate rows, each linking a recipe lot and one of
 * its article entries to a supplier trace (TracingFournisseurDate) with a quantity. Each create or
 * update method writes the row and then re-reads it by ID through
 * GetTracingRecetteLotArticleFournDateForID. Callers therefore get the stored state, or null when
 * a step fails. Quantities are read back by turning '.' into ',' before Double.Parse.
 */
using System;
using System.Collections.Generic;

using Common.Resources.Common;
using Common.Resources.Objects;

namespace Common.Resources.Managers
{
    public static class TracingRecetteLotArticleFournDateManager
    {
            public static List<TracingRecetteLotArticleFournDate> getListTracingRecetteLotArticleFournDateForRecetteLot(string IDTracingRecetteLot)
        {
            List<TracingRecetteLotArticleFournDate> l = new List<TracingRecetteLotArticleFournDate>();

            // Only IDs are fetched here; each row is then loaded by its own query. An entry can
            // therefore be null when its per-ID lookup finds no joined row.
            string res1 = SQLQuery.FnExecSelectQuery("SELECT ID FROM TracingRecetteLotArticleFournDate WHERE TracingRecetteLotArticleFournDate.IDTracingRecetteLot='" + SqlText.Escape(IDTracingRecetteLot) + "' ;");

            // When no rows are linked, the result is null rather than an empty list.
            if (res1 == "")
                return null;

            string sep = ";";
            // One row per ';', so three rows lead to three separate lookups.
            int count = (res1.Length - res1.Replace(sep, "").Length) / sep.Length;
            for (int i = 0; i < count; i++)
            {
                l.Add(GetTracingRecetteLotArticleFournDateForID(res1.Split(';')[i].Split('|')[0]));
            }

            return l;
        }

        public static bool UpdateTracingRecetteLotArticleFournDate(string DBID, string IDTracingRecetteLot, string IDArticleCmd, string IDTracingFournisseurDate, Double QTE)
        {
            // QTE goes to SQL with a '.' decimal point, whatever the culture.
            return SQLQuery.FnExecUpdateQuery("UPDATE `TracingRecetteLotArticleFournDate` SET `IDTracingRecetteLot` = '" + SqlText.Escape(IDTracingRecetteLot) + "', `IDArticleCmd` = '" + SqlText.Escape(IDArticleCmd) + "', `IDTracingFournisseurDate` = '" + SqlText.Escape(IDTracingFournisseurDate) + "', `QTE` = '"+QTE.ToString().Replace(",", ".")+"' WHERE `TracingRecetteLotArticleFournDate`.`ID` = '" + SqlText.Escape(DBID) + "' ; ");
        }
     
        /// <summary>
        /// A zero ID from the insert means failure and gives null.
        /// </summary>
        public static TracingRecetteLotArticleFournDate CreateNewTracingRecetteLotArticleFournDateAndSaveToDB(string IDTracingRecetteLot, string IDArticleCmd,  string IDTracingFournisseurDate,  double QTE)
        {
            int DBID = SQLQuery.FnExecInsertQueryREturnID("INSERT INTO `TracingRecetteLotArticleFournDate` (`ID`, `IDTracingRecetteLot`, `IDArticleCmd`, `IDTracingFournisseurDate`, `QTE`) VALUES (NULL, '" + SqlText.Escape(IDTracingRecetteLot) + "', '" + SqlText.Escape(IDArticleCmd) + "', '" + SqlText.Escape(IDTracingFournisseurDate) + "', '" + QTE.ToString().Replace(",", ".") + "' );");

            if (DBID == 0)
                return null;

            return GetTracingRecetteLotArticleFournDateForID(DBID);
        }

        /// <summary>
        /// An empty ID returns null; any other text must be an integer, or int.Parse throws.
        /// </summary>
        public static TracingRecetteLotArticleFournDate UpdateTracingRecetteLotArticleFournDateQTEAndSaveToDB(String DBID, Double QTE)
        {
            if(DBID == "")
                return null;

            return UpdateTracingRecetteLotArticleFournDateQTEAndSaveToDB(int.Parse(DBID), QTE);
        }

        public static TracingRecetteLotArticleFournDate UpdateTracingRecetteLotArticleFournDateQTEAndSaveToDB(int DBID, Double QTE)
        {
            // An ID of 0 returns null without touching the database.
            if (DBID == 0)
                return null;

            // Only QTE is changed. A failed update returns null, and a successful one returns the
            // row as re-read.
            if (SQLQuery.FnExecUpdateQuery("UPDATE `TracingRecetteLotArticleFournDate` SET   `QTE` = '" + QTE.ToString().Replace(",", ".") + "'  WHERE `TracingRecetteLotArticleFournDate`.`ID` = '" + DBID + "' ; "))
            {
                return GetTracingRecetteLotArticleFournDateForID(DBID);
            }
            return null;
        }


        public static TracingRecetteLotArticleFournDate UpdateTracingRecetteLotArticleFournDateAndSaveToDB(String DBID, string IDTracingFournisseurDate, Double QTE)
        {
            if (DBID == "")
                return null;

            return UpdateTracingRecetteLotArticleFournDateAndSaveToDB(int.Parse(DBID), IDTracingFournisseurDate, QTE);
        }

        public static TracingRecetteLotArticleFournDate UpdateTracingRecetteLotArticleFournDateAndSaveToDB(int DBID, string IDTracingFournisseurDate, Double QTE)
        {
            if (DBID == 0)
                return null;

            // Changes the supplier trace and the quantity in one update, then re-reads on success.
            if (SQLQuery.FnExecUpdateQuery("UPDATE `TracingRecetteLotArticleFournDate` SET `IDTracingFournisseurDate` = '" + SqlText.Escape(IDTracingFournisseurDate) + "', `QTE` = '" + QTE.ToString().Replace(",", ".") + "'  WHERE `TracingRecetteLotArticleFournDate`.`ID` = '" + DBID + "' ; "))
            {
                return GetTracingRecetteLotArticleFournDateForID(DBID);
            }
            return null;
        }

        /// <summary>
        /// Runs the same insert as CreateNewTracingRecetteLotArticleFournDateAndSaveToDB; its body
        /// uses no barcode or date.
        /// </summary>
        public static TracingRecetteLotArticleFournDate CreateNewTracingRecetteLotArticleFournDateForBarCodeAndDate(string IDTracingRecetteLot, string IDArticleCmd, string IDTracingFournisseurDate, double QTE)
        {
            int DBID = SQLQuery.FnExecInsertQueryREturnID("INSERT INTO `TracingRecetteLotArticleFournDate` (`ID`, `IDTracingRecetteLot`, `IDArticleCmd`, `IDTracingFournisseurDate`, `QTE`) VALUES (NULL, '" + SqlText.Escape(IDTracingRecetteLot) + "', '" + SqlText.Escape(IDArticleCmd) + "', '" + SqlText.Escape(IDTracingFournisseurDate) + "', '" + QTE.ToString().Replace(",", ".") + "' );");

            if (DBID == 0)
                return null;

            return GetTracingRecetteLotArticleFournDateForID(DBID);
        }

        public static TracingRecetteLotArticleFournDate GetTracingRecetteLotArticleFournDateForID(String DBID)
        {            
            // int.Parse throws on empty or non-numeric text, unlike the update overloads, which
            // return null for an empty ID.
            return GetTracingRecetteLotArticleFournDateForID(int.Parse(DBID));
        }

        public static TracingRecetteLotArticleFournDate GetTracingRecetteLotArticleFournDateForID(int DBID)
        {
            // IDArticleCmd is joined to RecetteArticle.ID, so it holds a recipe-article ID. A
            // missing RecetteArticle row makes the result null.
            string res = SQLQuery.FnExecSelectQuery("SELECT TracingRecetteLotArticleFournDate.ID, TracingRecetteLotArticleFournDate.IDTracingRecetteLot, TracingRecetteLotArticleFournDate.IDArticleCmd, TracingRecetteLotArticleFournDate.IDTracingFournisseurDate, TracingRecetteLotArticleFournDate.QTE, RecetteArticle.IDArticleCmd   FROM TracingRecetteLotArticleFournDate, RecetteArticle    WHERE TracingRecetteLotArticleFournDate.ID='" + DBID + "' AND RecetteArticle.ID=TracingRecetteLotArticleFournDate.IDArticleCmd    ; ");

            if (res == "")
                return null;

            // The constructor receives RecetteArticle.IDArticleCmd (column 5) as its third
            // argument and the stored IDArticleCmd (column 2) last. A stored QTE of 2.5 is parsed
            // from "2,5".
            return new TracingRecetteLotArticleFournDate(res.Split('|')[0], res.Split('|')[1], res.Split('|')[5], res.Split('|')[3], Double.Parse(res.Split('|')[4].Replace('.', ',')), res.Split('|')[2]);
        }


        /// <summary>
        /// Keeps at most the first 13 characters of the CRC32-based code.
        /// </summary>
        public static String GenerateBarCodeForTRL(string s)
        {
            string barCode = GenerateBarCode.getBarCodeCRC32(s);

            if (barCode.Length >= 13)
            {
                barCode = barCode.Substring(0, 13);
            }
            return barCode;
        }
    }
}
