/*
 * Runs read-only lookups on the Article_produit_fini table. Each method builds one SQL statement
 * with its string arguments passed through SqlText.Escape and sends it to SQLQuery. The two object
 * getters split the single returned record on '|' into an Article_Prod, or return null when the
 * query returns an empty string. The list getters return the raw result text unparsed, limited to
 * Active='1' rows and sorted by Libelle.
 */
using Common.Resources.Common;
using Common.Resources.Objects;

namespace Common.Resources.Managers
{
	public static class Article_ProdManager
	{

		public static string GetLibelleArticle_produit_finiForBarCode (string barCode)
		{
			// Returns only the Libelle column of the row matching the barcode, exactly as
			// FnExecSelectQueryOneRecordReturn hands it back.
			return SQLQuery.FnExecSelectQueryOneRecordReturn ("SELECT Article_produit_fini.Libelle " +
				"from Article_produit_fini " +
				"WHERE " +
				" Article_produit_fini.CodeBarre='" + SqlText.Escape (barCode) + "' " +
				";");
		}

		//Needs to be surrounded by try
		public static Article_Prod GetArticle_produit_finiForID (string ID)
		{
			string hayStack = SQLQuery.FnExecSelectQuery ("SELECT ID, Libelle,CodeBarre, DLC, IDMainPos, Poids, Prix," +
				"Ingredients, ValeurNutritive,Allergenes,Notice" +
				" FROM Article_produit_fini" +
				" WHERE Article_produit_fini.ID='" + SqlText.Escape (ID) + "' " +
				";");
			// An empty string means no row matched, and that case maps to null.
			if (hayStack == "")
				return null;
			// Indexes follow the SELECT order. Index 3 is DLC and goes through int.Parse, so a
			// non-numeric DLC throws FormatException. The string is split again for every
			// argument.
			return new Article_Prod (hayStack.Split ('|') [0], hayStack.Split ('|') [1],
				hayStack.Split ('|') [2], int.Parse (hayStack.Split ('|') [3]), hayStack.Split ('|') [4],
				hayStack.Split ('|') [5], hayStack.Split ('|') [6]
				, hayStack.Split ('|') [7], hayStack.Split ('|') [8], hayStack.Split ('|') [9], hayStack.Split ('|') [10]);
		}

		//Needs to be surrounded by try
		public static Article_Prod GetArticle_produit_finiForBarCode (string barCode)
		{
			string hayStack = SQLQuery.FnExecSelectQuery ("SELECT ID, Libelle, DLC, IDMainPos, Poids, Prix," +
				"Ingredients, ValeurNutritive,Allergenes,Notice" +
				" FROM Article_produit_fini" +
				" WHERE Article_produit_fini.CodeBarre='" + SqlText.Escape (barCode) + "' " +
				";");
			if (hayStack == "")
				return null;
			// CodeBarre is not selected here, so the barCode argument fills the third constructor
			// slot. Every later index is one lower than in GetArticle_produit_finiForID, which
			// puts DLC at index 2.
			return new Article_Prod (hayStack.Split ('|') [0], hayStack.Split ('|') [1], barCode, int.Parse (hayStack.Split ('|') [2]), hayStack.Split ('|') [3],
				hayStack.Split ('|') [4], hayStack.Split ('|') [5]
				, hayStack.Split ('|') [6], hayStack.Split ('|') [7], hayStack.Split ('|') [8], hayStack.Split ('|') [9]);

		}

		public static string getListArticle_produit_fini ()
		{
			return SQLQuery.FnExecSelectQuery ("SELECT ID, Libelle, CodeBarre, DLC FROM Article_produit_fini WHERE Active='1' ORDER BY Libelle  ; ");
		}

		/// <summary>
		/// Returns IDs only, in Libelle order, so a caller can load each article with
		/// GetArticle_produit_finiForID.
		/// </summary>
		public static string getListIDArticle_produit_finiPerPos (string DBIDPos)
		{
			return SQLQuery.FnExecSelectQuery ("SELECT ID FROM Article_produit_fini WHERE Active='1' AND IDMainPos='" + SqlText.Escape (DBIDPos) + "' ORDER BY Libelle  ; ");
		}

		public static string getListArticle_produit_finiPerPos (string DBIDPos)
		{
			return SQLQuery.FnExecSelectQuery ("SELECT ID, Libelle, CodeBarre, DLC FROM Article_produit_fini WHERE Active='1' AND IDMainPos='" + SqlText.Escape (DBIDPos) + "' ORDER BY Libelle  ; ");
		}


	}
}
