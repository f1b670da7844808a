/*
 * Maps one employee line of a once-off voucher to its table with Envers history. The line must
 * belong to a SalaryOnceOffVO. A salary run row links it but does not own it. No reference
 * cascades, so saving a line never saves its voucher, employee, element or setting.
 */
using Data.Mapping;
using Data.VO.HR.HRCommon;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Salary
{
    /// <summary>
    /// One employee's line of a once-off voucher. SalaryCalcEmployee is set, and IsCalculated
    /// turned on, when a salary calculation pays it.
    /// </summary>
    [Audited]
    public class SalaryOnceOffItemVO : AppBaseEntity
    {
        public virtual decimal Amount { get; set; }
        /// <summary>
        /// Amount and Quantity both keep five decimals, so a fractional quantity such as 1.5 is
        /// stored exactly.
        /// </summary>
        public virtual decimal Quantity { get; set; }
        public virtual bool IsCalculated { get; set; }
        public virtual string Note { get; set; }

        public virtual SalaryOnceOffVO SalaryOnceOff { get; set; }
        public virtual HRDictionaryVO Element { get; set; }
        public virtual EmployeeVO Employee { get; set; }
        public virtual OnceOffCalculationSettingVO OnceOffCalculation { get; set; }
        public virtual SalaryCalcEmployeeVO SalaryCalcEmployee { get; set; }
    }

    public class SalaryOnceOffItemMap : EntityWithIdMapping<SalaryOnceOffItemVO>
    {
        public SalaryOnceOffItemMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Amount).Precision(19).Scale(5);
            Map(e => e.Quantity).Precision(19).Scale(5);
            Map(e => e.IsCalculated);
            Map(e => e.Note).Length(750);
            References(x => x.SalaryOnceOff, "SalaryOnceOff").Not.Nullable().Cascade.None().Index("SalaryOnceOffItem_SalaryOnceOff");
            References(x => x.Element, "Element").Cascade.None();
            References(x => x.Employee, "Employee").Cascade.None().Index("SalaryOnceOffItem_Employee");
            References(x => x.OnceOffCalculation, "OnceOffCalculation").Cascade.None();
            // This nullable column writes the key of the run row's inverse once-off list. It is
            // empty until a run pays the line.
            References(x => x.SalaryCalcEmployee, "SalaryCalcEmployee").Cascade.None();
        }
    }
}
