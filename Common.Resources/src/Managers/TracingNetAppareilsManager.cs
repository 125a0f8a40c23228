/*
 * Looks up TracingNetAppareils rows by barcode, within one POS or across all of them. Returns the
 * NomAppareil, a parsed TracingNetAppareils object, or a POS's active rows as raw text.
 */
using Common.Resources.Common;
using Common.Resources.Objects;

namespace Common.Resources.Managers
{
	public static class TracingNetAppareilsManager
	{
		public static string GetNomAppareilTracingNetAppareilsForBarCodeAndPOS (string barCode, string DBIDPos)
		{
			return SQLQuery.FnExecSelectQueryOneRecordReturn ("SELECT TracingNetAppareils.NomAppareil " +
				"from TracingNetAppareils " +
				"WHERE " +
				" TracingNetAppareils.CodeBarre='" + SqlText.Escape (barCode) + "' " +
				"AND IDMainPOS='" + SqlText.Escape (DBIDPos) + "' " +
				" ;");
		}

		public static string GetNomAppareilTracingNetAppareilsForBarCode (string barCode)
		{
			// Has no IDMainPOS filter, so the barcode is matched across every POS.
			return SQLQuery.FnExecSelectQueryOneRecordReturn ("SELECT TracingNetAppareils.NomAppareil " +
				"from TracingNetAppareils " +
				"WHERE " +
				" TracingNetAppareils.CodeBarre='" + SqlText.Escape (barCode) + "' " +
				" ;");
		}

		//Needs to be surrounded by try
		public static TracingNetAppareils GetTracingNetAppareilsForBarCodeForPOS (string barCode, string DBIDPos)
		{
			string hayStack = SQLQuery.FnExecSelectQuery ("SELECT ID, " +
				"NomAppareil, " +
				"FreqNett, " +
				"IDMainPOS" +
				" FROM TracingNetAppareils" +
				" WHERE TracingNetAppareils.CodeBarre='" + SqlText.Escape (barCode) + "' " +
				"AND IDMainPOS='" + SqlText.Escape (DBIDPos) + "' " +
				" ;");
			if (hayStack == "")
				return null;
			// CodeBarre is not selected, so barCode fills the third slot. FreqNett at index 2 goes
			// through int.Parse and throws if non-numeric.
			return new TracingNetAppareils (hayStack.Split ('|') [0], hayStack.Split ('|') [1], barCode, int.Parse (hayStack.Split ('|') [2]), hayStack.Split ('|') [3]);
		}

		public static string getListTracingNetAppareilsPerPos (string DBIDPos)
		{
			// Returns raw text with ID, NomAppareil, CodeBarre and FreqNett per record, sorted by
			// NomAppareil.
			return SQLQuery.FnExecSelectQuery ("SELECT ID, NomAppareil, CodeBarre, FreqNett FROM TracingNetAppareils WHERE Active='1' AND IDMainPOS='" + SqlText.Escape (DBIDPos) + "' ORDER BY NomAppareil  ; ");
		}


	}
}
