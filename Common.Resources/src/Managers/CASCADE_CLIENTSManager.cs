/*
 * Loads active CASCADE_CLIENTS rows as objects and resolves a NomClient to its ID. Both methods
 * return null when the query yields an empty string.
 */
using System.Collections.Generic;
using Common.Resources.Common;
using Common.Resources.Objects;

namespace Common.Resources.Managers
{
	public static class CASCADE_CLIENTSManager
	{
		public static List<CASCADE_CLIENTS> GetListActiveClients ()
		{
			List<CASCADE_CLIENTS> result = new List<CASCADE_CLIENTS> ();
			string listClients = SQLQuery.FnExecSelectQuery ("SELECT CASCADE_CLIENTS.ID, CASCADE_CLIENTS.NomClient " +
				"  FROM CASCADE_CLIENTS" +
				" WHERE CASCADE_CLIENTS.Active='1' " +
				" ; ");
			if (listClients == "") {
				return null;
			}
			string substring = ";";

			// The number of ';' characters is taken as the record count, so each record is
			// expected to end with ';'. For example, "1|A;2|B;" gives 2 and two objects.
			int count = (listClients.Length - listClients.Replace (substring, "").Length) / substring.Length;
			for (int i = 0; i < count; i = i + 1) {
				result.Add (new CASCADE_CLIENTS (listClients.Split (';') [i].Split ('|') [0], listClients.Split (';') [i].Split ('|') [1]));
			}
			return result;

		}

		public static string GetClientForNomClient (string posNameReceveur)
		{
			string result = SQLQuery.FnExecSelectQueryOneRecordReturn ("SELECT ID FROM CASCADE_CLIENTS WHERE CASCADE_CLIENTS.NomClient='" + SqlText.Escape (posNameReceveur) + "';");
			// An empty result becomes null, so an unknown name is reported as null instead of "".
			if (result == "") {
				return null;
			}
			return result;

		}
	}
}
