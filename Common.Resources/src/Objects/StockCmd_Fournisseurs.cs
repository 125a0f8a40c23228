/*
 * Holds a supplier's ID, name, contact fields and barcode; only the ID and the name can be read
 * back, through getDBID and ToString.
 */
using Common.Resources.Common;

namespace Common.Resources.Objects
{
    public class StockCmd_Fournisseurs
    {
        string DBID;

        string name, tel, fax, mail;
        string barcode;

        public StockCmd_Fournisseurs(string DBID, string name, string tel, string fax, string mail, string barcode)
        {
            this.DBID = DBID;

            
            
            this.name = name;
            this.tel = tel;
            this.fax = fax;
            this.mail = mail;
            this.barcode = barcode;

        }

       
        public string getDBID()
        {
               return this.DBID;
        }
        /// <summary>
        /// Returns the name, so lists of suppliers display by name.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }
}
