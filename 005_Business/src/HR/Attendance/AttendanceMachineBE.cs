/*
 * Manages attendance machine records and turns a machine's punch logs into employee timesheets.
 * New machines get their next number and code from the DAO, and Persist runs validate before
 * merging; validate checks uniqueness and required fields and normalizes the IP address.
 * GenerateTimesheetFromMachine groups the sorted punches by employee and by day, then loads or
 * creates each day's timesheet. It pairs the punches into check-in/check-out entries according to
 * the machine's log mode through setAutoLogin and setAutoLogout, which may use a per-employee
 * automatic time from AttendanceEmployeeDAO instead.
 */
using Business.Tools;
using Data;
using Data.DAO;
using Data.DAO.Commons;
using Data.DAO.HR;
using Data.DAO.HR.Attendance;
using System;
using System.Collections.Generic;
using System.Linq;
using Data.VO.HR.Attendance;
using Data.VO.HR;

namespace Business.HR.Attendance
{
  public class AttendanceMachineBE
  {
    private AttendanceMachineDAO _dao = new AttendanceMachineDAO();

    public AttendanceMachineVO GetNewAttendanceMachine()
    {
      AttendanceMachineVO attendanceMachine = new AttendanceMachineVO();
      // Number and Code start from the last values stored for this type, and the code is then
      // passed through StringLib.GetLastDigit before it is returned.
      attendanceMachine.Number = _dao.GetLastNumber(attendanceMachine.GetType());
      attendanceMachine.Code = _dao.GetLastCode((attendanceMachine.GetType()));
      attendanceMachine.Code = StringLib.GetLastDigit(attendanceMachine.Code);
      return attendanceMachine;
    }

    public string Delete(AttendanceMachineVO attendanceMachine)
    {
      return _dao.Delete(attendanceMachine);
    }

    public string Persist(AttendanceMachineVO attendanceMachine)
    {
      // Validation must run first: it throws BEException on any failed rule, so nothing is merged,
      // and it rewrites IpAddress before the merge saves it.
      validate(ref attendanceMachine);
      return _dao.Merge(attendanceMachine);
    }

    private void validate(ref AttendanceMachineVO attendanceMachine)
    {
      // The uniqueness checks come before the required-field checks, and each one passes the
      // record's Id to the DAO. The Number check compares the number as text against the "Number"
      // column.
      if (_dao.IsCodeExist(attendanceMachine.GetType(), attendanceMachine.Id, attendanceMachine.Code))
        throw new BEException(attendanceMachine.Name, BEException.MessageNumber.CodeExist);

      if (_dao.IsCodeExist(attendanceMachine.GetType(), attendanceMachine.Id, attendanceMachine.Number.ToString(), "Number"))
        throw new BEException(attendanceMachine.Name, BEException.MessageNumber.NumerExist);

      if (_dao.IsNameExist(attendanceMachine.GetType(), attendanceMachine.Id, attendanceMachine.Name))
        throw new BEException(attendanceMachine.Name, BEException.MessageNumber.NameIsExist);

      if (string.IsNullOrEmpty(attendanceMachine.Port))
        throw new BEException("Port", BEException.MessageNumber.FieldIsNull);

      if (string.IsNullOrEmpty(attendanceMachine.IpAddress))
        throw new BEException("IpAddress", BEException.MessageNumber.FieldIsNull);

      attendanceMachine.IpAddress = attendanceMachine.IpAddress.Replace(" ", "");
      attendanceMachine.IpAddress = attendanceMachine.IpAddress.Replace(",", ".");
    }

