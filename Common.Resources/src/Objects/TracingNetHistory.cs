/*
 * Records one cleaning event: which equipment, employee, main POS and device, and when. The
 * five-argument constructor builds a new entry without an ID for FnSaveToDB to insert, while the
 * six-argument one carries an existing ID. The name setters fill display fields used by
 * ToStringWithDays and ToPrint, which print empty text for names never set.
 */
using Common.Resources.Common;
using System;


namespace Common.Resources.Objects
{
    public class TracingNetHistory
    {
        string ID;
        DateTime DateCreation;
        string IDDevice;
        string IDAppareil;
        string IDEmployee;
        string IDMainPos;
        string nomEmploye;
        string nomAppareil;

        public TracingNetHistory(string IDAppareil, string IDEmployee, string IDMainPos, DateTime DateCreation ,string IDDevice)
        {
            this.IDAppareil = IDAppareil;
            this.IDEmployee = IDEmployee;
            this.IDMainPos = IDMainPos;
            this.DateCreation = DateCreation;
            this.IDDevice = IDDevice;
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="IDAppareil"></param>
        /// <param name="IDEmployee"></param>
        /// <param name="IDMainPos"></param>
        /// <param name="DateCreation"></param>
        /// <param name="IDDevice"></param>
        public TracingNetHistory(string ID, string IDAppareil, string IDEmployee, string IDMainPos, DateTime DateCreation, string IDDevice)
        {
            this.ID = ID;
            this.IDAppareil = IDAppareil;
            this.IDEmployee = IDEmployee;
            this.IDMainPos = IDMainPos;
            this.DateCreation = DateCreation;
            this.IDDevice = IDDevice;
        }

        public DateTime GetDateCreation()
        {
            return this.DateCreation;
        }

        private static string EscapeSql(string value)
        {
            // Doubles backslashes and single quotes so each value stays inside the quoted SQL
            // literals of FnSaveToDB, e.g. l'huile becomes l''huile; null stays null.
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        public Boolean FnSaveToDB()
        {
            // ID is sent as NULL, leaving its value to the database. The date is cut to the
            // minute, and a null field becomes an empty string between the quotes.
            return SQLQuery.FnExecInsertQuery("INSERT INTO `TracingNetHistory` (`ID`, `IDAppareil`, `IDEmployee`, `DateCreation` , `IDMainPOS`, `IDDevice`) VALUES (NULL, '" + EscapeSql(IDAppareil) + "', '" + EscapeSql(IDEmployee) + "', '" + DateCreation.ToString("yyyy-MM-dd HH:mm") + "' , '" + EscapeSql(IDMainPos) + "', '" + EscapeSql(IDDevice) + "');"); ;
        }

        internal void SetAppareilName(string v)
        {
            this.nomAppareil = v;
        }

        internal void SetEmployeeName(string nom, string prenom)
        {
            // Stored as last name then first name, separated by one space.
            this.nomEmploye = nom + " " + prenom;
        }

        public string ToStringWithDays()
        {
            return this.DateCreation.ToString("dd/MM/yyyy HH:mm") + " " + this.nomAppareil + " " + this.nomEmploye;
        }

        public string ToPrint()
        {
            // Time only; ToStringWithDays adds the full date in front of the same names.
            return this.DateCreation.ToString("HH:mm") + " " + this.nomAppareil + " " + this.nomEmploye;
        }
    }
}
