using System;
using System.Collections.Generic;
using System.Linq;
using Data.Mapping;
using Data.VO.Commons;
using Data.VO.HR.Vacation;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.HRCommon
{
    /// <summary>
    /// The end of an employee's service: submission, actual end and transaction dates.
    /// </summary>
    [Audited]
    public class EmployeeServiceEndVO : AppBaseEntity
    {
        /// <summary>
        /// Not mapped: the signature captured when the document is printed.
        /// </summary>
        public virtual SignatureBase SignatureBase { get; } = new SignatureBase();
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual DateTime SubmissionDate { get; set; }
        public virtual DateTime ActualServiceEndDate { get; set; }
        public virtual DateTime TransactionDate { get; set; }
        public virtual string Note { get; set; }
        /// <summary>
        /// The end-of-service amount.
        /// </summary>
        public virtual decimal Amount { get; set; }
        /// <summary>
        /// Days from the joining date to the end of service.
        /// </summary>
        public virtual decimal WorkingDays { get; set; }

        public virtual EmployeeVO Employee { get; set; }
        /// <summary>
        /// The end-of-service calculation rule whose equation gives the amount.
        /// </summary>
        public virtual OnceOffCalculationSettingVO StatusOnceOffCalculation { get; set; }
        public virtual IList<ConditionVO> Conditions { get; set; }

        /// <summary>
        /// Not mapped: the orders of vacations deducted from the end of service, loaded for the
        /// screen.
        /// </summary>
        public virtual IList<VacationOrderVO> DeductedVacationOrders { get; set; }

        /// <summary>
        /// The days of the loaded deducted vacation orders; 0 when none are loaded.
        /// </summary>
        public virtual decimal DeductedVacationDays
        {
            get
            {
                if (DeductedVacationOrders == null)
                {
                    return 0;
                }
                return DeductedVacationOrders.Sum(o => o.VacationDays);
            }
        }

        /// <summary>
        /// The working days left after the deducted vacations, e.g. 1000 working days and 30
        /// deducted give 970.
        /// </summary>
        public virtual decimal WorkingDaysBalance => WorkingDays - DeductedVacationDays;

        public EmployeeServiceEndVO()
        {
            Conditions = new List<ConditionVO>();
        }
    }

    public class EmployeeServiceEndMap : EntityWithNameMapping<EmployeeServiceEndVO>
    {
        public EmployeeServiceEndMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number).Index("EmployeeServiceEnd_Number");
            Map(e => e.SubmissionDate);
            Map(e => e.ActualServiceEndDate);
            Map(e => e.TransactionDate);
            Map(e => e.Note).Length(750);
            Map(e => e.Amount).Precision(19).Scale(5);
            Map(e => e.WorkingDays).Precision(19).Scale(5);
            References(x => x.Employee, "Employee").Not.Nullable().Cascade.None();
            References(x => x.StatusOnceOffCalculation, "StatusOnceOffCalculation").Cascade.None();
            // The conditions are written for this record and go with it.
            HasMany(x => x.Conditions)
                .KeyColumn("EmployeeServiceEnd")
                .Inverse()
                .Cascade.All();
        }
    }
}
