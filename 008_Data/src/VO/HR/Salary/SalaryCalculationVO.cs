/*
 * Maps a salary run header to its table, and Envers keeps its history. Branch, Department,
 * Employee and CalcAllEmployees name the run's scope, and two flags can leave out once-off
 * allowances or deductions. The run-level totals have the same names and decimal shape as the
 * totals on each SalaryCalcEmployeeVO. The employee rows and the entry voucher are saved and
 * deleted with the run.
 */
using System;
using System.Collections.Generic;
using Data.Mapping;
using Data.VO.Accounts;
using Data.VO.Commons;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Salary
{
    /// <summary>
    /// One salary run for a month: a row per employee, the run totals and the journal voucher
    /// that posts them.
    /// </summary>
    [Audited]
    public class SalaryCalculationVO : AppBaseEntity
    {
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual DateTime SalaryMonth { get; set; }
        public virtual DateTime CalcDate { get; set; }
        public virtual string Note { get; set; }
        public virtual bool CalcAllEmployees { get; set; }
        public virtual bool IgnorOnceOffAllowance { get; set; }
        public virtual bool IgnorOnceOffDeduction { get; set; }

        public virtual decimal BasicSalaryTotal { get; set; }
        public virtual decimal AllowanceTotal { get; set; }
        public virtual decimal DeductionTotal { get; set; }
        public virtual decimal OnceOffAllowanceTotal { get; set; }
        public virtual decimal OnceOffDeductionTotal { get; set; }
        public virtual decimal NetSalaryTotal { get; set; }
        public virtual int EmployeeCount { get; set; }

        public virtual BranchVO Branch { get; set; }
        public virtual HRDictionaryVO Department { get; set; }
        public virtual EmployeeVO Employee { get; set; }
        public virtual VoucherVO EntryVoucher { get; set; }
        public virtual IList<SalaryCalcEmployeeVO> SalaryCalcEmployees { get; set; }

        /// <summary>
        /// New runs start with an empty row list instead of null, so rows can be added before the
        /// first save.
        /// </summary>
        public SalaryCalculationVO()
        {
            SalaryCalcEmployees = new List<SalaryCalcEmployeeVO>();
        }
    }

    public class SalaryCalculationMap : EntityWithNameAndUserEditedMapping<SalaryCalculationVO>
    {
        public SalaryCalculationMap()
        {
            Cache.NonStrictReadWrite();
            // Code and SalaryMonth are indexed for lookups. Neither is unique, so two runs may
            // share a code or a month.
            Map(e => e.Code).Index("SalaryCalculation_Code");
            Map(e => e.Number);
            Map(e => e.SalaryMonth).Index("SalaryCalculation_SalaryMonth");
            Map(e => e.CalcDate);
            Map(e => e.Note).Length(750);
            Map(e => e.CalcAllEmployees);
            Map(e => e.IgnorOnceOffAllowance);
            Map(e => e.IgnorOnceOffDeduction);
            // Run totals keep five decimals in a 19-digit column, the same as the row totals.
            Map(e => e.BasicSalaryTotal).Precision(19).Scale(5);
            Map(e => e.AllowanceTotal).Precision(19).Scale(5);
            Map(e => e.DeductionTotal).Precision(19).Scale(5);
            Map(e => e.OnceOffAllowanceTotal).Precision(19).Scale(5);
            Map(e => e.OnceOffDeductionTotal).Precision(19).Scale(5);
            Map(e => e.NetSalaryTotal).Precision(19).Scale(5);
            Map(e => e.EmployeeCount);
            References(x => x.Branch, "Branch").Cascade.None();
            References(x => x.Department, "Department").Cascade.None();
            References(x => x.Employee, "Employee").Cascade.None();
            // The voucher is built by the run and saved with it.
            References(x => x.EntryVoucher, "EntryVoucher").Cascade.All();
            // The list is Inverse, and each row's not-null SalaryCalculation reference writes the
            // key, so every row added here must point back to this run. Rows dropped from the list
            // are deleted on flush.
            HasMany(x => x.SalaryCalcEmployees)
                .KeyColumn("SalaryCalculation")
                .Inverse()
                .Cascade.AllDeleteOrphan();
        }
    }
}
