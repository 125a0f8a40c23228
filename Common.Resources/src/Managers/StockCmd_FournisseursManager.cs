/*
 * Fetches a supplier's email by ID. It returns an empty string when nothing is found or when the
 * returned text contains "erreur" or "error" in any letter case, so that text is not handed out as
 * an address.
 */
using System;
using System.Linq;

using Common.Resources.Common;
using Common.Resources.Objects;

namespace Common.Resources.Managers
{
    public static class StockCmd_FournisseursManager
    {
        public static string GetEMAILForID(string DBID)
        {
            string res = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT email FROM StockCmd_Fournisseurs WHERE ID='" + SqlText.Escape(DBID) + "' ;");
            
            if (res != "" && !res.ToLower().Contains("erreur") && !res.ToLower().Contains("error"))
            {
                return res;
            }

            return "";
        }

    }
}
