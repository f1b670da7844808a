/*
 * Maps an employee group's attendance day with its time rows, which are saved and deleted through
 * the day.
 */
using System;
using System.Collections.Generic;
using Data.DAO.Commons;
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Attendance
{
    /// <summary>
    /// One day of an employee group's attendance year, copied from the attendance year's day,
    /// with the group's own clock-in and clock-out times.
    /// </summary>
    [Audited]
    public class AttendanceEmployeeDayVO : AppBaseEntity
    {
        public virtual DateTime AttendanceEmployeeDate { get; set; }
        /// <summary>
        /// Uses the kinds of AttendanceDayVO, but it is stored in its own column, so it can differ
        /// from the source day's Kind.
        /// </summary>
        public virtual AttendanceDayVO.Kinds Kind { get; set; }
        public virtual string KindDescription => Kind.GetDescriptionResource();

        public virtual AttendanceEmployeeYearVO AttendanceEmployeeYear { get; set; }
        public virtual AttendanceDayVO AttendanceDay { get; set; }
        public virtual IList<AttendanceEmployeeTimeVO> AttendanceEmployeeTimes { get; set; }

        public AttendanceEmployeeDayVO()
        {
            AttendanceEmployeeTimes = new List<AttendanceEmployeeTimeVO>();
        }
    }

    public class AttendanceEmployeeDayMap : EntityWithIdMapping<AttendanceEmployeeDayVO>
    {
        public AttendanceEmployeeDayMap()
        {
            Cache.NonStrictReadWrite();
            // The date is indexed for lookups of a given day.
            Map(e => e.AttendanceEmployeeDate).Index("AttendanceEmployeeDay_Date");
            Map(e => e.Kind);
            References(x => x.AttendanceEmployeeYear, "AttendanceEmployeeYear").Not.Nullable().Cascade.None().Index("AttendanceEmployeeDay_AttendanceEmployeeYear");
            // The source day is optional and loaded with this row; it is never saved through it.
            References(x => x.AttendanceDay, "AttendanceDay").Cascade.None().Not.LazyLoad();
            // Each time row takes its key from its own reference, and a row dropped from the list
            // is deleted; the lists of up to 365 days load per query.
            HasMany(x => x.AttendanceEmployeeTimes)
                .KeyColumn("AttendanceEmployeeDay")
                .Not.LazyLoad()
                .Inverse()
                .Cascade.AllDeleteOrphan()
                .BatchSize(365);
        }
    }
}
