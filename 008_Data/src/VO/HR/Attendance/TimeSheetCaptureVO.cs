using System;

namespace Data.VO.HR.Attendance
{
    /// <summary>
    /// One scheduled working day offered for capture on the multiple attendance screen; ticked
    /// rows (Attendance) become timesheet logs. Never stored.
    /// </summary>
    public class TimeSheetCaptureVO
    {
        public virtual bool Attendance { get; set; }
        public virtual DateTime AttendanceDate { get; set; }
        public virtual DayOfWeek DayOfWeek { get; set; }
        public virtual AttendanceDayVO.Kinds Kind { get; set; }
        public virtual TimeSpan? TimeLogIn { get; set; }
        public virtual TimeSpan? TimeLogOut { get; set; }
        public virtual TimeSpan? Late { get; set; }
        public virtual TimeSpan? Overtime { get; set; }
    }
}
