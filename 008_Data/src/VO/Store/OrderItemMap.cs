/*
 * Maps an order line's quantities, prices, tax and totals. It also maps the references to its
 * item, units, store, cost center, attributes, authorising user and special offer parent row. No
 * reference cascades, so each referenced row must already be persistent when the line is saved.
 */
using Data.Mapping;

namespace Data.VO.Store
{
    public class OrderItemMap : EntityWithIdMapping<OrderItemVO>
    {
        public OrderItemMap()
        {
            // The non-strict read-write cache takes no locks, so another session may briefly read
            // an old copy of a line after it changes.
            Cache.NonStrictReadWrite();
            Map(e => e.ItemSequence);
            Map(e => e.RowUpdatedCounter);
            Map(e => e.Quantity);
            Map(e => e.QuantityDelivered);
            Map(e => e.QuantityLeft);
            Map(e => e.MainQuantity);
            Map(e => e.MainQuantityDelivered);
            Map(e => e.MainQuantityLeft);
            Map(e => e.ItemPrice);
            Map(e => e.Discount);
            Map(e => e.DiscountedMoney);
            Map(e => e.Total);
            Map(e => e.TotalNet);
            Map(e => e.TotalGross);
            Map(e => e.TotalCost);
            Map(e => e.Note);
            Map(e => e.Reference);
            Map(e => e.InputCode);
            Map(e => e.ItemGiftParentRow);
            Map(e => e.ProfitCalculation);
            Map(e => e.ItemCost);
            References(x => x.Tax, "Tax").Cascade.None();
            Map(e => e.ItemPriceIncludingTax);
            Map(e => e.PercentageTax);
            Map(e => e.TaxAmount);
            Map(e => e.isInInvoice);
            Map(e => e.HideSpecialOfferInInvoice);
            // Points at another line of the same kind; no cascade, so that line must already be
            // persistent.
            References(x => x.itemSpecialOfferParent, "itemSpecialOfferParent").Cascade.None();
            References(x => x.Item, "Item").Cascade.None();
            References(x => x.Unit, "Unit").Cascade.None();
            References(x => x.AuthorisedUser, "AuthorisedUser").Cascade.None();
            References(x => x.MainUnit, "MainUnit").Cascade.None();
            References(x => x.Store, "Store").Cascade.None();
            References(x => x.CostCenter, "CostCenter").Cascade.None();
            References(x => x.ItemColor, "ItemColor").Cascade.None();
            References(x => x.ItemSize, "ItemSize").Cascade.None();
            References(x => x.RequestItemSource, "RequestItemSource").Cascade.None();
            Map(e => e.RowStatus);
            // This is the key column of the inverse OrderItems list in OrderMap. A line without
            // its order fails the not-null rule, and the index serves loading all lines of one
            // order.
            References(x => x.OrderParent, "OrderParent").Not.Nullable().Cascade.None().Index("OrderItemVO_OrderParent");
        }
    }
}
