/*
 * Looks up Article_bac_crudites rows by barcode, either within one POS or across all of them, and
 * lists a POS's active rows. The name lookups return the raw Libelle. The object lookup splits the
 * single returned record on '|' into an Article_bac_crudites, or returns null when nothing
 * matches.
 */
using Common.Resources.Common;
using Common.Resources.Objects;

namespace Common.Resources.Managers
{
	public static class Article_bac_cruditesManager
	{
		public static string GetLibelleArticle_Bac_CruditesForBarCodeAndPOS (string barCode, string DBIDPos)
		{
			return SQLQuery.FnExecSelectQueryOneRecordReturn ("SELECT Article_bac_crudites.Libelle " +
				"from Article_bac_crudites " +
				"WHERE " +
				" Article_bac_crudites.CodeBarre='" + SqlText.Escape (barCode) + "' " +
				"AND IDMainPos='" + SqlText.Escape (DBIDPos) + "' " +
				" ;");
		}

		/// <summary>
		/// Unlike the overload above, this has no IDMainPos filter, so the barcode is matched
		/// across every POS.
		/// </summary>
		public static string GetLibelleArticle_Bac_CruditesForBarCode (string barCode)
		{
			return SQLQuery.FnExecSelectQueryOneRecordReturn ("SELECT Article_bac_crudites.Libelle " +
				"from Article_bac_crudites " +
				"WHERE " +
				" Article_bac_crudites.CodeBarre='" + SqlText.Escape (barCode) + "' " +
				" ;");
		}

		//Needs to be surrounded by try
		public static Article_bac_crudites GetArticle_Bac_CruditesForBarCodeForPOS (string barCode, string DBIDPos)
		{
			string hayStack = SQLQuery.FnExecSelectQuery ("SELECT ID, Libelle, DLC, IDMainPos" +
				" FROM Article_bac_crudites" +
				" WHERE Article_bac_crudites.CodeBarre='" + SqlText.Escape (barCode) + "' " +
				"AND IDMainPos='" + SqlText.Escape (DBIDPos) + "' " +
				" ;");
			if (hayStack == "")
				return null;
			// CodeBarre is not selected, so the barCode argument fills the third slot. DLC sits at
			// index 2 and int.Parse throws if it is not numeric.
			return new Article_bac_crudites (hayStack.Split ('|') [0], hayStack.Split ('|') [1], barCode, int.Parse (hayStack.Split ('|') [2]), hayStack.Split ('|') [3]);
		}

		public static string getListArticle_bac_cruditesPerPos (string DBIDPos)
		{
			// Returns raw text with ID, Libelle, CodeBarre and DLC per record, sorted by Libelle.
			return SQLQuery.FnExecSelectQuery ("SELECT ID, Libelle, CodeBarre, DLC FROM Article_bac_crudites WHERE Active='1' AND IDMainPos='" + SqlText.Escape (DBIDPos) + "' ORDER BY Libelle  ; ");
		}


	}
}
