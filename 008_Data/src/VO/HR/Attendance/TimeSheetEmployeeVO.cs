/*
 * Maps an employee's timesheet for a day together with its clock logs, which are saved with it and
 * come back ordered by LogIn.
 */
using System;
using System.Collections.Generic;
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Attendance
{
    /// <summary>
    /// An employee's timesheet for one attendance day: the clock-in and clock-out logs and their
    /// total hours.
    /// </summary>
    [Audited]
    public class TimeSheetEmployeeVO : AppBaseEntity
    {
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual DateTime CapturingDate { get; set; }
        public virtual DateTime AttendanceDate { get; set; }
        /// <summary>
        /// Null until a total is set.
        /// </summary>
        public virtual TimeSpan? Hours { get; set; }
        public virtual int RowsCount { get; set; }
        public virtual string Note { get; set; }
        /// <summary>
        /// Not mapped: whether an import saved this timesheet.
        /// </summary>
        public virtual bool IsSaved { get; set; }

        public virtual EmployeeVO Employee { get; set; }
        public virtual IList<TimeSheetEmployeeLogVO> TimeSheetEmployeeLogs { get; set; }

        public TimeSheetEmployeeVO()
        {
            // A new timesheet starts with an empty log list, so logs can be added before it is
            // saved.
            TimeSheetEmployeeLogs = new List<TimeSheetEmployeeLogVO>();
        }
    }

    public class TimeSheetEmployeeMap : EntityWithUserEditedMapping<TimeSheetEmployeeVO>
    {
        public TimeSheetEmployeeMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.CapturingDate);
            Map(e => e.AttendanceDate).Index("TimeSheetEmployee_AttendanceDate");
            Map(e => e.Hours);
            Map(e => e.RowsCount);
            Map(e => e.Note).Length(750);
            // A timesheet must name an employee, who is never saved through it; the index serves
            // reading one employee's timesheets.
            References(x => x.Employee, "Employee").Not.Nullable().Cascade.None().Index("TimeSheetEmployee_Employee");
            // Unlike the attendance lists, this log list is lazy, so it must be read while the
            // session is open; removing a log from it deletes that log.
            HasMany(x => x.TimeSheetEmployeeLogs)
                .KeyColumn("TimeSheetEmployee")
                .Inverse()
                .Cascade.AllDeleteOrphan()
                .OrderBy("LogIn");
        }
    }
}
