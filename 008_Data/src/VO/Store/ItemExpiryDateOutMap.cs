/*
 * Maps ItemExpiryDateOutVO and owns its detail rows, so a parent and its details load and merge
 * together.
 */
using Data.Mapping;
using Data.VO.Store;
using NHibernate.Envers.Configuration.Attributes;
using System;

namespace Data.VO.Store
{
    public class ItemExpiryDateOutMap : EntityWithIdMapping<ItemExpiryDateOutVO>
    {
        public ItemExpiryDateOutMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.ExpiryDateOut);
            // The column is written from the getter, which sums the loaded details, so the stored
            // total follows them.
            Map(e => e.TotalQuantityOut);
            References(x => x.InvoiceItem, "InvoiceItem").Not.Nullable().Cascade.None();
            // Inverse means each detail writes its own ItemExpiryDateOut key, so it must be set on
            // the detail before saving. Details load eagerly, 25 parents per batch.
            HasMany(e => e.ItemExpiryDateOutDetails)
                .KeyColumn("ItemExpiryDateOut")
                .Not.LazyLoad()
                .Cascade.AllDeleteOrphan()
                .Cascade.Merge()
                .Inverse()
                .Not.KeyNullable()
                .Not.KeyUpdate()
                .BatchSize(25);
        }
    }
}
