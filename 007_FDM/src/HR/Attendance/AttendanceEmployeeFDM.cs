/*
 * Passes attendance requests from the screens to the attendance and salary layers. Employee-year
 * records are read, created, saved and deleted through AttendanceEmployeeBE, and lists come from
 * AttendanceEmployeeDAO and EmployeeDAO. Once-off salary amounts for summary rows are worked out
 * by SalaryOnceOffBE. Every method builds a new BE or DAO instance for its single call, so no
 * state is kept between calls. Methods taking a ref year or list pass that reference straight on,
 * so a record the callee builds or replaces reaches the caller. The time summary is the only
 * method with logic of its own: it can thin the rows by status.
 */
using Business.HR.Attendance;
using Business.HR.Salary;
using Data;
using Data.DAO.HR;
using Data.DAO.HR.Attendance;
using Data.VO.HR;
using Data.VO.HR.Attendance;
using System;
using System.Collections.Generic;

namespace FDM.HR.Attendance
{
    public class AttendanceEmployeeFDM: FDMBase
    {
        /// <summary>
        /// The summary method in this class reads From, To, EmployeeIds, Branch and ShowDetails
        /// from this filter.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public UserVO User { get; set; }
            public List<Guid> UserIds { get; set; } = new List<Guid>();
            public string Note { get; set; }
            public List<Guid> EmployeeIds { get; set; } = new List<Guid>();
            /// <summary>
            /// With details off, the summary keeps only the rows with a status (late, absent ...).
            /// </summary>
            public bool ShowDetails { get; set; } = true;
            public virtual DateTime AttendanceDate { get; set; }
        }

        public IList<AttendanceEmployeeYearVO> GetAttendanceEmployeeYears(string code)
        {
            return new AttendanceEmployeeDAO().GetAttendanceEmployeeYears(code);
        }

        public string Delete(AttendanceEmployeeYearVO attendanceEmployeeYear)
        {
            return new AttendanceEmployeeBE().Delete(attendanceEmployeeYear);
        }

        /// <summary>
        /// isMulti defaults to false and is passed to the BE unchanged.
        /// </summary>
        public string Persist(AttendanceEmployeeYearVO attendanceEmployeeYear, bool isMulti = false)
        {
            return new AttendanceEmployeeBE().Persist(attendanceEmployeeYear, isMulti);
        }

        public AttendanceEmployeeYearVO GetAttendanceEmployeeYear(Guid attendanceEmployeeYearId)
        {
            return new AttendanceEmployeeBE().GetAttendanceEmployeeYear(attendanceEmployeeYearId);
        }

        public AttendanceEmployeeYearVO GetNewAttendanceEmployeeYear()
        {
            return new AttendanceEmployeeBE().GetNewAttendanceEmployeeYear();
        }
        
        public IList<EmployeeVO> GetEmployeeByDepartment(Guid departmentId)
        {
            return new EmployeeDAO().GetEmployeeDepartmentBy(departmentId);
        }

        /// <summary>
        /// The year goes by ref, so the BE can change or replace it and the caller sees the result
        /// in its own variable.
        /// </summary>
        public void addEmployeeTOAttendance(ref AttendanceEmployeeYearVO attendanceEmployeeYear, IList<EmployeeVO> employees)
        {
            new AttendanceEmployeeBE().addEmployeeTOAttendance(ref attendanceEmployeeYear, employees);
        }

        public void CreateAttendanceEmployeeDay(ref AttendanceEmployeeYearVO attendanceEmployeeYear)
        {
            new AttendanceEmployeeBE().CreateAttendanceEmployeeDay(ref attendanceEmployeeYear);
        }
    
        public IList<AttendanceEmployeeSummaryVO> GetAttendanceEmployeeTimSummaryeBy(Search search)
        {
            // The DAO gets only the date range, the employee ids and the branch. ShowDetails is
            // applied afterwards here, not in the query.
            IList<AttendanceEmployeeSummaryVO> rows = new AttendanceEmployeeDAO().GetAttendanceEmployeeTimSummaryeBy(search.From,search.To,search.EmployeeIds,search.Branch);
            // With details on, or with no rows, the DAO's result comes back as it is, null
            // included.
            if (search.ShowDetails || rows == null)
            {
                return rows;
            }
            List<AttendanceEmployeeSummaryVO> result = new List<AttendanceEmployeeSummaryVO>();
            // Row order is kept. Example: four rows of which two have status None give a new list
            // holding the other two, in their first order.
            foreach (AttendanceEmployeeSummaryVO row in rows)
            {
                if (row.Status != AttendanceEmployeeSummaryVO.Statuses.None)
                {
                    result.Add(row);
                }
            }
            return result;
        }

        public void SetEmployeeAttendanceDays(ref AttendanceEmployeeYearVO attendanceEmployeeYear, IList<AttendanceDayVO> attendanceDays, DateTime fromDate, DateTime toDate)
        {
            new AttendanceEmployeeBE().SetEmployeeAttendanceDays(ref attendanceEmployeeYear, attendanceDays, fromDate, toDate);
        }

        /// <summary>
        /// The summary list goes by ref, so the BE may change or replace the caller's list. toDate
        /// is passed on unchanged.
        /// </summary>
        public string OnceOffCalculate(ref IList<AttendanceEmployeeSummaryVO> attendanceEmployeeSummaryList, DateTime toDate)
        {
            return new SalaryOnceOffBE().OnceOffCalculate(ref attendanceEmployeeSummaryList, toDate);
        }

        public Guid GetOnceOffIdByTimeSheetEmployeeId(Guid timeSheetEmployeeId)
        {
            return new TimeSheetEmployeeDAO().GetOnceOffIdByTimeSheetEmployeeId(timeSheetEmployeeId);
        }

        public Guid GetOnceOffIdByAttendanceEmployeeId(Guid attendanceEmployeeTimeId)
        {
            return new AttendanceEmployeeDAO().GetOnceOffIdByAttendanceEmployeeId(attendanceEmployeeTimeId);
        }
    }
}
