/*
 * Records one print run of labels for the article IDArticleProduitFini, together with up to three
 * linked tracing-lot IDs, and inserts it into HISTORY_Etiquettes_article_produit_fini. The lot IDs
 * come from the constructor or from AddIDTracingLot. FnSaveToDB writes everything in one INSERT
 * and returns its result.
 */
using System;


using Common.Resources.Common;

namespace Common.Resources.Objects
{
    public class HISTORY_Etiquettes_article_produit_fini
    {
        private int ID;
        private int NombreEtiquettes;
        private DateTime DateLimitDLC;
        private DateTime DateCreation;
        private DateTime TimeCreation;
        private string IDDevice;
        private string IDArticleProduitFini;
        private string IDEmployee;
        private string IDMainPos;

        /// <summary>
        /// An empty string marks a free slot for AddIDTracingLot. null is a separate state, which
        /// FnSaveToDB stores as SQL NULL.
        /// </summary>
        private String IDTracingRetteLot = "";
        private String IDTracingRetteLot2 = "";
        private String IDTracingRetteLot3 = "";


        public  HISTORY_Etiquettes_article_produit_fini( string IDArticleProduitFini, string IDEmployee, int NombreEtiquettes, string IDMainPos, DateTime DateLimitDLC, DateTime DateCreation, DateTime TimeCreation, string IDDevice, string IDTracingRetteLot, string IDTracingRetteLot2, string IDTracingRetteLot3)
        {
            this.IDArticleProduitFini = IDArticleProduitFini;
            this.IDEmployee = IDEmployee;
            this.NombreEtiquettes = NombreEtiquettes;
            this.IDMainPos = IDMainPos;
            this.DateLimitDLC = DateLimitDLC; 
            this.DateCreation = DateCreation;
            this.TimeCreation = TimeCreation;
            this.IDDevice = IDDevice;

            this.IDTracingRetteLot = IDTracingRetteLot;
            this.IDTracingRetteLot2 = IDTracingRetteLot2;
            this.IDTracingRetteLot3 = IDTracingRetteLot3;
        }


        /// <summary>
        /// Puts the ID into the first of the three slots that holds an empty string. When all three
        /// slots are taken, the ID is dropped. A slot set to null by the constructor does not count
        /// as free, so with slots (null, "", "") the ID goes into the second slot.
        /// </summary>
        public void AddIDTracingLot(string idTracingLot)
        {
            if (IDTracingRetteLot == "")
            {
                IDTracingRetteLot = idTracingLot;  return;
            }
            if (IDTracingRetteLot2 == "")
            {
                IDTracingRetteLot2 = idTracingLot; return;
            }
            if (IDTracingRetteLot3 == "") { IDTracingRetteLot3 = idTracingLot;
                return;
            }


        }

        public Boolean FnSaveToDB()
        {
            String idLot = IDTracingRetteLot;
            String idLot2 = IDTracingRetteLot2;
            String idLot3 = IDTracingRetteLot3;

            // A null slot becomes an unquoted NULL, and any other value becomes a quoted, escaped
            // literal. So "" is stored as an empty string, not as NULL.
            idLot = idLot == null ? "NULL" : "'" + EscapeSql(idLot) + "'";
            idLot2 = idLot2 == null ? "NULL" : "'" + EscapeSql(idLot2) + "'";
            idLot3 = idLot3 == null ? "NULL" : "'" + EscapeSql(idLot3) + "'";

            return SQLQuery.FnExecInsertQuery("INSERT INTO `HISTORY_Etiquettes_article_produit_fini` (`ID`, `IDArticleProduitFini`, `IDEmployee`, `DateCreation`, `TimeCreation`, `NombreEtiquettes`, `DateLimitDLC`, `IDMainPos`, `IDDevice`, `IDTracingRetteLot`, `IDTracingRetteLot2`, `IDTracingRetteLot3` ) VALUES (NULL, '" + EscapeSql(IDArticleProduitFini) + "', '" + EscapeSql(IDEmployee) + "', '" + DateCreation.ToString("yyyy-MM-dd") + "', '" + TimeCreation.ToString("HH:mm:ss") + "', '" + NombreEtiquettes + "', '" + DateLimitDLC.ToString("yyyy-MM-dd") + "', '" + EscapeSql(IDMainPos) + "', '" + EscapeSql(IDDevice) + "' , "+idLot+"   , "+idLot2+"  , "+idLot3+"       );");
        }

        private static string EscapeSql(string value)
        {
            if (value == null)
                return null;
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
        
    }

}
