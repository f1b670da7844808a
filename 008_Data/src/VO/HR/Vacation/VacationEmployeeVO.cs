/*
 * Maps a vacation calculation header with Envers history. The header names one required vacation
 * type and a scope through Department, Employee and CalcAllEmployees. It owns its
 * VacationEmployeeDetailVO rows, which are saved with it and deleted with it or when dropped from
 * the list.
 */
using System;
using System.Collections.Generic;
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Vacation
{
    /// <summary>
    /// A vacation calculation: the days of one vacation type earned up to CalculateTo, with a
    /// detail row per employee.
    /// </summary>
    [Audited]
    public class VacationEmployeeVO : AppBaseEntity
    {
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual DateTime CalculationDate { get; set; }
        public virtual DateTime CalculateTo { get; set; }
        public virtual string Note { get; set; }
        public virtual bool CalcAllEmployees { get; set; }

        public virtual VacationVO Vacation { get; set; }
        public virtual HRDictionaryVO Department { get; set; }
        public virtual EmployeeVO Employee { get; set; }
        public virtual IList<VacationEmployeeDetailVO> VacationEmployeeDetails { get; set; }

        /// <summary>
        /// New calculations start with an empty detail list instead of null.
        /// </summary>
        public VacationEmployeeVO()
        {
            VacationEmployeeDetails = new List<VacationEmployeeDetailVO>();
        }
    }

    public class VacationEmployeeMap : EntityWithNameAndUserEditedMapping<VacationEmployeeVO>
    {
        public VacationEmployeeMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.CalculationDate);
            Map(e => e.CalculateTo);
            Map(e => e.Note).Length(750);
            Map(e => e.CalcAllEmployees);
            // Every calculation must name a vacation type. Department and employee may be left
            // empty.
            References(x => x.Vacation, "Vacation").Not.Nullable().Cascade.None();
            References(x => x.Department, "Department").Cascade.None();
            References(x => x.Employee, "Employee").Cascade.None();
            // The list is Inverse, so each detail's own VacationEmployee reference writes the key.
            // Adding a detail to the list alone does not link it.
            HasMany(x => x.VacationEmployeeDetails)
                .KeyColumn("VacationEmployee")
                .Inverse()
                .Cascade.AllDeleteOrphan();
        }
    }
}
