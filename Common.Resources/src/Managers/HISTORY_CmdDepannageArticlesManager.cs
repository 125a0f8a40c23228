/*
 * Reads today's HISTORY_CmdDepannageArticles lines for one POS that are still marked
 * MailSentToFourn 0, with article label, quantity, reference and supplier ID. SetMailSent then
 * flags a day's lines for that POS as sent, so a later read no longer returns them.
 */
using Common.Resources.Common;
using System;

namespace Common.Resources.Managers
{
	public static class HISTORY_CmdDepannageArticlesManager
	{
		public static string getListArticleDepannageCmdForPOSForToday (string IDMainPOS)
		{
			// Sorted by supplier ID and then Ordre, so a caller can group consecutive lines per
			// supplier.
			return SQLQuery.FnExecSelectQuery ("SELECT " +
				" Article_cmd.Libelle, HISTORY_CmdDepannageArticles.QTE " +
				", Article_cmd.Reference " +
				", Article_cmd.IDFournisseur " +
				" FROM Article_cmd, HISTORY_CmdDepannageArticles WHERE Article_cmd.IDMainPOS='" + SqlText.Escape (IDMainPOS) + "' " +
				" AND Article_cmd.Active='1' AND HISTORY_CmdDepannageArticles.IDArticleCmd=Article_cmd.ID " +
				" AND HISTORY_CmdDepannageArticles.DateCreation='" + DateTime.Today.ToString ("yyyy-MM-dd") + "' " +
				" AND HISTORY_CmdDepannageArticles.MailSentToFourn='" + 0 + "' " +
				" ORDER BY Article_cmd.IDFournisseur , Ordre ASC; ");
		}

		public static bool SetMailSent (DateTime today, string IDMainPOS)
		{
			// Sets MailSentToFourn to 1 on every row for that IDPOS and date, independent of which
			// rows the read returned. Returns SQLQuery's update result.
			return SQLQuery.FnExecUpdateQuery ("UPDATE `HISTORY_CmdDepannageArticles` SET `MailSentToFourn` = '1' " +
				"WHERE IDPOS='" + SqlText.Escape (IDMainPOS) + "' AND DateCreation='" + today.ToString ("yyyy-MM-dd") + "' " +
				" ;");
		}
	}
}
