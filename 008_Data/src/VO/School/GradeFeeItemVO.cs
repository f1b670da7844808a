/*
 * Describes one priced item row of a fee set and maps it. The row needs its parent GradeFee, which
 * saves, orders and deletes the row through its own list.
 */
using Data.Mapping;
using Data.VO.Accounts;
using Data.VO.Store;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.School
{
    [Audited]
    public class GradeFeeItemVO : AppBaseEntity
    {
        public virtual int ItemSequence { get; set; }
        public virtual decimal Quantity { get; set; } = 1;
        public virtual decimal ItemPrice { get; set; }
        public virtual string Note { get; set; }
        public virtual ItemVO Item { get; set; }
        public virtual CostCenterVO CostCenter { get; set; }
        public virtual GradeFeeVO GradeFee { get; set; }
    }

    public class GradeFeeItemMap : EntityWithIdMapping<GradeFeeItemVO>
    {
        public GradeFeeItemMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.ItemSequence);
            Map(e => e.Quantity);
            Map(e => e.ItemPrice);
            Map(e => e.Note);
            References(x => x.Item, "Item").Cascade.None().Not.LazyLoad();
            References(x => x.CostCenter, "CostCenter").Cascade.None().Not.LazyLoad();
            // Not nullable, so a row can't be saved without its fee set. Unlike Item and
            // CostCenter, it is not loaded eagerly.
            References(x => x.GradeFee, "GradeFee").Cascade.None().Not.Nullable();
        }
    }
}
