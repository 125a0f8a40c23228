/*
 * Loads CHECKLIST records by barcode or by ID, lists a POS's active check lists, and reads a check
 * list's active CHECKLIST_LINES. Each getter splits the single CHECKLIST record into a CheckList
 * and calls setlistCheckListLines on it before returning it. GetListLinesForCheckList is internal
 * to this assembly and returns lines in Ordre sequence.
 */
using System.Collections.Generic;
using Common.Resources.Common;
using Common.Resources.Objects;

namespace Common.Resources.Managers
{
	public static class CheckListManager
	{
		//Needs to be surrounded by try
		public static CheckList GetCheckListForBarCode (string BarCode)
		{
			string haystack = SQLQuery.FnExecSelectQuery ("SELECT ID, Titre, CodeBarre, IDMainPos" +
				" FROM CHECKLIST" +
				" WHERE CodeBarre='" + SqlText.Escape (BarCode) + "' " +
				";");
			if (haystack == "")
				return null;
			// Fields are 0 ID, 1 Titre, 2 CodeBarre, 3 IDMainPos.
			CheckList ret = new CheckList (haystack.Split ('|') [0], haystack.Split ('|') [1], haystack.Split ('|') [2], haystack.Split ('|') [3]);
			ret.setlistCheckListLines ();
			return ret;
		}

		public static CheckList GetCheckListForID (string ID)
		{
			string haystack = SQLQuery.FnExecSelectQuery ("SELECT ID, Titre, CodeBarre, IDMainPos" +
				" FROM CHECKLIST" +
				" WHERE ID='" + SqlText.Escape (ID) + "' " +
				";");
			if (haystack == "")
				return null;
			CheckList ret = new CheckList (haystack.Split ('|') [0], haystack.Split ('|') [1], haystack.Split ('|') [2], haystack.Split ('|') [3]);
			ret.setlistCheckListLines ();
			return ret;
		}

		public static string getListCheckListPerPos (string DBIDPos)
		{
			// The Active column is selected even though the filter makes it '1' on every returned
			// row.
			return SQLQuery.FnExecSelectQuery ("SELECT ID, Titre, CodeBarre, Active FROM CHECKLIST WHERE Active='1' AND IDMainPos='" + SqlText.Escape (DBIDPos) + "' ORDER BY Titre  ; ");
		}

		public static string GetTitreCheckListForBarCode (string barCode)
		{
			return SQLQuery.FnExecSelectQueryOneRecordReturn ("SELECT CHECKLIST.Titre " +
				"from CHECKLIST " +
				"WHERE " +
				" CHECKLIST.CodeBarre='" + SqlText.Escape (barCode) + "' " +
				";");
		}

		internal static List<CheckListLine> GetListLinesForCheckList (string iD)
		{
			List<CheckListLine> array = new List<CheckListLine> ();

			// There is no empty check. An empty result has no ';', so the loop never runs and an
			// empty list comes back rather than null.
			string listCheckListLines = SQLQuery.FnExecSelectQuery ("SELECT ID, Titre FROM CHECKLIST_LINES WHERE CHECKLIST_LINES.IDCheckList = '" + SqlText.Escape (iD) + "' AND Active='1' " + "ORDER BY CHECKLIST_LINES.Ordre ;");
			string substring = ";";
			// Each record is expected to end with ';'. For example, "5|Sol;6|Frigo;" counts 2 and
			// yields two CheckListLine objects.
			int count = (listCheckListLines.Length - listCheckListLines.Replace(substring,"").Length) / substring.Length;
			for (int i = 0; i < count; i = i + 1) {
				array.Add (new CheckListLine (listCheckListLines.Split(';')[i].Split('|')[0],
					listCheckListLines.Split(';')[i].Split('|')[1]
				));
			}
			return array;
		}
	}
}
