/*
 * Maps an order property: the template that sets numbering, layout, sizes, printing, pricing and
 * rounding for the orders made with it. It owns three child lists, grid columns, item groups and
 * permitted users. Each child list is keyed by an OrderProperty column on the child, and is saved,
 * and orphan-deleted, with the property. Other links such as branch, currency, store and invoice
 * property are plain references that are not cascaded.
 */
using Data.Mapping;

namespace Data.VO.Store
{
    public class OrderPropertiesMap : EntityWithNameMapping<OrderPropertiesVO>
    {
        public OrderPropertiesMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.AutoNumber);
            Map(e => e.IdNumber);
            Map(e => e.OrderType);
            Map(e => e.CostCenterReadKind);
            Map(e => e.OrderKind);
            Map(e => e.BookNumber);
            Map(e => e.Document);
            Map(e => e.SpecialNumber);
            Map(e => e.FormWidth);
            Map(e => e.FormHeight);
            Map(e => e.GroupTileWidth);
            Map(e => e.GroupTileHeight);
            Map(e => e.ItemTileWidth);
            Map(e => e.ItemTileHeight);
            Map(e => e.Note);
            Map(e => e.IsDefault);
            Map(e => e.PricePolicy);
            // The large length makes the schema use an unbounded column, so an icon is not cut at
            // NHibernate's default length.
            Map(e => e.ImageIco).Length(int.MaxValue);
            Map(e => e.ShowCostCenterInHeader);
            Map(e => e.PrintAfterSaveOnly);
            Map(e => e.PrintAfterSave);
            Map(e => e.IsTouchScreen);
            Map(e => e.IsPlayingSound);
            Map(e => e.IsDiscountInclusiveTax);
            Map(e => e.RemoveRowKind);
            Map(e => e.IsFullScreen);
            Map(e => e.CloseAfterSaving);
            Map(e => e.IsProfitCalculationAmount);
            Map(e => e.IsLayoutLocked);
            Map(e => e.IgnoreLayoutDesign);
            Map(e => e.HeaderWidth);
            Map(e => e.HeaderHeight);
            Map(e => e.HeaderTop);
            Map(e => e.QuantityRound);
            Map(e => e.QuantityFraction);
            Map(e => e.ItemPriceRound);
            Map(e => e.ItemPriceFraction);
            Map(e => e.RequestType);
            // Inverse with all-delete-orphan: each column row must point back here before saving,
            // and a row removed from the list is deleted when the property is saved.
            HasMany(e => e.OrderPropertyGrids).KeyColumn("OrderProperty").Inverse().Cascade.AllDeleteOrphan();
            HasMany(e => e.OrderItemGroups).KeyColumn("OrderProperty").Inverse().Cascade.AllDeleteOrphan();
            Map(e => e.CompleteType);
            References(x => x.Branch, "Branch").Cascade.None();
            References(x => x.OrderUser, "OrderUser").Cascade.None();
            References(x => x.Currency, "Currency").Cascade.None();
            References(x => x.CostCenter, "CostCenter").Cascade.None();
            References(x => x.AccountClient, "AccountClient").Cascade.None();
            References(x => x.Store, "Store").Cascade.None();
            References(x => x.FormControl, "FormControl").Cascade.None();
            References(x => x.InvoiceProperty, "InvoiceProperty").Cascade.None();
            // Keyed by the OrderProperty column of PropertyUserVO; removing a user from this list
            // deletes that permission row.
            HasMany(e => e.PropertyUsers).KeyColumn("OrderProperty").Inverse().Cascade.AllDeleteOrphan();
        }
    }
}
