/*
 * Reads sauce articles and their daily HISTORY_Sauces counts. Every article query selects the same
 * seven columns, inner-joining SauceArticle to SauceLocation and POS, and passes the text to
 * GetArticle_Sauce, which parses all of them. The first and next queries walk one POS's active
 * sauces in Ordre sequence: a caller starts with GetFirstSauceForPOS, then passes each returned
 * Ordre back as CurrentOrder, and gets null after the last sauce. The WithoutStock variants skip
 * sauces that already have a history row dated today.
 */
using System;
using Common.Resources.Objects;
using Common.Resources.Common;



namespace Common.Resources.Managers
{
	public static class Article_Sauce_Manager
	{
		/// <summary>
		/// Positions match the shared SELECT: 0 ID, 1 Ordre, 2 Libelle, 3 QTEBig, 4 QTESmall, 5
		/// location name, 6 POS LongName. Indexes 1, 3 and 4 go through int.Parse and throw on
		/// non-numeric text. Empty text means no row and yields null.
		/// </summary>
		public static Article_Sauce GetArticle_Sauce (string hayStack)
		{
			if (hayStack == "")
				return null;
			return new Article_Sauce (hayStack.Split ('|') [0], int.Parse (hayStack.Split ('|') [1]),
				hayStack.Split ('|') [2], int.Parse (hayStack.Split ('|') [3]),
				int.Parse (hayStack.Split ('|') [4]), hayStack.Split ('|') [5],
				hayStack.Split ('|') [6]);
		}

		public static Article_Sauce GetArticle_SauceForID (string DBIDSauce)
		{
			// These are inner joins, so a sauce whose location or POS row is missing returns null,
			// the same as an unknown ID.
			return GetArticle_Sauce (SQLQuery.FnExecSelectQuery ("SELECT SauceArticle.ID, Ordre, Libelle, QTEBig, QTESmall, SauceLocation.Location, POS.LongName " +
				"FROM SauceArticle, SauceLocation, POS " +
				"WHERE " +
				"POS.ID=SauceArticle.IDMainPos " +
				"AND SauceArticle.IDLocation=SauceLocation.ID " +
				"AND SauceArticle.ID='" + SqlText.Escape (DBIDSauce) + "' " +
				" "));
		}

		public static int GetStockForArticleSauceAndDay (string DBIDSauce, DateTime day)
		{
			// The day is formatted as yyyy-MM-dd to match DateCreation. A day with no history row
			// returns 0 instead of throwing.
			string num = SQLQuery.FnExecSelectQueryOneRecordReturn ("SELECT NombreStock FROM HISTORY_Sauces " +
				"WHERE IDSauceArticle='" + SqlText.Escape (DBIDSauce) + "' " +
				"AND DateCreation='" + day.ToString ("yyyy-MM-dd") + "' " +
				";");
			if (num == "") {
				return 0;
			}
			return int.Parse (num);
		}

		public static int GetQTEAPreparerForArticleSauceAndDay (string DBIDSauce, DateTime day)
		{
			// Same lookup as the stock count, but it reads NombreAPreparer. A missing row for the
			// day also gives 0.
			string num = SQLQuery.FnExecSelectQueryOneRecordReturn ("SELECT NombreAPreparer FROM HISTORY_Sauces " +
				"WHERE IDSauceArticle='" + SqlText.Escape (DBIDSauce) + "' " +
				"AND DateCreation='" + day.ToString ("yyyy-MM-dd") + "' " +
				";");
			if (num == "") {
				return 0;
			}
			return int.Parse (num);
		}

		public static string getListArticle_Sauce ()
		{
			return SQLQuery.FnExecSelectQuery ("SELECT ID FROM SauceArticle WHERE Active='1' ORDER BY Ordre  ; ");
		}

		public static string getListArticle_SauceForPOS (string IDMainPOS)
		{
			// Sorted by IDLocation first, so IDs come grouped by location and ordered by Ordre
			// within each group.
			return SQLQuery.FnExecSelectQuery ("SELECT ID FROM SauceArticle WHERE Active='1' AND IDMainPOS='" + SqlText.Escape (IDMainPOS) + "' ORDER BY IDLocation, Ordre  ; ");
		}

