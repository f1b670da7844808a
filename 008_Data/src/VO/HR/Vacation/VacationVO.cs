/*
 * Defines a vacation type and maps it with Envers history. Four enums set the kind, how days are
 * earned, whether the vacation is left out of salary calculation, and whether it is deducted from
 * end of service. Only the kind has a computed display text. The once-off setting and element are
 * optional references that cascade nothing.
 */
using Data.DAO.Commons;
using Data.Mapping;
using Data.VO.HR.HRCommon;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Vacation
{
    /// <summary>
    /// A vacation type: VacationDays earned per ForYears of service, how it is earned and how it
    /// affects salary and end of service.
    /// </summary>
    [Audited]
    public class VacationVO : AppBaseEntity
    {
        /// <summary>
        /// Each enum's display text comes from LocalResources through the key on its member.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum VacationKinds
        {
            [DescriptionResourceKey("Regular")]
            Regular = 0,
            [DescriptionResourceKey("Paid")]
            Paid = 1,
        }

        /// <summary>
        /// SalaryDue: earned day by day with the salary; OneTime: granted at once.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum CalculationKinds
        {
            [DescriptionResourceKey("SalaryDue")]
            SalaryDue = 0,
            [DescriptionResourceKey("OneTime")]
            OneTime = 1,
        }

        [DescriptionResourceClass(typeof(LocalResources))]
        public enum SalaryEffects
        {
            [DescriptionResourceKey("None")]
            None = 0,
            [DescriptionResourceKey("ExcludeFromCalculation")]
            ExcludeFromCalculation = 1,
        }

        [DescriptionResourceClass(typeof(LocalResources))]
        public enum EndOfServiceEffects
        {
            [DescriptionResourceKey("None")]
            None = 0,
            [DescriptionResourceKey("DeductFromEndOfService")]
            DeductFromEndOfService = 1,
        }

        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual string Note { get; set; }
        public virtual VacationKinds VacationKind { get; set; }
        public virtual string VacationKindDescription => VacationKind.GetDescriptionResource();
        public virtual CalculationKinds CalculationKind { get; set; }
        public virtual SalaryEffects SalaryEffect { get; set; }
        public virtual EndOfServiceEffects EndOfServiceEffect { get; set; }
        /// <summary>
        /// The entitlement is VacationDays per ForYears years of service. For example, 30 with
        /// ForYears 1 gives 30 a year, and 45 with ForYears 3 gives 15 a year.
        /// </summary>
        public virtual decimal VacationDays { get; set; }
        /// <summary>
        /// New types default to one year. Loaded types take the stored value.
        /// </summary>
        public virtual int ForYears { get; set; } = 1;

        public virtual OnceOffCalculationSettingVO OnceOffCalculation { get; set; }
        public virtual HRDictionaryVO OnceOffElement { get; set; }
    }

    public class VacationMap : EntityWithNameMapping<VacationVO>
    {
        public VacationMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.Note).Length(750);
            Map(e => e.VacationKind);
            Map(e => e.CalculationKind);
            Map(e => e.SalaryEffect);
            Map(e => e.EndOfServiceEffect);
            // Five decimals allow fractional entitlements such as 21.5 days.
            Map(e => e.VacationDays).Precision(19).Scale(5);
            Map(e => e.ForYears);
            References(x => x.OnceOffCalculation, "OnceOffCalculation").Cascade.None();
            References(x => x.OnceOffElement, "OnceOffElement").Cascade.None();
        }
    }
}
