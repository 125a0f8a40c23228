/*
 * Loads active holiday types flagged VisiblePDA as EmpHolidayType objects, and maps a type label
 * back to its database ID by searching that list.
 */
using System;
using System.Collections.Generic;
using Common.Resources.Objects;
using Common.Resources.Common;

namespace Common.Resources.Managers
{
	public static class EmpHolidayTypeManager
	{
		/// <summary>
		/// Linear search with an exact, case-sensitive string comparison, where the first match
		/// wins. It returns 0 when nothing matches. Passing the null that GetListEmpHolidayType
		/// returns for an empty result throws.
		/// </summary>
		public static int GetIDForTypeHoliday(string typeHoliday, List<EmpHolidayType> listEmpHolidayType)
		{
			foreach (EmpHolidayType type in listEmpHolidayType)
			{
				if (type.GetTypeHoliday() == typeHoliday)
					return type.GetDBID();
			}
			return 0;
		}

		public static List<EmpHolidayType> GetListEmpHolidayType()
		{
			List<EmpHolidayType> result = new List<EmpHolidayType>();
			string listEmpHoliday = SQLQuery.FnExecSelectQuery("SELECT EmpHolidayType.ID, EmpHolidayType.Type " +
			" FROM EmpHolidayType" +
			" WHERE EmpHolidayType.Active='1' AND EmpHolidayType.VisiblePDA='1' " +
			" ; ");

			if (listEmpHoliday == "")
			{
				return null;
			}
			string substring = ";";

			// Each record is expected to end with ';'. For example, "1|Conge;2|Maladie;" gives 2
			// types, with the ID parsed as int.
			int count = (listEmpHoliday.Length - listEmpHoliday.Replace(substring, "").Length) / substring.Length;
			for (int i = 0; i < count; i = i + 1)
			{
				result.Add(new EmpHolidayType(int.Parse(listEmpHoliday.Split(';')[i].Split('|')[0]),
				listEmpHoliday.Split(';')[i].Split('|')[1]));
			}

			return result;

		}
	}
}
