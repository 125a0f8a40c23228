/*
 * Records one employee badging at a point of sale and inserts it as a row of
 * HISTORY_Badging_Employee. The constructor takes the employee, the badging POS, the date, the
 * time and the device. FnSaveToDB writes them, taking the employee's database ID and main POS from
 * the Employee object.
 */
using System;

using Common.Resources.Common;
using Android.OS;

namespace Common.Resources.Objects
{
    public class HISTORY_BadgingEmployee
    {
        private int ID;
        private DateTime DateLimitDLC;
        private DateTime DateCreation;
        private DateTime TimeCreation;
        private string IDDevice;
        private string IDEmployee;
        private string IDMainPos;
        private string IDBadgingPos;
        private Employee employee;



        /// <summary>
        /// constructeur for adding in DB
        /// </summary>
        /// <param name="employee"></param>
        /// <param name="IDBadgingPos"></param>
        /// <param name="DateCreation"></param>
        /// <param name="TimeCreation"></param>
        /// <param name="IDDevice"></param>
        public HISTORY_BadgingEmployee(Employee employee, string IDBadgingPos, DateTime DateCreation, DateTime TimeCreation, string IDDevice)
        {
            this.employee = employee;
            this.IDBadgingPos = IDBadgingPos;
            this.DateCreation = DateCreation;
            this.TimeCreation = TimeCreation;
            this.IDDevice = IDDevice;
        }

        /// <summary>
        /// Returns false without touching the database when no employee was given; otherwise it
        /// returns the result of the insert. The ID column is sent as NULL, leaving its value to
        /// the database. The date is written as yyyy-MM-dd and the time as HH:mm:ss.
        /// </summary>
        public Boolean FnSaveToDB()
        {
            if(employee == null)
            {
                return false;
            }
            //ID	IDEmployee	DateCreation	TimeCreation	IDMainPos	IDBadgingPos	IDDevice
            return SQLQuery.FnExecInsertQuery("INSERT INTO `HISTORY_Badging_Employee` (`ID`, `IDEmployee`, `DateCreation`, `TimeCreation`, `IDMainPos`, `IDBadgingPos`, `IDDevice`) VALUES(NULL, '" + EscapeSql(employee.getDBID())+ "', '" + DateCreation.ToString("yyyy-MM-dd") + "', '" + TimeCreation.ToString("HH:mm:ss") + "', '" + EscapeSql(employee.getMainPos()) + "', '" + EscapeSql(IDBadgingPos) + "', '" + EscapeSql(IDDevice) + "');");
        }

        private static string EscapeSql(string value)
        {
            if (value == null)
                return null;
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
