/*
 * Reads attendance timesheets and their login/logout logs through the session that RepositoryBase
 * supplies. The two list methods build HQL projections and then copy each object[] row by position
 * into new value objects, with nested TimeSheetEmployeeVO and EmployeeVO placeholders. An empty
 * employee-id list or a null branch is turned into a bound flag that switches that filter off. The
 * other methods look up single records by id, salary once-off, employee and date, or employee
 * number. One method checks whether an employee's date has already been captured.
 */
using Data.DAO.Commons;
using Data.VO.Commons;
using Data.VO.HR;
using Data.VO.HR.Attendance;
using NHibernate;
using NHibernate.Criterion;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Data.DAO.HR.Attendance
{
    public class TimeSheetEmployeeDAO : RepositoryBase
    {
        /// <summary>
        /// Lists timesheets whose AttendanceDate is between fromDate and toDate, inclusive,
        /// filtered by employee ids, branch and a "%code%" pattern on employee fields. The session
        /// returns the rows as read-only. Rows are copied by position, in the SELECT order, into
        /// new objects.
        /// </summary>
        public IList<TimeSheetEmployeeVO> GetTimeSheetEmployees(string code, DateTime fromDate, DateTime toDate, List<Guid> employeeIds, BranchVO branch)
        {
            var rows = Session.CreateQuery(@"
			SELECT timeSheetEmployee.Id,timeSheetEmployee.Code,timeSheetEmployee.Number,timeSheetEmployee.CapturingDate,timeSheetEmployee.AttendanceDate
            ,timeSheetEmployee.Hours,timeSheetEmployee.RowsCount,timeSheetEmployee.Note,
            employee.Id,employee.EmployeeID,employee.Number,employee.LocalName,employee.EnglishName

            FROM TimeSheetEmployeeVO as timeSheetEmployee
            LEFT JOIN timeSheetEmployee.Employee as employee
            LEFT OUTER JOIN  employee.Branch branch
			WHERE
            (timeSheetEmployee.AttendanceDate BETWEEN :fromDate AND :toDate)
			AND ( employee.Id IN (:employeeIds) OR 1= :AllEmployeeIds)
            AND (  branch.Id = :branch OR 1= :AllBranch)
			AND
			(
				employee.EmployeeID LIKE :code
				OR employee.Number LIKE :code
				OR employee.LocalName LIKE :code
				OR employee.EnglishName LIKE :code
			)
			")
                .SetParameter("fromDate", fromDate)
                .SetParameter("toDate", toDate)
                .SetParameterList("employeeIds", employeeIds.Count == 0 ? new List<Guid>() { Guid.Empty } : employeeIds)
                .SetParameter("AllEmployeeIds", employeeIds.Count == 0 ? 1 : 0)
                .SetParameter("code", "%" + code + "%")
                .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
                .SetParameter("AllBranch", branch != null ? 0 : 1)
                .SetReadOnly(true)
                .List();

            IList<TimeSheetEmployeeVO> timeSheetEmployeeList = new List<TimeSheetEmployeeVO>();
            int i = 0;

            foreach (object[] row in rows)
            {
                i = 0;
                TimeSheetEmployeeVO timeSheetEmployee = new TimeSheetEmployeeVO();
                timeSheetEmployee.Id = (Guid)row[i++];
                timeSheetEmployee.Code = Convert.ToString(row[i++]);
                timeSheetEmployee.Number = Convert.ToInt32(row[i++]);
                timeSheetEmployee.CapturingDate = Convert.ToDateTime(row[i++]);
                timeSheetEmployee.AttendanceDate = Convert.ToDateTime(row[i++]);
                // A null Hours column is skipped but still advances the index, so the following
                // columns stay aligned. Hours then keeps its default value.
                if (row[i] == null)
                    i++;
                else
                    timeSheetEmployee.Hours = (TimeSpan)row[i++];
                // A null RowsCount is handled the same way as Hours: the index moves on and
                // RowsCount keeps its default.
                if (row[i] == null)
                    i++;
                else
                    timeSheetEmployee.RowsCount = Convert.ToInt32(row[i++]);
                timeSheetEmployee.Note = Convert.ToString(row[i++]);
                // Employee is a new object filled only with the projected fields, not an entity
                // loaded by the session.
                timeSheetEmployee.Employee = new EmployeeVO();
                timeSheetEmployee.Employee.Id = (Guid)row[i++];
                timeSheetEmployee.Employee.EmployeeID = Convert.ToString(row[i++]);
                timeSheetEmployee.Employee.Number = Convert.ToInt32(row[i++]);
                timeSheetEmployee.Employee.LocalName = Convert.ToString(row[i++]);
                timeSheetEmployee.Employee.EnglishName = Convert.ToString(row[i++]);


                timeSheetEmployeeList.Add(timeSheetEmployee);
            }

            return timeSheetEmployeeList;
        }
        /// <summary>
        /// Returns the Id of the SalaryOnceOff attached to a log of this timesheet. Only logs that
        /// have a once-off are considered. UniqueResult throws if more than one such log exists.
        /// </summary>
        public Guid GetOnceOffIdByTimeSheetEmployeeId(Guid timeSheetEmployeeId)
        {
            return Session.CreateQuery(@"
			SELECT salaryOnceOff.Id

            FROM TimeSheetEmployeeLogVO as timeSheetEmployeeLog
            LEFT JOIN timeSheetEmployeeLog.SalaryOnceOff as salaryOnceOff
            LEFT JOIN timeSheetEmployeeLog.TimeSheetEmployee as timeSheetEmployee
			WHERE
			timeSheetEmployee.Id =:timeSheetEmployeeId
            AND salaryOnceOff IS NOT NULL
			")
            .SetParameter("timeSheetEmployeeId", timeSheetEmployeeId)
            .UniqueResult<Guid>();


        }
        /// <summary>
        /// Lists logs whose timesheet AttendanceDate is in range, using the same employee-id,
        /// branch and code filters as GetTimeSheetEmployees. Each row fills a log, its timesheet
        /// and that timesheet's employee. The column order here must match the positional reads
        /// below.
        /// </summary>
        public IList<TimeSheetEmployeeLogVO> GetTimeSheetEmployeeLogList(string code, DateTime fromDate, DateTime toDate, List<Guid> employeeIds, BranchVO branch, string note)
        {

            var logList = Session.CreateQuery(@"
			SELECT timeSheetEmployeeLog.Id ,timeSheetEmployeeLog.Number ,timeSheetEmployeeLog.LogIn ,timeSheetEmployeeLog.LogOut ,timeSheetEmployeeLog.Note
            ,timeSheetEmployee.Id,timeSheetEmployee.Code,timeSheetEmployee.Number,timeSheetEmployee.CapturingDate,timeSheetEmployee.AttendanceDate,timeSheetEmployee.Note
            ,employee.Id,employee.Code,employee.EmployeeID,employee.Number,employee.LocalName,employee.EnglishName

            FROM TimeSheetEmployeeLogVO as timeSheetEmployeeLog
            LEFT JOIN timeSheetEmployeeLog.TimeSheetEmployee as timeSheetEmployee
            LEFT JOIN timeSheetEmployee.Employee as employee
            LEFT OUTER JOIN  employee.Branch branch
			WHERE
            (timeSheetEmployee.AttendanceDate BETWEEN :fromDate AND :toDate)
			AND ( employee.Id IN (:employeeIds) OR 1= :AllEmployeeIds)
            AND (  branch.Id = :branch OR 1= :AllBranch)
			AND
			(
				employee.EmployeeID LIKE :code
				OR employee.Number LIKE :code
				OR employee.LocalName LIKE :code
				OR employee.EnglishName LIKE :code
			)
			")
                .SetParameter("fromDate", fromDate)
                .SetParameter("toDate", toDate)
                .SetParameterList("employeeIds", employeeIds.Count == 0 ? new List<Guid>() { Guid.Empty } : employeeIds)
                .SetParameter("AllEmployeeIds", employeeIds.Count == 0 ? 1 : 0)
                .SetParameter("code", "%" + code + "%")
                .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
                .SetParameter("AllBranch", branch != null ? 0 : 1)
                .List();

            IList<TimeSheetEmployeeLogVO> timeSheetEmployeeLogList = new List<TimeSheetEmployeeLogVO>();
            TimeSheetEmployeeLogVO timeSheetEmployeeLog;
            int i = 0;


            foreach (object[] row in logList)
            {
                i = 0;
                timeSheetEmployeeLog = new TimeSheetEmployeeLogVO();
                timeSheetEmployeeLog.Id = (Guid)row[i++];
                timeSheetEmployeeLog.Number = Convert.ToInt32(row[i++]);
                // LogIn and LogOut use Convert.ToDateTime, so null columns become
                // DateTime.MinValue.
                timeSheetEmployeeLog.LogIn = (Convert.ToDateTime(row[i++]));
                timeSheetEmployeeLog.LogOut = (Convert.ToDateTime(row[i++]));
                timeSheetEmployeeLog.Note = Convert.ToString(row[i++]);
                timeSheetEmployeeLog.TimeSheetEmployee = new TimeSheetEmployeeVO();
                timeSheetEmployeeLog.TimeSheetEmployee.Id = (Guid)row[i++];
                timeSheetEmployeeLog.TimeSheetEmployee.Code = Convert.ToString(row[i++]);
                timeSheetEmployeeLog.TimeSheetEmployee.Number = Convert.ToInt32(row[i++]);
                timeSheetEmployeeLog.TimeSheetEmployee.CapturingDate = Convert.ToDateTime(row[i++]);
                timeSheetEmployeeLog.TimeSheetEmployee.AttendanceDate = Convert.ToDateTime(row[i++]);
                timeSheetEmployeeLog.TimeSheetEmployee.Note = Convert.ToString(row[i++]);
                timeSheetEmployeeLog.TimeSheetEmployee.Employee = new EmployeeVO();
                timeSheetEmployeeLog.TimeSheetEmployee.Employee.Id = (Guid)row[i++];
                timeSheetEmployeeLog.TimeSheetEmployee.Employee.Code = Convert.ToString(row[i++]);
                timeSheetEmployeeLog.TimeSheetEmployee.Employee.EmployeeID = Convert.ToString(row[i++]);
                timeSheetEmployeeLog.TimeSheetEmployee.Employee.Number = Convert.ToInt32(row[i++]);
                timeSheetEmployeeLog.TimeSheetEmployee.Employee.LocalName = Convert.ToString(row[i++]);
                timeSheetEmployeeLog.TimeSheetEmployee.Employee.EnglishName = Convert.ToString(row[i++]);

                timeSheetEmployeeLogList.Add(timeSheetEmployeeLog);
            }

            return timeSheetEmployeeLogList;
        }


		/// <summary>
		/// Looks up a single log by its Id only; isCalculated plays no part in the query.
		/// </summary>
		public TimeSheetEmployeeLogVO GetTimeSheetEmployeeLogBy(Guid timeSheetEmployeeLogId , bool isCalculated)
		{
			return Session.CreateQuery(@"
            FROM TimeSheetEmployeeLogVO as timeSheetEmployeeLog

			WHERE
			timeSheetEmployeeLog.Id =:timeSheetEmployeeLogId
			")
                .SetParameter("timeSheetEmployeeLogId", timeSheetEmployeeLogId)
                .UniqueResult<TimeSheetEmployeeLogVO>();
		}

		/// <summary>
		/// Finds the log tied to a salary once-off. Reading Value runs the future query at once,
		/// and the result is null when nothing matches.
		/// </summary>
		public TimeSheetEmployeeLogVO GetTimeSheetEmployeeLogBySalaryOnceOff(Guid SalaryOnceOffId)
		{
			return Session.QueryOver<TimeSheetEmployeeLogVO>()
				.Where(
						o => o.SalaryOnceOff != null
							&& o.SalaryOnceOff.Id == SalaryOnceOffId
					  )
				.FutureValue()
				.Value;

		}
		/// <summary>
		/// Compares AttendanceDate for exact equality, so a time part in attendanceDate must match
		/// the stored value.
		/// </summary>
		public TimeSheetEmployeeVO GetTimeSheetEmployee(Guid employeeId , DateTime attendanceDate)
		{
            return Session.QueryOver<TimeSheetEmployeeVO>()
				.Where(
						o => o.Employee.Id == employeeId &&
							o.AttendanceDate == attendanceDate

					  )
				.FutureValue()
				.Value;

		}
		/// <summary>
		/// Finds the timesheet for the employee with this Number on the given date, with Employee
		/// fetched in the same query.
		/// </summary>
		public TimeSheetEmployeeVO GetTimeSheetEmployee(int number , DateTime attendanceDate)
		{
			return Session.CreateQuery(@"
			FROM TimeSheetEmployeeVO as timeSheetEmployee
            LEFT JOIN FETCH timeSheetEmployee.Employee as employee
            WHERE
            timeSheetEmployee.AttendanceDate =:attendanceDate
            AND employee.Number =:number
			")
                .SetParameter("number", number)
                .SetParameter("attendanceDate", attendanceDate)
                .UniqueResult<TimeSheetEmployeeVO>();
		}
		/// <summary>
		/// Counts other timesheets for the same employee on the same date. The timesheet's own Id
		/// is excluded, so re-saving an existing record does not count as a duplicate. The date is
		/// truncated with .Date before binding. Any count above 0 returns true.
		/// </summary>
		public bool AttendanceDateHasBeenCaptured(TimeSheetEmployeeVO timeSheetEmployee)
		{
			if (Session.CreateQuery(@"
            SELECT COUNT (Id)
			FROM TimeSheetEmployeeVO as timeSheetEmployee
            WHERE
            timeSheetEmployee.AttendanceDate =:attendanceDate
            AND timeSheetEmployee.Employee.Id =:employeeId
            AND timeSheetEmployee.Id <>:timeSheetEmployeeId
			")
				.SetParameter("employeeId", timeSheetEmployee.Employee.Id)
				.SetParameter("attendanceDate", timeSheetEmployee.AttendanceDate.Date)
				.SetParameter("timeSheetEmployeeId", timeSheetEmployee.Id)
				.UniqueResult<long>() == 0)
			{
				return false;
			}
			return true;
		}

        

		/// <summary>
		/// Loads one timesheet by Id, returning null when none matches.
		/// </summary>
		public TimeSheetEmployeeVO GetTimeSheetEmployee(Guid timeSheetEmployeeId)
		{
			return Session.QueryOver<TimeSheetEmployeeVO>()
				.Where(
						o => o.Id == timeSheetEmployeeId
					  )
				.FutureValue()
				.Value;

		}
	}
}
