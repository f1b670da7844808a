/*
 * Maps one employee's row of a salary run to its table, and Envers keeps its history. The row must
 * belong to a SalaryCalculationVO. It owns its calculated element items, which are saved and
 * deleted with it. It only links its once-off items, which stay owned by their voucher. The
 * constructor gives a new row empty lists and its own SalaryElementCalcEmployeeVO, so the row can
 * be filled before its first save.
 */
using System.Collections.Generic;
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Salary
{
    /// <summary>
    /// One employee's row in a salary run: the prorated element amounts, the once-off items paid
    /// and the totals.
    /// </summary>
    [Audited]
    public class SalaryCalcEmployeeVO : AppBaseEntity
    {
        public virtual decimal BasicSalary { get; set; }
        public virtual decimal AllowanceTotal { get; set; }
        public virtual decimal DeductionTotal { get; set; }
        public virtual decimal OnceOffAllowanceTotal { get; set; }
        public virtual decimal OnceOffDeductionTotal { get; set; }
        public virtual decimal NetSalaryTotal { get; set; }
        public virtual int WorkingDays { get; set; }
        public virtual string Note { get; set; }

        public virtual SalaryCalculationVO SalaryCalculation { get; set; }
        public virtual EmployeeVO Employee { get; set; }
        public virtual SalaryElementCalcEmployeeVO SalaryElementCalcEmployee { get; set; }
        public virtual IList<SalaryCalculatedElementItemVO> SalaryCalculatedElementItems { get; set; }
        public virtual IList<SalaryOnceOffItemVO> SalaryOnceOffItems { get; set; }

        /// <summary>
        /// New rows never start with null lists. Because the element reference cascades All, the
        /// SalaryElementCalcEmployeeVO created here is inserted with the row and deleted with it.
        /// </summary>
        public SalaryCalcEmployeeVO()
        {
            SalaryElementCalcEmployee = new SalaryElementCalcEmployeeVO();
            SalaryCalculatedElementItems = new List<SalaryCalculatedElementItemVO>();
            SalaryOnceOffItems = new List<SalaryOnceOffItemVO>();
        }
    }

    public class SalaryCalcEmployeeMap : EntityWithUserEditedMapping<SalaryCalcEmployeeVO>
    {
        public SalaryCalcEmployeeMap()
        {
            Cache.NonStrictReadWrite();
            // Each total keeps five decimals and up to fourteen integer digits, so 1234.5 is
            // stored as 1234.50000.
            Map(e => e.BasicSalary).Precision(19).Scale(5);
            Map(e => e.AllowanceTotal).Precision(19).Scale(5);
            Map(e => e.DeductionTotal).Precision(19).Scale(5);
            Map(e => e.OnceOffAllowanceTotal).Precision(19).Scale(5);
            Map(e => e.OnceOffDeductionTotal).Precision(19).Scale(5);
            Map(e => e.NetSalaryTotal).Precision(19).Scale(5);
            Map(e => e.WorkingDays);
            Map(e => e.Note).Length(750);
            // Every row must belong to a run, and the index serves loading the rows of one run.
            References(x => x.SalaryCalculation, "SalaryCalculation").Not.Nullable().Cascade.None().Index("SalaryCalcEmployee_SalaryCalculation");
            References(x => x.Employee, "Employee").Cascade.None().Index("SalaryCalcEmployee_Employee");
            References(x => x.SalaryElementCalcEmployee, "SalaryElementCalcEmployee").Cascade.All();
            // The list is Inverse, so each item's own SalaryCalcEmployee reference writes the key.
            // An item added here must also point back to this row. An item dropped from the list
            // is deleted on flush.
            HasMany(x => x.SalaryCalculatedElementItems)
                .KeyColumn("SalaryCalcEmployee")
                .Inverse()
                .Cascade.AllDeleteOrphan();
            // Once-off items belong to their voucher; the row only links them, and merging the run
            // (SalaryCalculationDAO saves it by Merge) saves their link and calculated flag.
            HasMany(x => x.SalaryOnceOffItems)
                .KeyColumn("SalaryCalcEmployee")
                .Inverse()
                .Cascade.Merge();
        }
    }
}
