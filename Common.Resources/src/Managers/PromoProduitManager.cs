/*
 * Loads one PromoProduit by ID, then fills its article list by making a second query through
 * PromoProduitArticleManager.
 */
using Common.Resources.Objects;
using Common.Resources.Common;

namespace Common.Resources.Managers
{
	public static class PromoProduitManager
	{
		public static PromoProduit GetPromoProduitForID (int DBID)
		{
			string listPromoStr = SQLQuery.FnExecSelectQuery("SELECT ID, NomProduit, Active, IDMainPOS, CodeBarre FROM PromoProduit" +
				" WHERE ID='" + DBID + "' ;");
			int j = 0;

			// Uses the first record (j = 0) and its fields 0 ID, 1 NomProduit and 3 IDMainPOS.
			// Active and CodeBarre are selected but not passed. An unknown ID gives "", and
			// int.Parse throws.
			PromoProduit ppObj = new PromoProduit(int.Parse(listPromoStr.Split(';')[j].Split('|')[0])
				, listPromoStr.Split(';')[j].Split('|')[1],
				int.Parse(listPromoStr.Split(';')[j].Split('|')[3])
				);
			// The product ID is read back from field 0 of the result rather than from the DBID
			// argument.
			ppObj.SetlstPPA(PromoProduitArticleManager.GetPromoProduitArticleListForIDPromoProduit
				(int.Parse(listPromoStr.Split(';')[j].Split('|')[0])));
			return ppObj;

		}
	}
}
