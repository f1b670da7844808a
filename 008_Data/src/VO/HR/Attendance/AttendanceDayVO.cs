/*
 * Holds one day of an attendance year with its kind and its time slots, and maps it so the slots
 * are stored and removed through the day.
 */
using System;
using System.Collections.Generic;
using Data.DAO.Commons;
using Data.Mapping;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Attendance
{
    /// <summary>
    /// One calendar day of an attendance year: its kind and its scheduled time slots.
    /// </summary>
    [Audited]
    public class AttendanceDayVO : AppBaseEntity
    {
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Kinds
        {
            [DescriptionResourceKey("Working")]
            Working = 0,
            [DescriptionResourceKey("OfficalHoliday")]
            OfficalHoliday = 1,
            [DescriptionResourceKey("ExceptionalHoliday")]
            ExceptionalHoliday = 2,
            [DescriptionResourceKey("Paid")]
            Paid = 3,
        }

        /// <summary>
        /// MonthNumber and DayOfWeek are stored as given; nothing here derives them from
        /// AttendanceDate, so whoever sets the date must set them to match.
        /// </summary>
        public virtual int MonthNumber { get; set; }
        public virtual DateTime AttendanceDate { get; set; }
        public virtual DayOfWeek DayOfWeek { get; set; }
        public virtual Kinds Kind { get; set; }
        /// <summary>
        /// Not mapped: read again from Kind on every access.
        /// </summary>
        public virtual string KindDescription => Kind.GetDescriptionResource();

        public virtual AttendanceYearVO AttendanceYear { get; set; }
        public virtual IList<AttendanceTimeVO> AttendanceTimes { get; set; }

        public AttendanceDayVO()
        {
            AttendanceTimes = new List<AttendanceTimeVO>();
        }
    }

    public class AttendanceDayMap : EntityWithNameMapping<AttendanceDayVO>
    {
        public AttendanceDayMap()
        {
            // Rows are kept in the second-level cache without locking, so a change made in another
            // session may be seen late.
            Cache.NonStrictReadWrite();
            Map(e => e.MonthNumber);
            Map(e => e.AttendanceDate);
            Map(e => e.DayOfWeek);
            Map(e => e.Kind);
            // Every day must belong to a year, and the index serves reading a year's days. When a
            // year's days load, their slot lists are fetched in batches of up to 365.
            References(x => x.AttendanceYear, "AttendanceYear").Not.Nullable().Cascade.None().Index("AttendanceDay_AttendanceYear");
            // The slots belong to the day: saved with it, and removed from the list means deleted.
            HasMany(x => x.AttendanceTimes)
                .KeyColumn("AttendanceDay")
                .Not.LazyLoad()
                .Inverse()
                .Cascade.AllDeleteOrphan()
                .BatchSize(365);
        }
    }
}
