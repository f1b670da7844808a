/*
 * Partial InvoiceBE members for stock adjustment and invoice-item helpers. They load items and
 * their units by code in batches, merge duplicate count rows per item, and import serial numbers
 * from a DataTable. Counted-versus-book balances become a sale invoice for shortages and a
 * purchase invoice for surpluses, with line prices taken from the item settings' sale or purchase
 * price policy through GetItemPriceForStockAdjustment and PricePolicy. Running
 * AggregatingStockAdjustment before GenerateInvoiceForStockAdjustment collapses repeated item rows
 * so each item yields one adjustment line. The remaining members toggle an invoice lock, evaluate
 * a discount formula against a cap, and map positional DAO rows into InvoiceItemVO objects through
 * two converters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.VO.Accounts;
using Data.DAO.Store;
using Data.VO.Store;
using Data.DAO.Accounts;
using Data;
using Business.Commons;
using Data.VO.Settings;
using Data.DAO.Settings;
using Business.Helpers;
using Data.DAO;
using Business;
using System.Collections;
using Data.VO.Commons;
using System.Data;
using System.ServiceModel;

namespace Business.Store
{
    public partial class InvoiceBE
    {
        #region GetItemsAndUnits
        /// <summary>
        /// Replaces both ref lists with fresh lists, so anything the caller passed in is discarded,
        /// and deduplicates the codes first so no item is fetched twice. Units are the Unit of each
        /// row GetUnits returns for the found item ids, with true as its second argument.
        /// </summary>
        public void getItemsAndUnits(ref IList<ItemVO> items, ref IList<ItemAttributeVO> units,
            List<string> itemCodes)
        {

            itemCodes = itemCodes.Distinct().ToList();
            items = new List<ItemVO>();
            units = new List<ItemAttributeVO>();
            // Above 2099 distinct codes the lookup is split into chunks of 2000 so each DAO query
            // gets a bounded list; at or below that a single query is used.
            if (itemCodes.Count > 2099)
            {
                int from = 0;
                int length = 2000;
                // Trace for 4500 codes: chunks [0,2000) and [2000,4000), then length is cut to 500
                // for [4000,4500); after that from is 4500, length becomes 0 and the loop ends.
                while (itemCodes.Count >= length && length != 0)
                {
                    List<string> batchCodes = itemCodes.GetRange(from, length).ToList();
                    IList<ItemVO> batchItems = new ItemDAO().GetItemsBy(batchCodes);
                    items.AddList(batchItems);

                    // Units are looked up only for the items actually found in this chunk; codes
                    // with no matching item add nothing to either list.
                    List<Guid> itemIds = batchItems.Select(o => o.Id).ToList();

                    units.AddList(new ItemUnitDAO().GetUnits(itemIds, true).Select(o => o.Unit).ToList());

                    from = from + length;
                    length = 2000;
                    // Shrinks the final chunk to what remains so GetRange never reads past the
                    // end; when nothing remains length becomes 0, which stops the loop.
                    if (from + length > itemCodes.Count)
                    {
                        length = itemCodes.Count - from;
                    }
                }
            }
            else
            {
                items = new ItemDAO().GetItemsBy(itemCodes);
                List<Guid> itemIds = items.Select(o => o.Id).ToList();
                units = new ItemUnitDAO().GetUnits(itemIds, true).Select(o => o.Unit).ToList();
            }
        }
        #endregion

        #region AggregatingStockAdjustment
        /// <summary>
        /// Collapses rows that share an Item.Id into one row and hands the caller a new list
        /// through ref. Rows whose item appears only once are kept as they are.
        /// </summary>
        public void AggregatingStockAdjustment(ref IList<InvoiceItemMovementVO> list)
        {
            IList<InvoiceItemMovementVO> filterStockItems = new List<InvoiceItemMovementVO>();

            // Only Item.Ids that occur more than once need merging; a row with a null Item throws
            // here.
            var duplicates = list.GroupBy(x => x.Item.Id)
                .Where(g => g.Count() > 1)
                .Select(x => x.Key).ToList();
            for (int i = 0; i < duplicates.Count; i++)
            {
                filterStockItems = list.Where(o => o.Item.Id == duplicates[i]).ToList();
                // The first row of the group keeps its other fields and takes the sum of the
                // counted balances that have values, e.g. rows with 3, null and 5 give 8; if none
                // has a value the sum is 0, not null.
                filterStockItems[0].ActualItemBalance = filterStockItems.Where(o => o.ActualItemBalance.HasValue).Sum(o => o.ActualItemBalance.Value);
                // A fresh Id marks the merged row as distinct from each row it replaces.
                filterStockItems[0].Id = Guid.NewGuid();
                
                //Remove filted item 
                list = list.Where(o => o.Item.Id != duplicates[i]).ToList();
                // All rows of the item were filtered out just above, so appending the merged row
                // moves merged items to the end of the list, in the order the duplicates were
                // found.
                list.Add(filterStockItems[0]);
            }
        }
        #endregion

        #region SerialNumber
        /// <summary>
        /// Adds serial-number rows read from the table to the outgoing list for sales and purchase
        /// returns, or to the incoming list for every other kind. A null table returns an empty
        /// string and changes nothing.
        /// </summary>
        public string ImportSerialNumbersFromExcel(ref InvoiceItemVO invoiceItem, DataTable dataTable)
        {
            if (dataTable == null)
            {
                return "";
            }

            if (invoiceItem.Invoice.Kind == InvoiceVO.Kinds.SALE || invoiceItem.Invoice.Kind == InvoiceVO.Kinds.RETURN_PURCHASE)
            {
                if (invoiceItem.ItemSerialNumbersOut == null)
                {
                    invoiceItem.ItemSerialNumbersOut = new List<ItemSerialNumberVO>();
                }
                // Keeps only serials that already have an Id and drops unsaved ones with
                // Guid.Empty, so a repeated import replaces earlier unsaved imports instead of
                // stacking on them.
                invoiceItem.ItemSerialNumbersOut = invoiceItem.ItemSerialNumbersOut.Where(o => o.Id != Guid.Empty).ToList();
            }
            else
            {
                if (invoiceItem.ItemSerialNumbersIn == null)
                {
                    invoiceItem.ItemSerialNumbersIn = new List<ItemSerialNumberVO>();
                }
                invoiceItem.ItemSerialNumbersIn = invoiceItem.ItemSerialNumbersIn.Where(o => o.Id != Guid.Empty).ToList();
            }

            ItemSerialNumberVO serialItem = new ItemSerialNumberVO();
            // At most Quantity rows are taken and extra rows are ignored. The test is for exactly
            // zero, so a fractional quantity such as 2.5 goes 1.5, 0.5, -0.5 and never stops
            // early, reading every row.
            decimal counter = invoiceItem.Quantity;
            foreach (DataRow dr in dataTable.Rows)
            {
                if (counter == 0)
                {
                    break;
                }

                serialItem = new ItemSerialNumberVO();
                serialItem.Item = invoiceItem.Item;
                // The table must have SerialNumber, Note, Reference and ManufacturingDate columns;
                // a missing column makes the DataRow indexer throw.
                serialItem.SerialNumber = Convert.ToString(dr["SerialNumber"]);
                // Both the purchase and the sale price of the serial come from the invoice line
                // price.
                serialItem.ItemPurchasePrice = invoiceItem.ItemPrice;
                serialItem.ItemSalePrice = invoiceItem.ItemPrice;
                serialItem.Note = Convert.ToString(dr["Note"]);
                serialItem.Reference = Convert.ToString(dr["Reference"]);
                // An empty date cell holds DBNull, which Convert.ToDateTime cannot convert, so it
                // throws and stops the import part-way.
                serialItem.ManufacturingDate = Convert.ToDateTime(dr["ManufacturingDate"]);
                if (invoiceItem.Invoice.Kind == InvoiceVO.Kinds.SALE || invoiceItem.Invoice.Kind == InvoiceVO.Kinds.RETURN_PURCHASE)
                {
                    serialItem.InvoiceItemOut = invoiceItem;
                    invoiceItem.ItemSerialNumbersOut.Add(serialItem);
                }
                else
                {
                    serialItem.InvoiceItemIn = invoiceItem;
                    invoiceItem.ItemSerialNumbersIn.Add(serialItem);
                }
                counter--;

            }
            // The number in the message is the remaining counter, Quantity minus rows read:
            // Quantity 5 with 3 rows gives "2 have been imported", and Quantity 3 with 10 rows
            // gives "0 have been imported".
            return counter + " have been imported";

        }
        #endregion

        /// <summary>
        /// Builds a notice naming the item and the return invoice code, using the right-to-left
        /// language text when AppBaseEntity.RightToLeft is set.
        /// </summary>
        public string GetItemReturnMessage(ItemVO item, string code)
        {
            return AppBaseEntity.RightToLeft ? "تم استرجاع المادة " + item.Name +
                " , فاتورة مرتجع: " + code
                : "This " + item.Name +
                " has been return, Invoice return Code: " + code;
        }

        #region StockAdjustment
        /// <summary>
        /// Compares each row's book balance (BalanceTotal) with its counted balance
        /// (ActualItemBalance), booking shortages as lines of one sale invoice and surpluses as
        /// lines of one purchase invoice, both typed STOCK_ADJUSTMENT. Each invoice is persisted
        /// only if it received a line; the returned text joins the persist results and the invoice
        /// codes.
        /// </summary>
        public string GenerateInvoiceForStockAdjustment(IList<InvoiceItemMovementVO> list,
            DateTime invoiceDate, BranchVO branch)
        {
            ItemSettingVO itemSetting = new ItemSettingDAO().GetItemSetting();
            InvoiceVO StockAdjustment_SaleInvoice = new InvoiceVO();
            ItemDAO itemDao = new ItemDAO();
            InvoicePropertiesDAO propertyDao = new InvoicePropertiesDAO();

            InvoicePropertiesVO invoiceProperty = null;
            // The configured sale invoice property wins; otherwise the default SALE property is
            // fetched. Its currency becomes the invoice currency with an equivalent of 1.
            if (itemSetting.InvoiceSale != null)
            {
                invoiceProperty = itemSetting.InvoiceSale;
            }
            else
            {
                invoiceProperty = propertyDao.GetInvoicePropertyDefault(InvoiceVO.Kinds.SALE, false);
            }

            string result = "";

            // Fields set after GetNewInvoice replace whatever it filled in, with BookNumber and
            // Document fixed to "R" on both invoices.
            StockAdjustment_SaleInvoice = GetNewInvoice(invoiceProperty);
            StockAdjustment_SaleInvoice.Type = InvoiceVO.InvoiceTypes.STOCK_ADJUSTMENT;
            StockAdjustment_SaleInvoice.Currency = invoiceProperty.Currency;
            StockAdjustment_SaleInvoice.InvoiceDate = invoiceDate;
            StockAdjustment_SaleInvoice.CurrencyEquivalent = 1;
            StockAdjustment_SaleInvoice.BookNumber = "R";
            StockAdjustment_SaleInvoice.Document = "R";
            // The same localized adjustment text becomes the note of both invoices and the first
            // note of each line.
            string StockAdjustment = "";
            if (AppBaseEntity.RightToLeft)
            {
                StockAdjustment = "التسوية الجردية";
            }
            else
            {
                StockAdjustment = "Stock adjustment";
            }
            StockAdjustment_SaleInvoice.Note = StockAdjustment;
            StockAdjustment_SaleInvoice.Branch = branch;

            InvoiceVO StockAdjustment_PurchaseInvoice = new InvoiceVO();
            // invoiceProperty is reused for the purchase invoice, resolved the same way against
            // the PURCHASE kind.
            if (itemSetting.InvoicePurchase != null)
            {
                invoiceProperty = itemSetting.InvoicePurchase;
            }
            else
            {
                invoiceProperty = propertyDao.GetInvoicePropertyDefault(InvoiceVO.Kinds.PURCHASE, false);
            }
            StockAdjustment_PurchaseInvoice = GetNewInvoice(invoiceProperty);
            StockAdjustment_PurchaseInvoice.Type = InvoiceVO.InvoiceTypes.STOCK_ADJUSTMENT;
            StockAdjustment_PurchaseInvoice.Currency = invoiceProperty.Currency;
            StockAdjustment_PurchaseInvoice.InvoiceDate = invoiceDate;
            StockAdjustment_PurchaseInvoice.CurrencyEquivalent = 1;
            StockAdjustment_PurchaseInvoice.BookNumber = "R";
            StockAdjustment_PurchaseInvoice.Document = "R";
            StockAdjustment_PurchaseInvoice.Note = StockAdjustment;
            StockAdjustment_PurchaseInvoice.Branch = branch;

            // The store of the first row is used for every line. An empty list throws here before
            // anything is saved, and a null store falls back to the main store.
            StoreVO store = list[0].Store;
            if (store == null)
            {
                store = new StoreDAO().GetmainStore();
            }

            InvoiceItemVO note = new InvoiceItemVO();
            bool hasStockAdjustmentSale = false;
            bool hasStockAdjustmentPurchase = false;

            foreach (var item in list)
            {
                note = new InvoiceItemVO();
                // The item is reloaded by Id so that the price fields PricePolicy reads are
                // filled.
                note.Item = itemDao.GetBy(item.Item.Id);
                note.Store = store;
                note.Note = StockAdjustment;
                note.Unit = item.Unit;
                if (item.Item.Color != null && item.Item.Color.Id != Guid.Empty)
                {
                    note.ItemColor = item.Item.Color;
                }
                // Rows without a counted balance produce no line.
                if (item.ActualItemBalance.HasValue)
                {
                    decimal actualQty = item.ActualItemBalance.HasValue ? item.ActualItemBalance.Value : 0;
                    // Cases by example: book 10 and counted 7 give a sale of 3; book 4 and counted
                    // 0 give a sale of 4; book 4 and counted 9 give a purchase of 5; book -2 and
                    // counted 0 give a purchase of 2. Equal balances, a negative count, or book 0
                    // with count 0 match no branch and add nothing.
                    if (item.ActualItemBalance > 0 && item.ActualItemBalance < item.BalanceTotal)
                    {
                        note.Quantity = Math.Abs(item.BalanceTotal - actualQty);
                        // Shortage lines are priced through the sale price policy; surplus lines
                        // further down use the purchase policy.
                        note.ItemPrice = GetItemPriceForStockAdjustment(itemSetting, note.Item, true);
                        StockAdjustment_SaleInvoice.InvoiceItems.Add(note);
                        hasStockAdjustmentSale = true;
                    }
                    else if (item.ActualItemBalance == 0 && item.BalanceTotal > 0)
                    {
                        note.Quantity = Math.Abs(item.BalanceTotal);
                        note.ItemPrice = GetItemPriceForStockAdjustment(itemSetting, note.Item, true);
                        StockAdjustment_SaleInvoice.InvoiceItems.Add(note);
                        hasStockAdjustmentSale = true;
                    }
                    else if (item.ActualItemBalance > 0 && item.ActualItemBalance > item.BalanceTotal)
                    {
                        note.Quantity = Math.Abs(actualQty - item.BalanceTotal);
                        note.ItemPrice = GetItemPriceForStockAdjustment(itemSetting, note.Item, false);
                        StockAdjustment_PurchaseInvoice.InvoiceItems.Add(note);
                        hasStockAdjustmentPurchase = true;
                    }
                    else if (item.ActualItemBalance == 0 && item.BalanceTotal < 0)
                    {
                        note.Quantity = Math.Abs(item.BalanceTotal);
                        note.ItemPrice = GetItemPriceForStockAdjustment(itemSetting, note.Item, false);
                        StockAdjustment_PurchaseInvoice.InvoiceItems.Add(note);
                        hasStockAdjustmentPurchase = true;
                    }
                    
                    // Runs for every row with a counted balance and replaces the line note with
                    // both balances rounded to two places, e.g. 10.456 becomes 10.46. It also runs
                    // when no branch matched, though that line was added to neither invoice.
                    note.Note = string.Format("Balance Total: {0}, Actual Balance: {1}",
                        Decimal.Round(item.BalanceTotal, 2), Decimal.Round(item.ActualItemBalance.Value, 2));
                }
            }

            result = "";

            if (hasStockAdjustmentSale)
            {
                   // result is empty before this, so the sale part comes first and the purchase
                   // part is appended after it, or stands alone when there was no shortage.
                   result =  Persist(StockAdjustment_SaleInvoice, true) + " sale Invoice Code : "
                    + StockAdjustment_SaleInvoice.Code + " was created  \n";
            }

            if (hasStockAdjustmentPurchase)
            {
                result = result + Persist(StockAdjustment_PurchaseInvoice, true) + "Purchase Invoice Code : "
                + StockAdjustment_PurchaseInvoice.Code + " was created  \n";
            }
            
            return result;
        }
        #endregion


        #region GetItemHasNoExpiryFeatureMessage
        /// <summary>
        /// Always throws a BEException carrying the item name and the ItemHasNoExpiryFeature
        /// message number, so it never returns a string.
        /// </summary>
        public string GetItemHasNoExpiryFeatureMessage(ItemVO item)
        {
            throw new BEException(item.Name, BEException.MessageNumber.ItemHasNoExpiryFeature);
        }
        #endregion


        #region lock
        /// <summary>
        /// Flips IsLocked, writes only that column through _dao.Update, and returns the new state.
        /// A null or unsaved invoice (empty Id) returns false without writing, which a caller
        /// cannot tell apart from an unlock.
        /// </summary>
        public bool Lock(InvoiceVO invoice)
        {
            if (invoice == null || invoice.Id == Guid.Empty)
            {
                return false;
            }

            invoice.IsLocked = !invoice.IsLocked;
            _dao.Update(invoice, "IsLocked", invoice.IsLocked);
            return invoice.IsLocked;
        }
        #endregion

        #region GetItemPriceFromItemPricePolicy
        /// <summary>
        /// Sale lines use SalePricePolicy and purchase lines PurchasePricePolicy; both settings
        /// share the SalePricePolicies enum, so one mapping serves both.
        /// </summary>
        private decimal GetItemPriceForStockAdjustment(ItemSettingVO itemSetting, ItemVO item, bool isSaleInvoice)
        {
            if (isSaleInvoice)
            {
                return PricePolicy(itemSetting.SalePricePolicy, item);
            }
            else
            {
                return PricePolicy(itemSetting.PurchasePricePolicy, item);
            }
        }
        #endregion

        #region PricePolicy
        /// <summary>
        /// Maps a policy value to one of the item's price fields; ZERO and any value not listed
        /// return 0.
        /// </summary>
        private decimal PricePolicy(ItemVO.SalePricePolicies salePricePolicy, ItemVO item)
        {

            switch (salePricePolicy)
            {
                case ItemVO.SalePricePolicies.ZERO: return 0;
                case ItemVO.SalePricePolicies.TOTAL_COST: return item.CostPrice;
                case ItemVO.SalePricePolicies.PURCHASE_PRICE: return item.PurchasePrice;
                case ItemVO.SalePricePolicies.SALE_PRICE: return item.SalePrice;
                case ItemVO.SalePricePolicies.SPECIAL_PRICE: return item.SpecialPrice;
                case ItemVO.SalePricePolicies.WHOLESALE_PRICE: return item.WholesalePrice;
                case ItemVO.SalePricePolicies.WHOLESALE_PRICE2: return item.WholesalePrice; ;
                case ItemVO.SalePricePolicies.AVERAGE_PRICE: return item.AveragePrice;
                case ItemVO.SalePricePolicies.LAST_PURCHASE_PRICE: return item.LastEntryPrice;
                default: return 0;
            }
        }
        #endregion


        #region GetDiscount
        /// <summary>
        /// Returns 0 at once for a formula of "0", "0." or "0," without evaluating it. Any other
        /// formula is evaluated against total through Calculations, and a zero result throws a
        /// BEException.
        /// </summary>
        public decimal GetDiscount(string formula, decimal total, decimal maxDiscount)
        {
            if (formula.Equals("0") || formula.Equals("0.") || formula.Equals("0,"))
            {
                return 0;
            }
            else
            {
                Calculations calc = new Calculations();
                double result = calc.FormulaCalculation(formula, total, false);
                if (result == 0)
                {
                    throw new BEException(total.ToString(), BEException.MessageNumber.CANNOT_CALCULATE_DESCOUNT_FORMULA);
                }
                //calculate percentage
                double percentage = (result * 100) / (double)total;
                // The cap works on the percentage of total: total 200 and result 30 give 15%, so a
                // maxDiscount of 10 returns -1 as a rejection while 20 returns 30. A maxDiscount
                // of 0 or less disables the cap. With total 0 the double division gives infinity,
                // so any positive result exceeds a positive cap.
                if (maxDiscount > 0 && percentage > (double)maxDiscount)
                {
                    return -1;
                }

                return (decimal)result;
            }
        }
        #endregion

        #region getInvoice
        /// <summary>
        /// Fetches raw rows for the code and invoice ids and maps them with ConvertToInvoiceItem,
        /// which also reads invoice date and time.
        /// </summary>
        public IList<InvoiceItemVO> GetInvoiceItem(string code,
            List<Guid> invoiceIds)
        {
            IList list = _dao.GetInvoiceItemsBy(code, invoiceIds);
            return ConvertToInvoiceItem(list);
        }

        /// <summary>
        /// Same lookup through the return query, mapped with ConvertListToInvoiceItem so an
        /// optional column 27 becomes QuantityReturned.
        /// </summary>
        public IList<InvoiceItemVO> GetInvoiceItemsForReturn(string code,
           List<Guid> invoiceIds)
        {
            IList list = _dao.GetInvoiceItemsForReturn(code, invoiceIds);
            return ConvertListToInvoiceItem(list);
        }

        /// <summary>
        /// Reads each row as an object array in a fixed positional layout: 0 id; 1-5 price,
        /// discount, quantity, tax and total; 6-8 item names and code; 9-10 invoice id and code;
        /// 11-12 store; 13-14 item group; 15-20 unit, colour and size names; 21-23 cost centre;
        /// 24-26 account; 27-28 invoice date and time. This order must change together with the DAO
        /// query. A null list gives an empty result.
        /// </summary>
        private IList<InvoiceItemVO> ConvertToInvoiceItem(IList list)
        {
            IList<InvoiceItemVO> items = new List<InvoiceItemVO>();
            if (list == null)
            {
                return items;
            }

            foreach (object[] record in list)
            {
                InvoiceItemVO item = new InvoiceItemVO
                {
                    Id = (Guid)record[0],
                    ItemPrice = Convert.ToDecimal(record[1]),
                    DiscountedMoney = Convert.ToDecimal(record[2]),
                    Quantity = Convert.ToDecimal(record[3]),
                    TaxAmount = Convert.ToDecimal(record[4]),
                    Total = Convert.ToDecimal(record[5]),
                    Item = new ItemVO
                    {
                        LocalName = Convert.ToString(record[6]),
                        EnglishName = Convert.ToString(record[7]),
                        Code = Convert.ToString(record[8]),
                        ItemGroup = new StoreVO
                        {
                            LocalName = Convert.ToString(record[13]),
                            EnglishName = Convert.ToString(record[14])
                        }
                    },
                    Invoice = new InvoiceVO
                    {
                        Id = (Guid)record[9],
                        Code = Convert.ToString(record[10])
                    },
                    Store = new StoreVO
                    {
                        LocalName = Convert.ToString(record[11]),
                        EnglishName = Convert.ToString(record[12])
                    },
                    Unit = new ItemAttributeVO
                    {
                        LocalName = Convert.ToString(record[15]),
                        EnglishName = Convert.ToString(record[16])
                    },
                    ItemColor = new ItemAttributeVO
                    {
                        LocalName = Convert.ToString(record[17]),
                        EnglishName = Convert.ToString(record[18])
                    },
                    ItemSize = new ItemAttributeVO
                    {
                        LocalName = Convert.ToString(record[19]),
                        EnglishName = Convert.ToString(record[20])
                    },
                };
                // A cost centre or account is attached only when its code column is non-null. Name
                // columns go through Convert.ToString, which turns null into an empty string, and
                // the account code must convert to Int64.
                if(record[21] != null)
                {
                    item.CostCenter = new CostCenterVO
                    {
                        Code = Convert.ToString(record[21]),
                        LocalName= Convert.ToString(record[22]),
                        EnglishName= Convert.ToString(record[23])

                    };
                }
                if (record[24] != null)
                {
                    item.ItemAccount = new AccountVO
                    {
                        Code = Convert.ToInt64(record[24]),
                        LocalName = Convert.ToString(record[25]),
                        EnglishName = Convert.ToString(record[26])

                    };
                }
                // Convert.ToDateTime turns a null cell into DateTime.MinValue but throws on
                // DBNull.
                item.Invoice.InvoiceDate = Convert.ToDateTime(record[27]);
                item.Invoice.InvoiceTime = Convert.ToDateTime(record[28]);
                items.Add(item);
            }
            return items;

        }

        /// <summary>
        /// Same layout as ConvertToInvoiceItem for columns 0-26 but reads no invoice date or time;
        /// only rows longer than 27 columns supply QuantityReturned.
        /// </summary>
        private IList<InvoiceItemVO> ConvertListToInvoiceItem(IList list)
        {
            IList<InvoiceItemVO> items = new List<InvoiceItemVO>();
            if (list == null)
            {
                return items;
            }

            foreach (object[] record in list)
            {
                InvoiceItemVO item = new InvoiceItemVO
                {
                    Id = (Guid)record[0],
                    ItemPrice = Convert.ToDecimal(record[1]),
                    DiscountedMoney = Convert.ToDecimal(record[2]),
                    Quantity = Convert.ToDecimal(record[3]),
                    TaxAmount = Convert.ToDecimal(record[4]),
                    Total = Convert.ToDecimal(record[5]),
                    Item = new ItemVO
                    {
                        LocalName = Convert.ToString(record[6]),
                        EnglishName = Convert.ToString(record[7]),
                        Code = Convert.ToString(record[8]),
                        ItemGroup = new StoreVO
                        {
                            LocalName = Convert.ToString(record[13]),
                            EnglishName = Convert.ToString(record[14])
                        }
                    },
                    Invoice = new InvoiceVO
                    {
                        Id = (Guid)record[9],
                        Code = Convert.ToString(record[10])
                    },
                    Store = new StoreVO
                    {
                        LocalName = Convert.ToString(record[11]),
                        EnglishName = Convert.ToString(record[12])
                    },
                    Unit = new ItemAttributeVO
                    {
                        LocalName = Convert.ToString(record[15]),
                        EnglishName = Convert.ToString(record[16])
                    },
                    ItemColor = new ItemAttributeVO
                    {
                        LocalName = Convert.ToString(record[17]),
                        EnglishName = Convert.ToString(record[18])
                    },
                    ItemSize = new ItemAttributeVO
                    {
                        LocalName = Convert.ToString(record[19]),
                        EnglishName = Convert.ToString(record[20])
                    },
                };
                if (record[21] != null)
                {
                    item.CostCenter = new CostCenterVO
                    {
                        Code = Convert.ToString(record[21]),
                        LocalName = Convert.ToString(record[22]),
                        EnglishName = Convert.ToString(record[23])

                    };
                }
                if (record[24] != null)
                {
                    item.ItemAccount = new AccountVO
                    {
                        Code = Convert.ToInt64(record[24]),
                        LocalName = Convert.ToString(record[25]),
                        EnglishName = Convert.ToString(record[26])

                    };
                }
                // The length test lets one converter serve queries with and without the
                // returned-quantity column; a null value there leaves QuantityReturned at its
                // default.
                if (record.Length > 27)
                {
                    if (record[27] != null)
                    {
                        item.QuantityReturned = Convert.ToDecimal(record[27]);
                    }
                }
               
                items.Add(item);
            }
            return items;

        }
        /// <summary>
        /// Passes all filters to the DAO summary query and maps the rows with
        /// ConvertListToInvoiceItem, so results carry item, cost centre and account names but no
        /// invoice date.
        /// </summary>
        public IList<InvoiceItemVO> GetCostCenterItemSummary(DateTime from,
            DateTime to, List<Guid> accountIds, List<Guid> costCenterIds,
            List<Guid> itemIds, List<Guid> customerIds, BranchVO branch,
            InvoiceVO.AccountTypes accountType)
        {

            IList list = _dao.GetCostCenterItemSummary(from, to, accountIds, costCenterIds, itemIds, customerIds,
                branch, accountType);
            return ConvertListToInvoiceItem(list);

        }
        #endregion
    }

}
