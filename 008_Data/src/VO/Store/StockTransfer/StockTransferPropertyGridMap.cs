/*
 * Maps a grid column setting's field id, visibility, width and order, plus a lazily loaded,
 * required reference to its owning property record through the StockTransferProperty column.
 */
using System;
using Data.Mapping;
using FluentNHibernate.Mapping;

namespace Data.VO.Store.StockTransfer
{
    public class StockTransferPropertyGridMap : EntityWithNameMapping<StockTransferPropertyGridVO>
    {
        public StockTransferPropertyGridMap()
        {
            Map(e => e.FieldId);
            Map(e => e.IsShow);
            Map(e => e.FieldWidth);
            Map(e => e.SequenceOrder);
            References(e => e.StockTransferProperty, "StockTransferProperty").LazyLoad().Not.Nullable();
        }
    }
}
