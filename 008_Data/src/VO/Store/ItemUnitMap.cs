/*
 * Maps ItemUnitVO with a non-strict read-write cache: a barcode, prices, quantities, dimensions
 * and shape, plus the item and the unit attribute it belongs to.
 */
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store
{
    public class ItemUnitMap : EntityWithNameMapping<ItemUnitVO>
    {
        public ItemUnitMap()
        {
            Cache.NonStrictReadWrite();
            // The unique index stops two units from sharing a barcode.
            Map(e => e.BarCode).Index("ItemUnitVO_Code").Unique();
            Map(x => x.ConversionRate);
            Map(x => x.PurchasePrice);
            Map(x => x.SalePrice);
            Map(x => x.EntitleQuantity);
            Map(x => x.ForGiftQuantity);
            Map(x => x.Height);
            Map(x => x.Width);
            // Area is written from the computed getter, so the stored value follows Shape, Height
            // and Width.
            Map(x => x.Area);
            Map(x => x.Shape);
            References(x => x.Unit, "Unit").Cascade.None();
            References(x => x.Item, "Item").Cascade.None();
        }
    }
}
