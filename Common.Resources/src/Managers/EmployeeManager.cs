/*
 * Reads employee rows from the Employee table by ID, barcode or outlet, and turns the result into
 * display text or an Employee object. Every query goes through SQLQuery, with each interpolated
 * value passed through SqlText.Escape. The code reads a result as fields split by '|' and rows
 * ending in ';', and an empty string as no match.
 */
using Common.Resources.Common;
using Common.Resources.Objects;
using System;

namespace Common.Resources.Managers
{
    public static class EmployeeManager
    {

        public static string getEmployeeFirstNameAndNameForID(string ID)
        {
            // Both separators become spaces, so a result "A|B;" comes back as "A B " with a
            // trailing space.
            return SQLQuery.FnExecSelectQuery("SELECT Prenom, Nom FROM Employee WHERE Employee.ID='" + SqlText.Escape(ID) + "'; ").Replace("|", " ").Replace(";", " ");
        }

        public static string getListEmployee()
        {
            return SQLQuery.FnExecSelectQuery("SELECT ID, IDEmployee, Prenom, Nom, CodeBarre, IDMainPos FROM Employee WHERE Active='1' ORDER BY Prenom  ; ");
        }
        public static string getListEmployeePerPos(string DBIDPos)
        {
            return SQLQuery.FnExecSelectQuery("SELECT ID, IDEmployee, Prenom, Nom, CodeBarre, IDMainPos FROM Employee WHERE Active='1' AND IDMainPos='" + SqlText.Escape(DBIDPos) + "' ORDER BY Prenom  ; ");
        }


        public static Employee GetEmployeeForBarCode(string barCode)
        {

            string retour = SQLQuery.FnExecSelectQuery("SELECT ID, IDEmployee, Prenom, Nom, CodeBarre, IDMainPos FROM Employee WHERE CodeBarre='" + SqlText.Escape(barCode) + "'  ; ");
            // No row for the barcode gives null rather than an empty Employee.
            if(retour == "")
            {
                return null;
            }
            // Field order follows the SELECT list: ID, IDEmployee, Prenom, Nom, CodeBarre,
            // IDMainPos.
            return new Employee(retour.Split('|')[0], retour.Split('|')[1], retour.Split('|')[2], retour.Split('|')[3], retour.Split('|')[4], retour.Split('|')[5]);

        }

        public static string GetEmployeeIDForBarCode(string barCodeScanned)
        {
            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT ID FROM Employee WHERE CodeBarre='" + SqlText.Escape(barCodeScanned) + "'  ; ");
        }
    }
}
