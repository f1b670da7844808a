/*
 * Maps ItemExpiryDateInVO with a non-strict read-write cache, its quantities and two required
 * references.
 */
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;
using System;
using System.Linq;

namespace Data.VO.Store
{
    public class ItemExpiryDateMap : EntityWithIdMapping<ItemExpiryDateInVO>
    {
        public ItemExpiryDateMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.ExpiryDate);
            Map(e => e.QuantityIn);
            Map(e => e.QuantitySold);
            // The Item column is filled from the derived getter, so it follows InvoiceItem.Item
            // and needs that item to be non-null.
            References(x => x.Item, "Item").Not.Nullable().Cascade.None().Index("ItemExpiry");
            References(x => x.InvoiceItem, "InvoiceItem").Not.LazyLoad().Not.Nullable().Cascade.None();
        }
    }
}
