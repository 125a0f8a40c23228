/*
 * Holds one article line of a stock order: identifiers, minimum stock, rounding threshold, ordered
 * quantity, barcode and purchase price, plus a linked HISTORY_ArticleCmd that carries the counted
 * stock and the computed quantity to order. Most stock methods read or write through that history
 * object. SetHISTORY_ArticleCmd must therefore be called before CalculateACommanderForStockV3, the
 * DLC checks, GetStockValueForDB, SaveHistory, CompleteHistory or the promo accessors; only
 * ToString copes with a missing history. PrintBarCode sends a ZPL label built from the label text
 * and barcode to a network label printer.
 */
using System;
using Common.Resources.Common;
using Common.Resources.Objects;

namespace Common.Resources.Objects
{
    public class ArticleCmd
    {
        string ID;
        string CodeBarre = "";
        string reference = "";
        /// <summary>
        /// Defaults to "0"; the short constructor overwrites it with its argument, while the full
        /// constructor keeps this default until SetDBIDFournisseurStockCmd is called.
        /// </summary>
        string DBIDFournisseurStockCmd = "0";
        string libelle;
        string DBIDPos;
        int Ordre;
        string IDArticle;
        double StockMin;
        /// <summary>
        /// Rounding threshold used by CalculateACommanderForStockV3: a fractional part of the
        /// quantity to order at or below this value is dropped, and above it the quantity is
        /// rounded up.
        /// </summary>
        internal double Arrondis;
        string POSLongName;
        int DLC;
        double stock;
        /// <summary>
        /// Null until SetHISTORY_ArticleCmd assigns it; every method that dereferences it, except
        /// ToString, throws a NullReferenceException while it is null.
        /// </summary>
        public HISTORY_ArticleCmd HISTORY_ArticleCmd;
        double QTE;
        /// <summary>
        /// Last result of CalculateACommanderForStockV3, returned by GetACommanderValue; it stays 0
        /// until that method runs.
        /// </summary>
        double resultACommanderForToString;
        double QTEACommanderForPromo;
        double prixAchat;

        /// <summary>
        /// Fonction costruction simple pour fnificaiton
        /// </summary>
        /// <param name="reference"></param>
        /// <param name="QTE"></param>
        /// <param name="libelle"></param>
        /// <param name="DBIDFournisseurStockCmd"></param>
        public ArticleCmd(string reference, double QTE, string libelle, string DBIDFournisseurStockCmd)
        {
            // Sets only the label, supplier order id, quantity and reference; ID, IDArticle,
            // DBIDPos, minimum stock, rounding and DLC keep their defaults (null or 0).
            this.libelle = libelle;
            this.DBIDFournisseurStockCmd = DBIDFournisseurStockCmd;
            this.QTE = QTE;
            this.reference = reference;
        }


        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="IDArticle"></param>
        /// <param name="DBIDPos"></param>
        /// <param name="libelle"></param>
        /// <param name="Ordre"></param>
        /// <param name="StockMin"></param>
        /// <param name="Arrondis"></param>
        /// <param name="POSLongName"></param>
        public ArticleCmd(string ID, string IDArticle, string DBIDPos, string libelle, int Ordre, double StockMin, double Arrondis, string POSLongName, int DLC)
        {
            // Leaves quantity, reference, barcode and price at their defaults (0, "", "", 0); the
            // setters fill them later.
            this.ID = ID;
            this.libelle = libelle;
            this.IDArticle = IDArticle;
            this.DBIDPos = DBIDPos;
            this.IDArticle = IDArticle;
            this.Ordre = Ordre;
            this.StockMin = StockMin;
            this.Arrondis = Arrondis;
            this.POSLongName = POSLongName;
            this.DLC = DLC;
        }

        public void SetDBIDFournisseurStockCmd(string id)
        {
            this.DBIDFournisseurStockCmd = id;
        }

        public string GetDBIDFournisseurStockCmd()
        {
            return this.DBIDFournisseurStockCmd;
        }

        public void setPrix(double p)
        {
            this.prixAchat = p;
        }

        public void setRefererence(string r)
        {
            this.reference = r;
        }

        public string getRefererence()
        {
            return this.reference;
        }

        public double GetPrix()
        {
            return this.prixAchat;
        }
        public string GetLibelle()
        {
            return this.libelle;
        }

        /// <summary>
        /// mttre a jour la quyanititer commandde
        /// </summary>
        /// <param name="q"></param>
        public void setQTE(double q)
        {
            this.QTE = q;
        }
        /// <summary>
        /// acceder a la quantiter de avant
        /// </summary>
        /// <returns></returns>
        public double getQTE()
        {
            return this.QTE;
        }

        public void SetHISTORY_ArticleCmd(HISTORY_ArticleCmd h)
        {
            this.HISTORY_ArticleCmd = h;
        }

        public void setCodeBarre(string s)
        {
            this.CodeBarre = s;
        }

        public string getCodeBarre()
        {
            return this.CodeBarre;
        }

        public void SetQTEACommanderForPromo(double q)
        {
            // The promo quantity is not kept on this object: both accessors delegate to the
            // history, so they need it to be set.
            this.HISTORY_ArticleCmd.SetQTEACommanderForPromo(q);
        }
        public double GetQTEACommanderForPromo()
        {
            return this.HISTORY_ArticleCmd.GetQTEACommanderForPromo();
        }

        public void SetDLC(int DLC)
        {
            this.DLC = DLC;
        }

        public int GetDLC()
        {
            return this.DLC;
        }

