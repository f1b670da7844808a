/*
 * Maps an order header and its lines. The header holds references to its property, client, branch,
 * currency, representative, floor plan, shipping address and holding user, none of them cascaded.
 * Saving the header cascades to its lines, whose OrderParent column carries the link. Rows are
 * cached non-strict read-write, so other sessions may briefly see an old copy.
 */
using Data.Mapping;

namespace Data.VO.Store
{
    public class OrderMap : EntityWithUserEditedMapping<OrderVO>
    {
        public OrderMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.SpecialNumber);
            Map(e => e.BookNumber);
            Map(e => e.Document);
            Map(e => e.Description);
            Map(e => e.Note);
            Map(e => e.OrderDate);
            Map(e => e.OrderTime);
            Map(e => e.DueDate);
            Map(e => e.ClientName);
            Map(e => e.ClientPhone);
            Map(e => e.OrderType);
            Map(e => e.Status);
            Map(e => e.Category);
            Map(e => e.CurrencyEquivalent);
            Map(e => e.DiscountedMoney);
            // Stored as a plain column with DeletedReason beside it; both are written like any
            // other field.
            Map(e => e.IsDeleted);
            Map(e => e.DeletedReason);
            Map(e => e.TotalGross);
            Map(e => e.TaxAmountTotal);
            Map(e => e.TotalNetExcludingTax);
            Map(e => e.OrderTotal);
            Map(e => e.OrderTotalNet);
            References(x => x.OrderProperty, "OrderProperty").Cascade.None();
            References(x => x.CustomerSupplier, "CustomerSupplier").Cascade.None();
            References(x => x.AccountClient, "AccountClient").Cascade.None();
            References(x => x.Branch, "Branch").Cascade.None();
            References(x => x.CostCenter, "CostCenter").Cascade.None();
            References(x => x.Currency, "Currency").Cascade.None();
            References(x => x.Representative, "Representative").Cascade.None();
            References(x => x.FloorPlan, "FloorPlan").Cascade.None();
            References(x => x.ShippingAddress, "ShippingAddress").Cascade.None();
            References(x => x.UserHolding, "UserHolding").Cascade.None();
            // Code, Number and Kind each get their own index, so queries filtering on any one of
            // them need not scan the table.
            Map(e => e.Code).Index("OrderVO_Code");
            Map(e => e.Number).Index("OrderVO_Number");
            Map(e => e.Kind).Index("OrderVO_Kind");
            // Lines own their key column (Inverse), so each must point at this order before saving.
            // No orphan delete, because OrderDAO replaces the list with a sorted copy.
            HasMany(e => e.OrderItems).KeyColumn("OrderParent").Inverse().Cascade.All();
        }
    }
}
