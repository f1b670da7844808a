/*
 * Records, per bus and subscription kind, the store item charged with its quantity and price, and
 * maps it for NHibernate with Envers auditing and second-level caching.
 */
using Data.Mapping;
using Data.VO.Store;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.School
{
    /// <summary>
    /// The fee item a bus charges for one subscription kind.
    /// </summary>
    [Audited]
    public class BusFeeVO : AppBaseEntity
    {
        public virtual EnrollmentManagementVO.BusSubscriptions BusSubscription { get; set; }
        /// <summary>
        /// New fees charge one unit unless set otherwise.
        /// </summary>
        public virtual decimal Quantity { get; set; } = 1;
        public virtual decimal ItemPrice { get; set; }
        public virtual ItemVO Item { get; set; }
        public virtual BusVO Bus { get; set; }
    }

    public class BusFeeMap : EntityWithIdMapping<BusFeeVO>
    {
        public BusFeeMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.BusSubscription);
            Map(e => e.Quantity);
            Map(e => e.ItemPrice);
            // The item loads eagerly with the fee, and saving or deleting a fee never cascades to
            // its item.
            References(x => x.Item, "Item").Cascade.None().Not.LazyLoad();
            // Every fee must belong to a bus.
            References(x => x.Bus, "Bus").Cascade.None().Not.Nullable();
        }
    }
}
