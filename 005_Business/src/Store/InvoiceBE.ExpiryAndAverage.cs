/*
 * Keeps stock figures and accounting entries in step with an invoice. When a purchase or sales
 * invoice is unposted, its quantities and values are taken back out of each item's average price,
 * and the quantities a saved invoice charged to expiry batches are handed back to those batches.
 * When a line is posted, its incoming batch is recorded, or its outgoing quantity is spread over
 * the chosen batches. Two voucher builders then turn the invoice into entries and hand them to
 * VoucherBE for saving. One records cost of goods for sales; the other records line values, tax,
 * discount and the counter-party. The methods share the unit conversion helper and the class's
 * _dao and invoiceSettings members.
 */
using System;
using System.Collections.Generic;
using Data.VO.Settings;
using Newtonsoft.Json;
using Data;
using Data.DAO.Store;
using Data.DAO;
using Data.VO.Store;
using System.Linq;
using Data.VO.Accounts;
using Business.Accounts;
using Data.DAO.Settings;

namespace Business.Store
{
    public partial class InvoiceBE 
    {

        #region --------------------Newly Modified----------------------

        /// <summary>
        /// Recomputes each item's average price as if this invoice were removed, and writes the
        /// result onto every line of the invoice that carries that item. oldAveragePrices must hold
        /// an entry for every item whose balance is positive, or First throws. Example: a balance
        /// of 10 at an average of 5 (50 in total), and invoice lines of that item totalling 4 units
        /// worth 12: (50 - 12) / (10 - 4) gives about 6.33.
        /// </summary>
        void averagePrice_UnpostCalc(ref InvoiceVO invoice, ref Dictionary<Guid, decimal> oldAveragePrices)
        {
            if (invoice.Kind != InvoiceVO.Kinds.Purchase && invoice.Kind != InvoiceVO.Kinds.Sales)
                return;

            // The list goes to GetItemsOldBalanceBy before the loop, and any id it holds when the
            // loop starts is skipped below, so those items keep their current average.
            IList<Guid> itemIds = new List<Guid>();
            daoInvoiceItemMovement.GetItemsOldBalanceBy(itemIds, invoice.Id);

            foreach (InvoiceItemVO invoiceItem in invoice.InvoiceItems)
            {
                // Each item is handled once even when several lines carry it, because those lines
                // are summed together below.
                if (itemIds.Contains(invoiceItem.Item.Id))
                    continue;
                itemIds.Add(invoiceItem.Item.Id);

                decimal itemBalanceIncludeThisInvoice = daoInvoiceItemMovement.GetItemBalanceIncludeThisInvoiceBy(invoiceItem.Item.Id, invoice.Id);
                if (itemBalanceIncludeThisInvoice > 0)
                {
                    decimal itemOldTotalPrice = oldAveragePrices.First(o => o.Key == invoiceItem.Item.Id).Value * itemBalanceIncludeThisInvoice;
                    decimal thisInvoiceTotalPrice = invoice.InvoiceItems.Where(o => o.Item.Id == invoiceItem.Item.Id).Sum(o => o.TotalForAveragePrice);

                    decimal itemOldTotalQty = itemBalanceIncludeThisInvoice;
                    decimal thisInvoiceTotalQty = invoice.InvoiceItems.Where(o => o.Item.Id == invoiceItem.Item.Id).Sum(o => o.MainQuantity);


                    // When this invoice makes up the whole balance, removing it leaves no stock,
                    // so the average becomes 0 instead of dividing by zero.
                    if (itemBalanceIncludeThisInvoice == thisInvoiceTotalQty)
                        invoiceItem.Item.AveragePrice = 0m;
                    else
                        invoiceItem.Item.AveragePrice = (itemOldTotalPrice - thisInvoiceTotalPrice) / (itemOldTotalQty - thisInvoiceTotalQty);
                }
                else invoiceItem.Item.AveragePrice = invoiceItem.Invoice.InvoiceItems.Where(o => o.Item.Id == invoiceItem.Item.Id).Sum(o => o.TotalForAveragePrice) / invoiceItem.Invoice.InvoiceItems.Where(o => o.Item.Id == invoiceItem.Item.Id).Sum(o => o.MainQuantity);

                // A negative result is clamped to 0; this happens when the invoice's value is more
                // than the old total value.
                if (invoiceItem.Item.AveragePrice < 0)
                    invoiceItem.Item.AveragePrice = 0m;

                // Lines that hold separate Item objects for the same id all end up with the same
                // average.
                invoiceItem.Invoice.InvoiceItems.Where(o => o.Item.Id == invoiceItem.Item.Id).ToList().ForEach(o => { o.Item.AveragePrice = invoiceItem.Item.AveragePrice; });

            }
        }
        /// <summary>
        /// Keeps expiry-batch records for one line, and only when its item uses expiry dates. An
        /// Increase creates or refreshes the line's incoming batch. A Decrease charges the line's
        /// quantity against the batches listed in ItemExpiryDateInIds. Any other movement type does
        /// nothing.
        /// </summary>
        void ItemExpiryDate(InvoiceItemVO invoiceItem, ItemMovmentTypes movType)
        {
            if (invoiceItem.Item.UseExpiryDate == false)
                return;

            else if (movType == ItemMovmentTypes.Increase)
            {
                if (invoiceItem.ItemExpiryDateIn == null)
                    invoiceItem.ItemExpiryDateIn = new ItemExpiryDateInVO();
                invoiceItem.ItemExpiryDateIn.InvoiceItem = invoiceItem;
                // Quantities are kept in the main unit: 3 boxes at a conversion rate of 12 are
                // stored as 36.
                invoiceItem.ItemExpiryDateIn.QuantityIn = invoiceItem.Quantity * getConversionRate(invoiceItem);

                // An expiry date more than 100 years before now is rejected with a BEException
                // carrying that date; the default DateTime.MinValue is one such date.
                if (invoiceItem.ItemExpiryDateIn.ExpiryDate < DateTime.Now.AddYears(-100))
                    throw new BEException(invoiceItem.ItemExpiryDateIn.ExpiryDate.ToShortDateString(), BEException.MessageNumber.FromDateSmallerThanToDate);
            }

            else if (movType == ItemMovmentTypes.Decrease)
            {
                // There is nothing to charge when the line has neither an outgoing record nor any
                // selected batch.
                if (invoiceItem.ItemExpiryDateOut == null && (invoiceItem.ItemExpiryDateInIds == null || invoiceItem.ItemExpiryDateInIds.Count == 0))
                    return;

                // When no batches are selected but the outgoing record already has details, the
                // batch ids are rebuilt from those details, so saving again charges the same
                // batches.
                if ((invoiceItem.ItemExpiryDateOut != null && invoiceItem.ItemExpiryDateOut.ItemExpiryDateOutDetails != null && invoiceItem.ItemExpiryDateInIds != null && invoiceItem.ItemExpiryDateInIds.Count == 0) || (invoiceItem.ItemExpiryDateInIds == null))
                {
                    invoiceItem.ItemExpiryDateInIds = invoiceItem.ItemExpiryDateOut.ItemExpiryDateOutDetails.Select(o => o.ItemExpiryDateInSource.Id).ToList();
                }

                if (invoiceItem.ItemExpiryDateInIds == null || invoiceItem.ItemExpiryDateInIds.Count == 0)
                    return;

                // A record with no saved id is replaced by a new one; a saved record is kept, and
                // only its details are rebuilt below.
                if (invoiceItem.ItemExpiryDateOut == null || invoiceItem.ItemExpiryDateOut.Id == Guid.Empty)
                {
                    invoiceItem.ItemExpiryDateOut = new ItemExpiryDateOutVO();
                }

                // The details are rebuilt from scratch on every call, so none from an earlier pass
                // are left behind.
                invoiceItem.ItemExpiryDateOut.ItemExpiryDateOutDetails = new List<ItemExpiryDateOutDetailVO>();
                ItemExpiryDateInDAO itemExpiryDateInDao = new ItemExpiryDateInDAO();

                ItemExpiryDateOutDetailVO itemExpiryDateOutDetails = null;
                invoiceItem.ItemExpiryDateOut.InvoiceItem = invoiceItem;

                List<ItemExpiryDateInVO> itemExpiryDateInList = itemExpiryDateInDao.GetItemExpiryDateIns(invoiceItem.ItemExpiryDateInIds).ToList();
                // quantityToCharge starts as the line's main-unit quantity and goes down by each
                // batch's share.
                decimal quantityToCharge = invoiceItem.Quantity * getConversionRate(invoiceItem);
                foreach (ItemExpiryDateInVO itemExpiryDateInVO in itemExpiryDateInList)
                {
                    // After the loop, ExpiryDateOut holds the expiry date of the last batch in the
                    // list.
                    invoiceItem.ItemExpiryDateOut.ExpiryDateOut = itemExpiryDateInVO.ExpiryDate;
                    itemExpiryDateOutDetails = new ItemExpiryDateOutDetailVO();

                    itemExpiryDateOutDetails.ItemExpiryDateOut = invoiceItem.ItemExpiryDateOut;
                    itemExpiryDateOutDetails.InvoiceItemSource = itemExpiryDateInVO.InvoiceItem;
                    // The line quantity is split between the selected batches; the last batch
                    // takes whatever remains.
                    itemExpiryDateOutDetails.QuantityOut = ReferenceEquals(itemExpiryDateInVO, itemExpiryDateInList[itemExpiryDateInList.Count - 1]) ? quantityToCharge : Math.Min(quantityToCharge, Math.Max(itemExpiryDateInVO.QuantityLeft, 0m));
                    // Example: charging 10 over batches with 4 and 7 left takes 4 from the first
                    // and the remaining 6 from the last.
                    quantityToCharge -= itemExpiryDateOutDetails.QuantityOut;
                    itemExpiryDateOutDetails.ItemExpiryDateInSource = itemExpiryDateInVO;
                    itemExpiryDateOutDetails.ItemExpiryDateInSource.QuantitySold += itemExpiryDateOutDetails.QuantityOut;

                    // QuantityLeft is read after QuantitySold has been raised. A negative value
                    // stops the save with NoQuantityInStock, naming the row and the item.
                    if (itemExpiryDateOutDetails.ItemExpiryDateInSource.QuantityLeft < 0)
                        throw new BEException($"Row: {invoiceItem.ItemSequence}, {invoiceItem.Item.Name}", BEException.MessageNumber.NoQuantityInStock);

                    invoiceItem.ItemExpiryDateOut.ItemExpiryDateOutDetails.Add(itemExpiryDateOutDetails);
                }

                // Clearing the ids means a later call rebuilds them from the saved details,
                // through the check above.
                if (invoiceItem.ItemExpiryDateInIds != null)
                    invoiceItem.ItemExpiryDateInIds.Clear();
            }
        }
        /// <summary>
        /// Looks up the line's unit in the item's unit list and returns its rate. First throws if
        /// the unit is not listed.
        /// </summary>
        private decimal getConversionRate(InvoiceItemVO invoiceItem)
        {
            return invoiceItem.Item.Units.First(o => o.Unit != null && o.Unit.Id == invoiceItem.Unit.Id).ConversionRate;
        }
        /// <summary>
        /// For an invoice that has been saved, reloads the stored copy and returns each outgoing
        /// detail's quantity to its source batch. The batches are persisted unless toBeSaved is
        /// false. An invoice whose id is empty has nothing stored, so nothing is returned.
        /// </summary>
        void ItemExpiryDateOutUnpost(InvoiceVO invoice, Boolean toBeSaved = true)
        {
            IList<ItemExpiryDateInVO> itemExpiryDateIns = new List<ItemExpiryDateInVO>();
            if (invoice.Id != Guid.Empty)
            {
                // Works from the stored invoice rather than the edited one, so the quantities
                // returned are the ones charged at the last save.
                InvoiceVO invoiceOld = _dao.LoadInvoiceBy(invoice.Id);

                foreach (InvoiceItemVO invoiceItemOld in invoiceOld.InvoiceItems)
                {
                    if (invoiceItemOld.ItemExpiryDateOut == null || invoiceItemOld.ItemExpiryDateOut.ItemExpiryDateOutDetails == null || invoiceItemOld.ItemExpiryDateOut.ItemExpiryDateOutDetails.Count == 0)
                        continue;

                    for (int i = 0; i < invoiceItemOld.ItemExpiryDateOut.ItemExpiryDateOutDetails.Count; i++)
                    {
                        // Batches with nothing sold are skipped, so their quantity is never pushed
                        // below zero by this step.
                        if (invoiceItemOld.ItemExpiryDateOut.ItemExpiryDateOutDetails[i].ItemExpiryDateInSource.QuantitySold <= 0)
                            continue;

                        // The quantity charged to each batch is returned to it, matching how it was
                        // charged. The result is floored at 0.
                        invoiceItemOld.ItemExpiryDateOut.ItemExpiryDateOutDetails[i].ItemExpiryDateInSource.QuantitySold -= invoiceItemOld.ItemExpiryDateOut.ItemExpiryDateOutDetails[i].QuantityOut;

                        if (invoiceItemOld.ItemExpiryDateOut.ItemExpiryDateOutDetails[i].ItemExpiryDateInSource.QuantitySold < 0)
                            invoiceItemOld.ItemExpiryDateOut.ItemExpiryDateOutDetails[i].ItemExpiryDateInSource.QuantitySold = 0;

                        // The list collects batches across all lines, so each PersistList call
                        // below also includes the batches from earlier lines.
                        itemExpiryDateIns.Add(invoiceItemOld.ItemExpiryDateOut.ItemExpiryDateOutDetails[i].ItemExpiryDateInSource);
                    }
                    if (itemExpiryDateIns.Count > 0 & toBeSaved)
                        this._dao.PersistList(itemExpiryDateIns);

                    // Lines that are no longer on the current invoice have their details cleared,
                    // but only on the loaded copy.
                    if (!invoice.InvoiceItems.Any(o => o.Id == invoiceItemOld.Id))
                        invoiceItemOld.ItemExpiryDateOut.ItemExpiryDateOutDetails.Clear();
                }
            }
        }