        public override string ToString()
        {
            // Without a history only the label, padded to 25 characters, is returned.
            if (this.HISTORY_ArticleCmd != null)
            {
                double stockf = this.HISTORY_ArticleCmd.GetnombreStock();
                string stock = stockf + "";
                // Negative stock or quantity to order is shown as "?". For example, stock 12 and 3
                // to order give the padded label followed by " (S:12 | AC:3)". Decimals follow the
                // current culture.
                if (stockf < 0)
                {
                    stock = "?";
                }
                double acomanderf = this.HISTORY_ArticleCmd.GetAcommander();
                string acomander = acomanderf + "";
                if (acomanderf < 0)
                {
                    acomander = "?";
                }
                return (this.libelle).PadRight(25) + " (S:" + stock + " | AC:" + acomander + ")";
            }
            else
            {
                return (this.libelle).PadRight(25);
            }
           
        }

        public double GetStockMin()
        {
            return this.StockMin;
        }

        public double CalculateACommanderForStockV3(double QTEPromo)
        {
            double acommande = 0;
            // Only stock strictly above the minimum plus the promo quantity means nothing to
            // order; equal stock falls into the else branch and gives 0 before rounding.
            if (this.HISTORY_ArticleCmd.GetnombreStock() > (this.GetStockMin() + QTEPromo))
            {
                acommande = 0;
            }
            else
            {
                // Shortfall, rounded on its fractional part. With StockMin 5, QTEPromo 2 and stock
                // 3.4 the shortfall is 3.6; with Arrondis 0.5 the fraction 0.6 exceeds it and 4 is
                // ordered, while with Arrondis 0.7 it does not and 3 is ordered. The shortfall is
                // never negative here, so the (int) cast acts as a floor.
                acommande = this.GetStockMin() + QTEPromo - this.HISTORY_ArticleCmd.GetnombreStock();
                if ((acommande - (int)acommande) <= this.Arrondis)
                {
                    acommande = (int)acommande;
                }
                else
                {
                    acommande = (int)acommande + 1;
                }
            }
            // The result is stored both in the history, which ToString reads for "AC:", and in
            // resultACommanderForToString for GetACommanderValue.
            this.HISTORY_ArticleCmd.SetAcommander(acommande);
            resultACommanderForToString = acommande;
            return acommande;
        }

        public bool isDLCStockCompleteOrHigher()
        {
            // Sums the quantities entered per DLC date and returns true when they cover at least
            // the counted stock; with no entries the total is 0, so only a stock of 0 or less
            // passes.
            double totDLCQTESAISIE = 0;
            foreach (HISTORY_ArticleCmd_DLC DLCQTE in this.HISTORY_ArticleCmd.GetDLCDateQTE())
            {
                totDLCQTESAISIE = totDLCQTESAISIE + DLCQTE.getQTE();
            }
            if (totDLCQTESAISIE >= this.HISTORY_ArticleCmd.GetnombreStock())
            {
                return true;
            }
            return false;
        }

        public bool isDLCStockComplete()
        {
            // Same sum, but it requires exact equality: entries 2 and 3 against stock 5 give true,
            // and against stock 4 give false.
            double totDLCQTESAISIE = 0;
            foreach (HISTORY_ArticleCmd_DLC DLCQTE in this.HISTORY_ArticleCmd.GetDLCDateQTE())
            {
                totDLCQTESAISIE = totDLCQTESAISIE + DLCQTE.getQTE();
            }
            if (totDLCQTESAISIE == this.HISTORY_ArticleCmd.GetnombreStock())
            {
                return true;
            }
            return false;
        }

        public string GetDBID()
        {
            return this.ID;
        }

        public int GetOrder()
        {
            return this.Ordre;
        }

        public double GetACommanderValue()
        {
            return resultACommanderForToString;
        }

        public string GetStockValueForDB()
        {
            // The number is formatted with the current culture, then a decimal comma is swapped
            // for a dot, so 2,5 becomes 2.5 for use in the database text.
            return this.HISTORY_ArticleCmd.GetnombreStock().ToString().Replace(',', '.');
        }

        public bool SaveHistory()
        {
            // The history performs the save with this article's ID, and its boolean result is
            // returned unchanged.
            return this.HISTORY_ArticleCmd.FnSaveToDB(this.ID);
        }

        public void CompleteHistory(ArticleCmd articleCmd, string EmpID, DateTime today, DateTime now, int NombreCmd, bool ValidBureau, bool ckbValidEmp, string IDMainPos, string deviceID)
        {
            this.HISTORY_ArticleCmd.CompleteHistory(articleCmd, EmpID, today, now, NombreCmd, ValidBureau, ckbValidEmp, IDMainPos, deviceID);
        }

        public bool PrintBarCode()
        {
            // ^CI28 selects UTF-8 text; the upper-cased label is printed at the top and the
            // barcode below it as Code 128 (^BC), with bar width set by ^BY3.
            string strzpl = @"^XA
                                    ^CI28
                                    ^FWN
                                    ^FX Top section :  name
                                    ^CF0,40
                                    ^FO150,20^FD"
                                    + this.libelle.ToUpper() +
                                    @"^FS
                                    ^FO150,70^FD        ^FS
 
                                    ^FX Third section with barcode.
                                    ^BY3,2,150
                                    ^FO150,110^BC^FD"
                                    + this.CodeBarre +
                                    @"^FS

                            

                                    ^XZ
                                    ";

            try
            {
                // The printer host is resolved from the POS mapped to this device's Android serial
                // and the small-label type; any exception from the lookup or the send becomes a
                // false result.
                SendZPLToPrinter.SendZPLtoPrinter(strzpl, DeviceMappingManager.getPrinterHostNamePerPOSAndType(DeviceMappingManager.getPOSIDForDevice(Android.OS.Build.Serial), SolConst._SMALL_ETIQ));
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
    }
}
