/*
 * Holds one scheduled work period of an employee (start, stop, slot, place and hours worked) and
 * converts these values to strings for SQL. The hours arrive as a string and are parsed with the
 * current culture after dots become commas. GetHoursWorkedForDBSQL turns the comma back into a dot
 * for the database. ToString gives a "[HH:mm-HH:mm] name" label.
 */
using System;

namespace Common.Resources.Objects
{
    public class EZH_Planning_Horaire
    {

        public string DBID;
        public string DBIDEmp;
        public DateTime DateTimeStart;
        public DateTime DateTimeStop;
        public int PlageHoraire;
        public int IDMainPOS;
        public float HoursWorked;
        public bool HSHHours;
        public float rate;
        /// <summary>
        /// Empty until a caller sets it; ToString appends it after the time range.
        /// </summary>
        public String nameEmployee = "";
        public EZH_Planning_Horaire(
            string DBID, 
            string DBIDEmp, 
            DateTime DateTimeStart, 
            DateTime DateTimeStop, 
            int PlageHoraire, 
            int IDMainPOS, 
            String HoursWorked,
            Boolean HSHHours
        )
        {
            this.DBID = DBID;
            this.DBIDEmp = DBIDEmp;
            this.DateTimeStart  =  DateTimeStart;
            this.DateTimeStop   =  DateTimeStop;
            this.PlageHoraire   =  PlageHoraire;
            this.IDMainPOS      =  IDMainPOS;
            // The parse follows the current culture, so this expects a comma decimal separator:
            // with one, "7.5" becomes "7,5" and parses as 7.5.
            this.HoursWorked    =  float.Parse( HoursWorked.Replace('.', ',') );
            this.HSHHours       =  HSHHours;
		}
        public override string ToString()
        {
            return "[" + DateTimeStart.ToString("HH:mm") + "-" + DateTimeStop.ToString("HH:mm") + "] " + nameEmployee;
        }
        public EZH_Planning_Horaire()
        {
        }

        // Gestion Database
        /// <summary>
        /// Ex: 2016-07-25 11:55:00
        /// </summary>
        /// <returns></returns>
        public string GetDateTimeStartForDBSQL()
        {
            // Seconds are written as a literal 00, so a start at 11:55:42 is stored as 11:55:00.
            return this.DateTimeStart.ToString("yyyy-MM-dd HH:mm:00");
        }
        /// <summary>
        /// Ex: 2016-07-25 11:55:00
        /// </summary>
        /// <returns></returns>
        public string GetDateTimeStopForDBSQL()
        {
            return this.DateTimeStop.ToString("yyyy-MM-dd HH:mm:00");
        }

        public string GetHoursWorkedForDBSQL()
        {
            // Undoes the constructor's conversion: under a comma-decimal culture 7.5 prints as
            // "7,5" and is sent as "7.5".
            return (this.HoursWorked.ToString().Replace(',', '.'));
        }
    }
}
