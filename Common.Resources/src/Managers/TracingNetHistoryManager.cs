/*
 * Lists the TracingNetHistory entries of one main POS within a date range, oldest first. Each
 * entry is filled with its appliance name and the employee's two name columns from joined tables.
 * The query text is split into rows on ';' and into columns on '|'.
 */
using System;
using System.Collections.Generic;

using Common.Resources.Common;
using Common.Resources.Objects;


namespace Common.Resources.Managers
{
    public static class TracingNetHistoryManager
    {
        public static List<TracingNetHistory> GetListTracingNetHistoryForRangeAndPOS(DateTime dateDebut, DateTime dateFin, string DBIDPOS)
        {
            List<TracingNetHistory> l = new List<TracingNetHistory>();

            // The range runs from dateDebut at 00:00:01 to dateFin at 23:59:59, with both bounds
            // included.
            string res = SQLQuery.FnExecSelectQuery("SELECT TracingNetHistory.ID, TracingNetHistory.IDAppareil, TracingNetHistory.DateCreation, TracingNetHistory.IDEmployee, TracingNetHistory.IDMainPOS , TracingNetHistory.IDDevice, TracingNetAppareils.NomAppareil, Employee.Nom, Employee.Prenom   FROM TracingNetHistory, TracingNetAppareils, Employee WHERE  Employee.ID=TracingNetHistory.IDEmployee AND  TracingNetAppareils.ID=TracingNetHistory.IDAppareil AND    TracingNetHistory.DateCreation<='" + dateFin.ToString("yyyy-MM-dd 23:59:59") + "' AND TracingNetHistory.DateCreation>='" + dateDebut.ToString("yyyy-MM-dd 00:00:01") + "' AND TracingNetHistory.IDMainPOS='" + SqlText.Escape(DBIDPOS) + "' ORDER BY TracingNetHistory.DateCreation  ; ");

            string sep = ";";
            int count = (res.Length - res.Replace(sep, "").Length) / sep.Length;
            for (int i = 0; i < count; i++)
            {
                // Columns are 0 ID, 1 appliance ID, 2 creation date, 3 employee ID and 5 device
                // ID. Column 4 is not read; the DBIDPOS argument is passed instead.
                TracingNetHistory newTNH = new TracingNetHistory(res.Split(';')[i].Split('|')[0], res.Split(';')[i].Split('|')[1], res.Split(';')[i].Split('|')[3], DBIDPOS,
                    TranslateDate.TranslateStringToDateTime(res.Split(';')[i].Split('|')[2]), res.Split(';')[i].Split('|')[5]);

                // Columns 7 and 8 are Employee.Nom and Employee.Prenom, and column 6 is the
                // appliance name.
                newTNH.SetEmployeeName(res.Split(';')[i].Split('|')[7], res.Split(';')[i].Split('|')[8]);
                newTNH.SetAppareilName(res.Split(';')[i].Split('|')[6]);
                l.Add(newTNH);
            }

            return l;
        }
    }
}
