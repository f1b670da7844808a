/*
 * Maps ItemSpecialOfferVO with a non-strict read-write cache, its price and discount columns, and
 * two required item links.
 */
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;
using System;
using System.Linq;

namespace Data.VO.Store
{
    public class ItemSpecialOfferMap : EntityWithIdMapping<ItemSpecialOfferVO>
    {
        public ItemSpecialOfferMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Discount);
            Map(e => e.DiscountedMoney);
            Map(e => e.Quantity);
            Map(e => e.SalePrice);
            Map(e => e.SalePriceKind);
            // Both item links are required and joined, so one query returns an offer with its
            // parent and special items.
            References(e => e.ItemParent, "ItemParent").Not.Nullable().Not.LazyLoad().Fetch.Join();
            References(e => e.ItemSpecial, "ItemSpecial").Not.Nullable().Not.LazyLoad().Fetch.Join();
        }
    }
}
