/*
 * Holds one sauce article with quantity targets for small and big days and an in-memory stock
 * count, and computes how much remains to prepare. The location is either stored text or a
 * one-character key resolved through the SauceLocation table. ToString reads today's stock and
 * preparation values from Article_Sauce_Manager rather than from this object's fields.
 */
using   System;
using   Common.Resources.Common;
using Common.Resources.Managers;



namespace Common.Resources.Objects
{
    public class Article_Sauce
    {

        string ID;
        int Ordre;
        string Libelle;
        int QTEBig;
        int QTESmall;
        string Location;
        string MainPos = "";

        int stockValue;

        public Article_Sauce(string ID, int Ordre, string Libelle, int QTEBig, int QTESmall, string Location, string MainPos)
        {
            this.ID = ID;
            this.Ordre = Ordre;
            this.Libelle = Libelle;
            this.QTEBig = QTEBig;
            this.QTESmall = QTESmall;
            this.Location = Location;
            this.MainPos = MainPos;

        }

        public string GetLocation()
        {

            // A one-character Location is treated as a SauceLocation key and looked up on every
            // call. A longer value is returned as it is.
            if (Location.Length == 1)
            {

                return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT Location FROM SauceLocation WHERE SauceLocation.ID='" + ArticleCmdManager.EscapeSql(Location) + "';");
            }
            else
            {
                return Location;
            }


        }

        public string GetMainPos()
        {

            return MainPos;


        }

        /// <summary>
        /// This constructor leaves Ordre, QTEBig, QTESmall and stockValue at 0 and MainPos at its
        /// "" default. As a result, GetAPreparerValue returns 0 for any non-negative stock.
        /// </summary>
        public Article_Sauce(string ID, string Libelle, string Location)
        {
            this.ID = ID;

            this.Libelle = Libelle;

            this.Location = Location;
        }

        public void SetStockValue(int stockValue)
        {
            this.stockValue = stockValue;
        }

        public int GetStockValue()
        {
            return this.stockValue;
        }

        public string GetDBID()
        {
            return this.ID;
        }

        /// <summary>
        /// Subtracts the stock from the target for the day type and floors the result at zero. For
        /// a big day with QTEBig 10, a stock of 4 gives 6 and a stock of 12 gives 0. A day type
        /// matching neither constant gives 0.
        /// </summary>
        public int GetAPreparerValue(String typeDay)
        {

            if (typeDay == SolConst._SMALL_JOURNEE)
            {
                if (QTESmall - stockValue >= 0)
                {
                    return QTESmall - stockValue;
                }
                else
                { return 0; }


            }

            if (typeDay == SolConst._BIG_JOURNEE)
            {
                if (QTEBig - stockValue >= 0)
                {
                    return QTEBig - stockValue;
                }
                else
                { return 0; }


            }

            return 0;


        }

        public int GetOrder()
        {

            return this.Ordre;
        }



        public override string ToString()
        {
            // The S and AP values come from stored history for today. They do not come from
            // stockValue or GetAPreparerValue.
            return Libelle.PadRight(25) + " (S:" + Article_Sauce_Manager.GetStockForArticleSauceAndDay(this.ID,DateTime.Today) + " | AP:" + Article_Sauce_Manager.GetQTEAPreparerForArticleSauceAndDay(this.ID, DateTime.Today) + ")";
        }

    }
}
