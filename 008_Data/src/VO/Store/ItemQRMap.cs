/*
 * Maps ItemQRVO with a non-strict read-write cache; FieldId has a unique key, so two rows cannot
 * share one field id.
 */
using Data.Mapping;
using Data.VO.Store;

namespace Data.VO.Store
{
    public class ItemQRMap : EntityWithNameMapping<ItemQRVO>
    {
        public ItemQRMap()
        {		
            Cache.NonStrictReadWrite();
            Map(e =>  e.FieldId).UniqueKey("FieldId");
            Map(e => e.IsShow);
            Map(e => e.SequenceOrder);
        }
    }
}
