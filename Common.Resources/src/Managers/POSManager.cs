/*
 * Reads outlet (POS) data from the POS table: lists, names, client numbers and the supplier e-mail
 * addresses used for orders. Each getter runs one query through SQLQuery and turns an empty result
 * into null. The int overloads format the ID straight into the query, and the string overloads
 * parse it with int.Parse first. GetemailFournDepannageForPOS picks the daytime or evening address
 * from the time of the DateTime it is given.
 */
using Common.Resources.Common;
using Common.Resources.Objects;
using System;
using System.Collections.Generic;

namespace Common.Resources.Managers
{
    public static class POSManager
    {
        public static List<POS> GetListActivePOS()
        {
            List<POS> retourList = new List<POS>();
            // Only outlets with ID below 99 are listed.
            string retourDB = SQLQuery.FnExecSelectQuery("SELECT POS.ID, POS.ShortName, POS.LongName  FROM POS WHERE POS.ID<99  ; ");
            if (retourDB == "")
            {
                return null;
            }
            // Dividing by ";".Length, which is 1, leaves the count of ';' characters, one per row.
            int qte = (retourDB.Length - retourDB.Replace(";", "").Length) / ";".Length;
            for (int i=0;i< qte; i++)
            {
                retourList.Add(new POS(retourDB.Split(';')[i].Split('|')[0], retourDB.Split(';')[i].Split('|')[1], retourDB.Split(';')[i].Split('|')[2]));

            }
            return retourList;
            }

        public static string GetClientNumberPOSForID(string ID)
        {
            // int.Parse throws FormatException on a non-numeric ID, and the exception is not
            // caught here.
            return GetClientNumberPOSForID(int.Parse(ID));
        }

        public static string GetClientNumberPOSForID(int ID)
        {
            string retour = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT StockCmdCodeClient FROM POS WHERE POS.ID='" + ID + "';");
            if (retour == "")
            {
                return null;
            }
            return retour;
        }

        public static string GetemailFournORDERepannageForPOS(string IDPOS)
        {
            string retour = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT emailFournDepannageOrder FROM POS WHERE POS.ID='" + SqlText.Escape(IDPOS) + "';");
            if (retour == "")
            {
                return null;
            }
            return retour;
        }

        public static string GetemailFournBISDepannageForPOS(string IDPOS)
        {
            string retour = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT emailFournDepannageBis FROM POS WHERE POS.ID='" + SqlText.Escape(IDPOS) + "';");
            if (retour == "")
            {
                return null;
            }
            return retour;
        }

        public static string GetemailFournCmdFresh(string IDPOS, DateTime dateTime)
        {
            string retour = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT emailFournCmdFresh FROM POS WHERE POS.ID='" + SqlText.Escape(IDPOS) + "';");
            if (retour == "")
            {
                return null;
            }
            return retour;
        }

        public static string GetemailFournDepannageDayForPOS(string IDPOS, DateTime dateTime)
        {
            string retour = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT emailFournDepannageDay FROM POS WHERE POS.ID='" + SqlText.Escape(IDPOS) + "';");
            if (retour == "")
            {
                return null;
            }
            return retour;
        }

        public static string GetemailFournDepannageEveningForPOS(string IDPOS, DateTime dateTime)
        {
            string retour = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT emailFournDepannageEvening FROM POS WHERE POS.ID='" + SqlText.Escape(IDPOS) + "';");
            if (retour == "")
            {
                return null;
            }
            return retour;
        }

      

        public static string GetemailFournDepannageForPOS(string IDPOS, DateTime dateTime)
        {
            string request = "";
            // The time is read as an HHmm number. For example, 16:45 gives 1645 and uses the
            // daytime address, while 16:46 gives 1646 and uses the evening address. Midnight is 0
            // and counts as daytime.
            if(int.Parse(dateTime.ToString("HHmm")) <= 1645)
            {
                request = "SELECT emailFournDepannageDay FROM POS WHERE POS.ID='" + SqlText.Escape(IDPOS) + "';";
            }
            else
            {
                request = "SELECT emailFournDepannageEvening FROM POS WHERE POS.ID='" + SqlText.Escape(IDPOS) + "';";
            }

            string retour = SQLQuery.FnExecSelectQueryOneRecordReturn(request);
            if (retour == "")
            {
                return null;
            }
            return retour;
        }

        public static string GetPOSLongNameForID(string ID)
        {
            // int.Parse throws on a non-numeric ID before any query runs.
            return  GetPOSLongNameForID(int.Parse(ID));
        }
        public static string GetPOSLongNameForID(int ID)
        {
            string retour = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT LongName FROM POS WHERE POS.ID='" + ID + "';");
            if (retour == "")
            {
                return null;
            }
            return retour;
        }

        public static string GetPOSIDForLongName(string longName)
        {
            string retour = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT ID FROM POS WHERE POS.LongName='" + SqlText.Escape(longName) + "';");
            if (retour == "")
            {
                return null;
            }
            return retour;
        }

        public static POS GetPOS(string ID)
        {
            // Without a match this returns null. With a match, fields map to the seven-argument
            // POS constructor in SELECT order: ID, Adresse, TVA, ShortName, LongName, email,
            // numeroAgreement.
            string retour = SQLQuery.FnExecSelectQuery("SELECT ID, Adresse, TVA, ShortName, LongName, email, numeroAgreement FROM POS WHERE POS.ID='"+SqlText.Escape(ID)+"';");
            if (retour == "")
            {
                return null;
            }

            return new POS(retour.Split('|')[0], retour.Split('|')[1], retour.Split('|')[2], retour.Split('|')[3], retour.Split('|')[4], retour.Split('|')[5], retour.Split('|')[6]);
        }

        public static string getListPOS()
        {
            // Unlike GetListActivePOS, this returns every outlet with no ID filter, as raw '|' and
            // ';' text.
            return SQLQuery.FnExecSelectQuery("SELECT ID,  ShortName, LongName  FROM POS ;");
        }
    }
}
