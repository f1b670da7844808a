/*
 * Maps ItemSerialNumberVO with a non-strict read-write cache. It sets up the serial number
 * columns, the price and note columns, and the links to the item, attributes and invoice items.
 * Most links load eagerly, so a serial number arrives with its related rows.
 */
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;
using System;
using System.Linq;

namespace Data.VO.Store
{
    public class ItemSerialNumberMap : EntityWithIdMapping<ItemSerialNumberVO>
    {
        public ItemSerialNumberMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.SerialNumber).Index("ItemSerialNumber").Not.Nullable();
            // Both price columns are written from getters, so the stored values are the linked
            // invoice items' ItemPrice whenever those links are set.
            Map(e => e.ItemPurchasePrice);
            Map(e => e.Note);
            Map(e => e.ItemSalePrice);
            Map(e => e.Reference);
            Map(e => e.ManufacturingDate);
            References(x => x.Item, "Item").Cascade.None().Not.LazyLoad().Not.Nullable();
            References(x => x.ItemColorIn, "ItemColorIn").Not.LazyLoad().Cascade.None();
            References(x => x.ItemSizeIn, "ItemSizeIn").Not.LazyLoad().Cascade.None(); 
            // InvoiceItemIn is required and joined in the same query; InvoiceItemOut is joined too
            // but may be null.
            References(x => x.InvoiceItemIn, "InvoiceItemIn").Cascade.None().Not.LazyLoad().Fetch.Join().Not.Nullable();
            References(x => x.InvoiceItemOut, "InvoiceItemOut").Cascade.None().Not.LazyLoad().Fetch.Join();
        }
    }
}
