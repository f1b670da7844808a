/*
 * Connects the time sheet screens to TimeSheetEmployeeBE and TimeSheetEmployeeDAO for saving,
 * deleting, reading, listing and importing employee time sheets. It also uses
 * AttendanceEmployeeDAO to read planned working days. Each call makes a new BE or DAO, so no state
 * passes between calls. A Search is taken apart into the separate arguments the DAO methods
 * expect. The two import overloads differ only in whether failed rows are handed back.
 */
using System.Collections.Generic;
using Data.DAO.HR.Attendance;
using Data.VO.HR.Attendance;
using System;
using System.Data;
using Business.HR.Attendance;
using Data;
using Data.VO.HR;

namespace FDM.HR.Attendance
{
    public class TimeSheetEmployeeFDM: FDMBase
    {
        /// <summary>
        /// The list method reads Code, From, To, EmployeeIds and Branch from this filter, and the
        /// log list also reads Note.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public List<Guid> UserIds { get; set; } = new List<Guid>();
            public string Note { get; set; }
            public List<Guid> EmployeeIds { get; set; } = new List<Guid>();
            public Guid EmployeeId { get; set; }
        }

        public string Persist(TimeSheetEmployeeVO timeSheetEmployee)
        {
            return new TimeSheetEmployeeBE().Persist(timeSheetEmployee);
        }

        /// <summary>
        /// Saves each sheet on its own; the message lists the outcome of each.
        /// </summary>
        public string Persist(IList<TimeSheetEmployeeVO> timeSheetEmployees)
        {
            // The list is passed by reference to the BE. This method's own parameter is not ref,
            // so a list the BE puts in its place stays local and the caller keeps its original
            // list.
            return new TimeSheetEmployeeBE().Persist(ref timeSheetEmployees);
        }

        public string Delete(TimeSheetEmployeeVO timeSheetEmployee)
        {
            return new TimeSheetEmployeeBE().Delete(timeSheetEmployee);
        }

        public TimeSheetEmployeeVO GetTimeSheetEmployee(Guid timeSheetEmployeeId)
        {
            return new TimeSheetEmployeeBE().GetTimeSheetEmployee(timeSheetEmployeeId);
        }

        public void GetNewTimeSheetEmployee(ref TimeSheetEmployeeVO timeSheetEmployee)
        {
            // The BE fills or replaces the caller's sheet through ref, with a fixed true passed as
            // its second argument.
            new TimeSheetEmployeeBE().GetNewTimeSheetEmployee(ref timeSheetEmployee, true);
        }

        public IList<TimeSheetEmployeeVO> GetTimeSheetEmployeeList( Search search )
        {
            return new TimeSheetEmployeeDAO().GetTimeSheetEmployees( search.Code, search.From, search.To, search.EmployeeIds, search.Branch);
        }

        /// <summary>
        /// Unlike the overload below, this one gives nothing back about rows that fail.
        /// </summary>
        public void ImportTimeSheetEmployees(DataTable dataTable)
        {
            new TimeSheetEmployeeBE().ImportTimeSheetEmployeesFromFile(dataTable);
        }

        /// <summary>
        /// Rows that fail are handed back in unProcessRecords and saved to the Excel file named in
        /// unProcessRecordsFileName.
        /// </summary>
        public void ImportTimeSheetEmployees(DataTable dataTable, ref DataTable unProcessRecords, ref string unProcessRecordsFileName)
        {
            // Both outputs are ref, so the BE sets them directly in the caller's variables.
            new TimeSheetEmployeeBE().ImportTimeSheetEmployeesFromFile(dataTable, ref unProcessRecords, ref unProcessRecordsFileName);
        }

        public IList<TimeSheetEmployeeLogVO> GetTimeSheetEmployeeLogList(Search search)
        {
            return new TimeSheetEmployeeDAO().GetTimeSheetEmployeeLogList(search.Code, search.From, search.To, search.EmployeeIds, search.Branch, search.Note);
        }

        /// <summary>
        /// The employee's planned attendance times for each working day between the dates.
        /// </summary>
        public IList<AttendanceEmployeeTimeVO> GetWorkingDaysByDates(EmployeeVO employee, DateTime fromDate, DateTime toDate)
        {
            // Only the employee's Id is used, so a null employee throws a NullReferenceException
            // before the DAO is reached.
            return new AttendanceEmployeeDAO().GetWorkingDaysByDates(employee.Id, fromDate, toDate);
        }
    }
}
