/*
 * Resolves item prices and prepares invoice data: it loads the lookup data an invoice form needs,
 * adds invoice lines from an imported table, flattens order-report rows into invoice line objects,
 * and works out a unit price for an item. Every loader relies on positional contracts with the
 * data layer, reading row values and sublists by fixed index and casting them to the expected
 * types. Pricing runs through one precedence chain: a wholesale flag, then the customer card's
 * price policy, then the item card, then the invoice or order property policy. A secondary-unit
 * adjustment is applied last. GetInvoiceObjectLoadList also sets the shared invoiceSetting field,
 * which later calls on the same instance see.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Data.DAO.Store;
using Data.DAO.Commons;
using Data.VO.Store;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Settings;
using Business.Commons;
using System.ServiceModel.MsmqIntegration;
using System.Drawing.Imaging;

namespace Business.Store
{
    public partial class InvoiceBE
    {
        /// <summary>
        /// Makes one data-layer call that returns a list of sublists, each read by position: 0
        /// colors, 1 taxes, 2 stores, 3 cost centers, 4 new-item flag, 5 units, 6 currencies, 7
        /// invoice properties, 8 settings, and the last one user locks. Each sublist is turned into
        /// typed objects before the result is repacked.
        /// </summary>
        public ArrayList GetInvoiceObjectLoadList(InvoiceVO.Kinds kind, bool isPointOfSale, ItemAttributeVO.Kinds unit, StoreVO.Kinds store, InvoiceVO invoice, Guid invoiceId, InvoicePropertiesVO invoiceProperty, bool isTouchScreen = false)
        {
            IList invoiceInfoList = new InvoiceDAO().GetObjectsList(kind, isPointOfSale, unit, store, invoice, invoiceId, invoiceProperty, isTouchScreen);

            IList<ItemAttributeVO> colors = new List<ItemAttributeVO>();
            // Each row is an object array in the query's column order: id, local name, English
            // name, integer code and kind. A column of a different type throws
            // InvalidCastException at the cast.
            foreach (object[] f in ((IList)invoiceInfoList[0]))
            {
                ItemAttributeVO itemAttributeVO = new ItemAttributeVO();
                itemAttributeVO.Id = (Guid)f[0];
                itemAttributeVO.LocalName = (string)f[1];
                itemAttributeVO.EnglishName = (string)f[2];
                itemAttributeVO.Code = (int)f[3];
                itemAttributeVO.Kind = (ItemAttributeVO.Kinds)f[4];
                colors.Add(itemAttributeVO);
            }

            IList<TaxVO> taxes = new List<TaxVO>();
            // Tax rows carry a string code, unlike the integer code of colors and units, and the
            // account column arrives as an AccountVO that is cast as it stands.
            foreach (object[] f in ((IList)invoiceInfoList[1]))
            {
                TaxVO taxVO = new TaxVO();
                taxVO.Id = (Guid)f[0];
                taxVO.LocalName = (string)f[1];
                taxVO.EnglishName = (string)f[2];
                taxVO.Code = (string)f[3];
                taxVO.TaxKind = (TaxVO.TaxKinds)f[4];
                taxVO.PercentageTax = (decimal)f[5];
                taxVO.AccountTax = (Data.VO.Accounts.AccountVO)f[6];
                taxes.Add(taxVO);
            }

            IList<StoreVO> stores = new List<StoreVO>();
            foreach (object[] f in ((IList)invoiceInfoList[2]))
            {
                StoreVO storeVO = new StoreVO();
                storeVO.Id = (Guid)f[0];
                storeVO.LocalName = (string)f[1];
                storeVO.EnglishName = (string)f[2];
                storeVO.Code = (string)f[3];
                storeVO.Kind = (StoreVO.Kinds)f[4];
                storeVO.IsMain = (bool)f[5];
                stores.Add(storeVO);
            }

            IList<CostCenterVO> costCenters = CommonBE.GetCostCenters((IList)invoiceInfoList[3]);

            bool userNewItem = false;
            // Only the last value is kept, so an empty sublist leaves the flag false.
            foreach (bool isUserNewItem in (IList)invoiceInfoList[4])
            {
                userNewItem = isUserNewItem;
            }

            IList<ItemAttributeVO> units = new List<ItemAttributeVO>();
            foreach (object[] unitRow in (IList)invoiceInfoList[5])
            {
                ItemAttributeVO itemAttributeVO = new ItemAttributeVO();
                itemAttributeVO.Id = (Guid)unitRow[0];
                itemAttributeVO.LocalName = (string)unitRow[1];
                itemAttributeVO.EnglishName = (string)unitRow[2];
                itemAttributeVO.Code = (int)unitRow[3];
                itemAttributeVO.Kind = (ItemAttributeVO.Kinds)unitRow[4];
                units.Add(itemAttributeVO);
            }

            IList<CurrencyVO> currencies = CommonBE.Getcurrencies((IList)invoiceInfoList[6]);

            // A property passed by the caller wins; otherwise the last row of sublist 7 is used.
            // If both are missing, the value stays null and reading InvoiceKind below throws when
            // a new invoice has to be made.
            InvoicePropertiesVO invoicePropertyVO = invoiceProperty;
            if (invoiceProperty == null)
            {
                foreach (InvoicePropertiesVO property in ((IList)invoiceInfoList[7]))
                {
                    invoicePropertyVO = property;
                }
            }

            // A blank invoice is built only when the caller gives neither an invoice object nor an
            // id; otherwise the caller's invoice (possibly null) is returned unchanged.
            if (invoice == null && invoiceId == Guid.Empty)
            {
                TaxVO defaultPurchaseTax = taxes.SingleOrDefault(o => o.IsDefault == true && o.TaxKind == Data.VO.Accounts.TaxVO.TaxKinds.Purchase);
                if (invoicePropertyVO.InvoiceKind == InvoiceVO.Kinds.Sale || invoicePropertyVO.InvoiceKind == InvoiceVO.Kinds.Order)
                {
                    TaxVO defaultSaleTax = taxes.SingleOrDefault(o => o.IsDefault == true && o.TaxKind == Data.VO.Accounts.TaxVO.TaxKinds.Sales);
                }

                // The new invoice is built from the resolved property, so its kind and defaults
                // follow that property.
                invoice = GetNewInvoice(invoicePropertyVO);
            }

            // Sublist 8 must hold at least one element, or indexing it throws. When the first
            // element is not InvoiceSettingsVO, the invoiceSetting field keeps whatever an earlier
            // call left in it.
            if (((IList)invoiceInfoList[8])[0] is InvoiceSettingsVO)
            {
                invoiceSetting = ((IList)invoiceInfoList[8])[0] as InvoiceSettingsVO;
            }

            // Both keys are seeded with false so callers can always read them, even when the lock
            // sublist is empty.
            Dictionary<string, bool> userLocks = new Dictionary<string, bool>();

            userLocks.Add("UserQuantityLock", false);
            userLocks.Add("UserItemPriceLock", false);

            
            // The lock sublist is found at the last position, not at a fixed index. Each row holds
            // two nullable flags; a null leaves the current value, and a later row overrides an
            // earlier one.
            foreach (IList invoiceInfo in ((IList)invoiceInfoList[invoiceInfoList.Count - 1]))
            {
                if (invoiceInfo[0] != null)
                {
                    userLocks["UserQuantityLock"] = (bool)invoiceInfo[0];
                }
                if (invoiceInfo[1] != null)
                {
                    userLocks["UserItemPriceLock"] = (bool)invoiceInfo[1];
                }
            }

            // Callers unpack this list by position. Its order (units, taxes, stores, cost
            // centers, property, new-item flag, colors, invoice, currencies, settings, locks,
            // projects) differs from the DAO list's order, so both sides must change together.
            return new ArrayList { units, taxes, stores, costCenters, invoicePropertyVO, userNewItem, colors, invoice, currencies, invoiceSetting, userLocks,
                new Data.DAO.Construction.ProjectDAO().GetProjects(Data.VO.Construction.ProjectVO.NodeTypes.Leaf, "") };
        }

        /// <summary>
        /// Adds a line for each table row whose Code matches an existing item; rows with unknown
        /// codes are passed over. The Code, Quantity and ItemPrice columns must exist, or the
        /// indexer throws.
        /// </summary>
        public string ImportFromExcel(ref InvoiceVO invoice, DataTable dataTable, StoreVO store)
        {

            // With no table, nothing is imported and an empty message is returned.
            if (dataTable == null) return "";

            // The insert position is advanced after each line, so imported lines go to the front
            // in table order: existing [X] plus rows A, B gives [A, B, X].
            int insertIndex = 0;
            foreach (DataRow row in dataTable.Rows)
            {
                InvoiceItemVO invoiceItem = new InvoiceItemVO();
                invoiceItem.Item = daoItem.GetItemByCode(row["Code"].ToString());
                if (invoiceItem.Item != null)
                {

                    // The base unit is the one with conversion rate 1; First throws
                    // InvalidOperationException when the item has none.
                    invoiceItem.Unit = invoiceItem.Item.Units.First(o => o.ConversionRate == 1).Unit;
                    invoiceItem.Store = store;
                    // Convert.ToDecimal accepts numeric or numeric-text cells, but a DBNull cell
                    // throws InvalidCastException.
                    invoiceItem.Quantity = Convert.ToDecimal(row["Quantity"]);
                    invoiceItem.ItemPrice = Convert.ToDecimal(row["ItemPrice"]);
                    invoice.InvoiceItems.Insert(insertIndex++, invoiceItem);
                }
            }
            return string.Format("{0} have been imported", dataTable.Rows.Count);
        }

        public IList<InvoiceItemVO> GetInvoiceOrderReport(DateTime fromDate, DateTime toDate, List<Guid> itemIds, Guid? store, Guid? itemGroup, Guid? itemClass,
            InvoiceVO.Kinds? invoiceKind, BranchVO branch, Guid? currency, CostCenterVO costCenter, string clientName, string bookNumber, string document, 
            string note, List<Guid> userIds, InvoicePropertiesVO invoiceProperty, OrderVO.OrderTypes? orderType, OrderVO.Statuses? orderStatus)
        {
            // The data layer applies every filter; each returned row is a flat object array
            // decoded by column position below.
            IList invoices = _dao.GetInvoiceOrderReport(fromDate, toDate, itemIds, store, itemGroup, itemClass, invoiceKind, branch, currency, costCenter, clientName, bookNumber, document, note, userIds, invoiceProperty,
                orderType, orderStatus);

            IList<InvoiceItemVO> invoiceItems = new List<InvoiceItemVO>();

            // A null result gives an empty list rather than null, so callers can always enumerate
            // it.
            if (invoices == null)
            {                
                return invoiceItems;
            }

            // i is a column cursor reset for each row. Object initializers run in textual order,
            // so the i++ calls read columns 0 to 16 in the order written here: line, item,
            // invoice, customer and store fields.
            byte i = 0;
            foreach (object[] record in invoices)
            {
                i = 0;
                InvoiceItemVO invoiceItem = new InvoiceItemVO
                {
                    Id = (Guid)record[i++],
                    ItemPrice = Convert.ToDecimal(record[i++]),
                    DiscountedMoney = Convert.ToDecimal(record[i++]),
                    Quantity = Convert.ToDecimal(record[i++]),
                    TaxAmount = Convert.ToDecimal(record[i++]),
                    Total = Convert.ToDecimal(record[i++]),                    
                    Item = new ItemVO
                    {
                        LocalName = Convert.ToString(record[i++]),
                        EnglishName = Convert.ToString(record[i++]),
                        Code = Convert.ToString(record[i++]),
                    },
                    Invoice = new InvoiceVO
                    {
                        Id = (Guid)record[i++],
                        Code = Convert.ToString(record[i++]),
                        InvoiceDate = Convert.ToDateTime(record[i++]),
                        Kind = (InvoiceVO.Kinds)record[i++],
                        CustomerSupplier = new CustomerSupplierVO
                        {
                            LocalName = Convert.ToString(record[i++]),
                            EnglishName = Convert.ToString(record[i++])
                        }
                    },
                    Store = new StoreVO
                    {
                        LocalName = Convert.ToString(record[i++]),
                        EnglishName = Convert.ToString(record[i++])
                    }
                };
                // Columns 17 to 24 come in local-name/English-name pairs for item group, unit,
                // color and size. Reordering these statements shifts every later column.
                invoiceItem.Item.ItemGroup = new StoreVO
                {
                    LocalName = Convert.ToString(record[i++]),
                    EnglishName = Convert.ToString(record[i++])
                };
                invoiceItem.Unit = new ItemAttributeVO
                {
                    LocalName = Convert.ToString(record[i++]),
                    EnglishName = Convert.ToString(record[i++])
                };
                invoiceItem.ItemColor = new ItemAttributeVO
                {
                    LocalName = Convert.ToString(record[i++]),
                    EnglishName = Convert.ToString(record[i++])
                };
                invoiceItem.ItemSize = new ItemAttributeVO
                {
                    LocalName = Convert.ToString(record[i++]),
                    EnglishName = Convert.ToString(record[i++])
                };
                // Column 25 is null when the line has no source order; the nine order columns (25
                // to 33) are then not read. The row must still be long enough to hold index 25.
                if (record[i] != null)
                {
                    invoiceItem.OrderItemSource = new OrderItemVO
                    {
                        Quantity = Convert.ToDecimal(record[i++]),
                        QuantityDelivered = Convert.ToDecimal(record[i++]),
                        QuantityLeft = Convert.ToDecimal(record[i++]),
                        ItemPrice = Convert.ToDecimal(record[i++]),
                        OrderParent = new OrderVO
                        {
                            Code = Convert.ToString(record[i++]),
                            OrderDate = Convert.ToDateTime(record[i++]),
                            Kind = (OrderVO.Kinds)record[i++],
                            OrderType = (OrderVO.OrderTypes)record[i++],
                            Status = (OrderVO.Statuses)record[i++]
                        }
                    };
                }
                invoiceItems.Add(invoiceItem);
            }

            return invoiceItems;
        }

        /// <summary>
        /// The first matching rule sets the price: the wholesale flag, then a non-default customer
        /// policy, then the item card unless the item defers to the invoice, then the invoice
        /// property's policy.
        /// </summary>
        public decimal GetItemPrice(InvoiceVO invoice, ItemVO item, ItemAttributeVO secondaryUnit = null, bool isWholesalePrice = false, OrderVO order = null, Data.VO.Store.StockTransfer.StockTransferPropertyVO stockTransferProperty = null)
        {
            if (isWholesalePrice)
            {
                return item.WholesalePrice;
            }

            if (order != null)
            {
                invoice = new InvoiceVO();
                invoice.Kind = order.OrderType == OrderVO.OrderTypes.Buy ? InvoiceVO.Kinds.Purchase : InvoiceVO.Kinds.Sale;
                invoice.CustomerSupplier = order.CustomerSupplier;
                invoice.InvoiceProperty = new InvoicePropertiesVO();
                invoice.InvoiceProperty.PricePolicy = order.OrderProperty.PricePolicy;
            }
            else if (stockTransferProperty != null)
            {
                invoice = new InvoiceVO();
                invoice.Kind = InvoiceVO.Kinds.Sale;
                invoice.InvoiceProperty = new InvoicePropertiesVO();
                invoice.InvoiceProperty.PricePolicy = stockTransferProperty.PricePolicy;
            }

            // A customer with its own policy overrides the item card. That path does its own unit
            // adjustment inside GetitemPriceFromCustomerCard.
            if (invoice.CustomerSupplier != null && invoice.CustomerSupplier.PricePolicy != CustomerSupplierVO.PricePolicies.Default)
            {
                return GetitemPriceFromCustomerCard(invoice.Kind, invoice.CustomerSupplier, item, secondaryUnit);
            }
            if (item.SalePricePolicy != ItemVO.SalePricePolicies.PricePolicyFromInvoice)
            {
                decimal itemPrice = GetitemPriceFromItemCard(invoice.Kind, item, secondaryUnit);

                // Only Sale and Position invoices fall back to the invoice property policy when
                // the item card yields zero; other kinds keep the zero.
                if (invoice.Kind == InvoiceVO.Kinds.Sale || invoice.Kind == InvoiceVO.Kinds.Position)
                {
                    if (itemPrice == 0)
                    {
                        itemPrice = GetitemPriceFromInvoiceProperty(invoice.InvoiceProperty.PricePolicy, invoice.Kind, item, secondaryUnit);
                    }
                }
                // The card price is turned into a price for the secondary unit, if one is given.
                itemPrice = getItemUnitPrice(invoice.Kind, item, secondaryUnit, itemPrice);
                return itemPrice;
            }
            
            // The item defers to the invoice, so its property's policy decides, followed by the
            // same unit adjustment.
            decimal price = GetitemPriceFromInvoiceProperty(invoice.InvoiceProperty.PricePolicy, invoice.Kind, item, secondaryUnit);
            price = getItemUnitPrice(invoice.Kind, item, secondaryUnit, price);
            return price;          
        }

        /// <summary>
        /// Changes the price only when a secondary unit is given, and that unit must be in
        /// item.Units or First throws. With a positive price, a price stored on the unit replaces
        /// it; otherwise the price passes through unchanged. With a zero price, an item base price
        /// is scaled by the unit's ConversionRate: a rate of 12 on a base of 2.5 gives 30.
        /// </summary>
        private decimal getItemUnitPrice(InvoiceVO.Kinds kind, ItemVO item, ItemAttributeVO secondaryUnit, decimal price)
        {
            if (secondaryUnit != null && price > 0)
            {
                ItemUnitVO itemUnit = item.Units.First(o => o.Unit != null && o.Unit.Id == secondaryUnit.Id);
                if (itemUnit.PurchasePrice > 0 && kind == InvoiceVO.Kinds.Sale) return itemUnit.PurchasePrice;
                if (itemUnit.SalePrice > 0) return itemUnit.SalePrice;
            }
            else if (secondaryUnit != null && price == 0)
            {
                ItemUnitVO itemUnit = item.Units.First(o => o.Unit != null && o.Unit.Id == secondaryUnit.Id);
                if (kind == InvoiceVO.Kinds.Sale) price = item.PurchasePrice;
                else price = item.SalePrice;
                return itemUnit.ConversionRate * price;
            }
            return price;
        }

        /// <summary>
        /// Follows the same precedence as GetItemPrice but takes the kind from the order: Buy gives
        /// Purchase, anything else Sale. It has no zero-price fallback, and the item-card and
        /// property paths return their price without the secondary-unit adjustment.
        /// </summary>
        public decimal GetItemPriceForOrder(OrderVO order, ItemVO item, ItemAttributeVO secondaryUnit, bool isWholesalePrice)
        {
            if (isWholesalePrice)
            {
                return item.WholesalePrice;
            }
            InvoiceVO.Kinds invoiceKind = InvoiceVO.Kinds.Sale;
            if (order.OrderType == OrderVO.OrderTypes.Buy) invoiceKind = InvoiceVO.Kinds.Purchase;

            if (order.CustomerSupplier != null && order.CustomerSupplier.PricePolicy != CustomerSupplierVO.PricePolicies.Default)
            {
                return GetitemPriceFromCustomerCard(invoiceKind, order.CustomerSupplier, item, secondaryUnit);
            }
            if (item.SalePricePolicy != ItemVO.SalePricePolicies.PricePolicyFromInvoice)
            {
                return GetitemPriceFromItemCard(invoiceKind, item, secondaryUnit);
            }
            return GetitemPriceFromInvoiceProperty(order.OrderProperty.PricePolicy, invoiceKind, item, secondaryUnit);

        }

        /// <summary>
        /// Maps a policy value to one price source. A policy with no case here, such as Default,
        /// leaves the price at 0, so callers can tell that no price was found.
        /// </summary>
        private decimal GetitemPriceFromInvoiceProperty(CustomerSupplierVO.PricePolicies pricePolicy, InvoiceVO.Kinds kind, ItemVO item, ItemAttributeVO secondaryUnit)
        {
            decimal price = 0;
            switch (pricePolicy)
            {

                case CustomerSupplierVO.PricePolicies.Origin:
                    price = GetitemPriceFromItemCard(kind, item, secondaryUnit);
                    break;
                // LastEntry asks the data layer for the latest price recorded for this kind, while
                // LastEntryPrice below reads the value already stored on the item.
                case CustomerSupplierVO.PricePolicies.LastEntry:
                    price = _dao.GetLastEntryPrice(kind, item);
                    break;
                case CustomerSupplierVO.PricePolicies.CostPrice:
                    price = item.CostPrice;
                    break;
                case CustomerSupplierVO.PricePolicies.SalePrice:
                    price = item.SalePrice;
                    break;
                case CustomerSupplierVO.PricePolicies.WholesalePrice:
                    price = item.WholesalePrice;
                    break;
                case CustomerSupplierVO.PricePolicies.WholesalePriceHalf:
                    price = item.WholesalePriceHalf;
                    break;
                case CustomerSupplierVO.PricePolicies.LastEntryPrice:
                    price = item.LastEntryPrice;
                    break;
                case CustomerSupplierVO.PricePolicies.SpecialPrice:
                    price = item.SpecialPrice;
                    break;
                case CustomerSupplierVO.PricePolicies.AveragePrice:
                    price = item.AveragePrice;
                    break;
            }

            return price;            
        }

        /// <summary>
        /// Mirrors the invoice-property mapping, with two differences: LastEntry looks up the last
        /// price for this customer, and every policy not listed, SpecialPrice among them, goes to
        /// the special-price branch.
        /// </summary>
        private decimal GetitemPriceFromCustomerCard(InvoiceVO.Kinds kind, CustomerSupplierVO customerSupplier, ItemVO item, ItemAttributeVO secondaryUnit)
        {
            decimal price = 0;
            if (customerSupplier.PricePolicy == CustomerSupplierVO.PricePolicies.Origin)
            {
                price = GetitemPriceFromItemCard(kind, item, secondaryUnit);
            }
            else if (customerSupplier.PricePolicy == CustomerSupplierVO.PricePolicies.LastEntry)
            {
                price = _dao.GetLastSalePrice(customerSupplier, item);
            }
            else if (customerSupplier.PricePolicy == CustomerSupplierVO.PricePolicies.CostPrice)
            {
                price = item.CostPrice;
            }
            else if (customerSupplier.PricePolicy == CustomerSupplierVO.PricePolicies.SalePrice)
            {
                price = item.SalePrice;
            }
            else if (customerSupplier.PricePolicy == CustomerSupplierVO.PricePolicies.WholesalePrice)
            {
                price = item.WholesalePrice;
            }
            else if (customerSupplier.PricePolicy == CustomerSupplierVO.PricePolicies.WholesalePriceHalf)
            {
                price = item.WholesalePriceHalf;
            }
            else if (customerSupplier.PricePolicy == CustomerSupplierVO.PricePolicies.LastEntryPrice)
            {
                price = item.LastEntryPrice;
            }
            else
            {
                // Only Purchase and Sale look up a special price; any other kind leaves it at zero
                // and drops to the fallback.
                if (kind == InvoiceVO.Kinds.Purchase)
                {
                    price = _dao.GetSpecialSalePrice(customerSupplier, item);
                }
                else if (kind == InvoiceVO.Kinds.Sale)
                {
                    price = _dao.GetSpecialPurchasePrice(customerSupplier, item);
                }
                // A missing special price is settled by the customer's
                // SpecialPriceNotDefinedPolicy. A value other than ItemCard or LastEntry keeps the
                // price at zero.
                if (price == 0)
                {
                    if (customerSupplier.SpecialPriceNotDefinedPolicy == CustomerSupplierVO.SpecialPriceNotDefinedPolicies.ItemCard)
                    {
                        price = GetitemPriceFromItemCard(kind, item, secondaryUnit);
                    }
                    else if (customerSupplier.SpecialPriceNotDefinedPolicy == CustomerSupplierVO.SpecialPriceNotDefinedPolicies.LastEntry)
                    {
                        price = _dao.GetLastSalePrice(customerSupplier, item);
                    }
                }
            }

            // Every branch here, the special-price fallbacks included, ends with the
            // secondary-unit adjustment.
            price = getItemUnitPrice(kind, item, secondaryUnit, price);
            return price;
        }

        /// <summary>
        /// The unit price of an item priced as a percentage: its percentage of the gross total of
        /// the invoice's other lines (lines priced the same way are left out).
        /// </summary>
        public decimal SalePricePercentageCalculate(ItemVO item, InvoiceVO invoice)
        {
            // Missing input gives 0 instead of throwing.
            if (item == null || invoice == null || invoice.InvoiceItems == null)
                return 0;
            // Lines without an item are skipped, and leaving out percentage-priced lines keeps one
            // such line from feeding on another. With other lines grossing 200 and a percentage of
            // 5, the price is 10.
            decimal total = invoice.InvoiceItems.Where(o => o.Item != null && !o.Item.IsPricePercentage).Sum(o => o.TotalGross);
            return total * item.PricePercentage / 100;
        }

        /// <summary>
        /// The same for an order: the percentage of the gross total of the order's other lines.
        /// </summary>
        public decimal SalePricePercentageCalculate(ItemVO item, OrderVO order)
        {
            if (item == null || order == null || order.OrderItems == null)
                return 0;
            // Same rule as the invoice overload, applied to the order lines' gross totals.
            decimal total = order.OrderItems.Where(o => o.Item != null && !o.Item.IsPricePercentage).Sum(o => o.TotalGross);
            return total * item.PricePercentage / 100;
        }

        /// <summary>
        /// The unit price before tax from a total that includes tax for the whole quantity: 115 for
        /// 2 units at 15% tax gives 50. A zero quantity leaves the price as it was.
        /// </summary>
        public void getItemPriceByTotalInput(decimal totalInput, decimal percentageTax, decimal quantity, ref decimal itemPrice)
        {
            // Returning early avoids a division by zero and keeps the caller's current price.
            if (quantity == 0)
                return;
            // The tax is a whole percentage (15, not 0.15). Dividing by the quantity first gives
            // the gross unit price, and dividing by 1 plus the rate removes the tax.
            itemPrice = totalInput / quantity / (1 + percentageTax / 100);
        }
    }
}
