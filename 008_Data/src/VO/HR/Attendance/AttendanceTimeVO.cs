/*
 * Stores one login/logout pair for a general attendance day. It reuses the log type enum of the
 * employee time entity, so both share values and labels. Each time requires an AttendanceDayVO,
 * indexed as AttendanceDay_Time, and saving a time never cascades to the day. LogTypeDescription
 * is computed and not mapped.
 */
using System;
using Data.DAO.Commons;
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Attendance
{
    [Audited]
    public class AttendanceTimeVO : AppBaseEntity
    {
        public virtual DateTime LogIn { get; set; }
        public virtual DateTime LogOut { get; set; }
        public virtual AttendanceEmployeeTimeVO.LogTypes LogType { get; set; }
        public virtual string LogTypeDescription => LogType.GetDescriptionResource();

        public virtual AttendanceDayVO AttendanceDay { get; set; }

    }

    public class AttendanceTimeMap : EntityWithIdMapping<AttendanceTimeVO>
    {
        public AttendanceTimeMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.LogIn);
            Map(e => e.LogOut);
            Map(e => e.LogType);
            References(x => x.AttendanceDay, "AttendanceDay").Not.Nullable().Cascade.None().Index("AttendanceDay_Time");
        }
    }
}
