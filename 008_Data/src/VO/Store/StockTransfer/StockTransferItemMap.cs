/*
 * Maps each transfer line to the database through FluentNHibernate: scalar properties become
 * same-named columns, each reference becomes a named foreign-key column, and invoice movements
 * become a one-to-many keyed by "StockTransferItem". Every reference except StockTransfer is
 * marked Not.LazyLoad, so loading a line also loads those rows.
 */
using System;
using NHibernate.Mapping;
using Data.Mapping;
using Data.VO.Commons;
using FluentNHibernate.Mapping;

namespace Data.VO.Store.StockTransfer
{
    public class StockTransferItemMap : EntityWithIdMapping<StockTransferItemVO>
    {
        public StockTransferItemMap()
        {
            Map(e => e.ItemSequence);
            Map(e => e.Quantity);
            Map(e => e.MainQuantity);
            Map(e => e.ItemPrice);
            Map(e => e.ExpiryDate);
            // The item column rejects nulls, and unlike the attribute references below it sets no
            // cascade.
            References(e => e.Item, "ItemVO").Not.Nullable().Not.LazyLoad();
            // Let It can saved as Null
            References(x => x.ItemColor, "ItemColor").Cascade.None().Not.LazyLoad();
            // Let It can saved as Null
            References(x => x.ItemSize, "ItemSize").Cascade.None().Not.LazyLoad();
            References(e => e.Unit, "Unit").Cascade.None().Not.LazyLoad();
            References(x => x.StoreFrom, "StoreFrom").Not.Nullable().Not.LazyLoad().Cascade.None();
            References(x => x.StoreTo, "StoreTo").Not.Nullable().Not.LazyLoad().Cascade.None();
            // This reference is lazy, unlike the others. The parent's TransferItems collection is
            // inverse, so this column is what records which transfer a line belongs to.
            References(x => x.StockTransfer, "StockTransfer").Cascade.None();
            References(x => x.MainUnit, "MainUnit").Not.Nullable().Not.LazyLoad().Cascade.None();
            // Merge cascades here, so merging a line also merges its source order item.
            References(x => x.RequestItemSource, "RequestItemSource").Not.LazyLoad().Cascade.Merge();
            // Inverse leaves the "StockTransferItem" key to the movement side, and the key column
            // may be neither null nor updated after insert.
            HasMany(e => e.InvoiceItemMovements).KeyColumn("StockTransferItem").Not.LazyLoad().Not.KeyNullable().Cascade.AllDeleteOrphan().Inverse().Not.KeyUpdate().Cascade.Merge();
        }
    }
}
