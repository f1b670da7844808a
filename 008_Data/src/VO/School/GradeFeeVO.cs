/*
 * Describes a fee set, either a class fee template or a price plan, and maps it with Envers
 * auditing. The set owns its item rows: they are saved, ordered and deleted through GradeFeeItems.
 */
using Data.Mapping;
using Data.VO.Accounts;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;
using System.Collections.Generic;

namespace Data.VO.School
{
    /// <summary>
    /// A fee set of one kind: a class (grade) fee template or a customer's price plan, with its
    /// item rows.
    /// </summary>
    [Audited]
    public class GradeFeeVO : AppBaseEntity
    {
        /// <summary>
        /// GradeFee and PricePlan are aliases of Class (0) and Fee (1), so they add no values.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Kinds
        {
            [DescriptionResourceKey("GradeFeeVO_Kinds_Class")]
            Class = 0,
            [DescriptionResourceKey("GradeFeeVO_Kinds_Fee")]
            Fee = 1,
            GradeFee = Class,
            PricePlan = Fee
        }
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual Kinds Kind { get; set; }
        public virtual string Note { get; set; }
        public virtual CustomerSupplierVO Grade { get; set; }
        public virtual IList<GradeFeeItemVO> GradeFeeItems { get; set; } = new List<GradeFeeItemVO>();
    }

    public class GradeFeeMap : EntityWithNameMapping<GradeFeeVO>
    {
        public GradeFeeMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.Kind);
            Map(e => e.Note);
            References(x => x.Grade, "Grade").Cascade.None().Not.LazyLoad();
            // Rows come back sorted by ItemSequence. Their GradeFee key can't be null or move to
            // another set, and a row removed from the list is deleted. The rows of up to 25 sets
            // load together.
            HasMany(e => e.GradeFeeItems)
                .KeyColumn("GradeFee")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .Not.KeyNullable()
                .Not.KeyUpdate()
                .OrderBy("ItemSequence")
                .BatchSize(25);
        }
    }
}
