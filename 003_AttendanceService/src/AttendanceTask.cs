/*
 * Reads the last week of punch logs from an attendance machine, turns them into employee
 * timesheets and saves them, returning a status message. The machine is looked up by IP address
 * and port among the stored machines, and the run stops early if none matches. Logs are fetched
 * through the machine helper. The business layer then fills a timesheet list passed by ref, and
 * the persisting call's return string becomes the method's result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Data.VO.HR.Attendance;
using AppServer.AttendanceMachine;
using Business.HR.Attendance;
using Data;
using Data.DAO.HR.Attendance;

namespace AttendanceService
{
    public class AttendanceTask
    {
        public async Task<string> FireAttendanceTaskAsync(string iPAddress, string port = "4370")
        {
            // Built from the arguments only as a fallback for when no stored machine matches both
            // address and port.
            Data.VO.HR.Attendance.AttendanceMachineVO attendanceMachineVO = new AttendanceMachineVO();
            attendanceMachineVO.Port = port;
            attendanceMachineVO.IpAddress = iPAddress;
            // The timesheets read the machine's settings back by its Id, so the machine stored at
            // this address is the one used.
            attendanceMachineVO = new AttendanceMachineDAO().GetAttendanceMachines("").FirstOrDefault(o => o.IpAddress == iPAddress && o.Port == port) ?? attendanceMachineVO;
            // Stops the run before any connection to the device is attempted when the chosen
            // machine has an empty Id.
            if (attendanceMachineVO.Id == Guid.Empty)
                return $"No attendance machine at {iPAddress}:{port} in the database";

            //hard code
            DateTime fromDate = DateTime.Now.AddDays(-7),
                toDate = DateTime.Now;

            AttendanceMachineHelper attendanceMachineHelper = new AttendanceMachineHelper();
            ICollection<AttendanceMachineVO> lstAttendanceLog = attendanceMachineHelper.GetLogData(attendanceMachineVO, fromDate, toDate);
            // An empty list covers both a failed connection and a window with no punches, so the
            // two cannot be told apart here.
            if (lstAttendanceLog.Count == 0) // No Connection or No logs
            {
                Console.WriteLine($"There is no connection OR No Logs...Logs = {lstAttendanceLog.Count}");
                return "There is no connection OR No Logs";
            }

            Console.WriteLine($"Attendance machine is connected...Logs = {lstAttendanceLog.Count}");

            IList<TimeSheetEmployeeVO> lstTimeSheet = new List<TimeSheetEmployeeVO>();
            new AttendanceMachineBE().GenerateTimesheetFromMachine(ref lstTimeSheet, lstAttendanceLog, attendanceMachineVO);
            Console.WriteLine($"Logs = {lstAttendanceLog.Count} is ready for saving into database");
            // The returned string is passed back to the caller, which writes it to the log.
            string result = new TimeSheetEmployeeBE().Persist(ref lstTimeSheet);
            Console.WriteLine("Logs have been saved into database");
            return result;
        }
    }
}