    public void GenerateTimesheetFromMachine(ref IList<TimeSheetEmployeeVO> timeSheetEmployees, ICollection<AttendanceMachineVO> logs, AttendanceMachineVO machineSettings)
    {
      // Only the Id of the passed settings is used; the machine is reloaded so that LogMode and
      // IgnoreIntervalTime come from storage.
      machineSettings = new AttendanceMachineDAO().GetAttendanceMachine(machineSettings.Id);
      logs = logs.OrderBy(o => o.DateTimeRecord).ToList();

      IList<int> employeeCodes = logs.Select(o => o.IndRegID).Distinct().ToList();
      IList<EmployeeVO> employees = new EmployeeDAO().GetEmployeesByNumber(employeeCodes);
      // The whole import fails when no punch code matches an employee number; the message includes
      // the number of logs.
      if (employees == null || employees.Count == 0) throw new BEException(string.Format("Logs: {0}", logs.Count()), BEException.MessageNumber.NoEmployee);

      List<IGrouping<int, AttendanceMachineVO>> logGroupByEmployees = logs.GroupBy(o => o.IndRegID).ToList();
      TimeSheetEmployeeVO timeSheetEmployee = null;

      foreach (IGrouping<int, AttendanceMachineVO> logGroupByEmployee in logGroupByEmployees)
      {
        IList<AttendanceMachineVO> logsByEmployee = logs.Where(o => o.IndRegID == logGroupByEmployee.Key).OrderBy(o => o.DateTimeRecord).ToList();
        List<IGrouping<DateTime, AttendanceMachineVO>> logGroupByDate = logsByEmployee.GroupBy(o => o.DateTimeRecord.Date).ToList();

        foreach (IGrouping<DateTime, AttendanceMachineVO> logGroupBydate in logGroupByDate)
        {
          IList<AttendanceMachineVO> logsByDate = logsByEmployee.Where(o => o.DateTimeRecord.Date == logGroupBydate.Key).ToList();

          // An existing sheet for this employee number and day is reused, so its entries take part
          // in the interval, pairing and duplicate checks below.
          timeSheetEmployee = new TimeSheetEmployeeDAO().GetTimeSheetEmployee(logGroupByEmployee.Key, logGroupBydate.Key);
          if (timeSheetEmployee == null)
          {
            timeSheetEmployee = new TimeSheetEmployeeVO();
            new TimeSheetEmployeeBE().GetNewTimeSheetEmployee(ref timeSheetEmployee, false);
            // SingleOrDefault leaves Employee null when no employee has this number, and throws if
            // more than one does.
            timeSheetEmployee.Employee = employees.SingleOrDefault(o => o.Number == logGroupByEmployee.Key);
          }

          // A day whose employee is not matched is skipped entirely and is not added to the output
          // list.
          if (timeSheetEmployee.Employee == null) continue;

          timeSheetEmployee.AttendanceDate = logGroupBydate.Key;

          foreach (AttendanceMachineVO dr in logsByDate)
          {
            if (machineSettings.IgnoreIntervalTime > 0)
            {
              if (timeSheetEmployee.TimeSheetEmployeeLogs.Count > 0)
              {
                if (timeSheetEmployee.TimeSheetEmployeeLogs[timeSheetEmployee.TimeSheetEmployeeLogs.Count - 1].LogIn.HasValue)
                {
                  if (!timeSheetEmployee.TimeSheetEmployeeLogs[timeSheetEmployee.TimeSheetEmployeeLogs.Count - 1].LogOut.HasValue)
                  {
                    // A punch that comes within IgnoreIntervalTime minutes of an open check-in is
                    // dropped. With 5 minutes and a check-in at 08:00, a punch at 08:03 is ignored
                    // but one at 08:05 is kept.
                    if (timeSheetEmployee.TimeSheetEmployeeLogs[timeSheetEmployee.TimeSheetEmployeeLogs.Count - 1].LogIn.Value.AddMinutes(machineSettings.IgnoreIntervalTime) > dr.DateTimeRecord) continue;
                  }
                }
              }
            }

            TimeSheetEmployeeLogVO timeSheetEmployeeLog = new TimeSheetEmployeeLogVO();
            timeSheetEmployeeLog.AttendanceMachine = machineSettings;

            if (machineSettings.LogMode == AttendanceMachineVO.LogModes.Standard)
            {
              if (dr.dwInOutMode == 0)
              {
                setAutoLogin(ref timeSheetEmployeeLog, timeSheetEmployee.Employee.Id, dr.DateTimeRecord);
              }
              else if (dr.dwInOutMode == 1)
              {
                // A check-out closes the day's open check-in, as in Action mode; with none open it
                // becomes an entry of its own.
                var last = timeSheetEmployee.TimeSheetEmployeeLogs.LastOrDefault();
                // When setAutoLogout returns true, it has already closed the last entry itself, so
                // the new entry is thrown away.
                if (setAutoLogout(ref timeSheetEmployeeLog, dr.DateTimeRecord, ref timeSheetEmployee, last != null && last.LogIn.HasValue && !last.LogOut.HasValue)) continue;
              }
            }
            else if (machineSettings.LogMode == AttendanceMachineVO.LogModes.Action)
            {
              // In Action mode the punch's own in/out flag is ignored: a punch opens a new entry
              // when there is none yet or the last one is not an open check-in, and otherwise closes
              // the last one.
              if (timeSheetEmployee.TimeSheetEmployeeLogs.Count == 0 || (!timeSheetEmployee.TimeSheetEmployeeLogs[timeSheetEmployee.TimeSheetEmployeeLogs.Count - 1].LogIn.HasValue || timeSheetEmployee.TimeSheetEmployeeLogs[timeSheetEmployee.TimeSheetEmployeeLogs.Count - 1].LogOut.HasValue))
              {
                setAutoLogin(ref timeSheetEmployeeLog, timeSheetEmployee.Employee.Id, dr.DateTimeRecord);
              }
              else
              {
                if (setAutoLogout(ref timeSheetEmployeeLog, dr.DateTimeRecord, ref timeSheetEmployee, true)) continue;
              }
            }

            timeSheetEmployeeLog.EntryType = TimeSheetEmployeeLogVO.EntryTypes.Add;
            timeSheetEmployeeLog.TimeSheetEmployee = timeSheetEmployee;
            // The entry is added only if no existing entry has the same LogIn or LogOut, so
            // importing the same punches again into a reused sheet does not duplicate them.
            if (timeSheetEmployee.TimeSheetEmployeeLogs.Count(o => ((o.LogIn.HasValue && o.LogIn == timeSheetEmployeeLog.LogIn) || (o.LogOut.HasValue && o.LogOut == timeSheetEmployeeLog.LogOut))) == 0)
              timeSheetEmployee.TimeSheetEmployeeLogs.Add(timeSheetEmployeeLog);
          }

          // Each processed employee-day sheet is appended to the caller's list, and entries
          // already in the list are kept.
          timeSheetEmployees.Add(timeSheetEmployee);
        }
      }
    }

