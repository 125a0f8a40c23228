/*
 * Lists active PromoPlanning rows for one POS whose stock-minimum window contains a date. Each row
 * is parsed into a PromotionPlanning and given its PromoProduit through PromoProduitManager, which
 * adds a product query and an article query per planning.
 */
using Common.Resources.Objects;
using Common.Resources.Common;
using System;
using System.Collections.Generic;

namespace Common.Resources.Managers
{
	public static class PromotionPlanningManager
	{
		public static bool CheckIfPromoOngoing (DateTime date, int IDMainPOS)
		{
			return false;
		}

		public static List<PromotionPlanning> GetPromotionPlanningListForDayAndPOS (DateTime date, string IDMainPOS)
		{
			List<PromotionPlanning> typePlanningLst = new List<PromotionPlanning>();
			// Dates are compared as yyyy-MM-dd strings, which sort in calendar order. Both bounds
			// are inclusive, so a window starting or ending on the given day is included.
			string listRecs = SQLQuery.FnExecSelectQuery("SELECT ID, DateDebut" +
				", DateFin, IDProduit" +
				", IDMainPOS, DateDebutStockMin, DateFinStockMin FROM PromoPlanning" +
				" WHERE DateDebutStockMin <= '" + date.ToString ("yyyy-MM-dd") + "' " +
				"AND DateFinStockMin >= '" + date.ToString ("yyyy-MM-dd") + "' " +
				"AND Active='1' AND IDMainPOS='" + SqlText.Escape (IDMainPOS) + "' " +
				" ORDER BY DateDebut ;");
			string substring = ";";
			// Each record is expected to end with ';'. No match gives an empty list.
			int count = (listRecs.Length - listRecs.Replace(substring, "").Length) / substring.Length;
			for (int i = 0; i < count; i = i + 1)
			{
				// Fields 1, 2, 5 and 6 go through TranslateStringToDate and 3 is the product ID.
				// IDMainPOS at index 4 is not passed.
				PromotionPlanning pp = new PromotionPlanning(int.Parse(listRecs.Split(';')[i].Split('|')[0]),
					TranslateDate.TranslateStringToDate(listRecs.Split(';')[i].Split('|')[1]),
					TranslateDate.TranslateStringToDate(listRecs.Split(';')[i].Split('|')[2]),
					int.Parse(listRecs.Split(';')[i].Split('|')[3]),
					TranslateDate.TranslateStringToDate(listRecs.Split(';')[i].Split('|')[5]),
					TranslateDate.TranslateStringToDate(listRecs.Split(';')[i].Split('|')[6])
				);
				// Reparses field 3 to fetch the product. An ID with no PromoProduit row makes
				// GetPromoProduitForID throw.
				pp.SetPromoProduit(PromoProduitManager.GetPromoProduitForID(int.Parse(listRecs.Split(';')[i].Split('|')[3])));
				typePlanningLst.Add(pp);
			}
			return typePlanningLst;
		}
	}
}
