/*
 * Maps ItemAttributeVO onto its table with a non-strict read-write second-level cache. It adds
 * plain columns to the named-entity base mapping and gives three of them (Kind, StockEffect,
 * IsManufacturing) named indexes for lookups by those values.
 */
using Data.Mapping;
using Data.VO.Store;

namespace Data.VO.Store
{
    public class ItemAttributeMap : EntityWithNameMapping<ItemAttributeVO>
    {
        public ItemAttributeMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(x => x.Note);
            Map(x => x.Kind).Index("ItemAttributeVO_Kind");
            Map(x => x.StockEffect).Index("ItemAttributeVO_StockEffect");
            Map(x => x.SubscriptionEffectKind);
            Map(x => x.ItemPriceEffectKind);
            Map(x => x.IsLiveManufacturing);
            Map(x => x.IsManufacturing).Index("ItemAttribute_IsManufacturing");
            Map(x => x.Subscription);
            Map(x => x.SubscriptionDateTime);
            Map(x => x.SubscriptionDays);
            Map(x => x.ConversionRate);
        }
    }
}
