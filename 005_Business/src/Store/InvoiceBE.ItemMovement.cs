/*
 * Posts stock movements for an invoice's lines and updates the related item, order and profit
 * figures. ItemMovemenPost drops lines with no positive quantity and converts each remaining line
 * to the item's rate-1 main unit. It then fills the line's movement record and sets the item's
 * running balance. On an Increase it records quantities in and, for purchases, the last entry
 * price; on a Decrease it records quantities out, may check stock, and computes profit, cost and
 * commission. It then updates any source order line and expiry data, and gives the lines of
 * InvoiceItemsDeleted their items' balances. Last, averagePriceCalc recomputes moving average
 * prices for purchase and manufacturing invoices from balances and prices captured before the
 * loop.
 */
using Data;
using Data.CommonMethods;
using Data.DAO.Settings;
using Data.DAO.Store;
using Data.VO;
using Data.VO.RealEstate;
using Data.VO.Settings;
using Data.VO.Store;
using KellermanSoftware.CompareNetObjects;
using Plugins;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Transactions;
using static Data.VO.Store.InvoiceVO;

namespace Business.Store
{
    public partial class InvoiceBE
    {
        private void ItemMovemenPost(ref InvoiceVO invoice, ItemMovmentTypes movType)
        {
            Data.DAO.Store.InvoiceDAO daoInvoice = new Data.DAO.Store.InvoiceDAO();
            decimal oldBalance = 0, newBalance = 0;

            // Lines with a quantity of zero or less are removed before anything else, so they get
            // no movement and add nothing to balances, profit or averages.
            invoice.InvoiceItems = invoice.InvoiceItems.Where(o => o.Quantity > 0).ToList();


            IList<Guid> ItemIds = invoice.InvoiceItems.Select(o => o.Item.Id).Distinct().ToList();

            // Balances are keyed by item id; an item missing from the result reads as 0 later
            // through FirstOrDefault's default pair.
            Dictionary<Guid, decimal> OldBalances = this.daoInvoiceItemMovement.GetItemsOldBalanceBy(ItemIds, invoice.Id);
            Dictionary<Guid, decimal> itemBalanceDic = new Dictionary<Guid, decimal>();

            // Each item's AveragePrice is captured here before averagePriceCalc overwrites it, so
            // the weighted average starts from the price the item had before this posting.
            Dictionary<Guid, decimal> OldAveragePriceDic = new Dictionary<Guid, decimal>();

            foreach (var invoiceItem in invoice.InvoiceItems)
            {
                if (!OldAveragePriceDic.Keys.Contains(invoiceItem.Item.Id))
                {
                    OldAveragePriceDic.Add(invoiceItem.Item.Id, invoiceItem.Item.AveragePrice);
                }
            }


            Dictionary<Guid, decimal> saleItemDic = new Dictionary<Guid, decimal>();
            IList<Guid> invoiceItemIds = invoice.InvoiceItems.Select(o => o.Id).Distinct().ToList();

            // Units for every item are fetched in one call and filtered per line below.
            IList<ItemUnitVO> itemUnits = new ItemUnitDAO().GetUnits(ItemIds, false);

            // Profit is reset because each Decrease line adds its ItemProfit to it below.
            invoice.InvoiceProfit = 0;

            foreach (var invoiceItem in invoice.InvoiceItems)
            {
                if (invoiceItem.InvoiceItemMovement == null)
                    invoiceItem.InvoiceItemMovement = new InvoiceItemMovementVO();

                if (invoiceItem.MainUnit != null)
                    invoiceItem.MainUnit = invoiceItem.MainUnit.Unproxy();

                invoiceItem.Item.Units = itemUnits.Where(o => o.Item.Id == invoiceItem.Item.Id).ToList();

                var itemUnit = invoiceItem.Item.Units.Single(o => o.Unit != null && o.Unit.Id == invoiceItem.Unit.Id);


                if (itemUnit.ConversionRate != 1)
                {
                    // Quantity becomes the main unit count, e.g. 3 boxes at a conversion rate of
                    // 12 give MainQuantity 36 in the rate-1 unit.
                    invoiceItem.MainQuantity = invoiceItem.Quantity * itemUnit.ConversionRate;
                    invoiceItem.MainUnit = invoiceItem.Item.Units.Single(o => o.ConversionRate == 1).Unit;
                }
                else if (itemUnit.ConversionRate == 1)
                {
                    invoiceItem.MainQuantity = invoiceItem.Quantity;
                    invoiceItem.MainUnit = itemUnit.Unit;
                }



                invoiceItem.InvoiceItemMovement.InvoiceItem = invoiceItem;
                invoiceItem.InvoiceItemMovement.MovementDate = invoice.InvoiceDate;
                invoiceItem.InvoiceItemMovement.Store = invoiceItem.Store;

                invoiceItem.InvoiceItemMovement.Unit = invoiceItem.MainUnit;
                invoiceItem.InvoiceItemMovement.SecondaryUnit = invoiceItem.Unit;


                oldBalance = OldBalances.FirstOrDefault(o => o.Key == invoiceItem.Item.Id).Value;
                // This is the total for the item across every line carrying it, not just this
                // line's quantity.
                newBalance = invoice.InvoiceItems.Where(o => o.Item.Id == invoiceItem.Item.Id).ToList().Sum(o => o.MainQuantity);

                if (movType == ItemMovmentTypes.Increase)
                {
                    invoiceItem.InvoiceItemMovement.MainQuantityIn = invoiceItem.MainQuantity;
                    invoiceItem.InvoiceItemMovement.SecondaryQuantityIn = invoiceItem.Quantity;

                    if (invoice.Kind == Kinds.PurchaseInvoice)
                    {
                        // The last entry price is updated for a new invoice, a new line, or when
                        // the DAO reports this invoice as the item's latest purchase.
                        if (invoice.Id == Guid.Empty || invoiceItem.Id == Guid.Empty || daoInvoice.IslastPurchaseInvoice(invoice, invoiceItem.Item.Id))
                        {
                            // Per-unit price net of discount, brought to the main unit, e.g. price
                            // 120, discount 24 over 2 boxes of 12: (120 - 12) / 12 = 9, then times
                            // CurrencyEquivalent 1.5 gives 13.5.
                            invoiceItem.Item.LastEntryPrice = (invoiceItem.ItemPrice - invoiceItem.DiscountedMoney / invoiceItem.Quantity) / getConversionRate(invoiceItem);
                            invoiceItem.Item.LastEntryPrice = invoiceItem.Item.LastEntryPrice * invoice.CurrencyEquivalent;
                        }
                    }

                    invoiceItem.Item.TotalBalance = oldBalance + newBalance;
                    invoiceItem.Item.LastPurchaseQuantity = newBalance;
                    invoiceItem.Item.LastPurchaseDate = invoice.InvoiceDate;

                    // Settings are loaded once and kept in the field for later calls.
                    if (invoiceSetting == null)
                    {
                        this.invoiceSetting = this.daoInvoiceSettings.GetInvoiceSettings();
                    }
                }
                else if (ItemMovmentTypes.Decrease == movType)
                {
                    invoiceItem.InvoiceItemMovement.MainQuantityOut = invoiceItem.MainQuantity;
                    invoiceItem.InvoiceItemMovement.SecondaryQuantityOut = invoiceItem.Quantity;

                    invoiceItem.Item.TotalBalance = oldBalance - newBalance;
                    if (invoiceSetting.InventorySystem == Data.VO.Settings.InvoiceSettingsVO.InventorySystems.Perpetual && !invoiceItem.Item.IsAccount)
                    {
                        // Balance checks run only for perpetual inventory with no delivery notes
                        // attached, and only under the stock policies listed here. Otherwise sales
                        // can take stock below zero. An account item holds no stock to check.
                        if (invoice.DeliveryNotes == null || invoice.DeliveryNotes.Count == 0)
                        {
                            if (!(invoiceSetting.StockPolicy == Data.VO.Settings.InvoiceSettingsVO.StockPolicies.MovingAverageForStock || invoiceSetting.StockPolicy == Data.VO.Settings.InvoiceSettingsVO.StockPolicies.MovingAverage))
                            {
                                // Item balances are fetched once for all items, on the first line
                                // that reaches this check.
                                if (itemBalanceDic.Count == 0)
                                    itemBalanceDic = this.daoInvoiceItemMovement.GetItemBalance(ItemIds);

                                if (saleItemDic.Count == 0)
                                {
                                    // Previously saved sale quantities are loaded only once, and
                                    // only when a saved line (non-empty Id) is met while the
                                    // dictionary is still empty.
                                    if (invoiceItem.Id != System.Guid.Empty)
                                        saleItemDic = this.daoInvoiceItemMovement.GetSaleQuantityItem(invoiceItemIds, ItemIds, invoice.Kind);
                                }

                                decimal itemBalance = itemBalanceDic.FirstOrDefault(o => o.Key == invoiceItem.Item.Id).Value;


                                // A new line fails when its main quantity exceeds the current
                                // stock.
                                if (invoiceItem.Id == Guid.Empty && itemBalance < invoiceItem.MainQuantity)
                                {
                                    throw new BEException(invoiceItem.Item.Name + " Balance : " + itemBalance, (int)BEException.ErrorCode.ItemBalanceError);
                                }

                                if (invoiceItem.Id != Guid.Empty)
                                {
                                    // A saved line of a posted invoice may use its own earlier
                                    // quantity plus current stock, e.g. stock 5 and earlier
                                    // quantity 10 allow up to 15, so 16 throws.
                                    if (invoiceItem.MainQuantity > saleItemDic.FirstOrDefault(o => o.Key == invoiceItem.Id).Value + itemBalance && invoiceItem.Invoice.IsPost)
                                    {
                                        throw new BEException(invoiceItem.Item.Name, (int)BEException.ErrorCode.ItemBalanceError);
                                    }
                                }

                                if (invoiceItem.Id != Guid.Empty && itemBalance < invoiceItem.MainQuantity && invoiceItem.Invoice.IsDeleted)
                                {
                                    throw new BEException(invoiceItem.Item.Name, (int)BEException.ErrorCode.ItemBalanceError);
                                }
                            }
                        }
                    }


                    // With any other policy ItemProfit keeps its current value and is still added
                    // to the invoice profit below.
                    switch (invoiceSetting.ProfitCalculationPolicy)
                    {
                        case Data.VO.Settings.InvoiceSettingsVO.ProfitCalculationPolicies.UsingAvarageCostPrice:
                            {

                                // Cost per main unit is scaled to the line's unit, e.g. price 60
                                // per box of 12, average 4, 2 boxes, discount 5: (60 - 48) × 2 - 5
                                // = 19.
                                invoiceItem.ItemProfit = (invoiceItem.ItemPrice - (invoiceItem.Item.AveragePrice * itemUnit.ConversionRate)) * invoiceItem.Quantity - invoiceItem.DiscountedMoney;

                                // A zero price would divide by zero in the margin, so it is set to
                                // 100.
                                if (invoiceItem.ItemPrice == 0)
                                {
                                    invoiceItem.ItemProfitMargin = 100;
                                }
                                else
                                {
                                    invoiceItem.ItemProfitMargin = ((invoiceItem.ItemPrice - invoiceItem.Item.AveragePrice) / invoiceItem.ItemPrice) * 100;
                                }

                                invoiceItem.CostPrice = invoiceItem.Item.AveragePrice * itemUnit.ConversionRate * invoiceItem.Quantity;
                            }
                            break;

                        case Data.VO.Settings.InvoiceSettingsVO.ProfitCalculationPolicies.UsingItemCostPrice:
                            {
                                invoiceItem.ItemProfit = (invoiceItem.ItemPrice - (invoiceItem.Item.CostPrice * itemUnit.ConversionRate)) * invoiceItem.Quantity - invoiceItem.DiscountedMoney;


                                if (invoiceItem.ItemPrice == 0)
                                {
                                    invoiceItem.ItemProfitMargin = 100;
                                }
                                else
                                {
                                    invoiceItem.ItemProfitMargin = ((invoiceItem.ItemPrice - invoiceItem.Item.CostPrice) / invoiceItem.ItemPrice) * 100;
                                }

                                invoiceItem.CostPrice = invoiceItem.Item.CostPrice * itemUnit.ConversionRate * invoiceItem.Quantity;

                            }
                            break;

                        case Data.VO.Settings.InvoiceSettingsVO.ProfitCalculationPolicies.UsingLastPurchasePrice:
                            {

                                invoiceItem.ItemProfit = (invoiceItem.ItemPrice - (invoiceItem.Item.LastEntryPrice * itemUnit.ConversionRate)) * invoiceItem.Quantity - invoiceItem.DiscountedMoney;


                                if (invoiceItem.ItemPrice == 0)
                                {
                                    invoiceItem.ItemProfitMargin = 100;
                                }
                                else
                                {
                                    invoiceItem.ItemProfitMargin = ((invoiceItem.ItemPrice - invoiceItem.Item.LastEntryPrice) / invoiceItem.ItemPrice) * 100;
                                }

                                invoiceItem.CostPrice = invoiceItem.Item.LastEntryPrice * itemUnit.ConversionRate * invoiceItem.Quantity;

                            }
                            break;
                        default:
                            break;
                    }
                    invoice.InvoiceProfit += invoiceItem.ItemProfit;


                    // Commission is set only when the item enables it and has a non-zero rate;
                    // otherwise the line's CommissionPrice is left as it was.
                    if (invoiceItem.Item.CommissionApply && invoiceItem.Item.CommissionPrice != 0)
                    {
                        if (invoiceItem.Item.CommissionKind == RealEstateVO.ManagementRevenueKinds.Fixed)
                        {
                            // Fixed commission is an amount per quantity, e.g. 2 per unit on 5
                            // units gives 10.
                            invoiceItem.CommissionPrice = invoiceItem.Item.CommissionPrice * invoiceItem.Quantity;
                        }
                        else if (invoiceItem.Item.CommissionKind == RealEstateVO.ManagementRevenueKinds.Percentage)
                        {
                            // Percentage commission applies to the net before tax, e.g. 5 on a net
                            // of 200 gives 10.
                            invoiceItem.CommissionPrice = invoiceItem.TotalNetExcludingTax * (invoiceItem.Item.CommissionPrice / 100);
                        }
                    }
                }


                // The movement and the line are linked back to the item and invoice so later
                // steps, such as averagePriceCalc through invoiceItem.Invoice, can reach the
                // sibling lines.
                invoiceItem.InvoiceItemMovement.Item = invoiceItem.Item;
                invoiceItem.Invoice = invoice;

                if (invoiceItem.OrderItemSource != null)
                {
                    invoiceItem.OrderItemSource = invoiceItem.OrderItemSource.Unproxy();

                    //عند التعديل يتم معرفة الكميات القديمة أولا
                    if (invoice.Id != System.Guid.Empty)
                    {
                        // The line's stored quantities are taken off the order first so an edit
                        // does not count them twice, e.g. 4 delivered from this line, edited to 6:
                        // 4 - 4 + 6 = 6.
                        var oldQuantities = daoInvoice.GetInvoiceItemQuantity(invoiceItem.Id);
                        invoiceItem.OrderItemSource.QuantityDelivered -= oldQuantities.Item1;
                        invoiceItem.OrderItemSource.MainQuantityDelivered -= oldQuantities.Item2;
                    }

                    invoiceItem.OrderItemSource.QuantityDelivered += invoiceItem.Quantity;
                    invoiceItem.OrderItemSource.MainQuantityDelivered += invoiceItem.MainQuantity;
                    // The order line takes the main unit worked out for this invoice line.
                    invoiceItem.OrderItemSource.MainUnit = invoiceItem.MainUnit;
                }

                // Expiry data is updated per line with the same movement type.
                ItemExpiryDate(invoiceItem, movType);
            }


            if (!invoice.Id.Equals(Guid.Empty) || invoiceItemIds.Count > 0)
            {

                // The DAO's result for this invoice and the current line ids is kept as
                // InvoiceItemsDeleted.
                invoice.InvoiceItemsDeleted = _dao.GetInvoiceItemsBy(invoice.Id, invoiceItemIds.ToList());
                if (invoice.InvoiceItemsDeleted != null && invoice.InvoiceItemsDeleted.Count > 0)
                {
                    ItemIds.Clear();
                    ItemIds = invoice.InvoiceItemsDeleted.Select(o => o.Item.Id).Distinct().ToList();

                    // The balances of the removed lines' items are kept apart, so the average cost
                    // step below still reads the balances of the items on the invoice.
                    Dictionary<Guid, decimal> deletedOldBalances = this.daoInvoiceItemMovement.GetItemsOldBalanceBy(ItemIds, invoice.Id);

                    itemBalanceDic = new Dictionary<Guid, decimal>();

                    foreach (var invoiceItemDeleted in invoice.InvoiceItemsDeleted)
                    {
                        // Each of these lines' items takes its balance from deletedOldBalances, or
                        // 0 when the item is absent.
                        invoiceItemDeleted.Item.TotalBalance = deletedOldBalances.FirstOrDefault(o => o.Key == invoiceItemDeleted.Item.Id).Value;
                    }
                }
            }

            // The dictionaries captured before the loop are passed in, so the average uses the
            // pre-posting balance and price of each item.
            averagePriceCalc(ref invoice, ref OldBalances, ref OldAveragePriceDic);

        }

