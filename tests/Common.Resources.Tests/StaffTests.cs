/*
 * Tests weekly staff planning and holiday requests through the EZH_Planning_Horaire and EmpHoliday
 * managers, with no device selected. Planning tests fill an employe's hour arrays, indexed by
 * outlet, weekday from Monday and slot, turn them into planning rows, store them and read them
 * back by employee, outlet and period. The tests then compare day and month totals and check that
 * a reset clears one week only. Holiday tests save a request over a range of days and read back
 * the per-day rows, the leave balance and the visible holiday types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Resources.Common;
using Common.Resources.Managers;
using Common.Resources.Objects;
using Xunit;

namespace Common.Resources.Tests
{
    /// <summary>J24 staff planning, J25 holidays (rows in data/staff.sql).</summary>
    public class StaffTests
    {
        /// <summary>
        /// The Monday that opens the planned week; every period below is measured from it.
        /// </summary>
        static readonly DateTime Monday = new DateTime(2024, 3, 4);
        static readonly DateTime July1 = new DateTime(2024, 7, 1);

        public StaffTests()
        {
            // No device is selected; every call below passes employee and outlet ids explicitly.
            TestEnv.Device(null);
        }

        static string[] Shifts(IEnumerable<EZH_Planning_Horaire> list)
        {
            // Each row becomes day of month, start-stop, employee@outlet/slot, hours and an
            // optional HSH mark; the float hours use the current culture, hence 3,5 in the
            // expectations, and sorting removes any dependence on query order.
            return list.Select(p => p.DateTimeStart.ToString("dd HH:mm") + "-" + p.DateTimeStop.ToString("HH:mm") + " " + p.DBIDEmp + "@" + p.IDMainPOS + "/" + p.PlageHoraire + " " + p.HoursWorked + (p.HSHHours ? " HSH" : "")).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void J24_WeekFromTheGridIsStoredReadBackTotalledAndReset()
        {
            employe emp = new employe("Dupont", "Jean", "255:108:200:82", 38f);
            emp.DBID = "4001";
            // Outlet 41, Monday: 09:30-13:30 and 18:00-22:00 (HSH); outlet 42, Wednesday: 14:00-17:30.
            emp.TabHourDayN[41, 0, 0] = 4f; emp.TabHourTTStartN[41, 0, 0] = 930; emp.TabHourTTEndN[41, 0, 0] = 1330;
            // Slot 2 gets hours and the HSH flag but no times, yet the stored row is expected to
            // run 18:00-22:00.
            emp.TabHourDayN[41, 0, 2] = 4f; emp.TabHourTTHSH[41, 0, 2] = true;
            // Wednesday, slot 1, with only an end time set; the stored row is expected to start at
            // 14:00.
            emp.TabHourDayN[42, 2, 1] = 3.5f; emp.TabHourTTEndN[42, 2, 1] = 1730;

            // Clearing the week before inserting keeps a rerun from doubling the rows; the later
            // reset shows that the following Monday and other employees are left in place.
            EZH_Planning_Horaire_Manager.ResetHoursForWeekAndEmp(Monday, emp);
            Assert.True(EZH_Planning_Horaire_Manager.InsertListPlanningInDB(emp.GetListEZPlanningHoraireForCurrentData(Monday)));

            // This read stops before its end day, so the stored row on the following Monday is not
            // listed.
            Assert.Equal(new[] { "04 09:30-13:30 4001@41/0 4", "04 18:00-22:00 4001@41/2 4 HSH", "06 14:00-17:30 4001@42/1 3,5" },
                Shifts(EZH_Planning_Horaire_Manager.GetListPlanningHoraireForDaysPeriodAndEmpID(Monday, Monday.AddDays(7), "4001")));
            Assert.Equal(new[] { "06 14:00-17:30 4001@42/1 3,5" }, Shifts(EZH_Planning_Horaire_Manager.GetListPlanningHoraireForDaysPeriodAndPOS(Monday, Monday.AddDays(6), 42)));
            EZH_Planning_Horaire_Manager.GetListPlanningHoraireForDaysPeriodWithCurrentRate(Monday, Monday.AddDays(6));
            List<EZH_Planning_Horaire> withRate = EZH_Planning_Horaire_Manager.GetListPlanningHoraireForDBIDEmp("4001");
            Assert.Equal(3, withRate.Count);
            Assert.All(withRate, p => Assert.Equal(12.5f, p.rate));

            // Monday at outlet 41 holds 4 + 4 = 8 hours, of which the evening slot's 4 are HSH.
            Assert.Equal(8f, emp.getNbrHoursPerDay(null, Monday, 41, true));
            Assert.Equal(4f, emp.getNbrHoursSupHSHPerDay(null, Monday, 41, true));
            // Inclusive: the stored Monday after counts too; outlet 41 on Monday and Tuesday.
            Assert.Equal(15.5f, EZH_Planning_Horaire_Manager.GetTotalHoursWorkedForDaysPeriodInclusiveAndEmployee(Monday, Monday.AddDays(7), emp));
            // Outlet 41 over Monday and Tuesday: this employee's 8 plus employee 4002's 4 on
            // Tuesday gives 12.
            Assert.Equal(12f, EZH_Planning_Horaire_Manager.GetTotalHoursWorkedForDaysPeriodInclusiveAndPOS(Monday, Monday.AddDays(1), 41));
            // March at outlet 41: this Monday and the stored Monday after.
            Assert.Equal(12f, emp.getNbrHoursWorkedPerMonth(null, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), 41, true));
            // Two distinct days, this Monday and the next, give the 8 + 4 = 12 hours checked
            // above.
            Assert.Equal(2f, emp.getNbrDaysWorkedPerMonth(null, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), 41, true));

            // A second reset removes the week's three rows; what remains is next Monday's row for
            // this employee and employee 4002's Tuesday.
            EZH_Planning_Horaire_Manager.ResetHoursForWeekAndEmp(Monday, emp);
            Assert.Equal(new[] { "11 10:00-14:00 4001@41/0 4" }, Shifts(EZH_Planning_Horaire_Manager.GetListPlanningHoraireForDaysPeriodAndEmpID(Monday, Monday.AddDays(14), "4001")));
            Assert.Equal(new[] { "05 10:00-14:00 4002@41/0 4" }, Shifts(EZH_Planning_Horaire_Manager.GetListPlanningHoraireForDaysPeriodAndPOS(Monday, Monday.AddDays(6), 41)));
            Assert.Equal(0f, emp.getNbrHoursPerDay(null, Monday, 41, true));

            // DateOut is written ddMMyyyy; a later day counts as fired.
            emp.DateOut = "15032024";
            Assert.True(emp.isFired(new DateTime(2024, 4, 1)));
            // An employee with no DateOut is not fired.
            Assert.False(new employe("Lambert", "Marie", "255:0:0:0", 20f).isFired(new DateTime(2024, 4, 1)));
            Assert.Equal(System.Drawing.KnownColor.Black, new employe("Lambert", "Marie", "255:0:0:0", 20f).getKnowColor());
        }

        [Fact]
        public void J25_HolidayRequestIsRecordedAndTheBalanceAndTypesRead()
        {
            // The range runs over three days at outlet 41, giving one row for each day.
            EmpHoliday request = new EmpHoliday(4001, 4001, July1, July1.AddDays(2), new DateTime(2024, 6, 20), 41);
            // The clear step runs before FnSaveToDB; the save then writes a state-0 row for every
            // day from start to end inclusive.
            Assert.True(request.FnClearDuplicateBeforeSaveToDB());
            Assert.True(request.FnSaveToDB());
            // The pending 2 July at outlet 41 is replaced; the accepted 3 July and outlet 42's 2 July stay.
            Assert.Equal("2024-07-01|41|4001|0|;2024-07-02|41|4001|0|;2024-07-02|42|4001|0|;2024-07-03|41|4001|0|;2024-07-03|41|4001|1|;",
                SQLQuery.FnExecSelectQuery("SELECT DateHoliday, IDMainPOS, TypeHoliday, EtatDemande FROM EmpHoliday WHERE IDEmployee=4001 ORDER BY DateHoliday, IDMainPOS, EtatDemande;"));

            // The leave balance is read for employee 4002.
            Assert.Equal(19, EmpHolidayManager.GetSoldeCongeForEmployee(4002));

            List<EmpHolidayType> types = EmpHolidayTypeManager.GetListEmpHolidayType();
            // Only ids between 4000 and 4999 are kept, so other types in the list do not affect
            // the check; the order is the order the manager returns.
            Assert.Equal(new[] { "Congé annuel", "Petit chômage" }, types.Where(t => t.GetDBID() >= 4000 && t.GetDBID() < 5000).Select(t => t.ToString()));
            // The id is found by matching the type's text within the list passed in.
            Assert.Equal(4002, EmpHolidayTypeManager.GetIDForTypeHoliday("Petit chômage", types));
        }

        [Fact]
        public void PlanningEdges_EmptyWeekIsNotStoredAndTheOutDayIsStillWorked()
        {
            employe emp = new employe("Dupont", "Jean", "255:108:200:82", 38f);
            emp.DBID = "4001";
            // With every hour array still empty nothing is built, and the insert reports false.
            Assert.False(EZH_Planning_Horaire_Manager.InsertListPlanningInDB(emp.GetListEZPlanningHoraireForCurrentData(Monday)));

            emp.DateOut = "15032024";
            // This overload takes yyyyMMdd; the out day itself is still worked and only the next
            // day counts as fired.
            Assert.False(emp.isFired("20240315"));
            Assert.True(emp.isFired("20240316"));
        }

        [Fact]
        public void HolidayEdges_ReversedRangeSavesNothingAndAHiddenTypeHasNoId()
        {
            // The start date falls after the end date: both steps report true, yet no row lands in
            // the range.
            EmpHoliday reversed = new EmpHoliday(4002, 4001, July1.AddDays(2), July1, July1, 42);
            Assert.True(reversed.FnClearDuplicateBeforeSaveToDB());
            Assert.True(reversed.FnSaveToDB());
            Assert.Equal(0, SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM EmpHoliday WHERE IDEmployee=4002 AND DateHoliday BETWEEN '2024-07-01' AND '2024-07-03';"));

            // Types hidden from the handheld have no id there.
            Assert.Equal(0, EmpHolidayTypeManager.GetIDForTypeHoliday("Récupération", EmpHolidayTypeManager.GetListEmpHolidayType()));
        }
    }
}
