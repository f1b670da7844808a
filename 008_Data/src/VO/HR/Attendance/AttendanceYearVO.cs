/*
 * Represents one attendance year, identified by number, code and calendar year, which owns its
 * attendance days. The days collection loads eagerly and is inverse, so each day sets its own
 * AttendanceYear key. Days removed from the list are deleted.
 */
using System;
using System.Collections.Generic;
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Attendance
{
    [Audited]
    public class AttendanceYearVO : AppBaseEntity
    {
        public virtual int Number { get; set; }
        public virtual string Code { get; set; }
        public virtual int Year { get; set; }
        public virtual string Note { get; set; }
        public virtual IList<AttendanceDayVO> AttendanceDays { get; set; }
    }

    public class AttendanceYearMap : EntityWithNameMapping<AttendanceYearVO>
    {
        public AttendanceYearMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number);
            // Year is indexed as AttendanceYear_Year, so lookups by year can use the index.
            Map(e => e.Year).Index("AttendanceYear_Year");
            Map(e => e.Note);
            // Days are fetched in batches of 365 and ordered by the AttendanceDate column.
            HasMany(e => e.AttendanceDays)
                .KeyColumn("AttendanceYear").Not.LazyLoad().Inverse().Not.KeyNullable().Not.KeyUpdate().Cascade.AllDeleteOrphan().BatchSize(365).OrderBy("AttendanceDate");
        }
    }
}
