/*
 * Records one print run of labels for the article IDArticleBacCrudite and inserts it into
 * HISTORY_Etiquettes_article_bac_crudites. The constructor takes every value, and FnSaveToDB
 * writes them all in a single INSERT and returns its result.
 */
using System;

using Common.Resources.Common;
using Android.OS;

namespace Common.Resources.Objects
{
    public class HISTORY_Etiquettes_article_bac_crudites
    {
        private int ID;
        private int NombreEtiquettes;
        private DateTime DateLimitDLC;
        private DateTime DateCreation;
        private DateTime TimeCreation;
        private string IDDevice;
        private string IDArticleBacCrudite;
        private string IDEmployee;
        private string IDMainPos;

        
        /// <summary>
        /// constructeur for adding in DB
        /// </summary>
        /// <param name="IDArticleBacCrudite"></param>
        /// <param name="IDEmployee"></param>
        /// <param name="NombreEtiquettes"></param>
        /// <param name="IDMainPos"></param>
        /// <param name="DateLimitDLC"></param>
        /// <param name="DateCreation"></param>
        /// <param name="TimeCreation"></param>
        /// <param name="IDDevice"></param>
        public HISTORY_Etiquettes_article_bac_crudites( string IDArticleBacCrudite, string IDEmployee, int NombreEtiquettes, string IDMainPos, DateTime DateLimitDLC, DateTime DateCreation, DateTime TimeCreation, string IDDevice)
        {
            this.IDArticleBacCrudite = IDArticleBacCrudite;
            this.IDEmployee = IDEmployee;
            this.NombreEtiquettes = NombreEtiquettes;
            this.IDMainPos = IDMainPos;
            this.DateLimitDLC = DateLimitDLC;
            this.DateCreation = DateCreation;
            this.TimeCreation = TimeCreation;
            this.IDDevice = IDDevice;
        }

      
        /// <summary>
        /// Dates use yyyy-MM-dd and the time uses HH:mm:ss, so only the calendar part of
        /// DateCreation and DateLimitDLC and only the clock part of TimeCreation are stored. The
        /// string IDs go through EscapeSql. NombreEtiquettes is quoted like the text columns, and
        /// ID is sent as NULL for the database to fill.
        /// </summary>
        public Boolean FnSaveToDB()
        {
            //ID	IDArticleBacCrudite	IDEmployee	DateCreation	TimeCreation	NombreEtiquettes	DateLimitDLC	IDMainPos	IDDevice
             return SQLQuery.FnExecInsertQuery("INSERT INTO `HISTORY_Etiquettes_article_bac_crudites` (`ID`, `IDArticleBacCrudite`, `IDEmployee`, `DateCreation`, `TimeCreation`, `NombreEtiquettes`, `DateLimitDLC`, `IDMainPos`, `IDDevice`) VALUES (NULL, '" + EscapeSql(IDArticleBacCrudite) + "', '" + EscapeSql(IDEmployee) + "', '" + DateCreation.ToString("yyyy-MM-dd") + "', '" + TimeCreation.ToString("HH:mm:ss") + "', '" + NombreEtiquettes + "', '" + DateLimitDLC.ToString("yyyy-MM-dd") + "', '" + EscapeSql(IDMainPos) + "', '" + EscapeSql(IDDevice) + "');");
        }

        /// <summary>
        /// Doubles backslashes and single quotes so a value such as l'eau stays inside its SQL
        /// quotes. A null value is returned unchanged and ends up as empty text between the quotes.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null)
                return null;
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
        
    }

}
