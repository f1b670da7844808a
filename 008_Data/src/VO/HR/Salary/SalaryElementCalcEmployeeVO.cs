using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Salary
{
    /// <summary>
    /// Which salary element (and, for a month split by a new element, which previous one) a
    /// salary run row was calculated from.
    /// </summary>
    [Audited]
    public class SalaryElementCalcEmployeeVO : AppBaseEntity
    {
        public virtual SalaryElementVO SalaryElement { get; set; }
        public virtual SalaryElementVO SalaryElementPrevious { get; set; }
        public virtual SalaryCalcEmployeeVO SalaryCalcEmployee { get; set; }
    }

    public class SalaryElementCalcEmployeeMap : EntityWithIdMapping<SalaryElementCalcEmployeeVO>
    {
        public SalaryElementCalcEmployeeMap()
        {
            Cache.NonStrictReadWrite();
            References(x => x.SalaryElement, "SalaryElement").Cascade.None();
            References(x => x.SalaryElementPrevious, "SalaryElementPrevious").Cascade.None();
            References(x => x.SalaryCalcEmployee, "SalaryCalcEmployee").Cascade.None();
        }
    }
}
