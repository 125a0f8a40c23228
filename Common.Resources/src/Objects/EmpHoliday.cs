/*
 * Describes one absence request of an employee at a POS over an inclusive range of days, and
 * writes it to the EmpHoliday table as one row per day. FnClearDuplicateBeforeSaveToDB deletes
 * that employee's default-state rows for that POS on each day of the range. FnSaveToDB then
 * inserts the new rows in a single statement. Both methods report success as a bool.
 */
using System;
using System.Security;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Common.Resources.Common;
using Java.Security;

namespace Common.Resources.Objects
{
    public class EmpHoliday
    {
        public int IDEmpHoliday;
        public int IDEmployee;
        public int TypeHoliday;
        public int EtatDemande;
        private DateTime dateDebut;
        private DateTime dateFin;
        private DateTime dateDemande;
        private int IDMainPOS;

        public EmpHoliday(int IDEmployee, int TypeHoliday, DateTime dateDebut, DateTime dateFin, DateTime dateDemande, int IDMainPOS)
        {
            this.IDEmployee = IDEmployee;
            this.TypeHoliday = TypeHoliday;
            this.dateDebut = dateDebut;
            this.dateFin = dateFin;
            this.dateDemande = dateDemande;
            this.IDMainPOS = IDMainPOS;
        }
        
        public override string ToString()
        {
            string result = "Absence du " + dateDebut.ToString("dd-MM-yyyy");

            // The " au" part appears only when the start is strictly before the end, so a one-day
            // absence shows just its start date.
            if(dateDebut.CompareTo(dateFin) < 0)
            {
                result += " au " + dateFin.ToString("dd-MM-yyyy");
            }
        
            return result;
        }
        
        public bool FnClearDuplicateBeforeSaveToDB()
        {
            // Delete ALL Day holidays which are in the same range !!! ! (ONLY FOR < EMPLOYEE, POS > pair, the others unaffected)
            DateTime day = dateDebut;
            // Days run from dateDebut to dateFin inclusive, with one DELETE each. The first DELETE
            // that fails makes the method return false, and the days already deleted stay deleted.
            while (day.CompareTo(dateFin) <= 0)
            {
                // Only rows whose EtatDemande equals the default state are removed; rows in any
                // other state are kept.
                if (!SQLQuery.FnExecDeleteQuery("DELETE FROM `EmpHoliday` WHERE  `DateHoliday`='" + day.ToString("yyyy-MM-dd") + "' AND    `IDEmployee`='" + IDEmployee + "' AND `IDMainPOS`='" + IDMainPOS + "' AND EtatDemande='" + SolConst._HOLIDAY_DEFAULT + "' ;   "))
                {
                    return false;
                }
                day = day.AddDays(1.0);
            }
            return true;
        }

        public bool FnSaveToDB()
        {
            string sqlInsert = "INSERT INTO `EmpHoliday` (`ID`, `DateHoliday`, `TypeHoliday`, `IDEmployee`,`DateDemande`,`IDMainPOS`  )  VALUES ";

            DateTime day = dateDebut;
            while (day.CompareTo(dateFin) <= 0)
            {
                // Each day adds one value tuple with a NULL ID for the database to fill; a
                // three-day range gives three comma-separated tuples.
                sqlInsert = sqlInsert + " (NULL, '" + day.ToString("yyyy-MM-dd") + "', '" + TypeHoliday + "', '" + IDEmployee + "', '" + dateDemande.ToString("yyyy-MM-dd") + "', '" + IDMainPOS  + "') ,";
                day = day.AddDays(1.0);
            }
            // Drops the comma left after the last tuple.
            sqlInsert = sqlInsert.TrimEnd(',');
            sqlInsert = sqlInsert + " ;";
            // When dateDebut is after dateFin no tuple was added and no "NULL" appears, so nothing
            // is inserted and the method returns true.
            if (!sqlInsert.Contains("NULL"))
            {
                return true;
            }

            if (SQLQuery.FnExecInsertQuery(sqlInsert))
            {
                return true;
            }
            return false;
        }
    }
}
