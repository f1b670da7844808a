/*
 * Gives the screens access to attendance machine records and turns machine logs into employee time
 * sheets. Each method makes a new AttendanceMachineBE, AttendanceMachineDAO or TimeSheetEmployeeBE
 * for one call. GenerateTimesheetFromMachine first fills a sheet list through its ref argument,
 * and the ref Persist overload can then save that list.
 */
using System.Collections.Generic;
using Data.DAO.HR.Attendance;
using Data.VO.HR.Attendance;
using System;
using Data;
using Business.HR.Attendance;

namespace FDM.HR.Attendance
{
    public class AttendanceMachineFDM: FDMBase
    {
        public class Search: BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public string Note { get; set; }
            public List<Guid> UserIds { get; set; } = new List<Guid>();
        }

        public IList<AttendanceMachineVO> GetAttendanceMachines(Search search)
        {
            // Of the whole search, only its inherited Code reaches the DAO.
            return new AttendanceMachineDAO().GetAttendanceMachines(search.Code);
        }

        public AttendanceMachineVO GetNewAttendanceMachine()
        {
            return new AttendanceMachineBE().GetNewAttendanceMachine();
        }

        public AttendanceMachineVO GetAttendanceMachine(Guid attendanceMachineId)
        {
            return new AttendanceMachineDAO().GetAttendanceMachine(attendanceMachineId);
        }

        public string Delete(AttendanceMachineVO attendanceMachine)
        {
            return new AttendanceMachineBE().Delete(attendanceMachine);
        }

        public string Persist(AttendanceMachineVO attendanceMachine)
        {
            return new AttendanceMachineBE().Persist(attendanceMachine);
        }

        /// <summary>
        /// The sheets are written into the caller's list through ref. The logs and the machine are
        /// only passed on.
        /// </summary>
        public void GenerateTimesheetFromMachine(ref IList<TimeSheetEmployeeVO> timeSheetEmployees, ICollection<AttendanceMachineVO> logs, AttendanceMachineVO attendanceMachie)
        {
            new AttendanceMachineBE().GenerateTimesheetFromMachine(ref timeSheetEmployees, logs, attendanceMachie);
        }

        /// <summary>
        /// This overload sends the sheets to TimeSheetEmployeeBE by ref, so changes the BE makes to
        /// the list reach the caller.
        /// </summary>
        public string Persist(ref IList<TimeSheetEmployeeVO> timeSheetEmployees)
        {
           return new TimeSheetEmployeeBE().Persist(ref timeSheetEmployees);
        }
    }
}
