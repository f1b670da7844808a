/*
 * A fixture derived from TestDatabase persists one employee, an attendance year of three March
 * days and a group holding that employee's two time slots per day; the facts read these back
 * through AttendanceEmployeeDAO. The last fact needs no database and checks how HoursDiff formats
 * a shortfall on in-memory summaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.DAO.HR.Attendance;
using Data.VO.HR;
using Data.VO.HR.Attendance;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>
    /// An attendance year and a group holding the employee, 1 to 3 March 2024.
    /// </summary>
    public class AttendanceDayFixture : TestDatabase
    {
        private readonly EmployeeVO _employee;
        private readonly AttendanceYearVO _year;
        public EmployeeVO Employee => _employee;
        public AttendanceYearVO Year => _year;

        /// <summary>
        /// Runs once for the test class, since xUnit shares one IClassFixture instance across its
        /// facts.
        /// </summary>
        public AttendanceDayFixture()
        {
            var dao = new AttendanceEmployeeDAO();
            _employee = new EmployeeVO { Number = 1, Code = "1", LocalName = "Attendance", EnglishName = "Attendance", JoiningDate = new DateTime(2020, 1, 1), DateOfBirth = new DateTime(1990, 1, 1) };
            // Persisted first so that the group built below refers to an already saved employee.
            dao.Persist(_employee);

            // 1 and 3 March are working days, 2 March a holiday; every day has 08-12 and 13-17.
            _year = new AttendanceYearVO { Code = "Y", Number = 1, Year = 2024, AttendanceDays = new List<AttendanceDayVO>() };
            var group = new AttendanceEmployeeYearVO { Code = "G", Number = 1, AttendanceYear = _year, AttendanceEmployees = new List<AttendanceEmployeeVO>(), AttendanceEmployeeDays = new List<AttendanceEmployeeDayVO>() };
            group.AttendanceEmployees.Add(new AttendanceEmployeeVO { Employee = _employee, AttendanceEmployeeYear = group });
            for (int d = 1; d <= 3; d++)
            {
                var date = new DateTime(2024, 3, d);
                // Only day 2 is marked an official holiday; the day of week is taken from the real
                // date.
                var day = new AttendanceDayVO { AttendanceYear = _year, AttendanceDate = date, MonthNumber = 3, DayOfWeek = date.DayOfWeek, Kind = d == 2 ? AttendanceDayVO.Kinds.OfficalHoliday : AttendanceDayVO.Kinds.Working };
                _year.AttendanceDays.Add(day);
                // The employee day copies the kind of its calendar day, which is what the
                // working-days query filters on.
                var employeeDay = new AttendanceEmployeeDayVO { AttendanceEmployeeYear = group, AttendanceDay = day, AttendanceEmployeeDate = date, Kind = day.Kind };
                // The morning slot is tagged AutoLogin and the afternoon slot AutoLogOut; the
                // second fact looks up the latter.
                employeeDay.AttendanceEmployeeTimes.Add(new AttendanceEmployeeTimeVO { AttendanceEmployeeDay = employeeDay, LogIn = date.AddHours(8), LogOut = date.AddHours(12), LogType = AttendanceEmployeeTimeVO.LogTypes.AutoLogin });
                employeeDay.AttendanceEmployeeTimes.Add(new AttendanceEmployeeTimeVO { AttendanceEmployeeDay = employeeDay, LogIn = date.AddHours(13), LogOut = date.AddHours(17), LogType = AttendanceEmployeeTimeVO.LogTypes.AutoLogOut });
                group.AttendanceEmployeeDays.Add(employeeDay);
            }
            // The year goes before the group, which refers to it.
            dao.Persist(_year);
            dao.Persist(group);
        }
    }

    /// <summary>
    /// Attendance per day: the scheduled slots of an employee's attendance group, day by day.
    /// </summary>
    public class AttendanceDayTests : IClassFixture<AttendanceDayFixture>
    {
        private readonly EmployeeVO _employee;
        private readonly AttendanceYearVO _year;

        public AttendanceDayTests(AttendanceDayFixture data)
        {
            _employee = data.Employee;
            _year = data.Year;
        }

        [Fact]
        public void WorkingDaysByDatesListTheSlotsOfWorkingDaysOnly()
        {
            // Asked over the whole range 1 to 3 March, including the holiday.
            var slots = new AttendanceEmployeeDAO().GetWorkingDaysByDates(_employee.Id, new DateTime(2024, 3, 1), new DateTime(2024, 3, 3));

            // Two slots on each working day and none for the holiday on 2 March, giving days 1, 1,
            // 3, 3.
            Assert.Equal(new[] { 1, 1, 3, 3 }, slots.Select(o => o.AttendanceEmployeeDay.AttendanceEmployeeDate.Day));
            // slots[3] is the afternoon slot of 3 March 2024, a Sunday.
            Assert.Equal(DayOfWeek.Sunday, slots[3].AttendanceEmployeeDay.AttendanceDay.DayOfWeek);
        }

        [Fact]
        public void TheDayGivesTheAutomaticLogOutAndTheEmployeeIsEnrolledOnce()
        {
            var dao = new AttendanceEmployeeDAO();
            // From 09:00 on 3 March, the AutoLogOut slot of that day ends at 17:00.
            Assert.Equal(new DateTime(2024, 3, 3, 17, 0, 0), dao.GetEmployeeAutoLogin(_employee.Id, new DateTime(2024, 3, 3, 9, 0, 0), AttendanceEmployeeTimeVO.LogTypes.AutoLogOut));
            // The employee was added once to the group for this year, so the count is 1.
            Assert.Equal(1L, dao.AttendanceEmployeeCount(new AttendanceEmployeeVO { Employee = _employee, AttendanceEmployeeYear = new AttendanceEmployeeYearVO { AttendanceYear = _year } }));
            // Unlike the working-days query, the summary keeps the holiday: 3 days times 2 slots
            // gives 6 rows.
            Assert.Equal(6, dao.GetAttendanceEmployeeTimSummaryeBy(new DateTime(2024, 3, 1), new DateTime(2024, 3, 4), new List<Guid> { _employee.Id }, null).Count);
        }

        [Fact]
        public void HoursDifferenceKeepsTheSignOfAShortfallUnderAnHour()
        {
            // Scheduled 08:00-12:00, worked 08:00-11:30 and 08:00-10:55.
            var halfHourShort = new AttendanceEmployeeSummaryVO { AttendanceLogIn = TimeSpan.FromHours(8), AttendanceLogOut = TimeSpan.FromHours(12), ActualLogIn = TimeSpan.FromHours(8), ActualLogOut = TimeSpan.FromHours(11.5) };
            var overAnHourShort = new AttendanceEmployeeSummaryVO { AttendanceLogIn = TimeSpan.FromHours(8), AttendanceLogOut = TimeSpan.FromHours(12), ActualLogIn = TimeSpan.FromHours(8), ActualLogOut = new TimeSpan(10, 55, 0) };

            // Thirty minutes short is written as hours.minutes, so -0.30 and not -0.5; the hour
            // part is zero, so the sign has to come from the minutes.
            Assert.Equal(-0.30m, halfHourShort.HoursDiff);
            // One hour five minutes short gives -1.05.
            Assert.Equal(-1.05m, overAnHourShort.HoursDiff);
        }
    }
}