		public static Article_Sauce GetNextSauceForPOS (int CurrentOrder, string IDMainPOS)
		{
			// Ordre greater than CurrentOrder, with ORDER BY Ordre ASC LIMIT 1, picks the next
			// sauce. For example, with Ordre values 1, 3 and 7, CurrentOrder 3 returns the sauce
			// at 7. CurrentOrder 7 returns empty text, which becomes null.
			return GetArticle_Sauce (SQLQuery.FnExecSelectQuery ("SELECT SauceArticle.ID, Ordre, Libelle, QTEBig, QTESmall, SauceLocation.Location, POS.LongName " +
				" FROM SauceArticle, SauceLocation, POS " +
				"WHERE POS.ID=SauceArticle.IDMainPos " +
				"AND SauceArticle.IDLocation=SauceLocation.ID " +
				"AND SauceArticle.Ordre>'" + CurrentOrder + "' " +
				" AND SauceArticle.IDMainPOS='" + SqlText.Escape (IDMainPOS) + "' " +
				" AND SauceArticle.Active='1' " +
				" ORDER BY Ordre ASC LIMIT 1"));
		}

		public static Article_Sauce GetNextSauceForPOSWithoutStock (int CurrentOrder, string IDMainPOS)
		{
			// The correlated COUNT(*) keeps only sauces with zero HISTORY_Sauces rows for
			// DateTime.Today. The walk therefore passes over sauces already recorded today.
			return GetArticle_Sauce (SQLQuery.FnExecSelectQuery ("SELECT SauceArticle.ID, Ordre, Libelle, QTEBig, QTESmall, SauceLocation.Location, POS.LongName " +
				" FROM SauceArticle, SauceLocation, POS " +
				"WHERE POS.ID=SauceArticle.IDMainPos " +
				"AND SauceArticle.IDLocation=SauceLocation.ID " +
				"AND SauceArticle.Ordre>'" + CurrentOrder + "' " +
				" AND SauceArticle.IDMainPOS='" + SqlText.Escape (IDMainPOS) + "' " +
				" AND SauceArticle.Active='1' " +
				" AND(SELECT COUNT(*) FROM HISTORY_Sauces WHERE HISTORY_Sauces.IDSauceArticle = SauceArticle.ID " +
				"AND HISTORY_Sauces.DateCreation = '" + DateTime.Today.ToString ("yyyy-MM-dd") + "') = 0" +
				" ORDER BY Ordre ASC LIMIT 1"));
		}

		public static Article_Sauce GetFirstSauceForPOSWithoutStock (string IDMainPOS)
		{
			// Same filter as GetNextSauceForPOSWithoutStock but with no Ordre bound, so it returns
			// the lowest-Ordre sauce not yet recorded today.
			return GetArticle_Sauce (SQLQuery.FnExecSelectQuery ("SELECT SauceArticle.ID, Ordre, Libelle, QTEBig, QTESmall, SauceLocation.Location, POS.LongName " +
				" FROM SauceArticle, SauceLocation, POS " +
				"WHERE POS.ID=SauceArticle.IDMainPos " +
				"AND SauceArticle.IDLocation=SauceLocation.ID " +
				" AND SauceArticle.IDMainPOS='" + SqlText.Escape (IDMainPOS) + "' " +
				" AND SauceArticle.Active='1' " +
				" AND(SELECT COUNT(*) FROM HISTORY_Sauces WHERE HISTORY_Sauces.IDSauceArticle = SauceArticle.ID " +
				"AND HISTORY_Sauces.DateCreation = '" + DateTime.Today.ToString ("yyyy-MM-dd") + "') = 0" +
				" ORDER BY Ordre ASC LIMIT 1 ; "));
		}

		public static Article_Sauce GetFirstSauceForPOS (string IDMainPOS)
		{
			return GetArticle_Sauce (SQLQuery.FnExecSelectQuery ("SELECT SauceArticle.ID, Ordre, Libelle, QTEBig, QTESmall, SauceLocation.Location, POS.LongName " +
				" FROM SauceArticle, SauceLocation, POS " +
				"WHERE POS.ID=SauceArticle.IDMainPos " +
				"AND SauceArticle.IDLocation=SauceLocation.ID " +
				" AND SauceArticle.IDMainPOS='" + SqlText.Escape (IDMainPOS) + "' " +
				" AND SauceArticle.Active='1' " +
				" ORDER BY Ordre ASC LIMIT 1 ; "));
		}
	}
}
