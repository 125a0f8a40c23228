/*
 * Logs a batch of printed labels for one supplier as a single row of
 * HISTORY_Etiquettes_FournisseurDateBC. The constructor captures the supplier, employee, label
 * count, POS, device and three timestamps. FnSaveToDB inserts them in one statement without
 * checking for an existing row, so every successful call adds a new row.
 */
using System;
using Common.Resources.Common;

namespace Common.Resources.Objects
{
    public class HISTORY_Etiquettes_FournisseurDateBC
    {
        private int ID;
        private int NombreEtiquettes;
        private DateTime DateCreation;
        private DateTime TimeCreation;
        private DateTime DateSurEtiq;
        private String IDDevice;
        private String IDFournisseur;
        private String IDEmployee;
        private String IDMainPos;


        public HISTORY_Etiquettes_FournisseurDateBC(String IDFournisseur, String IDEmployee, int NombreEtiquettes, string IDMainPos, DateTime DateCreation, DateTime TimeCreation, string IDDevice, DateTime DateSurEtiq)
        {

            this.IDFournisseur = IDFournisseur;
            this.IDEmployee = IDEmployee;
            this.NombreEtiquettes = NombreEtiquettes;
            this.IDMainPos = IDMainPos;
            this.DateCreation = DateCreation;
            this.TimeCreation = TimeCreation;
            this.IDDevice = IDDevice;
            this.DateSurEtiq = DateSurEtiq;
        }

        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        public Boolean FnSaveToDB()
        {

            // DateCreation and DateSurEtiq keep only their date as yyyy-MM-dd, while TimeCreation
            // keeps only its time as HH:mm:ss; the string IDs go through EscapeSql, and the result
            // of FnExecInsertQuery is returned as is.
            return SQLQuery.FnExecInsertQuery("INSERT INTO `HISTORY_Etiquettes_FournisseurDateBC` (`ID`, `IDFournisseur`, `IDEmployee`, `DateCreation`, `TimeCreation`, `NombreEtiquettes`,  `IDMainPos`, `IDDevice`, `DateSurEtiq`) VALUES (NULL, '" + EscapeSql(this.IDFournisseur) + "', '" + EscapeSql(this.IDEmployee) + "', '" + DateCreation.ToString("yyyy-MM-dd") + "', '" + TimeCreation.ToString("HH:mm:ss") + "', '" + this.NombreEtiquettes + "' , '" + EscapeSql(this.IDMainPos) + "', '" + EscapeSql(this.IDDevice) + "' , '" + DateSurEtiq.ToString("yyyy-MM-dd") + "'   );");


        }



    }
}