    /// <summary>
    /// Returns true only when the punch has been written into the last existing entry and the
    /// caller must not add timeSheetEmployeeLog.
    /// </summary>
    private bool setAutoLogout(ref TimeSheetEmployeeLogVO timeSheetEmployeeLog, DateTime dateTimeRecord, ref TimeSheetEmployeeVO timeSheetEmployee, bool addtoList)
    {
      DateTime logOut = new AttendanceEmployeeDAO().GetEmployeeAutoLogin(timeSheetEmployee.Employee.Id, dateTimeRecord, AttendanceEmployeeTimeVO.LogTypes.Out);
      // A returned date with a year after 1999 is taken as an automatic check-out time: the new
      // entry gets the punch as its check-in and the automatic time as its check-out.
      if (logOut.Year > 1999)
      {
        timeSheetEmployeeLog.LogIn = dateTimeRecord;
        timeSheetEmployeeLog.LogOut = logOut;
      }
      else
      {
        // With no open entry, the punch is stored as a check-out on its own.
        if (!addtoList) timeSheetEmployeeLog.LogOut = dateTimeRecord;

        else if (addtoList)
        {
          // Assumes the sheet already has at least one entry; both callers ask for this only when
          // one exists.
          timeSheetEmployee.TimeSheetEmployeeLogs[timeSheetEmployee.TimeSheetEmployeeLogs.Count - 1].LogOut = dateTimeRecord;
          return true;
        }
      }

      return false;
    }

    private void setAutoLogin(ref TimeSheetEmployeeLogVO timeSheetEmployeeLog, Guid employeeId, DateTime dateTimeRecord)
    {
      // A returned date with a year after 1999 is used as an automatic check-in, which makes the
      // punch the check-out of a complete entry. Otherwise the punch opens an entry with only
      // LogIn set, and a later punch closes it.
      DateTime logIn = new AttendanceEmployeeDAO().GetEmployeeAutoLogin(employeeId, dateTimeRecord, AttendanceEmployeeTimeVO.LogTypes.In);
      if (logIn.Year > 1999)
      {
        timeSheetEmployeeLog.LogIn = logIn;
        timeSheetEmployeeLog.LogOut = dateTimeRecord;
      }
      else
      {
        timeSheetEmployeeLog.LogIn = dateTimeRecord;
      }
    }
  }
}
