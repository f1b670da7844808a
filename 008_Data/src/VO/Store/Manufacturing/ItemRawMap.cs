/*
 * Maps a raw material line of a manufactured item. The rows go in the non-strict read-write cache.
 * Item and ItemParent are required and indexed, and the other references are optional. Since
 * nothing cascades, every referenced row must already be saved.
 */
using Data.Mapping;

namespace Data.VO.Store.Manufacturing
{
    public class ItemRawMap : EntityWithIdMapping<ItemRawVO>
    {
        public ItemRawMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Quantity);
            Map(e => e.ItemPrice);
            Map(e => e.PricePolicy);
            Map(e => e.Note);
            References(x => x.Item, "Item").Not.Nullable().Cascade.None().Index("ItemRawVO_Item");
            References(x => x.ItemParent, "ItemParent").Not.Nullable().Cascade.None().Index("ItemRawVO_ItemParent");
            References(x => x.Unit, "Unit").Cascade.None();
            References(x => x.ItemColor, "ItemColor").Cascade.None();
            References(x => x.ItemSize, "ItemSize").Cascade.None();
            References(x => x.Store, "Store").Cascade.None();
            References(x => x.Stage, "Stage").Cascade.None();
        }
    }
}
