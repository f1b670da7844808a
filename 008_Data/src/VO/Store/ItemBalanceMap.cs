/*
 * Maps ItemBalanceVO with a non-strict read-write cache, plain value columns and three many-to-one
 * links.
 */
using Data.Mapping;
using Data.VO.Store;
using NHibernate.Envers.Configuration.Attributes;
using System.Linq;

namespace Data.VO.Store
{
    public class ItemBalanceMap : EntityWithIdMapping<ItemBalanceVO>
    {
        public ItemBalanceMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.FirstBalance);
            Map(e => e.TotalPrice);
            Map(e => e.QuantityMinimum);
            Map(e => e.QuantityMaximum);
            Map(e => e.PurchaseDate);
            // Store is fetched eagerly with a join, so every loaded balance already carries its
            // store; Cascade.None means saving a balance never saves the store.
            References(x => x.Store, "Store").Cascade.None().Not.LazyLoad().Fetch.Join();
            References(x => x.Item, "Item").Cascade.None();
            // Invoice loads lazily, and merging a balance also merges its invoice.
            References(x => x.Invoice, "Invoice").LazyLoad().Cascade.Merge();

        }
    }
}
