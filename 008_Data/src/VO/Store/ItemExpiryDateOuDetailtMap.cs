/*
 * Maps ItemExpiryDateOutDetailVO, the child rows of ItemExpiryDateOutVO. Each row needs its parent
 * out record, the expiry-date in record it draws from and a source invoice item.
 */
using Data.Mapping;
using Data.VO.Store;
using NHibernate.Envers.Configuration.Attributes;
using System;
using System.Linq;

namespace Data.VO.Store
{
    public class ItemExpiryDateOuDetailtMap : EntityWithIdMapping<ItemExpiryDateOutDetailVO>
    {
        public ItemExpiryDateOuDetailtMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.QuantityOut);
            // This is the key column that the details collection in ItemExpiryDateOutMap joins on,
            // so the index speeds up loading one out record's details.
            References(x => x.ItemExpiryDateOut, "ItemExpiryDateOut").Index("ItemExpiryDateOutDetailVO_ItemExpiryDateOut").Not.Nullable().Cascade.None();
            // The source in record loads eagerly and is merged with the detail; OptimisticLock
            // makes a change to this reference take part in version checking.
            References(x => x.ItemExpiryDateInSource, "ItemExpiryDateInSource").Not.Nullable().Not.LazyLoad().Index("ItemExpiryDateOutDetailVO_ItemExpiryDateInSource").Cascade.Merge().OptimisticLock().Update();
            References(x => x.InvoiceItemSource, "InvoiceItemSource").Not.Nullable().Cascade.None(); 
        }
    }
}
