using System;
using System.Collections.Generic;
using Data.DAO.Commons;
using Data.Mapping;
using Data.VO.Commons;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.Salary
{
    /// <summary>
    /// A once-off allowance or deduction voucher; its items name the employees and amounts and
    /// are paid by the first salary calculation on or after EffectiveDate.
    /// </summary>
    [Audited]
    public class SalaryOnceOffVO : AppBaseEntity
    {
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Kinds
        {
            [DescriptionResourceKey("OnceOffAllowance")]
            OnceOffAllowance = 0,
            [DescriptionResourceKey("OnceOffDeduction")]
            OnceOffDeduction = 1,
            // Other spellings the callers use for the same two kinds.
            Allowance = OnceOffAllowance,
            ALLOWANCE = OnceOffAllowance,
            AllowanceOnceOff = OnceOffAllowance,
            Addiction = OnceOffAllowance,
            Deduction = OnceOffDeduction,
            DEDUCTION = OnceOffDeduction,
            DeductionOnceOff = OnceOffDeduction,
        }

        /// <summary>
        /// Not mapped: the signature captured when the document is printed.
        /// </summary>
        public virtual SignatureBase SignatureBase { get; } = new SignatureBase();
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual DateTime OnceOffDate { get; set; }
        public virtual DateTime EffectiveDate { get; set; }
        public virtual string Note { get; set; }
        public virtual Kinds Kind { get; set; }
        public virtual string KindDescription => Kind.GetDescriptionResource();

        /// <summary>
        /// Not mapped: the item total and the percentage of items calculated, filled by searches.
        /// </summary>
        public virtual decimal Total { get; set; }
        public virtual decimal IsCalculatedPercentage { get; set; }
        /// <summary>
        /// Shared by the vouchers made together by one multiple entry, so they can be edited
        /// together.
        /// </summary>
        public virtual string MultiEntryCode { get; set; }

        public virtual BranchVO Branch { get; set; }
        public virtual IList<SalaryOnceOffItemVO> SalaryOnceOffItems { get; set; }

        public SalaryOnceOffVO()
        {
            SalaryOnceOffItems = new List<SalaryOnceOffItemVO>();
        }
    }

    public class SalaryOnceOffMap : EntityWithNameAndUserEditedMapping<SalaryOnceOffVO>
    {
        public SalaryOnceOffMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code).Index("SalaryOnceOff_Code");
            Map(e => e.Number);
            Map(e => e.OnceOffDate);
            Map(e => e.EffectiveDate);
            Map(e => e.Note).Length(750);
            Map(e => e.Kind);
            Map(e => e.MultiEntryCode);
            References(x => x.Branch, "Branch").Cascade.None();
            HasMany(x => x.SalaryOnceOffItems)
                .KeyColumn("SalaryOnceOff")
                .Inverse()
                .Cascade.AllDeleteOrphan();
        }
    }
}
