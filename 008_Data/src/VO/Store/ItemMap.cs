/*
 * Maps an item card. Descriptive fields, prices and pricing policy, tax, barcode layout, expiry,
 * commission and special-offer settings are plain columns. Its group, store, class, color, size,
 * brand, cost center, supplier, taxes and accounts are references that are never saved through the
 * item. Units, balances, special offers and raw materials are child rows keyed back to the item
 * and saved with it. Only balances and special offers are also deleted when removed from their
 * lists.
 */
using Data.Mapping;

namespace Data.VO.Store
{
    /// <summary>
    /// Item cards. TotalBalance is a formula over the item's stock movements (main unit in less
    /// out), so it is read only.
    /// </summary>
    public class ItemMap : EntityWithNameMapping<ItemVO>
    {
        public ItemMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Description);
            Map(e => e.Note);
            Map(e => e.ItemSequence);
            Map(e => e.Favorite);
            // A length of int.MaxValue lets the photo column take the largest size the database
            // type allows instead of the default length.
            Map(e => e.Photo).Length(int.MaxValue);
            Map(e => e.ShowUnits);
            Map(e => e.UseColor);
            Map(e => e.UseSize);
            Map(e => e.NoSaleZeroBalance);
            Map(e => e.IsSerialNumberActive);
            Map(e => e.IsAccount);
            Map(e => e.IsSpecialQuantityCollect);
            Map(e => e.QuantityLock);
            Map(e => e.ItemPriceLock);
            Map(e => e.IsPricePercentage);
            Map(e => e.PricePercentage);
            Map(e => e.ManufacturingCountry);
            Map(e => e.LatestSupplier);
            Map(e => e.LastPurchaseDate);
            Map(e => e.LastPurchaseQuantity);
            Map(e => e.CostPrice);
            Map(e => e.AveragePrice);
            Map(e => e.LastEntryPrice);
            Map(e => e.SalePrice);
            Map(e => e.SpecialPrice);
            Map(e => e.PurchasePrice);
            Map(e => e.WholesalePrice);
            Map(e => e.WholesalePriceHalf);
            Map(e => e.ExportPrice);
            Map(e => e.CommissionPrice);
            Map(e => e.ManufacturingPrice);
            Map(e => e.SalePriceIncludeTax);
            Map(e => e.SalePriceFormula);
            Map(e => e.SalePricePolicy);
            Map(e => e.TaxKind);
            Map(e => e.TaxOnProfitSale);
            Map(e => e.TaxOnProfitPurchase);
            Map(e => e.PerpetualItemAccount);
            Map(e => e.BarCodePriceType);
            Map(e => e.EnableBarcodeFormat);
            Map(e => e.BarcodeDigits);
            Map(e => e.BarcodeDigitStart);
            Map(e => e.PriceDecimal);
            Map(e => e.PriceDigits);
            Map(e => e.PriceDigitStart);
            Map(e => e.PriceDivision);
            Map(e => e.PriceMultiplication);
            Map(e => e.QuantityDecimal);
            Map(e => e.QuantityDigits);
            Map(e => e.QuantityDigitStart);
            Map(e => e.QuantityDivision);
            Map(e => e.QuantityMultiplication);
            Map(e => e.UseExpiryDate);
            Map(e => e.ExpiryDateDigits);
            Map(e => e.ExpiryDateDigitStart);
            Map(e => e.CommissionKind);
            Map(e => e.CommissionApply);
            Map(e => e.NoteCompulsory);
            Map(e => e.CostCenterCompulsory);
            Map(e => e.NoDuplicateNote);
            Map(e => e.IsSpecialOfferEnable);
            Map(e => e.IsAutoInsertItem);
            Map(e => e.ColorSpecialOffer);
            Map(e => e.HideSpecialOfferInInvoice);
            Map(e => e.HideSpecialOfferInPrint);
            Map(e => e.SpecialOfferKind);
            Map(e => e.SpecialQuantityKind);
            Map(e => e.SpecialQuantity);
            Map(e => e.Discount);
            Map(e => e.IsLoyaltyPointsEnabled);
            Map(e => e.EarnPoint);
            References(x => x.ItemGroup, "ItemGroup").Cascade.None();
            References(x => x.Store, "Store").Cascade.None();
            References(x => x.ItemClass, "ItemClass").Cascade.None();
            References(x => x.Color, "Color").Cascade.None();
            References(x => x.Size, "Size").Cascade.None();
            References(x => x.Brand, "Brand").Cascade.None();
            References(x => x.CostCenter, "CostCenter").Cascade.None();
            References(x => x.Supplier, "Supplier").Cascade.None();
            References(x => x.PurchaseTax, "PurchaseTax").Cascade.None();
            References(x => x.SaleTax, "SaleTax").Cascade.None();
            References(x => x.PurchaseAccount, "PurchaseAccount").Cascade.None();
            References(x => x.PurchaseReturnAccount, "PurchaseReturnAccount").Cascade.None();
            References(x => x.SaleAccount, "SaleAccount").Cascade.None();
            References(x => x.SaleReturnAccount, "SaleReturnAccount").Cascade.None();
            References(x => x.CostAccount, "CostAccount").Cascade.None();
            References(x => x.StockAccount, "StockAccount").Cascade.None();
            // Code and Number carry named indexes for lookups; neither is made unique here.
            Map(e => e.Code).Index("ItemVO_Code");
            Map(e => e.Number).Index("ItemVO_Number");
            // The formula runs inside the item's select: NHibernate prefixes the bare Id with the
            // item's alias, while m.Item stays on the movement table. Example: movements of in 10,
            // out 3 and in 5 give 12, and an item with no movements gets 0 through COALESCE
            // instead of null. The value is read when the item loads and does not change as
            // movements are added in the same session.
            Map(e => e.TotalBalance).Formula("(SELECT COALESCE(SUM(m.MainQuantityIn - m.MainQuantityOut), 0) FROM InvoiceItemMovementVO m WHERE m.Item = Id)");
            // Units and raws are not delete-orphan: InvoiceBE and AppInvoiceHelper replace these lists on
            // the item (ItemRawBE deletes raws).
            HasMany(e => e.Units).KeyColumn("Item").Inverse().Cascade.All();
            // Balances and special offers hold their key on the child side (Inverse), and one
            // removed from its list is deleted. Special offers are keyed by ItemParent, not by
            // Item.
            HasMany(e => e.ItemBalances).KeyColumn("Item").Inverse().Cascade.AllDeleteOrphan();
            HasMany(e => e.ItemSpecialOffers).KeyColumn("ItemParent").Inverse().Cascade.AllDeleteOrphan();
            HasMany(e => e.ItemRaws).KeyColumn("ItemParent").Inverse().Cascade.All();
        }
    }
}
