/*
 * Maps one employee's earned-vacation line of a vacation calculation to its table with Envers
 * history. The line is owned by a VacationEmployeeVO, which saves and deletes it through its
 * cascading list. Both references are required.
 */
using System;
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Vacation
{
    /// <summary>
    /// The vacation days one employee earned from CalculateFrom to CalculateTo in a vacation
    /// calculation.
    /// </summary>
    [Audited]
    public class VacationEmployeeDetailVO : AppBaseEntity
    {
        public virtual DateTime CalculateFrom { get; set; }
        public virtual DateTime CalculateTo { get; set; }
        public virtual int CalculationDays { get; set; }
        public virtual decimal VacationDaysPerDay { get; set; }
        public virtual decimal VacationDays { get; set; }

        public virtual EmployeeVO Employee { get; set; }
        public virtual VacationEmployeeVO VacationEmployee { get; set; }
    }

    public class VacationEmployeeDetailMap : EntityWithIdMapping<VacationEmployeeDetailVO>
    {
        public VacationEmployeeDetailMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.CalculateFrom);
            Map(e => e.CalculateTo);
            Map(e => e.CalculationDays);
            // The per-day rate keeps eight decimals while VacationDays keeps five. A small rate
            // such as 0.08219178 is stored whole instead of being cut to 0.08219.
            Map(e => e.VacationDaysPerDay).Precision(19).Scale(8);
            Map(e => e.VacationDays).Precision(19).Scale(5);
            References(x => x.Employee, "Employee").Not.Nullable().Cascade.None().Index("VacationEmployeeDetail_Employee");
            // This not-null reference writes the key of the parent's inverse list, so it must be
            // set before the line is saved.
            References(x => x.VacationEmployee, "VacationEmployee").Not.Nullable().Cascade.None().Index("VacationEmployeeDetail_VacationEmployee");
        }
    }
}
