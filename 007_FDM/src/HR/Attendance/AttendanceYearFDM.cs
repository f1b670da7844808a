/*
 * Passes attendance-year work to AttendanceYearBE and AttendanceYearDAO, using a new instance for
 * each call. Single years are read through the DAO. Creating, saving and deleting years, and
 * laying out their days, go through the BE. The BE fills the ref year or ref day list that the
 * caller hands in.
 */
using System.Collections.Generic;
using Data.DAO.HR.Attendance;
using Data.VO.HR.Attendance;
using System;
using Business.HR.Attendance;

namespace FDM.HR.Attendance
{
    public class AttendanceYearFDM: FDMBase
    {
        public string Delete(AttendanceYearVO attendanceYear)
        {
            return new AttendanceYearBE().Delete(attendanceYear);
        }

        public AttendanceYearVO GetAttendanceYear(Guid id)
        {
            return new AttendanceYearDAO().GetAttendanceYear(id);
        }

        public AttendanceYearVO GetNewAttendanceYear()
        {
            return new AttendanceYearBE().GetNewAttendanceYear();
        }

        public string Persist(AttendanceYearVO attendanceYear)
        {
            return new AttendanceYearBE().Persist(attendanceYear);
        }
        /// <summary>
        /// Fills the caller's year with its days by calling the BE's CreateYearDays through ref.
        /// Nothing is returned.
        /// </summary>
        public void GetAttendanceYearDays(ref AttendanceYearVO attendanceYear)
        {
            new AttendanceYearBE().CreateYearDays(ref attendanceYear);
        }
        public void GetAttendanceDaysForOptions(ref IList<AttendanceDayVO> AttendanceDays)
        {
            new AttendanceYearBE().GetAttendanceDaysForOptions(ref AttendanceDays);
        }

        /// <summary>
        /// The day settings and the date range go to the BE, which writes them into the year held
        /// by the caller's reference.
        /// </summary>
        public void SetAttendanceDays(ref AttendanceYearVO attendanceYear, IList<AttendanceDayVO> attendanceDays, DateTime fromDate, DateTime toDate)
        {
            new AttendanceYearBE().SetAttendanceDays(ref attendanceYear, attendanceDays, fromDate, toDate);
        }
    }
}