        /// <summary>
        /// Moving average cost: (old stock value + value of new lines) divided by (old balance +
        /// new quantity), worked once per item. Example with CurrencyEquivalent 1: old balance 10
        /// at 5 gives a value of 50; new lines worth 90 for 15 units give (50 + 90) / 25 = 5.6. The
        /// result is worked in invoice currency and converted back at the end.
        /// </summary>
        private void averagePriceCalc(ref InvoiceVO invoice, ref Dictionary<Guid, decimal> oldBalanceItems, ref Dictionary<Guid, decimal> oldAveragePrices)
        {
            /// التاكد من أن نوع الفاتورة هي شراء او تصنيع
            if (invoice.Kind != Kinds.PurchaseInvoice && invoice.Kind != Kinds.Manufacturing)
                return;


            // Tracks items already done so an item on several lines is averaged once.
            IList<Guid> itemIdsNewAveragePrice = new List<Guid>();

            foreach (var invoiceItem in invoice.InvoiceItems)
            {
                if (!itemIdsNewAveragePrice.Contains(invoiceItem.Item.Id))
                {
                    itemIdsNewAveragePrice.Add(invoiceItem.Item.Id);

                    decimal oldBalance = oldBalanceItems.FirstOrDefault(o => o.Key == invoiceItem.Item.Id).Value;

                    //check if old balance is less than zero then ignore the average because of division by zero
                    if (oldBalance > 0)
                    {
                        // First cannot miss here because the dictionary was built from these same
                        // lines.
                        decimal lastAveragePrice = oldAveragePrices.First(o => o.Key == invoiceItem.Item.Id).Value;



                        decimal oldValue = 0;

                        if (invoice.IsPost && invoice.Id != Guid.Empty)
                        {
                            // When a posted invoice is edited, its earlier value and balance for
                            // this item are read so its old contribution can be taken back out.
                            var oldValueAndBalance = _dao.GetItemValueAndBalanceBeforeEdit(invoiceItem);
                            decimal oldItemValueBeforeEdit = oldValueAndBalance.Item1;
                            decimal oldItemBalanceBeforeEdit = oldValueAndBalance.Item2;

                            decimal oldCurrency = _dao.GetOldInvoiceCurrencyEquivalent(invoice.Id);

                            // Stock value at the old average in the old currency, minus what this
                            // invoice added before the edit.
                            oldValue = ((lastAveragePrice / oldCurrency) * (oldBalance + oldItemBalanceBeforeEdit)) - oldItemValueBeforeEdit;
                            // If nothing of value is left the item is skipped, and because its id
                            // is already recorded, its other lines are skipped too, so its average
                            // stays unchanged.
                            if (oldValue <= 0)
                                continue;
                        }
                        else
                        {
                            oldValue = (lastAveragePrice / invoice.CurrencyEquivalent) * oldBalance;
                        }


                        decimal newValue = invoiceItem.Invoice.InvoiceItems.Where(o => o.Item.Id == invoiceItem.Item.Id).Sum(o => o.TotalForAveragePrice);
                        decimal newBalance = invoiceItem.Invoice.InvoiceItems.Where(o => o.Item.Id == invoiceItem.Item.Id).Sum(o => o.MainQuantity);


                        invoiceItem.Item.AveragePrice = (oldValue + newValue) / (oldBalance + newBalance);

                    }
                    else
                    {
                        // With no positive old balance the average comes from this invoice's lines
                        // alone.
                        invoiceItem.Item.AveragePrice = invoiceItem.Invoice.InvoiceItems.Where(o => o.Item.Id == invoiceItem.Item.Id).Sum(o => o.TotalForAveragePrice) / invoiceItem.Invoice.InvoiceItems.Where(o => o.Item.Id == invoiceItem.Item.Id).Sum(o => o.MainQuantity);
                    }

                    // A negative result is floored at zero.
                    if (invoiceItem.Item.AveragePrice < 0)
                        invoiceItem.Item.AveragePrice = 0;


                    invoiceItem.Item.AveragePrice = invoiceItem.Item.AveragePrice * invoice.CurrencyEquivalent;

                    // Every line of the item is given the same average, since each line's Item may
                    // be a separate object.
                    invoiceItem.Invoice.InvoiceItems.Where(o => o.Item.Id == invoiceItem.Item.Id).ToList().ForEach(o => { o.Item.AveragePrice = invoiceItem.Item.AveragePrice; });
                }
            }
        }
    }
}
