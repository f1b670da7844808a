using System;
using System.IO;
using AttendanceService;
using Data.DAO.HR.Attendance;
using Data.DAO.HR;
using Data.VO.HR.Attendance;
using Data.VO.HR;
using Plugins.AttendanceMachine.Utilities;
using Xunit;

namespace Enterprise.Tests.Services
{
    /// <summary>
    /// The attendance service's round (AttendanceTask) on MariaDB: the machine at the address of
    /// the settings is a punch file of the Plugins stand-in, and its punches become the timesheet
    /// of the employee with that enroll number, on the day of the punches.
    /// </summary>
    public class AttendanceServiceTests : IClassFixture<TestDatabase>
    {
        /// <summary>
        /// Fails at once if the fixture's connection is not the one the DAOs use, then turns
        /// right-to-left off for the run.
        /// </summary>
        public AttendanceServiceTests(TestDatabase database)
        {
            Assert.Same(database.Connection, global::Data.Connection.CurrentConnection);
            global::Data.AppBaseEntity.RightToLeft = false;
        }

        [Fact]
        public void PunchesOfTheMachineLandAsTheEmployeesTimesheet()
        {
            var employee = new EmployeeVO { Number = 12, Code = "12", LocalName = "Punch", EnglishName = "Punch", JoiningDate = new DateTime(2020, 1, 1), DateOfBirth = new DateTime(1990, 1, 1) };
            new EmployeeDAO().Persist(employee);
            // A second employee with no punches, so the test can show that punches reach only the
            // employee whose enroll number they carry.
            var other = new EmployeeVO { Number = 13, Code = "13", LocalName = "Other", EnglishName = "Other", JoiningDate = new DateTime(2020, 1, 1), DateOfBirth = new DateTime(1990, 1, 1) };
            new EmployeeDAO().Persist(other);
            new AttendanceMachineDAO().Persist(new AttendanceMachineVO { Code = "M1", Number = 1, LocalName = "Gate", EnglishName = "Gate", IpAddress = "127.0.0.1", Port = "4370", LogMode = AttendanceMachineVO.LogModes.Standard });

            // DateTime.Today has no time part, so day.AddHours(8).AddMinutes(1) below is exactly
            // the first punch at 08:01 and day.AddHours(17).AddMinutes(2) the second.
            DateTime day = DateTime.Today.AddDays(-1);
            // A GUID in "N" format (32 hex digits) makes the folder unique, so runs never share or
            // overwrite each other's punch files.
            string folder = Path.Combine(Path.GetTempPath(), "attendance-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable(DeviceStore.FolderEnvironmentVariable, folder);
            try
            {
                // The file name joins the machine record's IpAddress and Port with an underscore.
                // Each line holds an enroll number, a yyyy-MM-dd HH:mm:ss time and a state. Below,
                // the state-0 line is read back as LogIn and the state-1 line as LogOut.
                File.WriteAllLines(Path.Combine(folder, "127.0.0.1_4370.txt"), new[]
                {
                    string.Format("12,{0:yyyy-MM-dd} 08:01:00,0", day),
                    string.Format("12,{0:yyyy-MM-dd} 17:02:00,1", day)
                });

                // .Result blocks until the round ends; the returned text is used only as the
                // failure message of the next assertion.
                string result = new AttendanceTask().FireAttendanceTaskAsync("127.0.0.1", "4370").Result;

                // Looked up by the same employee number (12) and day that the punch lines carry.
                TimeSheetEmployeeVO timeSheet = new TimeSheetEmployeeDAO().GetTimeSheetEmployee(12, day);
                Assert.True(timeSheet != null, result);
                Assert.Equal(employee.Id, timeSheet.Employee.Id);
                Assert.Equal(day, timeSheet.AttendanceDate.Date);
                // Employee 13 had no punches, so no timesheet may exist for that number and day.
                Assert.Null(new TimeSheetEmployeeDAO().GetTimeSheetEmployee(13, day));
                // The machine's Standard log mode: the check-out punch closes the check-in.
                Assert.Contains(timeSheet.TimeSheetEmployeeLogs, o => o.LogIn == day.AddHours(8).AddMinutes(1) && o.LogOut == day.AddHours(17).AddMinutes(2));
            }
            finally
            {
                // Cleared before the folder is deleted, so nothing later in the same process reads
                // a folder that no longer exists.
                Environment.SetEnvironmentVariable(DeviceStore.FolderEnvironmentVariable, null);
                Directory.Delete(folder, true);
            }
        }
    }
}
