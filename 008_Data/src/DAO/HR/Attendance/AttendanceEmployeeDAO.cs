/*
 * Reads attendance data with NHibernate HQL and QueryOver through Session and returns value
 * objects or scalars; no method writes data. GetAttendanceEmployeeYears and
 * GetAttendanceEmployeeTimSummaryeBy read projected object[] rows by column position and build
 * objects by hand, so their SELECT lists and index arithmetic must change together. The summary
 * method batches two queries and merges them in order: scheduled attendance times first, then
 * time-sheet logs matched onto those entries by employee and calendar date.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Data.VO.Commons;
using NHibernate;
using Data.VO.HR;
using Data.VO.HR.Attendance;
using Data.VO.HR.Salary;
using NHibernate.Criterion;

namespace Data.DAO.HR.Attendance
{
	public class AttendanceEmployeeDAO : RepositoryBase
    {
	    public IList<AttendanceEmployeeYearVO> GetAttendanceEmployeeYears(string code)
	    {
		    // Cross-joins each year assignment with every employee and keeps only employees listed
		    // in that assignment, giving one row per assignment and member. The code is wrapped in
		    // % on both sides, so "24" matches any year whose code or either name contains "24"; a
		    // null code concatenates to "%%", which matches any non-null text.
		    var rows =  Session.CreateQuery(@"
			SELECT attendanceEmployeeYear.Id,attendanceYear.Code,attendanceYear.LocalName,attendanceYear.EnglishName
            ,employee.Id,employee.Code,employee.LocalName,employee.EnglishName

            FROM AttendanceEmployeeYearVO as attendanceEmployeeYear, EmployeeVO employee
            LEFT JOIN attendanceEmployeeYear.AttendanceYear as attendanceYear

			WHERE
            employee.Id IN
            (
                SELECT attendanceEmployee2.Employee.Id
                FROM AttendanceEmployeeVO as attendanceEmployee2
                WHERE
                attendanceEmployee2.AttendanceEmployeeYear.Id=attendanceEmployeeYear.Id
            )
			AND (
				attendanceYear.Code LIKE :code
				OR attendanceYear.LocalName LIKE :code
				OR attendanceYear.EnglishName LIKE :code
			)
			"
                ).SetParameter("code", "%" + code + "%").List();

		    // Columns 0-3 are the assignment id and year code and names, 4-7 the employee. The Any
		    // and First lookups scan the whole result for each row, so cost grows with the square
		    // of the row count.
		    IList<AttendanceEmployeeYearVO> result= new List<AttendanceEmployeeYearVO>();
		    int index = 0;
		    AttendanceEmployeeVO employee = null;
		    foreach (object[] row in rows)
		    {
			    var attendanceEmployeeYear = new AttendanceEmployeeYearVO();
			    index = 0;
			    attendanceEmployeeYear.Id= (Guid) row[index++];
			    // A repeated assignment id reuses its first object and only appends the employee
			    // from columns 4-7. Example: rows (A, e1), (A, e2), (B, e3) give two objects, A
			    // holding e1 and e2, B holding e3.
			    if(result.Any(o=>o.Id==attendanceEmployeeYear.Id))
			    {
				    attendanceEmployeeYear = result.First(o => o.Id == attendanceEmployeeYear.Id);
				    employee = new AttendanceEmployeeVO();
				    employee.Employee=new EmployeeVO();
				    index = 4;
				    employee.Employee.Id= (Guid) row[index++];
				    employee.Employee.Code= Convert.ToString(row[index++]);
				    employee.Employee.LocalName= Convert.ToString(row[index++]);
				    employee.Employee.EnglishName= Convert.ToString(row[index++]);
				    attendanceEmployeeYear.AttendanceEmployees.Add(employee);

			    }
			    else
			    {
				    attendanceEmployeeYear.AttendanceYear=new AttendanceYearVO();
				    attendanceEmployeeYear.AttendanceYear.Code= Convert.ToString(row[index++]);
				    attendanceEmployeeYear.AttendanceYear.LocalName= Convert.ToString(row[index++]);
				    attendanceEmployeeYear.AttendanceYear.EnglishName= Convert.ToString(row[index++]);
				    // The employee list is created only on an id's first row, which the append
				    // branch above relies on.
				    attendanceEmployeeYear.AttendanceEmployees = new List<AttendanceEmployeeVO>();
				    employee = new AttendanceEmployeeVO();
				    employee.Employee=new EmployeeVO();
				    employee.Employee.Id= (Guid) row[index++];
				    employee.Employee.Code= Convert.ToString(row[index++]);
				    employee.Employee.LocalName= Convert.ToString(row[index++]);
				    employee.Employee.EnglishName= Convert.ToString(row[index++]);
				    attendanceEmployeeYear.AttendanceEmployees.Add(employee);
				    result.Add(attendanceEmployeeYear);
				    
			    }
		    }
		    return result;
	    }

	    public Guid GetOnceOffIdByAttendanceEmployeeId(Guid attendanceEmployeeTimeId)
	    {
		    // The LEFT JOIN keeps a time without a once-off, whose selected Id is then null;
		    // matching on the time's primary key gives at most one row.
		    return Session.CreateQuery(@"
			SELECT salaryOnceOff.Id

            FROM AttendanceEmployeeTimeVO as attendanceEmployeeTime
            LEFT JOIN attendanceEmployeeTime.SalaryOnceOff as salaryOnceOff

			WHERE
			attendanceEmployeeTime.Id =:attendanceEmployeeTimeId
			"
                ).SetParameter("attendanceEmployeeTimeId", attendanceEmployeeTimeId).UniqueResult<Guid>();

	    }

	    public AttendanceEmployeeYearVO GetAttendanceEmployeeYear(Guid attendanceEmployeeYearId)
	    {
		    // FutureValue().Value runs the query at once, making this a plain primary-key lookup.
		    return Session.QueryOver<AttendanceEmployeeYearVO>()
			    .Where(o => o.Id == attendanceEmployeeYearId).FutureValue().Value;
	    }

        public IList<AttendanceEmployeeSummaryVO> GetAttendanceEmployeeTimSummaryeBy(DateTime fromDate, DateTime toDate, List<Guid> employeeIds, BranchVO branch)
        {
	        // Both queries are run together by one List() call, which returns one result list per
	        // query in the order added: results[0] holds scheduled times, results[1] time-sheet
	        // logs.
	        var multiQuery = Session.CreateMultiQuery();
	        // Each scheduled time is paired with every employee listed in its attendance year, and
	        // only years whose Year equals fromDate.Year are searched. An empty employeeIds cannot
	        // be bound to IN, so one placeholder id is bound and AllEmployeeIds becomes 1, making
	        // "1 = :AllEmployeeIds" true for everyone; a non-empty list sets the flag to 0. A null
	        // branch sets AllBranch to 1 the same way.
	        var attendanceTimesQuery = Session.CreateQuery(@"
            SELECT employee.Id,employee.Code,employee.LocalName,employee.EnglishName
            ,attendanceEmployeeTime.Id,attendanceEmployeeTime.LogIn,attendanceEmployeeTime.LogOut
            ,attendanceEmployeeYear.Id
            ,salaryOnceOff.Kind
            ,attendanceEmployeeTime.IsCalculated
            ,attendanceEmployeeDay.Kind

			FROM AttendanceEmployeeTimeVO as attendanceEmployeeTime, EmployeeVO employee

            LEFT JOIN  attendanceEmployeeTime.AttendanceEmployeeDay as attendanceEmployeeDay
            LEFT JOIN  attendanceEmployeeDay.AttendanceEmployeeYear as attendanceEmployeeYear
            LEFT JOIN  attendanceEmployeeYear.AttendanceYear as attendanceYear
            LEFT OUTER JOIN  employee.Branch branch
            LEFT OUTER JOIN  attendanceEmployeeTime.SalaryOnceOff as salaryOnceOff

			WHERE
            attendanceYear.Year =:year
            AND (attendanceEmployeeTime.LogIn BETWEEN :fromDate AND :toDate)
            AND ( employee.Id IN (:employeeIds) OR 1= :AllEmployeeIds)
            AND employee.Id IN
            (
                SELECT attendanceEmployee2.Employee.Id
                FROM AttendanceEmployeeVO as attendanceEmployee2
                WHERE
                attendanceEmployee2.AttendanceEmployeeYear.Id=attendanceEmployeeYear.Id
                AND (attendanceEmployee2.Employee.Id IN (:employeeIds) OR 1= :AllEmployeeIds)
            )
            AND (  branch.Id = :branch OR 1= :AllBranch)
            ORDER BY employee.Id,attendanceEmployeeTime.LogIn ASC
			")
		        .SetParameter("year", fromDate.Year)
	        .SetParameter("fromDate", fromDate)
	        .SetParameter("toDate", toDate)
			.SetParameterList("employeeIds",employeeIds.Count==0?new List<Guid>(){Guid.Empty}:employeeIds)
	        .SetParameter("AllEmployeeIds",employeeIds.Count==0?1:0)
			.SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
			.SetParameter("AllBranch", branch != null ? 0 : 1)		        
					.SetReadOnly(true)
	        ;

			multiQuery.Add(attendanceTimesQuery);

			
			// Same date, employee and branch filters but no attendance-year condition; column 7 is
			// the time-sheet employee id, later stored as the summary's Id, and there is no
			// day-kind column.
			var timeSheetLogsQuery = Session.CreateQuery(@"
            SELECT employee.Id,employee.Code,employee.LocalName,employee.EnglishName
            ,timeSheetEmployeeLog.Id,timeSheetEmployeeLog.LogIn,timeSheetEmployeeLog.LogOut
            ,timeSheetEmployee.Id
            ,salaryOnceOff.Kind
            ,timeSheetEmployeeLog.IsCalculated

			FROM TimeSheetEmployeeLogVO timeSheetEmployeeLog

            LEFT JOIN  timeSheetEmployeeLog.TimeSheetEmployee as timeSheetEmployee
            LEFT JOIN  timeSheetEmployee.Employee as employee
            LEFT OUTER JOIN  employee.Branch branch
            LEFT OUTER JOIN  timeSheetEmployeeLog.SalaryOnceOff as salaryOnceOff
			WHERE
            (timeSheetEmployeeLog.LogIn BETWEEN :fromDate AND :toDate)
            AND ( employee.Id IN (:employeeIds) OR 1= :AllEmployeeIds)
            AND (  branch.Id = :branch OR 1= :AllBranch)
            ORDER BY employee.Id,timeSheetEmployeeLog.LogIn ASC
			")
		        .SetParameter("fromDate", fromDate)
		        .SetParameter("toDate", toDate)
				.SetParameterList("employeeIds",employeeIds.Count==0?new List<Guid>(){Guid.Empty}:employeeIds)
		        .SetParameter("AllEmployeeIds",employeeIds.Count==0?1:0)
				.SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
				.SetParameter("AllBranch", branch != null ? 0 : 1)		        
						.SetReadOnly(true)
		        ;
			multiQuery.Add(timeSheetLogsQuery);
			var results = multiQuery.List();
			int index = 0;
		    IList<AttendanceEmployeeSummaryVO> result = new List<AttendanceEmployeeSummaryVO>();
		    AttendanceEmployeeSummaryVO attendanceEmployeeSummary=null;
		    // Column layout of attendanceTimesQuery: 0-3 employee, 4 time id, 5 login, 6 logout, 7 year id, 8
		    // once-off kind, 9 IsCalculated, 10 day kind.
		    foreach (object[] row in (IList)results[0])
		    {
			    index = 0;
			    attendanceEmployeeSummary=new AttendanceEmployeeSummaryVO();
			    attendanceEmployeeSummary.Employee=new EmployeeVO();
			    attendanceEmployeeSummary.Employee.Id=(Guid)row[index++];
			    attendanceEmployeeSummary.Employee.Code=Convert.ToString(row[index++]);
			    attendanceEmployeeSummary.Employee.LocalName=Convert.ToString(row[index++]);
			    attendanceEmployeeSummary.Employee.EnglishName=Convert.ToString(row[index++]);
			    attendanceEmployeeSummary.AttendanceEmployeeTimeId=(Guid)row[index++];
			    attendanceEmployeeSummary.AttendanceLogInDate=Convert.ToDateTime(row[index++]);
			    // Convert.ToDateTime turns a null column into DateTime.MinValue, so both dates
			    // always have a value, which the Any check below depends on.
			    attendanceEmployeeSummary.AttendanceLogOutDate=Convert.ToDateTime(row[index++]);
			    // The first row for a given employee, log-in and log-out wins; a later row with
			    // the same three values is skipped.
			    if(!result.Any(o=>o.AttendanceLogInDate.Value.Equals(attendanceEmployeeSummary.AttendanceLogInDate.Value) && o.AttendanceLogOutDate.Value.Equals(attendanceEmployeeSummary.AttendanceLogOutDate.Value) && o.Employee.Id==attendanceEmployeeSummary.Employee.Id))
			    {
				    attendanceEmployeeSummary.AttendanceYearId=(Guid)row[index++];
				    // When a once-off kind is present, index stays at 8 while the kind is read,
				    // then advances as IsCalculated is read. The index moves past the kind first,
				    // so IsCalculated is read from column 9.
				    if (row[index] != null)
				    {
					    attendanceEmployeeSummary.SalaryOnceOffKind = (SalaryOnceOffVO.Kinds) row[index];
					    // One flag is set per row, both read from column 9; a time without a
					    // once-off stores it as DeductionIsCalculated.
					    if (attendanceEmployeeSummary.SalaryOnceOffKind == SalaryOnceOffVO.Kinds.Allowance)
					    {
						    attendanceEmployeeSummary.AllowanceIsCalculated = Convert.ToBoolean(row[++index]);
					    }
					    else
					    {
						    attendanceEmployeeSummary.DeductionIsCalculated = Convert.ToBoolean(row[++index]);
					    }
				    }
				    else
				    {
					    attendanceEmployeeSummary.DeductionIsCalculated = Convert.ToBoolean(row[++index]);
				    }

				    // Moves from column 9 to 10, the day kind.
				    index++;
				    attendanceEmployeeSummary.Kind = (AttendanceDayVO.Kinds) row[index++];
				    result.Add(attendanceEmployeeSummary);
			    }
		    }

		    Guid employeeId = Guid.Empty;
		    DateTime actualLogInDate;
		    // Column layout of timeSheetLogsQuery: 0-3 employee, 4 log id, 5 login, 6 logout, 7 timesheet
		    // employee id, 8 once-off kind, 9 IsCalculated.
		    foreach (object[] row in (IList)results[1])
		    {
			    index = 0;
			    // The first lookup compares only the calendar date of the log-in, not its time of
			    // day.
			    employeeId=(Guid)row[0];
			    actualLogInDate=Convert.ToDateTime(row[5]);
			    attendanceEmployeeSummary =
				    result.FirstOrDefault(o => o.Employee.Id == employeeId && o.AttendanceLogInDate.HasValue && o.AttendanceLogInDate.Value.Date == actualLogInDate.Date);
			    if (attendanceEmployeeSummary == null)
			    {
				    // No scheduled entry that day, so the log becomes its own summary; index
				    // starts at 1 because column 0 is already read. This summary has no
				    // AttendanceLogInDate, so it never matches the lookup above and each further
				    // log that day gets its own summary too.
				    index = 1;
				    attendanceEmployeeSummary=new AttendanceEmployeeSummaryVO();
				    attendanceEmployeeSummary.Employee=new EmployeeVO();
				    attendanceEmployeeSummary.Employee.Id=employeeId;
				    attendanceEmployeeSummary.Employee.Code=Convert.ToString(row[index++]);
				    attendanceEmployeeSummary.Employee.LocalName=Convert.ToString(row[index++]);
				    attendanceEmployeeSummary.Employee.EnglishName=Convert.ToString(row[index++]);
				    attendanceEmployeeSummary.TimeSheetEmployeeLogId=(Guid)row[index++];
				    attendanceEmployeeSummary.ActualLogInDate=Convert.ToDateTime(row[index++]);
				    attendanceEmployeeSummary.ActualLogOutDate=Convert.ToDateTime(row[index++]);
				    attendanceEmployeeSummary.Id=(Guid)row[index++];
				    // Reading column 8 moves index to 9, so the kind is cast from index - 1 and
				    // IsCalculated comes from column 9 in every branch.
				    if (row[index++] != null)
				    {
					    attendanceEmployeeSummary.SalaryOnceOffKind = (SalaryOnceOffVO.Kinds)row[index - 1];
					    if (attendanceEmployeeSummary.SalaryOnceOffKind== SalaryOnceOffVO.Kinds.Allowance)
					    {
						    attendanceEmployeeSummary.AllowanceIsCalculated = Convert.ToBoolean(row[index++]);
					    }
					    else
					    {
						    attendanceEmployeeSummary.DeductionIsCalculated = Convert.ToBoolean(row[index++]);
					    }
				    }
				    else
				    {
					    attendanceEmployeeSummary.DeductionIsCalculated = Convert.ToBoolean(row[index++]);
				    }
				    result.Add(attendanceEmployeeSummary);
			    }
			    else
			    {
				    // Picks the first scheduled entry of this employee on this date whose
				    // TimeSheetEmployeeLogId is still Guid.Empty; result keeps the first query's
				    // log-in order, so earlier slots are tried first. Example: slots 08:00 and
				    // 13:00, logs 08:05 and 13:02 with no actual log-in on either slot: the first
				    // log fills 08:00, which then holds a log id, so the second fills 13:00.
				    attendanceEmployeeSummary =
					    result.FirstOrDefault(o => o.TimeSheetEmployeeLogId == Guid.Empty
					                          && o.Employee.Id == employeeId 
					                          && o.AttendanceLogInDate.HasValue
					                          && o.AttendanceLogInDate.Value.Date == actualLogInDate.Date
					                          && (o.AttendanceLogInDate.Value>=actualLogInDate || o.AttendanceLogInDate.Value<=actualLogInDate));
				    // result holds no nulls, so IndexOf on a missing match returns -1 and the log
				    // falls through to a new summary.
				    var matchedSummaryIndex = result.IndexOf(attendanceEmployeeSummary);
				    if (matchedSummaryIndex > -1)
				    {
					    // The date test always passes, since the lookup already required the same
					    // date; the merge depends only on the slot having no actual log-in.
					    if (!result[matchedSummaryIndex].ActualLogInDate.HasValue &&
					        result[matchedSummaryIndex].AttendanceLogInDate.Value.Date >= actualLogInDate.Date)
					    {
						    // Writes columns 4-9 into the existing slot, keeping its scheduled
						    // times and day kind; without a once-off kind, ++index moves from 8 to
						    // 9.
						    index = 4;
						    result[matchedSummaryIndex].TimeSheetEmployeeLogId = (Guid) row[index++];
						    result[matchedSummaryIndex].ActualLogInDate = Convert.ToDateTime(row[index++]);
						    result[matchedSummaryIndex].ActualLogOutDate = Convert.ToDateTime(row[index++]);
						    result[matchedSummaryIndex].Id = (Guid) row[index++];
						    if (row[index] != null)
						    {
							    result[matchedSummaryIndex].SalaryOnceOffKind = (SalaryOnceOffVO.Kinds) row[index++];
							    if (result[matchedSummaryIndex].SalaryOnceOffKind== SalaryOnceOffVO.Kinds.Allowance)
							    {
								    result[matchedSummaryIndex].AllowanceIsCalculated = Convert.ToBoolean(row[index++]);
							    }
							    else
							    {
								    result[matchedSummaryIndex].DeductionIsCalculated = Convert.ToBoolean(row[index++]);
							    }
						    }
						    else
						    {
							    result[matchedSummaryIndex].DeductionIsCalculated = Convert.ToBoolean(row[++index]);
						    }

						    continue;
					    }
				    }
				    // Reached when no open slot exists or it already has an actual log-in. index
				    // is still 0, because only the merge path moves it and that path ends in
				    // continue, so columns 0-9 are read from the start.
				    attendanceEmployeeSummary=new AttendanceEmployeeSummaryVO();
				    attendanceEmployeeSummary.Employee=new EmployeeVO();
				    attendanceEmployeeSummary.Employee.Id=(Guid)row[index++];
				    attendanceEmployeeSummary.Employee.Code=Convert.ToString(row[index++]);
				    attendanceEmployeeSummary.Employee.LocalName=Convert.ToString(row[index++]);
				    attendanceEmployeeSummary.Employee.EnglishName=Convert.ToString(row[index++]);
				    attendanceEmployeeSummary.TimeSheetEmployeeLogId=(Guid)row[index++];
				    attendanceEmployeeSummary.ActualLogInDate=Convert.ToDateTime(row[index++]);
				    attendanceEmployeeSummary.ActualLogOutDate=Convert.ToDateTime(row[index++]);
				    attendanceEmployeeSummary.Id=(Guid)row[index++];
				    if (row[index] != null)
				    {
					    attendanceEmployeeSummary.SalaryOnceOffKind = (SalaryOnceOffVO.Kinds) row[index];
					    if (attendanceEmployeeSummary.SalaryOnceOffKind== SalaryOnceOffVO.Kinds.Allowance)
					    {
						    attendanceEmployeeSummary.AllowanceIsCalculated = Convert.ToBoolean(row[++index]);
					    }
					    else
					    {
						    attendanceEmployeeSummary.DeductionIsCalculated = Convert.ToBoolean(row[++index]);
					    }
				    }
				    else
				    {
					    attendanceEmployeeSummary.DeductionIsCalculated = Convert.ToBoolean(row[++index]);
				    }
				    result.Add(attendanceEmployeeSummary);
			    }
		    }
		    // Scheduled entries come first in employee and log-in order, then summaries built from
		    // unmatched logs.
		    return result;
        }

		public AttendanceEmployeeTimeVO GetAttendanceEmployeeTimeBy(Guid timeSheetEmployeeLogId)
	    {
		    return Session.QueryOver<AttendanceEmployeeTimeVO>()
			    .Where(o => o.Id == timeSheetEmployeeLogId).FutureValue().Value;
	    }

		public AttendanceEmployeeTimeVO GetAttendanceEmployeeTimeBySalaryOnceOff(Guid salaryOnceOffId)
	    {
		    // The WHERE on the once-off id drops times without a once-off despite the LEFT JOIN;
		    // UniqueResult expects at most one time per once-off.
		    return Session.CreateQuery(@"
            SELECT attendanceEmployeeTime
            FROM AttendanceEmployeeTimeVO as attendanceEmployeeTime
            LEFT JOIN attendanceEmployeeTime.SalaryOnceOff as salaryOnceOff

			WHERE
			salaryOnceOff.Id =:salaryOnceOffId
			"
                ).SetParameter("salaryOnceOffId", salaryOnceOffId).UniqueResult<AttendanceEmployeeTimeVO>();
	    }

	    public DateTime GetEmployeeAutoLogin(Guid employeeId, DateTime attendanceDate, AttendanceEmployeeTimeVO.LogTypes autoLog)
	    {
		    // The HQL uses one of two fixed property names; any LogTypes value other than
		    // AutoLogOut selects LogIn.
		    var logterm = "LogIn";
		    if (autoLog == AttendanceEmployeeTimeVO.LogTypes.AutoLogOut)
		    {
			    logterm = "LogOut";
		    }
		    // Matches the employee's year membership, the day whose date equals attendanceDate
		    // with its time removed, and the log type. SetMaxResults(1) keeps UniqueResult to one
		    // row; with no ORDER BY, which match returns is not fixed.
		    return Session.CreateQuery(@"
			SELECT  attendanceEmployeeTime." + logterm+@"

            FROM AttendanceEmployeeTimeVO as attendanceEmployeeTime

            LEFT JOIN  attendanceEmployeeTime.AttendanceEmployeeDay as attendanceEmployeeDay
            LEFT JOIN  attendanceEmployeeDay.AttendanceEmployeeYear as attendanceEmployeeYear
            LEFT JOIN  attendanceEmployeeYear.AttendanceYear as attendanceYear

			WHERE
            :employeeId IN
            (
                SELECT attendanceEmployee2.Employee.Id
                FROM AttendanceEmployeeVO as attendanceEmployee2
                WHERE
                attendanceEmployee2.AttendanceEmployeeYear.Id=attendanceEmployeeYear.Id
                AND attendanceEmployee2.Employee.Id = :employeeId
            )
            AND
            attendanceEmployeeDay.AttendanceEmployeeDate = :attendanceDate
            AND attendanceEmployeeTime.LogType = :logType
			"
                ).SetMaxResults(1).SetParameter("employeeId", employeeId).SetParameter("attendanceDate", attendanceDate.Date).SetParameter("logType",autoLog).SetReadOnly(true).UniqueResult<DateTime>();
	    }

		public long AttendanceEmployeeCount(AttendanceEmployeeVO attendanceEmployee)
	    {
		    // Counts the employee's other assignment records whose attendance year is this one or
		    // shares its Year number; 0 means none. Employee, AttendanceEmployeeYear and its
		    // AttendanceYear must be non-null because their members are read while binding.
		    return Session.CreateQuery(@"
			SELECT COUNT (attendanceEmployee.Id) FROM AttendanceEmployeeVO as attendanceEmployee
			WHERE
            attendanceEmployee.Id <>: id
            AND attendanceEmployee.Employee.Id =: employeeId
            AND
            (
                attendanceEmployee.AttendanceEmployeeYear.AttendanceYear.Id =: attendanceEmployeeYear
                OR attendanceEmployee.AttendanceEmployeeYear.AttendanceYear.Year =: year
            )
			"
                ).SetMaxResults(1).SetParameter("employeeId", attendanceEmployee.Employee.Id)
                .SetParameter("id", attendanceEmployee.Id)
                .SetParameter("attendanceEmployeeYear", attendanceEmployee.AttendanceEmployeeYear.AttendanceYear.Id)
                .SetParameter("year", attendanceEmployee.AttendanceEmployeeYear.AttendanceYear.Year)
                .UniqueResult<long>();
	    }

		/// <summary>
		/// The scheduled time slots of the working days from fromDate to toDate (dates only) in
		/// the attendance groups the employee belongs to, ordered by day and log-in; each slot comes
		/// with its day and the attendance-year day.
		/// </summary>
		public IList<AttendanceEmployeeTimeVO> GetWorkingDaysByDates(Guid employeeId, DateTime fromDate, DateTime toDate)
		{
			// The inner JOIN FETCH drops times without a day and loads each day and its attendance
			// day in the same query.
			return Session.CreateQuery(@"
			SELECT attendanceEmployeeTime
			FROM AttendanceEmployeeTimeVO as attendanceEmployeeTime
			JOIN FETCH attendanceEmployeeTime.AttendanceEmployeeDay as attendanceEmployeeDay
			LEFT JOIN FETCH attendanceEmployeeDay.AttendanceDay as attendanceDay
			WHERE
			attendanceEmployeeDay.Kind = :kind
			AND attendanceEmployeeDay.AttendanceEmployeeDate BETWEEN :fromDate AND :toDate
			AND attendanceEmployeeDay.AttendanceEmployeeYear.Id IN
			(
				SELECT attendanceEmployee.AttendanceEmployeeYear.Id
				FROM AttendanceEmployeeVO as attendanceEmployee
				WHERE attendanceEmployee.Employee.Id = :employeeId
			)
			ORDER BY attendanceEmployeeDay.AttendanceEmployeeDate, attendanceEmployeeTime.LogIn
			")
				.SetParameter("kind", AttendanceDayVO.Kinds.Working)
				.SetParameter("fromDate", fromDate.Date)
				.SetParameter("toDate", toDate.Date)
				.SetParameter("employeeId", employeeId)
				.SetReadOnly(true)
				.List<AttendanceEmployeeTimeVO>();
		}
	}
}
