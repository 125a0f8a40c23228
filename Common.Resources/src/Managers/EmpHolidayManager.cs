/*
 * Computes an employee's remaining holiday days for the current calendar year: the yearly
 * allowance minus the accepted holiday rows.
 */
using System;
using Common.Resources.Common;
using Common.Resources.Objects;

namespace Common.Resources.Managers
{
	public static class EmpHolidayManager
	{
		public static int GetSoldeCongeForEmployee(int DBIDEmp)
		{
			// Counts EmpHoliday rows in the accepted state dated from January 1 to December 31 of
			// DateTime.Now.Year, with each row counting as one day.
			int approvedDays = SQLQuery.FnExecSelectCount("Select COUNT(*) FROM EmpHoliday, Employee " +
				"WHERE " +
				"EmpHoliday.DateHoliday>='" + DateTime.Now.Year + "-01-01' " +
				"AND EmpHoliday.DateHoliday<='" + DateTime.Now.Year + "-12-31' " +
				"AND EmpHoliday.EtatDemande='" + SolConst._HOLIDAY_ACCEPTED + "' " +
				"AND EmpHoliday.IDEmployee=Employee.ID " +
				"and Employee.ID='" + DBIDEmp + "' " +
				" ; ");

			// For example, an allowance of 25 with 7 accepted rows returns 18. An unknown employee
			// yields "" here, and int.Parse throws.
			return (int.Parse(SQLQuery.FnExecSelectQueryOneRecordReturn("Select QteHolidayDaysPerYear " +
				"FROM Employee " +
				"WHERE Employee.ID='" + DBIDEmp + "' " +
				" ; ")) - approvedDays);
		}
	}
}
