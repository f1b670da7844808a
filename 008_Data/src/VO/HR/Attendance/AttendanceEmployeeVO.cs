/*
 * Links one employee to an attendance employee year and is audited through Envers. The mapping
 * requires both references, indexes each one and cascades to neither.
 */
using System;
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Attendance
{
    [Audited]
    public class AttendanceEmployeeVO : AppBaseEntity
    {
        public virtual EmployeeVO Employee { get; set; }
        public virtual AttendanceEmployeeYearVO AttendanceEmployeeYear { get; set; }
    }

    public class AttendanceEmployeeMap : EntityWithIdMapping<AttendanceEmployeeVO>
    {
        public AttendanceEmployeeMap()
        {
            Cache.NonStrictReadWrite();

            // Each foreign key has its own index, so rows can be found by year or by employee.
            References(x => x.AttendanceEmployeeYear, "AttendanceEmployeeYear").Not.Nullable().Cascade.None().Index("AttendanceEmployee_AttendanceEmployeeYear");
            References(x => x.Employee, "Employee").Not.Nullable().Cascade.None().Index("AttendanceEmployee_Employee");
        }
    }

}
