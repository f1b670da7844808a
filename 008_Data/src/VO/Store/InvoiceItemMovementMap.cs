/*
 * Maps a stock movement row: in and out quantities in both the main and the secondary unit, a
 * movement date, the item, its units and store, and the invoice item or stock transfer item it
 * came from.
 */
using Data.Mapping;
using Data.VO.Store.StockTransfer;
using System;
using System.Linq;

namespace Data.VO.Store
{
    public class InvoiceItemMovementMap : EntityWithIdMapping<InvoiceItemMovementVO>
    {
        public InvoiceItemMovementMap()
        {
            Map(e => e.MainQuantityIn);
            Map(e => e.MainQuantityOut);
            Map(e => e.SecondaryQuantityIn);
            Map(e => e.SecondaryQuantityOut);
            Map(e => e.MovementDate);

            // Item is indexed for lookups by item; Item, Unit, Store and SecondaryUnit are
            // required, while both sources are optional.
            References(x => x.Item, "Item").Not.Nullable().Cascade.None()
                .Index("InvoiceItemMovementVO_Item");
            References(x => x.Unit, "Unit").Not.Nullable().Cascade.None();
            References(x => x.Store, "Store").Not.Nullable().Cascade.None();
                
            References(x => x.InvoiceItem, "InvoiceItem");
            References(x => x.StockTransferItem, "StockTransferItem").Cascade.None();
            References(x => x.SecondaryUnit, "SecondaryUnit").Not.Nullable().Cascade.None();
        }
    }
}
