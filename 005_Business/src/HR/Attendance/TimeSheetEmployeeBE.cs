using Data.DAO.Commons;
using Data.DAO.HR;
using Data.DAO.HR.Attendance;
using Data.VO.HR;
using Data.VO.HR.Attendance;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace Business.HR.Attendance
{
    /// <summary>
    /// Timesheet rules. Saving always runs validate, then code assignment, then the hours total,
    /// then the merge, because each step relies on the one before it.
    /// </summary>
    public class TimeSheetEmployeeBE
    {
        TimeSheetEmployeeDAO _dao = new TimeSheetEmployeeDAO();

        /// <summary>
        /// to create new timesheet employee object when the users open up manage page
        /// </summary>
        /// <param name="timeSheetEmployee"></param>
        public void GetNewTimeSheetEmployee(ref TimeSheetEmployeeVO timeSheetEmployee, bool createTimeSheetEmployeeLogs = true)
        {
            timeSheetEmployee.Number = _dao.GetLastNumber(timeSheetEmployee.GetType());
            timeSheetEmployee.Code = Tools.StringLib.GetLastDigit(timeSheetEmployee.Number.ToString());

            timeSheetEmployee.TimeSheetEmployeeLogs = new List<TimeSheetEmployeeLogVO>();

            // Always null here, so CreateTimeSheetEmployeeLogs takes its fallback branch and adds
            // one log whose clock-in is the current time.
            IList<AttendanceEmployeeTimeVO> attendanceEmployeeTimes = null;

            if(createTimeSheetEmployeeLogs)
                CreateTimeSheetEmployeeLogs(ref timeSheetEmployee, attendanceEmployeeTimes);
        }

        public TimeSheetEmployeeVO GetTimeSheetEmployee(Guid timeSheetEmployeeId)
        {
            return _dao.GetTimeSheetEmployee(timeSheetEmployeeId);
        }

        /// <summary>
        /// Each timesheet is saved on its own, so a failure on one does not stop the rest. IsSaved
        /// and Note record the result for each item, and the returned text joins all the notes with
        /// no separator.
        /// </summary>
        public string Persist(ref IList<TimeSheetEmployeeVO> timeSheetEmployees) 
        {
            StringBuilder sb = new StringBuilder();//for error handling, reporting on individual employee timesheet
            foreach (var item in timeSheetEmployees)
            {
                try
                {
                    this.Persist(item);

                    item.IsSaved = true;
                    item.Note = "timeSheet for " + item.Employee.Name + ", " + item.Code + ", have been saves";
                    Console.WriteLine(item.Note + " has been saved into database");
                    sb.Append(item.Note);
                }
                catch (Exception ex)
                {
                    item.IsSaved = false;
                    // A null message is stored as an empty note.
                    item.Note = ex.Message == null ? "" : ex.Message;
                    Console.WriteLine("Error: " + item.Note);
                    sb.Append(item.Note);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Expects the columns Code, DateTime and LogType. Rows are saved one at a time, so if a
        /// later row throws, the earlier rows stay saved. If every row is removed as empty,
        /// CopyToDataTable throws InvalidOperationException.
        /// </summary>
        public void ImportTimeSheetEmployeesFromFile(DataTable dataTable)
        {
            //I. Clearning the data from ravioly data file, remove empty rows 
            dataTable = dataTable.Rows.Cast<System.Data.DataRow>().Where(
                        row => !row.ItemArray.All(field => 
                        field is System.DBNull || string.IsNullOrWhiteSpace(field as string))).CopyToDataTable();

            // Groups with an empty Code are skipped. The code is trimmed before the employee
            // lookup.
            var query = dataTable
                        .AsEnumerable()
                        .GroupBy(r => new { Col1 = r["Code"] })
                        .ToList()
                        .Where(O => !string.IsNullOrEmpty(O.Key.Col1.ToString()))
                        .ToList();
            IList<string> codes = query.Select(o => o.Key.Col1.ToString().Trim()).ToList();

            EmployeeDAO employeeDAO = new EmployeeDAO();
            IList<EmployeeVO> employees = employeeDAO.GetEmployeeByCodes(codes);

            TimeSheetEmployeeVO timeSheetEmployee = null;
            EmployeeVO employee = null;

            //III. Loop through the data group by 'Code'
            foreach (var item in query)
            {
                foreach (DataRow dr in item.ToList())
                {
                    // First throws if no employee has this code, and that ends the whole import.
                    employee = employees.First(o => o.Code.Equals(Convert.ToString(dr["Code"]).Trim()));
                    timeSheetEmployee = _dao.GetTimeSheetEmployee(employee.Id, Convert.ToDateTime(dr["DateTime"]));

                    //If no record in the timesheet then create new timesheet with matching employee and attendance date
                    if (timeSheetEmployee == null)
                    {
                        //Create
                        timeSheetEmployeeImportNew(ref timeSheetEmployee, dr, employees);
                    }

                    //TimeIn code should be "3" opposed to "0", TimeOut code should be "2" opposed to "1", which has been changed by the manager's request
                    //LogType = 0 or 3, for time in, = 1 or 2, for time out
                    TimeSheetEmployeeLogVO timeSheetEmployeeLog = new TimeSheetEmployeeLogVO();
                    // Time in is 0 or 3 and time out is 1 or 2. Any other value gives a log with
                    // neither time set. A row whose time already appears on the timesheet is
                    // skipped, so importing the same file twice adds no duplicates.
                    if (Convert.ToInt32(dr["LogType"]) == 0 || Convert.ToInt32(dr["LogType"]) == 3)
                    {
                        timeSheetEmployeeLog.LogIn = Convert.ToDateTime(dr["DateTime"]);
                        if (timeSheetEmployee.TimeSheetEmployeeLogs.Any(o => o.LogIn == timeSheetEmployeeLog.LogIn))
                            continue;
                    }
                    else if (Convert.ToInt32(dr["LogType"]) == 1 || Convert.ToInt32(dr["LogType"]) == 2)
                    {
                        timeSheetEmployeeLog.LogOut = Convert.ToDateTime(dr["DateTime"]);
                        if (timeSheetEmployee.TimeSheetEmployeeLogs.Any(o => o.LogOut == timeSheetEmployeeLog.LogOut))
                            continue;
                        var openLog = timeSheetEmployee.TimeSheetEmployeeLogs
                                      .Where(o => o.LogIn.HasValue && !o.LogOut.HasValue && o.LogIn < timeSheetEmployeeLog.LogOut)
                                      .OrderBy(o => o.LogIn)
                                      .LastOrDefault();
                        if (openLog == null)
                            continue;
                        openLog.LogOut = timeSheetEmployeeLog.LogOut;
                        timeSheetEmployeeLog = openLog;
                    }

                    //II.2 Add a new timesheetEmployeeLog
                    if (!timeSheetEmployee.TimeSheetEmployeeLogs.Contains(timeSheetEmployeeLog))
                        timeSheetEmployee.TimeSheetEmployeeLogs.Add(timeSheetEmployeeLog);
                    // Only entries with a clock-in are kept, ordered by clock-in. A clock-out is
                    // set on the latest open clock-in before it; entries without LogIn are dropped here.
                    timeSheetEmployee.TimeSheetEmployeeLogs = timeSheetEmployee.TimeSheetEmployeeLogs
                                                              .Where(o => o.LogIn.HasValue)
                                                              .OrderBy(o => o.LogIn)
                                                              .ToList();

                    //II.3 Save the timesheetemployee with entrylog against the dabase, and move on the the next timesheetemployee. 
                    if (timeSheetEmployee.TimeSheetEmployeeLogs.Count > 0)
                        Persist(timeSheetEmployee);
                }
            }
        }

        /// <summary>
        /// Each row is imported on its own. A row that fails goes into unProcessRecords (same
        /// columns) with its reason in "Failure Reason"; when any failed, they are written to an
        /// Excel file in the temp folder whose name comes back in unProcessRecordsFileName.
        /// </summary>
        public void ImportTimeSheetEmployeesFromFile(DataTable dataTable, ref DataTable unProcessRecords, ref string unProcessRecordsFileName)
        {
            foreach (DataRow dr in dataTable.Rows)
            {
                if (dr.ItemArray.All(field => field is System.DBNull || string.IsNullOrWhiteSpace(field as string)))
                    continue;

                DataTable oneRow = dataTable.Clone();
                oneRow.ImportRow(dr);
                try
                {
                    ImportTimeSheetEmployeesFromFile(oneRow);
                }
                catch (Exception ex)
                {
                    if (unProcessRecords == null)
                        throw;

                    DataRow failed = unProcessRecords.NewRow();
                    foreach (DataColumn column in dataTable.Columns)
                    {
                        if (unProcessRecords.Columns.Contains(column.ColumnName))
                            failed[column.ColumnName] = dr[column];
                    }
                    if (unProcessRecords.Columns.Contains("Failure Reason"))
                        failed["Failure Reason"] = ex.Message;
                    unProcessRecords.Rows.Add(failed);
                }
            }

            if (unProcessRecords != null && unProcessRecords.Rows.Count > 0)
            {
                unProcessRecordsFileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "TimeSheetUnprocessed_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx");
                using (ClosedXML.Excel.XLWorkbook workbook = new ClosedXML.Excel.XLWorkbook())
                {
                    workbook.Worksheets.Add(unProcessRecords, "Unprocessed");
                    workbook.SaveAs(unProcessRecordsFileName);
                }
            }
        }

        /// <summary>
        /// AttendanceDate still holds the row's time of day here. validate cuts it back to the date
        /// when the timesheet is saved.
        /// </summary>
        private void timeSheetEmployeeImportNew(ref TimeSheetEmployeeVO timeSheetEmployee, DataRow dr, IList<EmployeeVO> employees)
        {            
            timeSheetEmployee = new TimeSheetEmployeeVO();
            timeSheetEmployee.Employee = employees.First(o => o.Code.Equals(Convert.ToString(dr["Code"]).Trim()));
            timeSheetEmployee.CapturingDate = DateTime.Now;
            timeSheetEmployee.AttendanceDate = Convert.ToDateTime(dr["DateTime"]);
            timeSheetEmployee.Number = _dao.GetLastNumber(timeSheetEmployee.GetType());
            timeSheetEmployee.Code = Tools.StringLib.GetLastDigit(timeSheetEmployee.Number.ToString());
            timeSheetEmployee.TimeSheetEmployeeLogs = new List<TimeSheetEmployeeLogVO>();
        }

        /// <summary>
        /// If times are given, one log is added per entry, with clock-in set to now and the
        /// clock-out copied. Otherwise exactly one log is added, with clock-in set to now and no
        /// clock-out.
        /// </summary>
        private void CreateTimeSheetEmployeeLogs(ref TimeSheetEmployeeVO timeSheetEmployee, 
            IList<AttendanceEmployeeTimeVO> attendanceEmployeeTimes)
        {
            TimeSheetEmployeeLogVO timeSheetEmployeeLog = null;
            //For those who have matched with the attendance employee times
            if (attendanceEmployeeTimes != null && attendanceEmployeeTimes.Count>0)
            {
                foreach (var item in attendanceEmployeeTimes)
                {
                    timeSheetEmployeeLog = new TimeSheetEmployeeLogVO();
                    timeSheetEmployeeLog.TimeSheetEmployee = timeSheetEmployee;
                    timeSheetEmployeeLog.LogIn = DateTime.Now;
                    timeSheetEmployeeLog.LogOut = item.LogOut;

                    //Adding a new entry into the timesheet employee log according to the array already set for work hours.
                    timeSheetEmployee.TimeSheetEmployeeLogs.Add(timeSheetEmployeeLog);
                }
            }
            else
            {   //when no matching AttendanceEmployeeTime is found, just add 1 row of employeelog, to check/capture...
                for (int i = 0; i < 1; i++)
                {
                    timeSheetEmployeeLog = new TimeSheetEmployeeLogVO();
                    timeSheetEmployeeLog.TimeSheetEmployee = timeSheetEmployee;
                    timeSheetEmployeeLog.LogIn = DateTime.Now;

                    //Adding a new entry into the timesheet employee log according to the array already set for work hours.
                    timeSheetEmployee.TimeSheetEmployeeLogs.Add(timeSheetEmployeeLog);
                }
            }
        }

        /// <summary>
        /// Reloads by Id so that the stored record is deleted, not the caller's copy.
        /// </summary>
        public string Delete(TimeSheetEmployeeVO timeSheetEmployee)
        {
            timeSheetEmployee = _dao.GetTimeSheetEmployee(timeSheetEmployee.Id);
            return _dao.Delete(timeSheetEmployee);
        }

        public string Persist(TimeSheetEmployeeVO timeSheetEmployee)
        {
            validate(ref timeSheetEmployee);
            getLastCodeNumber(ref timeSheetEmployee);
            hoursCalculation(ref timeSheetEmployee);
            return _dao.Merge(timeSheetEmployee);
        }

        /// <summary>
        /// The total starts from zero on every save, so repeated saves do not add up. Logs without
        /// Hours are left out of the total but still count in RowsCount.
        /// </summary>
        private void hoursCalculation(ref TimeSheetEmployeeVO timeSheetEmployee)
        {
            timeSheetEmployee.Hours = new TimeSpan();

            //A. Calcualte the total hours for employee log
            foreach (var item in timeSheetEmployee.TimeSheetEmployeeLogs)
            {
                if (item.Hours.HasValue && item.Hours.HasValue)
                    timeSheetEmployee.Hours += item.Hours.Value;
            }

            //B. Rows count 
            timeSheetEmployee.RowsCount = timeSheetEmployee.TimeSheetEmployeeLogs.Count;
        }

        /// <summary>
        /// New records (empty Id) get a fresh Number. Code is regenerated until it is non-empty and
        /// IsCodeExist no longer reports it.
        /// </summary>
        private void getLastCodeNumber(ref TimeSheetEmployeeVO timeSheetEmployee)
        {
            if (timeSheetEmployee.Id == Guid.Empty)
                timeSheetEmployee.Number = _dao.GetLastNumber(timeSheetEmployee.GetType());

            while (string.IsNullOrEmpty(timeSheetEmployee.Code) ||
                    _dao.IsCodeExist(timeSheetEmployee.GetType(), timeSheetEmployee.Id, timeSheetEmployee.Code, "Code", ""))
                timeSheetEmployee.Code = Tools.StringLib.GetLastDigit(timeSheetEmployee.Code);
        }

        private void validate(ref TimeSheetEmployeeVO timeSheetEmployee)
        {
            // Truncating to midnight keeps the duplicate check and the date-plus-time joining
            // below on the same day.
            timeSheetEmployee.AttendanceDate = timeSheetEmployee.AttendanceDate.Date;
            //A. If there is no associated employee with this timesheet
            if (timeSheetEmployee.Employee == null)
                throw new BEException(
                    timeSheetEmployee.Code,
                    BEException.MessageNumber.NoEmployee);

            //B, If there is already an existing timesheetemployee and repeatedly added. 
            if (_dao.AttendanceDateHasBeenCaptured(timeSheetEmployee))
                throw new BEException(
                    timeSheetEmployee.Employee.Name + ", " + timeSheetEmployee.CapturingDate.ToShortDateString(),
                    BEException.MessageNumber.NoDuplicate);

            //C, Remove the null from the timesheetemployeelog list, and sort the list by 'Time In'
            timeSheetEmployee.TimeSheetEmployeeLogs = timeSheetEmployee.TimeSheetEmployeeLogs
                                                      .Where(o => o.TimeLogIn.HasValue)
                                                      .OrderBy(o => o.LogIn)
                                                      .ToList();

            //D, Clash when no employee log captured
            if (timeSheetEmployee.TimeSheetEmployeeLogs.Count == 0)
                throw new BEException(
                    timeSheetEmployee.Code,
                    BEException.MessageNumber.TimeInOutClashes);

            //E, More than one entry without a clock-out is not allowed
            if (timeSheetEmployee.TimeSheetEmployeeLogs.Count(o => o.TimeLogOut == null) > 1)
                throw new BEException(
                    timeSheetEmployee.Code,
                    BEException.MessageNumber.NoLogOut);

            //F, Timein  time and out time clashes, like clock-out earlier than clock-in time
            double minutes = 0;
            // Runs after the checks above, so the list holds at least one log and at most one log
            // without a clock-out.
            foreach (var log in timeSheetEmployee.TimeSheetEmployeeLogs)
            {
                if (log.TimeLogOut.HasValue)
                    minutes = (log.TimeLogOut.Value - log.TimeLogIn.Value).TotalMinutes;

                // A clock-out must come at least 0.9 minutes after the clock-in. For example, in
                // at 08:00 and out at 08:00:30 is 0.5 minutes, so it is rejected. Both times fall
                // on the attendance date, so in at 23:00 and out at 01:00 comes out negative and
                // is rejected.
                if (log.TimeLogOut.HasValue && minutes < 0.9) //0.9 minute, that is 54 seconds
                    throw new BEException(
                        log.TimeLogOut.Value.ToString(),
                        BEException.MessageNumber.TimeInOutClashes);

                log.TimeSheetEmployee = timeSheetEmployee;
                //5. Combine the .Date and .Time into DateTime
                log.LogIn = log.TimeLogIn == null ? (DateTime?)null : log.TimeSheetEmployee.AttendanceDate.Date + log.TimeLogIn.GetValueOrDefault();
                log.LogOut = log.TimeLogOut == null ? (DateTime?)null : log.TimeSheetEmployee.AttendanceDate.Date + log.TimeLogOut.GetValueOrDefault();
            }
        }
    }
}
