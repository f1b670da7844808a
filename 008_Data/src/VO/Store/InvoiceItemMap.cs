/*
 * Maps an invoice line. Its quantities, prices, discounts, tax and totals are columns. Its unit,
 * store, tax, accounts and other lookups are references that are never saved through the line. The
 * line must belong to an invoice and an item, and both keys are indexed. Its one-to-one companion
 * rows and its source and inbound serial rows are saved and deleted with it, while outbound serial
 * rows are only linked.
 */
using Data.Mapping;

namespace Data.VO.Store
{
    /// <summary>
    /// Invoice lines. The movement, subscription and expiry rows of a line are saved with it.
    /// </summary>
    public class InvoiceItemMap : EntityWithIdMapping<InvoiceItemVO>
    {
        public InvoiceItemMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.ItemSequence);
            Map(e => e.Quantity);
            Map(e => e.Count);
            Map(e => e.MainQuantity);
            Map(e => e.QuantityLeft);
            Map(e => e.ItemPrice);
            Map(e => e.CostPrice);
            Map(e => e.CommissionPrice);
            Map(e => e.ItemCost);
            Map(e => e.Discount);
            Map(e => e.DiscountedMoney);
            Map(e => e.DiscountPercentage);
            Map(e => e.PercentageTax);
            Map(e => e.Note);
            Map(e => e.Reference);
            Map(e => e.ItemGiftParentRow);
            Map(e => e.RowStatus);
            Map(e => e.RowRefKind);
            Map(e => e.InputCode);
            Map(e => e.ExpiryDate);
            Map(e => e.PurchaseItemRow);
            Map(e => e.ProfitCalculation);
            Map(e => e.HideSpecialOfferInInvoice);
            Map(e => e.TotalGross);
            Map(e => e.TaxAmount);
            Map(e => e.Total);
            Map(e => e.TotalNet);
            Map(e => e.ItemProfit);
            Map(e => e.ItemProfitMargin);
            // The property name starts with a lower-case letter, and the column takes the same
            // spelling.
            References(x => x.itemSpecialOfferParent, "itemSpecialOfferParent").Cascade.None();
            References(x => x.Unit, "Unit").Cascade.None();
            References(x => x.MainUnit, "MainUnit").Cascade.None();
            References(x => x.ItemColor, "ItemColor").Cascade.None();
            References(x => x.ItemSize, "ItemSize").Cascade.None();
            References(x => x.Store, "Store").Cascade.None();
            References(x => x.Tax, "Tax").Cascade.None();
            References(x => x.CostCenter, "CostCenter").Cascade.None();
            References(x => x.ItemAccount, "ItemAccount").Cascade.None();
            References(x => x.CustomerSupplier, "CustomerSupplier").Cascade.None();
            References(x => x.Project, "Project").Cascade.None();
            References(x => x.OrderItemSource, "OrderItemSource").Cascade.None();
            // Not nullable, so a line can't be saved without its invoice or its item. The named
            // indexes speed finding lines by invoice or by item.
            References(x => x.Invoice, "Invoice").Not.Nullable().Cascade.None().Index("InvoiceItemVO_Invoice");
            References(x => x.Item, "Item").Not.Nullable().Cascade.None().Index("InvoiceItemVO_Item");
            // The rows below hold the key to this line.
            HasOne(x => x.InvoiceItemMovement).PropertyRef(o => o.InvoiceItem).Cascade.All();
            HasOne(x => x.InvoiceItemSubscription).PropertyRef(o => o.InvoiceItem).Cascade.All();
            HasOne(x => x.ItemExpiryDateIn).PropertyRef(o => o.InvoiceItem).Cascade.All();
            HasOne(x => x.ItemExpiryDateOut).PropertyRef(o => o.InvoiceItem).Cascade.All();
            HasOne(x => x.InvoiceItemReturn).PropertyRef(o => o.InvoiceItem).Cascade.All();
            // Removing a source from this list deletes its row.
            HasMany(x => x.InvoiceItemSources).KeyColumn("InvoiceItem").Inverse().Cascade.AllDeleteOrphan();
            References(x => x.ItemBalance, "ItemBalance").Cascade.None();
            HasMany(e => e.ItemSerialNumbersIn).KeyColumn("InvoiceItemIn").Inverse().Cascade.AllDeleteOrphan();
            // Outbound serial numbers are linked through InvoiceItemOut but not cascaded, so
            // saving or deleting the line leaves their rows as they are.
            HasMany(e => e.ItemSerialNumbersOut).KeyColumn("InvoiceItemOut").Inverse().Cascade.None();
        }
    }
}
