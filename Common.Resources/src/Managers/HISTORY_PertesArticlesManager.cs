/*
 * Builds HISTORY_PertesArticles objects for one POS and day. Each parsed row also loads its
 * article through ArticleCmdManager.GetARticleCmdForID, so there is one extra lookup per row.
 */
using Common.Resources.Common;
using Common.Resources.Objects;
using System;
using System.Collections.Generic;

namespace Common.Resources.Managers
{
	public static class HISTORY_PertesArticlesManager
	{
		public static List<HISTORY_PertesArticles> GetListPertesAsObjectsForADayAndPOS (DateTime date, string IDPOS)
		{
			List<HISTORY_PertesArticles> result = new List<HISTORY_PertesArticles> ();

			// Article_cmd and POS are joined only as existence filters. No column from them is
			// selected.
			string pertes = SQLQuery.FnExecSelectQuery ("SELECT HISTORY_PertesArticles.ID, HISTORY_PertesArticles.IDArticleCmd" +
			", HISTORY_PertesArticles.DateCreation" +
			", HISTORY_PertesArticles.QTE, HISTORY_PertesArticles.IDPOS, HISTORY_PertesArticles.IDDevice, HISTORY_PertesArticles.Comment " +
			"FROM HISTORY_PertesArticles, Article_cmd, POS " +
			"WHERE Article_cmd.ID = HISTORY_PertesArticles.IDArticleCmd " +
			"AND POS.ID = HISTORY_PertesArticles.IDPOS " +
			"AND HISTORY_PertesArticles.DateCreation='" + date.ToString("yyyy-MM-dd") + "' " +
			"AND HISTORY_PertesArticles.IDPOS='" + SqlText.Escape (IDPOS) + "' " +
			" ORDER BY HISTORY_PertesArticles.IDArticleCmd");

			string substring = ";";
			// Each record is expected to end with ';'. No rows gives an empty list, not null.
			int count = (pertes.Length - pertes.Replace(substring, "").Length) / substring.Length;
			for (int i = 0; i < count; i = i + 1)
			{
				// Arguments do not follow SELECT order: 0 ID, the article loaded from 1, 4 IDPOS,
				// 2 parsed by TranslateReversedStringToDate, 5 IDDevice, 3 QTE as int, 6 Comment.
				HISTORY_PertesArticles pertesArt = new HISTORY_PertesArticles(int.Parse(pertes.Split(';')[i].Split('|')[0]),
					ArticleCmdManager.GetARticleCmdForID(int.Parse(pertes.Split(';')[i].Split('|')[1])), pertes.Split(';')[i].Split('|')[4],
					TranslateDate.TranslateReversedStringToDate(pertes.Split(';')[i].Split('|')[2]), pertes.Split(';')[i].Split('|')[5],
					int.Parse(pertes.Split(';')[i].Split('|')[3]), pertes.Split(';')[i].Split('|')[6]);
				result.Add(pertesArt);
			}
			return result;

		}

		public static bool PrintCurrentDay (DateTime day, string IDMainPOS)
		{
			return true;
		}

		public static bool FnRecalculateAPreparer (DateTime day, string typeDay, string IDMainPOS)
		{
			return true;
		}
	}
}
