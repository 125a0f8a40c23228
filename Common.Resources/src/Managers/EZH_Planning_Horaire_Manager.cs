/*
 * Reads and writes employee schedule slots in the EZH_Planning_Horaire table through SQLQuery,
 * with SQL built by string concatenation. Reset methods delete slots by date window, plus an
 * employee or POS filter; insert methods write one or many rows; sum methods return total hours as
 * a float, or 0 for an empty reply. Each list query clears the shared listPlanningHoraire, refills
 * it from the '|'/';' text reply and returns that same list, so the next query overwrites an
 * earlier result. GetListPlanningHoraireForDBIDEmp filters that shared list and so reflects the
 * last list query.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Common.Resources.Objects;
using Common.Resources.Common;

namespace Common.Resources.Managers
{
    public static class EZH_Planning_Horaire_Manager
    {
        /// <summary>
        /// Shared by every list query; callers that keep a returned list hold this same object.
        /// </summary>
        public static List<EZH_Planning_Horaire> listPlanningHoraire = new List<EZH_Planning_Horaire>();

        /// <summary>
        /// Doubles backslashes and single quotes so the value stays inside a quoted SQL literal,
        /// e.g. it's becomes it''s. A null value becomes an empty string.
        /// </summary>
        private static String EscapeSQLValue(object value)
        {
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
        }

        public static void ResetHoursForWeekAndEmp(DateTime YYYYMMDD, employe emp)
        {
            // Bounds are strict: it deletes slots starting after midnight of the given day and
            // stopping before midnight seven days later, so a slot starting exactly at 00:00:00 on
            // the first day is kept.
            SQLQuery.FnExecDeleteQuery("DELETE FROM `EZH_Planning_Horaire` WHERE `EZH_Planning_Horaire`.`DateTimeStart` > '" + YYYYMMDD.ToString("yyyy-MM-dd 00:00:00") + "' AND `EZH_Planning_Horaire`.`DateTimeStop` <'" + YYYYMMDD.AddDays(7).ToString("yyyy-MM-dd 00:00:00") + "' AND DBIDEmp='"+EscapeSQLValue(emp.DBID)+"' ; ");
        }

        public static void ResetHoursForPeriodAndPOS(DateTime YYYYMMDDSta, DateTime YYYYMMDDSto, int IDMainPOS)
        {
            // Both bounds are inclusive, covering whole days from the start date through 23:59:59
            // of the stop date.
            SQLQuery.FnExecDeleteQuery("DELETE FROM `EZH_Planning_Horaire` WHERE `EZH_Planning_Horaire`.`DateTimeStart` >= '" + YYYYMMDDSta.ToString("yyyy-MM-dd 00:00:00") + "' AND `EZH_Planning_Horaire`.`DateTimeStop` <='" + YYYYMMDDSto.ToString("yyyy-MM-dd 23:59:59") + "' AND IDMainPOS='" + IDMainPOS+ "' ; ");
        }
        public static void ResetHoursForPeriod(DateTime YYYYMMDDSta, DateTime YYYYMMDDSto)
        {
            // Same window with no employee or POS filter, so every slot in the period is removed.
            SQLQuery.FnExecDeleteQuery("DELETE FROM `EZH_Planning_Horaire` WHERE `EZH_Planning_Horaire`.`DateTimeStart` >= '" + YYYYMMDDSta.ToString("yyyy-MM-dd 00:00:00") + "' AND `EZH_Planning_Horaire`.`DateTimeStop` <='" + YYYYMMDDSto.ToString("yyyy-MM-dd 23:59:59") + "'  ; ");
        }


        public static void ResetHoursForDayAndPOS(DateTime YYYYMMDD, int IDMainPOS)
        {
            // Strict bounds: a slot starting at 00:00:00 or stopping at 23:59:59 on that day is
            // not deleted.
            SQLQuery.FnExecDeleteQuery("DELETE FROM `EZH_Planning_Horaire` WHERE `EZH_Planning_Horaire`.`DateTimeStart` > '" + YYYYMMDD.ToString("yyyy-MM-dd 00:00:00")+ "' AND `EZH_Planning_Horaire`.`DateTimeStop` <'" + YYYYMMDD.ToString("yyyy-MM-dd 23:59:59")+"' AND IDMainPOS='"+ IDMainPOS+ "' ; ");
        }
        public static bool InsertListPlanningInDB(List<EZH_Planning_Horaire> listPlanningHoraireEmp)
        {
            // All slots are appended to one multi-row INSERT sent in a single call.
            String SQLLIne = "INSERT INTO `EZH_Planning_Horaire` (`ID`, `DateTimeStart`, `DateTimeStop`, `PlageHoraire`, `DBIDEmp`, `IDMainPOS`, `HoursWorked` , `HSHHours` ) VALUES ";

            foreach (EZH_Planning_Horaire ezh_Planning_Horaire in listPlanningHoraireEmp)
            {
                // Each row ends with ','; HSHHours is written as 1 or 0 through myBoolParser.
                SQLLIne = SQLLIne + " (NULL, '" + ezh_Planning_Horaire.GetDateTimeStartForDBSQL() + "', '" + ezh_Planning_Horaire.GetDateTimeStopForDBSQL() + "' , '" + ezh_Planning_Horaire.PlageHoraire + "', '" + EscapeSQLValue(ezh_Planning_Horaire.DBIDEmp) + "', '" + ezh_Planning_Horaire.IDMainPOS + "', '" + ezh_Planning_Horaire.GetHoursWorkedForDBSQL() + "'  , '"+myBoolParser.Parse(ezh_Planning_Horaire.HSHHours)+ "'   ) ,";
            }

            // Drops the comma after the last row. With an empty list the statement ends at VALUES
            // with no row, and the result is whatever FnExecInsertQuery returns.
            SQLLIne = SQLLIne.TrimEnd(',');

            SQLLIne = SQLLIne + " ;";

            if (SQLQuery.FnExecInsertQuery(SQLLIne))
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        public static void InsertPlanningInDB(EZH_Planning_Horaire ezh_Planning_Horaire)
        {
            // Single-row form of the same INSERT; its result is not reported to the caller.
            SQLQuery.FnExecInsertQuery("INSERT INTO `EZH_Planning_Horaire` (`ID`, `DateTimeStart`, `DateTimeStop`, `PlageHoraire`, `DBIDEmp`, `IDMainPOS`, `HoursWorked`  , `HSHHours` ) VALUES (NULL, '" + ezh_Planning_Horaire.GetDateTimeStartForDBSQL() + "', '" + ezh_Planning_Horaire.GetDateTimeStopForDBSQL() + "' , '" + ezh_Planning_Horaire.PlageHoraire + "', '" + EscapeSQLValue(ezh_Planning_Horaire.DBIDEmp) + "', '" + ezh_Planning_Horaire.IDMainPOS + "', '" + ezh_Planning_Horaire.GetHoursWorkedForDBSQL() + "' , '"+myBoolParser.Parse(ezh_Planning_Horaire.HSHHours) + "'      ); ");
        }

        public static List<EZH_Planning_Horaire> GetListPlanningHoraireForDBIDEmp(String DBIDEmp)
        {
            List<EZH_Planning_Horaire> listEmpPlanning = new List<EZH_Planning_Horaire>();
            foreach (EZH_Planning_Horaire ezh_Planning_Horaire in listPlanningHoraire)
            {
                // Exact, case-sensitive match on the slots loaded by the last list query.
                if (ezh_Planning_Horaire.DBIDEmp == DBIDEmp)
                {
                    listEmpPlanning.Add(ezh_Planning_Horaire);
                }
            }
            return listEmpPlanning;
        }

        public static List<EZH_Planning_Horaire> GetListPlanningHoraireForDaysPeriodAndEmpID(DateTime from, DateTime to, String DBIDEmp)
        {
            // Clearing first means the list holds only this call's rows, and any list returned
            // earlier is emptied too.
            listPlanningHoraire.Clear();

            // The window runs from the start day's midnight, inclusive, to the end day's midnight,
            // exclusive. Slots stopping on the 'to' day itself are left out, unlike in the other
            // period queries.
            String responseGOT = SQLQuery.FnExecSelectQuery("SELECT ID, DBIDEmp, DateTimeStart, DateTimeStop, PlageHoraire , IDMainPOS, HoursWorked, HSHHours FROM EZH_Planning_Horaire WHERE DateTimeStop<'" + to.ToString("yyyy-MM-dd") + "' AND DateTimeStart>='" + from.ToString("yyyy-MM-dd") + "' AND DBIDEmp='"+EscapeSQLValue(DBIDEmp)+"' ;");

            string count = ";";
            // Rows are counted by ';' separators: "a|b;c|d;" splits into 3 pieces, giving 2 rows,
            // and an empty reply gives 0.
            int nbr_days = Regex.Split(responseGOT, count).Length - 1;

            for (int i = 0; i < nbr_days; i++)
            {

                // Field indexes 0 to 7 follow the SELECT column order. PlageHoraire and IDMainPOS
                // go through Int32.Parse and throw FormatException on non-numeric text, while
                // HoursWorked is passed as raw text.
                listPlanningHoraire.Add(new EZH_Planning_Horaire(responseGOT.Split(';')[i].Split('|')[0], responseGOT.Split(';')[i].Split('|')[1], TranslateDate.TranslateStringToDateTime(responseGOT.Split(';')[i].Split('|')[2]), TranslateDate.TranslateStringToDateTime(responseGOT.Split(';')[i].Split('|')[3]), Int32.Parse(responseGOT.Split(';')[i].Split('|')[4]), Int32.Parse(responseGOT.Split(';')[i].Split('|')[5]), responseGOT.Split(';')[i].Split('|')[6] , myBoolParser.Parse(responseGOT.Split(';')[i].Split('|')[7])));

            }
            return listPlanningHoraire;

        }

        public static List<EZH_Planning_Horaire> GetListPlanningHoraireForDaysPeriodWithCurrentRate(DateTime from, DateTime to)
        {
            listPlanningHoraire.Clear();

            // Joins Employee on ID = DBIDEmp to fetch each employee's Rate, so slots with no
            // matching employee are dropped. Starting the window at 00:00:01 excludes slots that
            // start exactly at midnight on the from day.
            String responseGOT = SQLQuery.FnExecSelectQuery("SELECT EZH_Planning_Horaire.ID, DBIDEmp, DateTimeStart, DateTimeStop, PlageHoraire , EZH_Planning_Horaire.IDMainPOS, HoursWorked,HSHHours , Employee.Rate FROM EZH_Planning_Horaire, Employee WHERE DateTimeStop<='" + to.ToString("yyyy-MM-dd 23:59:59") + "' AND DateTimeStart>='" + from.ToString("yyyy-MM-dd 00:00:01") + "' AND Employee.ID=EZH_Planning_Horaire.DBIDEmp ;  ");

           
            string count = ";";
            int nbr_days = Regex.Split(responseGOT, count).Length - 1;

            for (int i = 0; i < nbr_days; i++)
            {
                // Parsed like the other list queries, with Rate then read from the ninth field.
                EZH_Planning_Horaire ezh_Planning_Horaire = new EZH_Planning_Horaire(responseGOT.Split(';')[i].Split('|')[0], responseGOT.Split(';')[i].Split('|')[1], TranslateDate.TranslateStringToDateTime(responseGOT.Split(';')[i].Split('|')[2]), TranslateDate.TranslateStringToDateTime(responseGOT.Split(';')[i].Split('|')[3]), Int32.Parse(responseGOT.Split(';')[i].Split('|')[4]), Int32.Parse(responseGOT.Split(';')[i].Split('|')[5]), responseGOT.Split(';')[i].Split('|')[6] , myBoolParser.Parse(responseGOT.Split(';')[i].Split('|')[7]));

                // The rate comes back with '.', swapped for ',' like the hours.
                ezh_Planning_Horaire.rate = float.Parse(responseGOT.Split(';')[i].Split('|')[8].Replace('.', ','));
                listPlanningHoraire.Add(ezh_Planning_Horaire);
            }
            return listPlanningHoraire;

        }

        public static List<EZH_Planning_Horaire> GetListPlanningHoraireForDaysPeriod(DateTime from, DateTime to)
        {
            listPlanningHoraire.Clear();

            // There is no ORDER BY, so rows come in the order the database returns them.
            String responseGOT = SQLQuery.FnExecSelectQuery("SELECT ID, DBIDEmp, DateTimeStart, DateTimeStop, PlageHoraire , IDMainPOS, HoursWorked,HSHHours FROM EZH_Planning_Horaire WHERE DateTimeStop<='" + to.ToString("yyyy-MM-dd 23:59:59") + "' AND DateTimeStart>='" + from.ToString("yyyy-MM-dd 00:00:01") + "' ");

            string count = ";";
            int nbr_days = Regex.Split(responseGOT, count).Length - 1;

            for (int i = 0; i < nbr_days; i++)
            {

                listPlanningHoraire.Add(new EZH_Planning_Horaire(responseGOT.Split(';')[i].Split('|')[0], responseGOT.Split(';')[i].Split('|')[1], TranslateDate.TranslateStringToDateTime(responseGOT.Split(';')[i].Split('|')[2]), TranslateDate.TranslateStringToDateTime(responseGOT.Split(';')[i].Split('|')[3]), Int32.Parse(responseGOT.Split(';')[i].Split('|')[4]), Int32.Parse(responseGOT.Split(';')[i].Split('|')[5]), responseGOT.Split(';')[i].Split('|')[6], myBoolParser.Parse(responseGOT.Split(';')[i].Split('|')[7])));

            }
            return listPlanningHoraire;

        }

        public static List<EZH_Planning_Horaire> GetListPlanningHoraireForDaysPeriodAndPOS(DateTime from, DateTime to, String IDMainPOS)
        {
            // A non-numeric IDMainPOS string throws FormatException before any query runs.
            return GetListPlanningHoraireForDaysPeriodAndPOS(from, to, Int32.Parse(IDMainPOS));
        }
        public static List<EZH_Planning_Horaire> GetListPlanningHoraireForDaysPeriodAndPOS(DateTime from, DateTime to, int IDMainPOS)
        {
            listPlanningHoraire.Clear();

            // Ordered by DateTimeStart, so the list is chronological.
            String responseGOT = SQLQuery.FnExecSelectQuery("SELECT ID, DBIDEmp, DateTimeStart, DateTimeStop, PlageHoraire , IDMainPOS, HoursWorked,HSHHours FROM EZH_Planning_Horaire WHERE DateTimeStop<='" + to.ToString("yyyy-MM-dd 23:59:59") + "' AND DateTimeStart>='" + from.ToString("yyyy-MM-dd 00:00:01") + "' AND IDMainPOS='"+IDMainPOS+ "' ORDER BY DateTimeStart ; ");

            string count = ";";
            int nbr_days = Regex.Split(responseGOT, count).Length - 1;

            for (int i = 0; i < nbr_days; i++)
            {

                listPlanningHoraire.Add(new EZH_Planning_Horaire(responseGOT.Split(';')[i].Split('|')[0], responseGOT.Split(';')[i].Split('|')[1], TranslateDate.TranslateStringToDateTime(responseGOT.Split(';')[i].Split('|')[2]), TranslateDate.TranslateStringToDateTime(responseGOT.Split(';')[i].Split('|')[3]), Int32.Parse(responseGOT.Split(';')[i].Split('|')[4]), Int32.Parse(responseGOT.Split(';')[i].Split('|')[5]), responseGOT.Split(';')[i].Split('|')[6], myBoolParser.Parse(responseGOT.Split(';')[i].Split('|')[7])));

            }
            return listPlanningHoraire;

        }

        /// <summary>
        /// The lower bound is the from day written as a date alone, while the POS variants below
        /// start at 00:00:01.
        /// </summary>
        public static float GetTotalHoursWorkedForDaysPeriodInclusiveAndEmployee(DateTime from, DateTime to, employe emp)
        {
            // The decimal point in the sum is swapped for ',' before float.Parse, which reads
            // "7,5" as 7.5 only under a culture whose decimal separator is a comma.
            String responseGOT = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT SUM(  HoursWorked ) FROM EZH_Planning_Horaire WHERE DateTimeStop<='" + to.ToString("yyyy-MM-dd 23:59:59") + "' AND DateTimeStart>='" + from.ToString("yyyy-MM-dd") + "' AND DBIDEmp='" + EscapeSQLValue(emp.DBID) + "' ; ").Replace(".",",");
            // An empty reply gives 0 instead of reaching float.Parse.
            if(responseGOT=="")
            {
                return 0;
            }
            else
            {
                // float.Parse throws FormatException if the reply is not a number under the
                // current culture.
                return float.Parse(responseGOT);
            }
        
        }

        internal static void ResetHours()
        {
            // Deletes every row in the table, with no date or employee filter.
            SQLQuery.FnExecDeleteQuery("DELETE FROM `EZH_Planning_Horaire`  ; ");
        }

        internal static float GetTotalHoursWorkedForDaysPeriodInclusiveAndEmployeeAndPOS(DateTime dateStart, DateTime dateStop, employe employe, int POS)
        {
            // Same sum restricted to one POS, with the lower bound at 00:00:01 of the start day.
            String responseGOT = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT SUM(  HoursWorked ) FROM EZH_Planning_Horaire WHERE DateTimeStop<='" + dateStop.ToString("yyyy-MM-dd 23:59:59") + "' AND DateTimeStart>='" + dateStart.ToString("yyyy-MM-dd 00:00:01") + "' AND DBIDEmp='" + EscapeSQLValue(employe.DBID) + "' AND IDMainPOS='" + POS + "' ; ").Replace(".", ",");
            if (responseGOT == "")
            {
                return 0;
            }
            else
            {
                return float.Parse(responseGOT);
            }
        }

        internal static float GetTotalHoursHSHWorkedForDaysPeriodInclusiveAndEmployeeAndPOS(DateTime dateStart, DateTime dateStop, employe employe, int POS)
        {
            // HSHHours='1' keeps only flagged slots, matching the 1 written for true by
            // myBoolParser.Parse.
            String responseGOT = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT SUM(  HoursWorked ) FROM EZH_Planning_Horaire WHERE HSHHours='1' AND    DateTimeStop<='" + dateStop.ToString("yyyy-MM-dd 23:59:59") + "' AND DateTimeStart>='" + dateStart.ToString("yyyy-MM-dd 00:00:01") + "' AND DBIDEmp='" + EscapeSQLValue(employe.DBID) + "' AND IDMainPOS='" + POS + "' ; ").Replace(".", ",");
            if (responseGOT == "")
            {
                return 0;
            }
            else
            {
                return float.Parse(responseGOT);
            }
        }

        internal static float GetTotalHoursWorkedForDaysPeriodInclusiveAndPOS(DateTime dateStart, DateTime dateStop ,int POS)
        {
            // Slots ending any time on the stop day are counted, as in the per-employee versions.
            String responseGOT = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT SUM(  HoursWorked ) FROM EZH_Planning_Horaire WHERE DateTimeStop<='" + dateStop.ToString("yyyy-MM-dd 23:59:59") + "' AND DateTimeStart>='" + dateStart.ToString("yyyy-MM-dd") + "'  AND IDMainPOS='" + POS + "' ; ").Replace(".", ",");
            if (responseGOT == "")
            {
                return 0;
            }
            else
            {
                return float.Parse(responseGOT);
            }
        }
    }
}