        /// <summary>
        /// Works out an item's earlier average by taking the figures from GetItemTotalQuantity off
        /// the current value: |(balance × average − Item1 × Item2) / (balance − Item2)|. It divides
        /// by 1 instead when the balance is 0 or equals Item2. Example: a balance of 10 at 6, with
        /// Item1 4 and Item2 5: (60 − 20) / (10 − 5) = 8.
        /// </summary>
        decimal ItemOldAveragePriceCalc(InvoiceItemVO invoiceItem, decimal itemOldBalance)
        {
            Tuple<decimal, decimal> itemTotalQuantity = _dao.GetItemTotalQuantity(invoiceItem.Id);
            return Math.Abs((invoiceItem.Item.TotalBalance * invoiceItem.Item.AveragePrice - itemTotalQuantity.Item1 * itemTotalQuantity.Item2)
                / (invoiceItem.Item.TotalBalance != 0 && invoiceItem.Item.TotalBalance != itemTotalQuantity.Item2 ? invoiceItem.Item.TotalBalance - itemTotalQuantity.Item2 : 1m));
        }

        #endregion


        #region --------------------Newly added----------------------
        /// <summary>
        /// Links every follow-up to the invoice and numbers only the new ones, those with an empty
        /// id. The first new one takes the value of getLastNumber, and later ones count up from it:
        /// a return of 7 gives 7, 8 and 9. Existing follow-ups keep their numbers. If getLastNumber
        /// returns 0, the next new follow-up asks it again.
        /// </summary>
        void setFollowUp(InvoiceVO invoice)
        {
            if (invoice.Followups == null)
                return;

            Data.DAO.Accounts.FollowupDAO daoFollowup = new Data.DAO.Accounts.FollowupDAO();
            int lastFollowUpNumber = 0;
            foreach (Data.VO.Accounts.FollowupVO followUp in invoice.Followups)
            {
                followUp.Invoice = invoice;
                if (followUp.Id == Guid.Empty && lastFollowUpNumber == 0)
                    followUp.Number = lastFollowUpNumber = daoFollowup.getLastNumber();
                else if (followUp.Id == Guid.Empty && lastFollowUpNumber > 0)
                    followUp.Number = ++lastFollowUpNumber;
            }
        }
        /// <summary>
        /// Builds the cost-of-goods entries for a sale. Each stock line without serial numbers gets
        /// a debit and a credit of the same cost, using accounts from GetPerpetualAccountDebit and
        /// GetPerpetualAccountCredit. Each such line's cost, profit and margin are set, and
        /// invoice.InvoiceProfit holds their total. The voucher is then persisted and
        /// PersistVoucher's result is returned.
        /// </summary>
        string TeacherPerpetual_Sale(
            InvoiceVO invoice,
            InvoiceSettingsVO invoiceSetting)
        {
            InvoiceDAO daoInvoice = new InvoiceDAO();

            VoucherBE voucherBE = new VoucherBE();
            VoucherItemVO voucherItem = null;
            IList<InvoiceItemVO> invoiceItemPurchases = new List<InvoiceItemVO>();
            decimal unitPriceInItems = 0;

            // A posted invoice is unposted first, so its earlier effects are undone before entries
            // are built again.
            if (invoice.IsPost)
                this.InvoiceUnPost(invoice, true, false, false);

            if (invoiceSetting.StockPolicy != InvoiceSettingsVO.StockPolicies.Single_Price && invoiceSetting.StockPolicy != InvoiceSettingsVO.StockPolicies.Weighted_Average)
            {
                // Under the other stock policies, purchase lines are fetched for one entry per
                // item. Each entry holds the item id, the main quantity of its first line and that
                // line's id.
                List<Tuple<Guid, decimal, Guid>> itemIdQtyList = new List<Tuple<Guid, decimal, Guid>>();
                foreach (InvoiceItemVO invoiceItem in invoice.InvoiceItems.Where(o => o.Item.IsAccount == false).ToList())
                {
                    if (itemIdQtyList.Count(o => o.Item1 == invoiceItem.Item.Id) == 0)
                        itemIdQtyList.Add(new Tuple<Guid, decimal, Guid>(invoiceItem.Item.Id, invoiceItem.MainQuantity, invoiceItem.Id));
                }

                invoiceItemPurchases = daoInvoice.GetPurchaseInvoiceItems(itemIdQtyList, invoiceSetting.StockPolicy);
            }

            invoice.InvoiceProfit = 0m;
            foreach (InvoiceItemVO invoiceItem in invoice.InvoiceItems.Where(o => o.Item.IsAccount == false && o.Item.IsSerialNumberActive == false).ToList())
            {
                voucherItem = new VoucherItemVO();
                voucherItem.Account = GetPerpetualAccountDebit(invoiceItem.Item, invoice.InvoiceProperty);

                // Weighted average uses the line's ItemCost, and single price uses the item's
                // CostPrice, each times rate times quantity: a cost of 2.5 at rate 12 for 3 units
                // gives 90. Other policies take the cost from the matching purchase lines through
                // getItemPricePerpetual.
                if (invoiceSetting.StockPolicy == InvoiceSettingsVO.StockPolicies.Weighted_Average)
                    unitPriceInItems = voucherItem.InputDebit = invoiceItem.ItemCost * getConversionRate(invoiceItem) * invoiceItem.Quantity;

                else if (invoiceSetting.StockPolicy == InvoiceSettingsVO.StockPolicies.Single_Price)
                    unitPriceInItems = voucherItem.InputDebit = invoiceItem.Item.CostPrice * getConversionRate(invoiceItem) * invoiceItem.Quantity;

                else if (invoiceSetting.StockPolicy != InvoiceSettingsVO.StockPolicies.Single_Price)
                {
                    IList<InvoiceItemVO> invoicePurchases = invoiceItemPurchases.Where(o => o.Item.Id == invoiceItem.Item.Id).ToList();
                    unitPriceInItems = voucherItem.InputDebit = getItemPricePerpetual(invoiceItem, ref invoicePurchases, invoiceSetting.StockPolicy);
                }

                // When the invoice has a note, it replaces the generated per-line note on both
                // entries.
                voucherItem.Note = !string.IsNullOrEmpty(invoice.Note) ? invoice.Note : createPerpetualInvoiceNote(invoice.KindDescrption, invoice.Code, invoiceItem);
                voucherItem.VoucherMain = invoice.Voucher;
                invoice.Voucher.VoucherItems.Add(voucherItem);


                voucherItem = new VoucherItemVO();

                voucherItem.Account = GetPerpetualAccountCredit(invoiceItem.Item, invoice.InvoiceProperty);
                voucherItem.InputCredit = unitPriceInItems;
                voucherItem.VoucherMain = invoice.Voucher;

                voucherItem.Note = !string.IsNullOrEmpty(invoice.Note) ? invoice.Note : createPerpetualInvoiceNote(invoice.KindDescrption, invoice.Code, invoiceItem);
                invoice.Voucher.VoucherItems.Add(voucherItem);


                // The line's cost price is the cost just posted for its whole quantity.
                invoiceItem.CostPrice = unitPriceInItems;
                // Example: 120 excluding tax against a cost of 90 gives a profit of 30 and a
                // margin of 33.33.
                invoiceItem.ItemProfit = invoiceItem.TotalExcludeTax - invoiceItem.CostPrice;
                // When the cost is zero or negative, the profit is divided by 1, which avoids
                // dividing by zero.
                invoiceItem.ItemProfitMargin = invoiceItem.ItemProfit / (invoiceItem.CostPrice > 0 ? invoiceItem.CostPrice : 1) * 100;
                invoice.InvoiceProfit += invoiceItem.ItemProfit;
            }

            // A refusal of the voucher (a line with no account) is thrown to the invoice's save.
            invoice.Voucher.Currency = invoice.Currency;
            invoice.Voucher.CurrencyEquivalent = invoice.CurrencyEquivalent;
            invoice.Voucher.Branch = invoice.Branch;
            return voucherBE.PersistVoucher(invoice.Voucher);
        }
        /// <summary>
        /// Builds and persists the invoice's main voucher. It holds debits for line values
        /// excluding tax, debits for tax, and a credit of InvoiceTotalNet to AccountCredit. A
        /// discount credit is added per line or once for the invoice, depending on the inventory
        /// system. Lines that add no entry of their own are summed into one debit on AccountDebit.
        /// </summary>
        string Teacherset2Credit(InvoiceVO invoice)
        {
            int teacherCreditMovementNumber = 0;
            // For a voucher that has been saved, the movement number of the first teacher-credit
            // entry with a positive number is kept and put on the new credit entry below.
            if (invoice.Voucher != null && invoice.Voucher.Id != Guid.Empty)
                teacherCreditMovementNumber = invoice.Voucher.VoucherItems.Where(o => o.TeacherCredit != null).ToList().Where(o => o.TeacherCredit.MovementNumber > 0).ToList()[0].TeacherCredit.MovementNumber;


            VoucherBE voucherBE = new VoucherBE();
            VoucherItemVO voucherItem = null;

            // GetInvoiceVoucher takes the invoice by reference and fills in the voucher that all
            // entries below are added to.
            GetInvoiceVoucher(ref invoice);

            if (invoice.Kind == InvoiceVO.Kinds.OpeningBalances)
                invoice.Voucher.MovementType = MovementTypes.Opening;


            voucherItem = new VoucherItemVO();

            VoucherItemVO voucherItemForSet2Debit = new VoucherItemVO();


            voucherItemForSet2Debit.Account = invoice.AccountDebit;


            foreach (InvoiceItemVO invoiceItem in invoice.InvoiceItems)
            {
                voucherItem = new VoucherItemVO();
                voucherItem.Note = createInvoiceNote(invoice.KindDescrption, invoice.Code, invoiceItem);
                voucherItem.Reference = invoiceItem.Reference;
                voucherItem.InputDebit = invoiceItem.Total - invoiceItem.TaxAmount;
                voucherItem.VoucherMain = invoice.Voucher;

                // The count is taken before the line is handled; comparing it later shows whether
                // the line has already added an entry.
                int voucherItemsCountBefore = invoice.Voucher.VoucherItems.Count;
                if (invoiceItem.CostCenter != null)
                {
                    voucherItem.Account = invoice.AccountDebit;
                    // A cost center with an empty id counts as none and is cleared on the line as
                    // well.
                    if (invoiceItem.CostCenter.Id == Guid.Empty)
                    {
                        voucherItem.CostCenter = null;
                        invoiceItem.CostCenter = null;
                    }
                    else
                        voucherItem.CostCenter = invoiceItem.CostCenter;

                    // A line with a cost center is added here only for Set2 stock items or opening
                    // balances.
                    if (invoiceSettings.InventorySystem == InvoiceSettingsVO.InventorySystems.Set2 && invoiceItem.Item.IsAccount == false)
                        invoice.Voucher.VoucherItems.Add(voucherItem);
                    else
                        if (invoice.Kind == InvoiceVO.Kinds.OpeningBalances)
                        invoice.Voucher.VoucherItems.Add(voucherItem);
                }

                // Account-type items debit their own ItemAccount.
                if (invoiceItem.Item.IsAccount)
                {
                    voucherItem.Account = invoiceItem.ItemAccount;
                    invoice.Voucher.VoucherItems.Add(voucherItem);
                }
                else if (invoice.Kind != InvoiceVO.Kinds.OpeningBalances && invoiceSettings != null && invoiceSettings.InventorySystem == InvoiceSettingsVO.InventorySystems.Set3)
                {
                    // Under Set3, outside opening balances, specification invoices debit the
                    // invoice's debit account and other kinds debit the stock account; a discount
                    // credit for the line follows.
                    if (invoice.Kind == InvoiceVO.Kinds.Specification)
                        voucherItem.Account = invoiceItem.Invoice.AccountDebit;
                    else
                        voucherItem.Account = GetStockAccountForPrepetual(invoiceItem);
                    invoice.Voucher.VoucherItems.Add(voucherItem);


                    voucherItem = new VoucherItemVO();
                    voucherItem.Account = invoiceItem.Invoice.AccountDiscount;
                    voucherItem.InputCredit = invoiceItem.DiscountedMoney;
                    voucherItem.VoucherMain = invoice.Voucher;
                    voucherItem.Note = createInvoiceNote(invoice.KindDescrption, invoice.Code, invoiceItem);
                    invoice.Voucher.VoucherItems.Add(voucherItem);
                }
                else if (invoiceItem.CostCenter == null && invoice.Voucher.VoucherItems.Count == voucherItemsCountBefore)
                {
                    voucherItemForSet2Debit.InputDebit += invoiceItem.Total - invoiceItem.TaxAmount;
                    voucherItemForSet2Debit.Note = createInvoiceNote(invoice.KindDescrption, invoice.Code, invoiceItem);
                }


                // Each taxed line adds a separate debit of its tax amount to the tax's account.
                if (invoiceItem.Tax != null)
                {
                     voucherItem = new VoucherItemVO();
                     voucherItem.Account = invoiceItem.Tax.AccountTax;
                     voucherItem.InputDebit = invoiceItem.TaxAmount;
                     voucherItem.Note = createInvoiceNote(invoice.KindDescrption, invoice.Code, invoiceItem);
                     voucherItem.VoucherMain = invoice.Voucher;
                     invoice.Voucher.VoucherItems.Add(voucherItem);
                }
            }

            invoice.Voucher.SpecialNumber = invoice.SpecialNumber;

            voucherItemForSet2Debit.VoucherMain = invoice.Voucher;
            // The combined debit is added even when no line was summed into it.
            invoice.Voucher.VoucherItems.Add(voucherItemForSet2Debit);


            voucherItem = new VoucherItemVO();
            voucherItem.TeacherCredit.MovementNumber = teacherCreditMovementNumber;

            voucherItem.Account = invoice.AccountCredit;
            voucherItem.InputCredit = invoice.InvoiceTotalNet;
            voucherItem.VoucherMain = invoice.Voucher;
            // Retail invoices leave the counter-party off the credit entry.
            voucherItem.CustomerSupplier = invoice.Type == InvoiceVO.InvoiceTypes.Retail ? null : invoice.CustomerSupplier;
            voucherItem.Note = createInvoiceNote(invoice.KindDescrption, invoice.Code, invoice.InvoiceItems[0]);
            invoice.Voucher.VoucherItems.Add(voucherItem);


            // The invoice-level discount is credited for opening balances or for systems other
            // than Set3; under Set3 the discount was already credited line by line.
            if (invoice.Kind == InvoiceVO.Kinds.OpeningBalances
                || (invoiceSettings != null && invoiceSettings.InventorySystem != InvoiceSettingsVO.InventorySystems.Set3))
            {
                voucherItem = new VoucherItemVO();

                voucherItem.Note = invoice.Note;
                voucherItem.Account = invoice.AccountDiscount;
                voucherItem.InputCredit = invoice.DiscountedMoney;
                voucherItem.VoucherMain = invoice.Voucher;
                voucherItem.Note = createInvoiceNote(invoice.KindDescrption, invoice.Code, invoice.InvoiceItems[0]);
                invoice.Voucher.VoucherItems.Add(voucherItem);
            }

            invoice.Voucher.Currency = invoice.Currency;
            invoice.Voucher.CurrencyEquivalent = invoice.CurrencyEquivalent;
            invoice.Voucher.Branch = invoice.Branch;
            return voucherBE.PersistVoucher(invoice.Voucher);
        }




        #endregion
    }
}
