/*
 * Groups employees under a numbered, coded attendance record with an optional department, and owns
 * that group's employee links and daily attendance rows. Both collections load eagerly with the
 * parent. They are inverse, so each child row sets its own AttendanceEmployeeYear key, and
 * removing a child from a list deletes it. EmployeesName builds a display string from the linked
 * employees.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Attendance
{
    [Audited]
    public class AttendanceEmployeeYearVO : AppBaseEntity
    {
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }

        public virtual AttendanceYearVO AttendanceYear { get; set; }
        public virtual HRDictionaryVO Department { get; set; }

        public virtual IList<AttendanceEmployeeVO> AttendanceEmployees { get; set; }
        public virtual IList<AttendanceEmployeeDayVO> AttendanceEmployeeDays { get; set; }

        /// <summary>
        /// Appends each employee name followed by ", ", so employees A and B give "A, B, " with a
        /// trailing separator. A null or empty list gives an empty string.
        /// </summary>
        public virtual string EmployeesName
        {
            get
            {
                var res = new StringBuilder();

                if ((AttendanceEmployees != null) && (AttendanceEmployees.Count > 0))
                {
                    for (var i = 0; i < AttendanceEmployees.Count; i++)
                    {
                        res.Append(AttendanceEmployees[i].Employee.Name + ", ");
                    }
                }
                return res.ToString();
            }
        }
    }

    public class AttendanceEmployeeYearMap : EntityWithIdMapping<AttendanceEmployeeYearVO>
    {
        public AttendanceEmployeeYearMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number);
            References(x => x.AttendanceYear, "AttendanceYear").Not.Nullable().Cascade.None().Index("AttendanceEmployeeYear_AttendanceYear");
            References(x => x.Department, "Department").Not.LazyLoad().Cascade.None();
            // Days are fetched in batches of 365 * 3 = 1095 and ordered by the
            // AttendanceEmployeeDate column. Not.KeyUpdate means a day's key column is never
            // rewritten by an update, so a day cannot move to another year that way.
            HasMany(e => e.AttendanceEmployeeDays)
                .KeyColumn("AttendanceEmployeeYear")
                .Not.LazyLoad()
                .Inverse()
                .Not.KeyNullable()
                .Not.KeyUpdate()
                .Cascade.AllDeleteOrphan()
                .BatchSize(365 * 3)
                .OrderBy("AttendanceEmployeeDate");

            HasMany(x => x.AttendanceEmployees)
                .KeyColumn("AttendanceEmployeeYear")
                .Not.LazyLoad()
                .Inverse()
                .Not.KeyNullable()
                .Not.KeyUpdate()
                .Cascade.AllDeleteOrphan()
                .BatchSize(25);
        }
    }
}
