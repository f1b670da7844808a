/*
 * Maps a vacation redemption with Envers history. The employee and vacation type are required. The
 * optional once-off setting and element describe the allowance that may be raised for the paid
 * days. An attached SalaryOnceOffVO is saved and updated along with the redemption, but deleting
 * the redemption leaves it in place.
 */
using System;
using Data.Mapping;
using Data.VO.HR.HRCommon;
using Data.VO.HR.Salary;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Vacation
{
    /// <summary>
    /// Vacation days paid out instead of taken, optionally as a once-off salary allowance.
    /// </summary>
    [Audited]
    public class VacationRedemptionVO : AppBaseEntity
    {
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual DateTime OrderDate { get; set; }
        /// <summary>
        /// VacationDays, Balance and Remaining keep five decimals, so half days such as 2.5 are
        /// stored exactly.
        /// </summary>
        public virtual decimal VacationDays { get; set; }
        public virtual decimal Balance { get; set; }
        public virtual decimal Remaining { get; set; }
        public virtual string Note { get; set; }
        public virtual string ReturnNote { get; set; }
        public virtual bool CreateSalaryOnceOffAllowance { get; set; }

        public virtual EmployeeVO Employee { get; set; }
        public virtual VacationVO Vacation { get; set; }
        public virtual OnceOffCalculationSettingVO OnceOffCalculation { get; set; }
        public virtual HRDictionaryVO OnceOffElement { get; set; }
        public virtual SalaryOnceOffVO SalaryOnceOff { get; set; }
    }

    public class VacationRedemptionMap : EntityWithNameAndUserEditedMapping<VacationRedemptionVO>
    {
        public VacationRedemptionMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.OrderDate);
            Map(e => e.VacationDays).Precision(19).Scale(5);
            Map(e => e.Balance).Precision(19).Scale(5);
            Map(e => e.Remaining).Precision(19).Scale(5);
            Map(e => e.Note).Length(750);
            Map(e => e.ReturnNote).Length(750);
            Map(e => e.CreateSalaryOnceOffAllowance);
            References(x => x.Employee, "Employee").Not.Nullable().Cascade.None();
            References(x => x.Vacation, "Vacation").Not.Nullable().Cascade.None();
            References(x => x.OnceOffCalculation, "OnceOffCalculation").Cascade.None();
            References(x => x.OnceOffElement, "OnceOffElement").Cascade.None();
            // The allowance voucher made for the redemption is saved with it.
            References(x => x.SalaryOnceOff, "SalaryOnceOff").Cascade.SaveUpdate();
        }
    }
}
