/*
 * Has no mapping class and no audit attribute, so NHibernate neither stores nor tracks it, and
 * callers fill its properties themselves. The report kind's display text comes from LocalResources
 * through its description key.
 */
using Data.DAO.Commons;
using Data.VO.Resources;

namespace Data.VO.HR.Salary
{
    /// <summary>
    /// One line of the monthly salary report: an element or once-off amount of one employee in
    /// one salary run. Built from query rows, never stored.
    /// </summary>
    public class SalaryMonthlyReportVO : AppBaseEntity
    {
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum ReportElementKinds
        {
            [DescriptionResourceKey("ELEMENT_ALLOWANCE")]
            ELEMENT_ALLOWANCE = 0,
            [DescriptionResourceKey("ELEMENT_DEDUCTION")]
            ELEMENT_DEDUCTION = 1,
            [DescriptionResourceKey("ONCE_OFF_ALLOWANCE")]
            ONCE_OFF_ALLOWANCE = 2,
            [DescriptionResourceKey("ONCE_OFF_DEDUCTION")]
            ONCE_OFF_DEDUCTION = 3,
        }

        public virtual decimal Amount { get; set; }
        public virtual string Note { get; set; }
        public virtual ReportElementKinds ReportElementKind { get; set; }
        /// <summary>
        /// This is computed on each read and has no column behind it.
        /// </summary>
        public virtual string ReportElementKindDescription => ReportElementKind.GetDescriptionResource();
        public virtual SalaryOnceOffVO.Kinds SalaryOnceOffKinds { get; set; }

        public virtual SalaryCalculationVO SalaryCalculation { get; set; }
        public virtual SalaryElementItemVO SalaryElementItem { get; set; }
        public virtual SalaryOnceOffItemVO SalaryOnceOffItem { get; set; }
        public virtual HRDictionaryVO Element { get; set; }
        public virtual EmployeeVO Employee { get; set; }
    }
}
