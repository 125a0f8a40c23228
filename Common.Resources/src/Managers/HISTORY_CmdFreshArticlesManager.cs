/*
 * Reads today's HISTORY_CmdFreshArticles lines for one POS still marked MailSentToFourn 0, adding
 * each supplier's email. SetMailSent then flags that POS's lines for a date as sent, so they drop
 * out of the next read.
 */
using Common.Resources.Common;
using System;

namespace Common.Resources.Managers
{
	public static class HISTORY_CmdFreshArticlesManager
	{
		public static string getListArticleFreshCmdForPOSForToday (string IDMainPOS)
		{
			// StockCmd_Fournisseurs is inner-joined, so the email arrives as the fifth field and a
			// line whose supplier row is missing is left out.
			return SQLQuery.FnExecSelectQuery ("SELECT " +
				" Article_cmd.Libelle, HISTORY_CmdFreshArticles.QTE " +
				", Article_cmd.Reference, Article_cmd.IDFournisseur" +
				", StockCmd_Fournisseurs.email " +
				"  FROM Article_cmd, HISTORY_CmdFreshArticles, StockCmd_Fournisseurs WHERE Article_cmd.IDMainPOS='" + SqlText.Escape (IDMainPOS) + "' " +
				" AND Article_cmd.Active='1' AND HISTORY_CmdFreshArticles.IDArticleCmd=Article_cmd.ID " +
				" AND HISTORY_CmdFreshArticles.DateCreation='" + DateTime.Today.ToString ("yyyy-MM-dd") + "' " +
				" AND HISTORY_CmdFreshArticles.MailSentToFourn='" + 0 + "' " +
				" AND StockCmd_Fournisseurs.ID=Article_cmd.IDFournisseur" +
				" ORDER BY Article_cmd.IDFournisseur, Article_cmd.Ordre ASC; ");
		}

		public static bool SetMailSent (DateTime today, string IDMainPOS)
		{
			// Filters on IDPOS of the history table, while the read filters on
			// Article_cmd.IDMainPOS. Every matching row for that date is flagged.
			return SQLQuery.FnExecUpdateQuery ("UPDATE `HISTORY_CmdFreshArticles` SET `MailSentToFourn` = '1' " +
				"WHERE IDPOS='" + SqlText.Escape (IDMainPOS) + "' AND DateCreation='" + today.ToString ("yyyy-MM-dd") + "' " +
				" ;");
		}
	}
}
