/*
 * Maps one calculated element line to its table. The line is owned by a SalaryCalcEmployeeVO,
 * which saves and deletes it through its cascading list. It points at the SalaryElementItemVO it
 * was worked from, and that reference does not cascade.
 */
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Salary
{
    /// <summary>
    /// The prorated amount of one salary element item in a salary run row.
    /// </summary>
    [Audited]
    public class SalaryCalculatedElementItemVO : AppBaseEntity
    {
        public virtual decimal Amount { get; set; }
        public virtual string Note { get; set; }

        public virtual SalaryCalcEmployeeVO SalaryCalcEmployee { get; set; }
        public virtual SalaryElementItemVO SalaryElementItem { get; set; }
    }

    public class SalaryCalculatedElementItemMap : EntityWithIdMapping<SalaryCalculatedElementItemVO>
    {
        public SalaryCalculatedElementItemMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Amount).Precision(19).Scale(5);
            Map(e => e.Note).Length(750);
            // This not-null reference writes the key of the parent's inverse list, so it must be
            // set before the line is saved.
            References(x => x.SalaryCalcEmployee, "SalaryCalcEmployee").Not.Nullable().Cascade.None().Index("SalaryCalculatedElementItem_SalaryCalcEmployee");
            References(x => x.SalaryElementItem, "SalaryElementItem").Cascade.None();
        }
    }
}
