/*
 * Records a sauce stock count for a day and writes it to the HISTORY_Sauces table. It updates the
 * row for that day and sauce article if one exists, and otherwise inserts one. The day type and
 * employee come from DeviceMappingManager lookups keyed on the device ID, so the saved preparation
 * quantity follows the device's mapping at save time.
 */
using System;
using Common.Resources.Common;
using Common.Resources.Managers;

namespace Common.Resources.Objects
{
    public class HISTORY_Sauces
    {
       

        int ID;
        DateTime DateCreation;
        DateTime TimeCreation;
        string IDDevice;
        string IDEmployee;
        string IDMainPos;
        string IDBadgingPos;

        Article_Sauce article_Sauce;

      



        public HISTORY_Sauces(Article_Sauce article_Sauce, string IDMainPos, DateTime DateCreation, DateTime TimeCreation, string IDDevice)
        {
            this.article_Sauce = article_Sauce;               
            this.IDMainPos = IDMainPos;
            this.DateCreation = DateCreation;
            this.TimeCreation=TimeCreation;
            this.IDDevice=IDDevice;
            

        }

        public override string ToString()
        {
            return article_Sauce.ToString() + " : " + article_Sauce.GetAPreparerValue(DeviceMappingManager.getTypeJourneeForDevice(this.IDDevice));
        }


        public bool FnSaveToDB()
        {

            // With no article there is nothing to key the row on, so the method returns false
            // without querying.
            if (article_Sauce == null)
            {
                return false;
            }


            int count = SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM HISTORY_Sauces WHERE DateCreation = '" + this.DateCreation.ToString("yyyy-MM-dd") + "' AND IDSauceArticle = '" + ArticleCmdManager.EscapeSql(this.article_Sauce.GetDBID()) + "' ; ");
            // A positive count means a row for this day and article exists. The update then
            // rewrites only NombreStock and NombreAPreparer, keeping the employee, time and device
            // of the first save.
            if (count > 0)
            {

                return SQLQuery.FnExecUpdateQuery("UPDATE `HISTORY_Sauces` SET `NombreStock` = '" + this.article_Sauce.GetStockValue() + "', `NombreAPreparer` = '" + this.article_Sauce.GetAPreparerValue(DeviceMappingManager.getTypeJourneeForDevice(this.IDDevice)) + "' WHERE  `HISTORY_Sauces`.`DateCreation` = '" + DateCreation.ToString("yyyy-MM-dd") + "' AND `HISTORY_Sauces`.`IDSauceArticle` = '" + ArticleCmdManager.EscapeSql(this.article_Sauce.GetDBID()) + "' ; ");
            }
            else
            {

                // The employee is taken from the device mapping at insert time. TimeCreation is
                // stored as HH:mm:ss and DateCreation as yyyy-MM-dd.
                return SQLQuery.FnExecInsertQuery("INSERT INTO `HISTORY_Sauces` (`ID`, `IDSauceArticle`, `IDEmployee`, `DateCreation`, `TimeCreation`, `NombreStock`, `NombreAPreparer`, `IDMainPos`, `IDDevice`) VALUES(NULL, '" +  ArticleCmdManager.EscapeSql(this.article_Sauce.GetDBID()) + "', '" + ArticleCmdManager.EscapeSql(DeviceMappingManager.getEmployeeIDForDevice(this.IDDevice))  + "', '" + DateCreation.ToString("yyyy-MM-dd") +  "', '" + this.TimeCreation.ToString("HH:mm:ss") + "', '" + this.article_Sauce.GetStockValue() + "',   '" + this.article_Sauce.GetAPreparerValue(DeviceMappingManager.getTypeJourneeForDevice(this.IDDevice))  + "'         ,    '" + ArticleCmdManager.EscapeSql(this.IDMainPos) + "', '" + ArticleCmdManager.EscapeSql(this.IDDevice) + "');");
            }



        }
    }
}
