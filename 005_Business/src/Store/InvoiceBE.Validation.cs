/*
 * Holds the InvoiceBE helpers that pick stock or cost accounts for returned items, reset a
 * point-of-sale ticket number, undo an invoice's effects on item balances, order deliveries and
 * average prices, and check an invoice before it is stored. Both InvoiceItemRetrieval and
 * invoiceValidation first drop rows whose Item is null, so every later step can read Item without
 * a null check. invoiceValidation runs per-row rules in a single loop, then invoice-level rules,
 * and reports each failure by throwing BEException with a message number. It also changes the
 * invoice as it goes: it sets back-references, sequence numbers, a new code, serial lists and the
 * client name, so callers receive a modified object.
 */
#region using Directives

using Business.Accounts;
using Business.Commons;
using Business.HR;
using Business.Store.Manufacturing;
using Data;
using Data.CommonMethods;
using Data.DAO.Accounts;
using Data.DAO.Commons;
using Data.DAO.HR;
using Data.DAO.Store;
using Data.DAO.Store.Manufacturing;
using Data.VO;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Store;
using Data.VO.Store.Manufacturing;
using NLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using static Business.Store.InvoiceBE;
using static Data.VO.Store.InvoiceVO;
using static Data.VO.Store.ItemVO;
#endregion using Directives

namespace Business.Store
{
    public partial class InvoiceBE
    {
        #region Class Methods


        /// <summary>
        /// For items that keep their own perpetual accounts, a Converted invoice uses the item's
        /// purchase return account and every other kind uses its sale return account. Items without
        /// their own accounts fall back to the invoice property's stock account, whatever the kind.
        /// </summary>
        private AccountVO GetStockAccountForPrepetual_Return(InvoiceItemVO invoiceItem)
        {
            if (invoiceItem.Item.PerpetualItemAccount)
            {
                if (invoiceItem.Invoice.Kind == InvoiceVO.Kinds.Converted)
                {
                    return invoiceItem.Item.PurchaseReturnAccount;
                }

                return invoiceItem.Item.SaleReturnAccount;
            }
            else
            {
                return invoiceItem.Invoice.InvoiceProperty.AccountStock;
            }
        }

        /// <summary>
        /// Same choice as the general return helper, but with no Converted branch, so perpetual
        /// items always get their sale return account.
        /// </summary>
        private AccountVO GetStockAccountForPrepetual_SaleReturn(InvoiceItemVO invoiceItem)
        {
            if (invoiceItem.Item.PerpetualItemAccount)
            {
                return invoiceItem.Item.SaleReturnAccount;
            }
            else
            {
                return invoiceItem.Invoice.InvoiceProperty.AccountStock;
            }
        }

        /// <summary>
        /// Gives the cost side of a return: the item's own cost account for perpetual items,
        /// otherwise the invoice property's cost account.
        /// </summary>
        private AccountVO GetStockAccountForPrepetual_ReturnSale(InvoiceItemVO invoiceItem)
        {
            if (invoiceItem.Item.PerpetualItemAccount)
            {
                return invoiceItem.Item.CostAccount;
            }
            else
            {
                return invoiceItem.Invoice.InvoiceProperty.AccountCost;
            }
        }

        /// <summery>
        /// تعديل فاتورة تمت عملية إقفال الصندوق عليها
        /// </summery>
        private void invoiceIsCashedUp(ref InvoiceVO invoice)
        {
            // Only point-of-sale invoices are touched. When SpecialNumber equals MaxTicketNumber
            // rendered with ToString, it becomes "0". For example, 57 and "57" match, but "057"
            // does not, because the strings are compared exactly.
            if (invoice.InvoiceProperty.IsPointOfSale)
            {
                if (invoice.InvoiceProperty.MaxTicketNumber.ToString().Equals(invoice.SpecialNumber))
                {
                    invoice.SpecialNumber = "0";
                }
            }
        }

        private void InvoiceItemRetrieval(ref InvoiceVO invoice)
        {
            InvoiceDAO dao = new InvoiceDAO();
            // Rows without an item are dropped before any balance arithmetic, and the invoice
            // keeps the filtered list.
            invoice.InvoiceItems = invoice.InvoiceItems.Where(o => o.Item != null).ToList(); 
            // Captures each item's AveragePrice before balances change, keeping only the first
            // value seen per item Id. The dictionary is later passed by ref to
            // averagePrice_UnpostCalc.
            Dictionary<Guid, decimal> AvgPrice = new Dictionary<Guid, decimal>();
            foreach (InvoiceItemVO invoiceItem in invoice.InvoiceItems)
            {
                if (!AvgPrice.Keys.Contains(invoiceItem.Item.Id))
                {
                    AvgPrice.Add(invoiceItem.Item.Id, invoiceItem.Item.AveragePrice);

                }


                // Reverses the stock movement. Out and Converted rows had removed stock, so
                // MainQuantity is added back; every other kind subtracts it. For example, a
                // TotalBalance of 10 with an Out row of MainQuantity 4 becomes 14.
                if (invoice.Kind == InvoiceVO.Kinds.Out || invoice.Kind == InvoiceVO.Kinds.Converted)
                {
                    invoiceItem.Item.TotalBalance += invoiceItem.MainQuantity;
                }
                else
                {
                    invoiceItem.Item.TotalBalance -= invoiceItem.MainQuantity;
                }

            }
            // Second pass, after all balances are adjusted. It clears each row's source links and
            // lowers the linked order's delivered quantity by the row's Quantity, not
            // MainQuantity. For example, 8 delivered minus 3 leaves 5.
            foreach (var item in invoice.InvoiceItems)
            {
                if (item.InvoiceItemSources != null)
                {

                    item.InvoiceItemSources.Clear();
                }

                if (item.OrderItemSource != null)
                {
                    item.OrderItemSource.QuantityDelivered -= item.Quantity;
                }
            }


            // Only In and Converted invoices recompute average prices, using the prices captured
            // before the balance changes.
            if (invoice.Kind == InvoiceVO.Kinds.In || invoice.Kind == InvoiceVO.Kinds.Converted)
            {
                averagePrice_UnpostCalc(ref invoice, ref AvgPrice);
            }


        }

        /// <summary>
        /// Each rule throws on the first failure, so a later row is not checked until every earlier
        /// row has passed.
        /// </summary>
        public void invoiceValidation(InvoiceVO invoice)
        {
            ItemSerialNumberDAO itemSerialNumberDAO = new ItemSerialNumberDAO();
            invoice.InvoiceItems = invoice.InvoiceItems.Where(o => o.Item != null).ToList();
            
             // Sequence numbers start at 1 and follow list order after the null-item filter, so
             // removed rows leave no gaps.
             int itemSequence = 1;
            foreach (var invoiceItem in invoice.InvoiceItems)
            {
                invoiceItem.Invoice = invoice;

                // Incoming invoices record the client name as the item's latest supplier, but only
                // when a name is present.
                if (invoice.Kind == InvoiceVO.Kinds.In && !string.IsNullOrEmpty(invoice.ClientName))
                {
                    invoiceItem.Item.LatestSupplier = invoice.ClientName;
                }

                invoiceItem.ItemSequence = (itemSequence++);

                // Only negative prices fail here; a zero price passes this row check.
                if (invoiceItem.ItemPrice < 0)
                {
                    throw new BEException(invoiceItem.Item?.Name, BEException.MessageNumber.PriceItemNagtive);
                }

                if (!string.IsNullOrEmpty(invoiceItem.Note) && invoiceItem.Note.Length > 255)
                {
                    throw new BEException(invoiceItem.Note , BEException.MessageNumber.NoteIsLong);
                }

                // A tax amount or percentage above zero needs a Tax to be selected; a row with
                // neither may have no Tax.
                if (invoiceItem.Tax == null)
                {
                    if (invoiceItem.TaxAmount > 0 || invoiceItem.PercentageTax > 0)
                    {
                        throw new BEException("Tax for " + invoiceItem.Item.Name, BEException.MessageNumber.SelectAccount);
                    }
                }

                // For items without serial tracking, a serial list that points at a different item
                // is discarded. Because of the else-if, at most one of the out and in lists is
                // cleared for each row.
                if (!invoiceItem.Item.IsSerialNumberActive && invoiceItem.ItemSerialNumbersOut != null &&
                    invoiceItem.ItemSerialNumbersOut.Any(o => o.Item != null && o.Item.Id != invoiceItem.Item.Id))
                {
                    invoiceItem.ItemSerialNumbersOut = null;
                }
                else if (!invoiceItem.Item.IsSerialNumberActive && invoiceItem.ItemSerialNumbersIn != null &&
                    invoiceItem.ItemSerialNumbersIn.Any(o => o.Item != null && o.Item.Id != invoiceItem.Item.Id))
                {
                    invoiceItem.ItemSerialNumbersIn = null;
                }

                // Commission items need both a representative on the invoice and a commission
                // price above zero.
                if (invoiceItem.Item.CommissionApply && invoice.Representative == null)
                {
                    throw new BEException(invoiceItem.Item.Name, BEException.MessageNumber.RepresentativeIsNull);
                }

                if (invoiceItem.Item.CommissionApply && invoiceItem.Item.CommissionPrice <= 0)
                {
                    throw new BEException(invoiceItem.Item.Name, BEException.MessageNumber.CommissionPriceIsZero);
                }

                if (invoiceItem.Item.NoteCompulsory && string.IsNullOrEmpty(invoiceItem.Note))
                {
                    throw new BEException(invoiceItem.Item.Name, BEException.MessageNumber.NoteIsNull);
                }

                // The count includes the row itself, so a second row with the same note makes it
                // exceed 1. Notes already stored are found through _dao.IsInvoiceItemNoteExist.
                if (invoiceItem.Item.NoDuplicateNote && !string.IsNullOrEmpty(invoiceItem.Note))
                {
                    if (invoice.InvoiceItems.Where((o => string.Equals(o.Note, invoiceItem.Note))).ToList().Count > 1 || _dao.IsInvoiceItemNoteExist(invoiceItem))
                    {
                        throw new BEException("Note " + invoiceItem.Note, BEException.MessageNumber.NoteIsDuplicated);
                    }
                }


                // ItemClass is unproxied before Subscription is read. A null class makes the
                // null-conditional checks false, so the row is treated as a non-subscription row.
                invoiceItem.Item.ItemClass = invoiceItem.Item.ItemClass.Unproxy();
                if (invoiceItem.Item.ItemClass?.Subscription == true && invoiceItem.InvoiceItemSubscription != null && invoiceItem.InvoiceItemSubscription.Subscriber == null)
                {
                    throw new BEException(invoiceItem.Item.Name, BEException.MessageNumber.CustomerIsCompulsory);
                }

                // Both dates must be set, and the end must not come before the start; a start and
                // end on the same day pass. A missing date raises the same message as reversed
                // dates.
                if (invoiceItem.Item.ItemClass?.Subscription == true
                    && invoiceItem.InvoiceItemSubscription != null
                    && (invoiceItem.InvoiceItemSubscription.SubscriptionToDate < invoiceItem.InvoiceItemSubscription.SubscriptionFromDate
                    || (invoiceItem.InvoiceItemSubscription.SubscriptionToDate == null || invoiceItem.InvoiceItemSubscription.SubscriptionFromDate == null))
                    )
                {
                    throw new BEException(invoiceItem.Item.Name, BEException.MessageNumber.FromDateSmallerThanToDate);
                }

                // Subscription rows with a subscriber get a back-reference to this row. Rows for
                // non-subscription classes lose any subscription data.
                if (invoiceItem.Item.ItemClass?.Subscription == true && invoiceItem.InvoiceItemSubscription != null &&
                    invoiceItem.InvoiceItemSubscription.Subscriber != null)
                {
                    invoiceItem.InvoiceItemSubscription.InvoiceItem = invoiceItem;
                }
                else if (invoiceItem.Item.ItemClass?.Subscription != true)
                {
                    invoiceItem.InvoiceItemSubscription = null;
                }

                // For items that block selling at zero balance, the stored balance in this row's
                // store minus this row's main-unit quantity must not go below zero. For example, a balance
                // of 3 with quantity 5 gives -2 and is rejected. Item requests are exempt.
                if (invoiceItem.Invoice != null && invoiceItem.Invoice.Kind == InvoiceVO.Kinds.Out
                                                && invoiceItem.Invoice.Type != InvoiceVO.InvoiceTypes.ItemRequests
                                                && invoiceItem.Item.NoSaleZeroBalance
                                                && ((daoInvoiceItemMovement.GetItemBalanceBy(invoiceItem.Item, invoiceItem.Store)
                                                        - invoiceItem.Quantity * (invoiceItem.Item.Units.FirstOrDefault(o => o.Unit != null && o.Unit.Id == invoiceItem.Unit?.Id)?.ConversionRate ?? 1)) < 0))
                {
                    // The unit factor comes from the item unit whose Unit matches the row's Unit.
                    // When none matches, or the row has no unit, a factor of 1 is used, so a
                    // quantity of 5 counts as 5.
                    throw new BEException(invoiceItem.Item.Name, BEException.MessageNumber.NoQuantityInStock);
                }

                // For In and Down invoices, blank serials are dropped, and the remaining count
                // must equal Quantity. For example, Quantity 3 with "A", "" and "B" leaves 2 and
                // is rejected. The rest are then checked against stored serials with this row's
                // Id.
                if (invoiceItem.Item.IsSerialNumberActive)
                {
                    if (invoice.Kind == InvoiceVO.Kinds.In || invoice.Kind == InvoiceVO.Kinds.Down)
                    {
                        invoiceItem.ItemSerialNumbersIn = invoiceItem.ItemSerialNumbersIn.Where(o => !string.IsNullOrEmpty(o.SerialNumber)).ToList();

                        if (invoiceItem.Item.IsSerialNumberActive && invoiceItem.Quantity != invoiceItem.ItemSerialNumbersIn.Count)
                        {
                            throw new BEException(invoiceItem.Item.Name, BEException.MessageNumber.SerialNumberRequreid);
                        }

                        var SerialNumbers = invoiceItem.ItemSerialNumbersIn.Select(o => o.SerialNumber).ToList();

                        if (itemSerialNumberDAO.isSerialNumberExist(invoiceItem.Id, SerialNumbers))
                        {
                            throw new BEException(invoiceItem.Item.Name, BEException.MessageNumber.NoDuplicate);
                        }
                    }
                    else if (invoice.Kind == InvoiceVO.Kinds.Out || invoice.Kind == InvoiceVO.Kinds.Converted)
                    {
                        // Out and Converted rows must supply serials at all, and after blanks are
                        // removed the count must equal Quantity. A fractional quantity such as 2.5
                        // can therefore never pass.
                        if (invoiceItem.ItemSerialNumbersOut == null || invoiceItem.ItemSerialNumbersOut.Count == 0)
                        {
                            throw new BEException(invoiceItem.Item.Name, BEException.MessageNumber.SerialNumberRequreid);
                        }

                        invoiceItem.ItemSerialNumbersOut = invoiceItem.ItemSerialNumbersOut.Where(o => !string.IsNullOrEmpty(o.SerialNumber)).ToList();

                        if (invoiceItem.Quantity != (decimal)invoiceItem.ItemSerialNumbersOut.Count)
                        {
                            throw new BEException(invoiceItem.Item.Name, BEException.MessageNumber.SerialNumberRequreid);
                        }
                    }
                }

                // Outgoing rows of expiry-tracked items must name the expiry batch they take from.
                if (invoice.Kind == InvoiceVO.Kinds.Out || invoice.Kind == InvoiceVO.Kinds.Converted)
                {
                    if (invoiceItem.Item.UseExpiryDate && invoiceItem.ItemExpiryDateOut == null)
                    {
                        throw new BEException(invoiceItem.Item.Name, BEException.MessageNumber.ExpiryItemIsNull);
                    }
                }

                // An incoming expiry batch cannot have its quantity reduced below what has already
                // been sold from it. For example, 7 sold with Quantity edited to 5 is rejected.
                if (invoiceItem.Item.UseExpiryDate && invoiceItem.ItemExpiryDateIn != null &&
                    invoiceItem.ItemExpiryDateIn.QuantitySold > invoiceItem.Quantity)
                {
                    throw new BEException(invoiceItem.Item.Name, BEException.MessageNumber.QuantityHasBeenSold);
                }

                // When the invoice property requires it, sale prices below CostPrice are rejected
                // on Out invoices; a price equal to cost passes.
                if (invoice.Kind == InvoiceVO.Kinds.Out && invoice.InvoiceProperty.ValidateSalePriceMoreCost)
                {
                    if (invoiceItem.ItemPrice != invoiceItem.Item.CostPrice && invoiceItem.ItemPrice < invoiceItem.Item.CostPrice)
                    {
                        throw new BEException($"{(invoiceItem.ItemPrice < invoiceItem.Item.CostPrice)}",

                        $"{BEException.MessageNumber.TheAmountMustBeGreaterThan} Cost Price");

                    }
                }
                // The row's quantity is compared with the value _dao returns for the source
                // invoice row. If it passes, that quantity is stored as QuantityReturned.
                if (invoiceItem.InvoiceItemReturn != null)
                {
                    decimal Quantity = _dao.GetSumItemQuantityReturned(invoiceItem.InvoiceItemReturn.InvoiceItemSource.Id);
                    if (invoiceItem.Quantity > Quantity)
                    {
                        throw new BEException($"{invoiceItem.Item.Name} For Return Left" , BEException.MessageNumber.NoQuantityInStock);
                    }

                    invoiceItem.InvoiceItemReturn.QuantityReturned = invoiceItem.Quantity;
                }

                // Raw-material entries with an empty Id are removed. If the filter throws, the
                // exception is swallowed and the list stays as it was.
                if (invoiceItem.Item.ItemRaws != null)
                {
                    try
                    {
                        invoiceItem.Item.ItemRaws = invoiceItem.Item.ItemRaws.Where(o => o.Id != Guid.Empty).ToList();
                    }
                    catch (Exception)
                    {

                    }

                }
            }


            // A code that already exists, or the code "0", is replaced through getLastCodeNumber
            // using the invoice property.
            if (_dao.isCodeExist(invoice) || string.Equals(invoice.Code, "0"))
            {
                getLastCodeNumber(ref invoice, invoice.InvoiceProperty);
            }

            // Checked after the row loop, so an invoice whose rows all had null items reaches this
            // point with an empty list.
            if (invoice.InvoiceItems.Count == 0)
            {
                throw new BEException("", BEException.MessageNumber.NoDataSelected);
            }

            // Percentages up to and including 100 pass; anything above 100 rejects the whole
            // invoice.
            if (invoice.InvoiceItems.Where(o => o.PercentageTax > 100).ToList().Count > 0)
            {
                throw new BEException("", BEException.MessageNumber.TaxIsWrong);
            }

            // Credit payments, credit receipts and cross receipts need a credit account.
            if (invoice.Type == InvoiceVO.InvoiceTypes.CreditPayment ||
                invoice.Type == InvoiceVO.InvoiceTypes.CreditReceipt ||
                invoice.Type == InvoiceVO.InvoiceTypes.CrossReceipt)
            {
                if (invoice.AccountCredit == null)
                {
                    throw new BEException("", BEException.MessageNumber.FirstAccountIsCompulsory);
                }
            }

            // Travel and Transport invoices need a customer or supplier, and further down also a
            // credit account.
            if (invoice.Kind == InvoiceVO.Kinds.Travel || invoice.Kind == InvoiceVO.Kinds.Transport)
            {
                if (invoice.CustomerSupplier == null)
                {
                    throw new BEException("", BEException.MessageNumber.CustomerSupplierIsCompulsory); //يرجى تحديد الزبون
                }
            }

            // Every row must have a store, and further down every row must also have a unit.
            if (invoice.InvoiceItems.Any(o => o.Store == null))
            {
                throw new BEException("", BEException.MessageNumber.StoreIsCompulsory); //المستودع مفقودة
            }

            // A zero gross total is rejected unless the invoice is a warranty receipt, a bill of
            // materials without MA, Transport or Travel. The rejection reuses the negative-price
            // message.
            if (invoice.Type != InvoiceVO.InvoiceTypes.WarrantyReceiptInvoice &&
                invoice.Type != InvoiceVO.InvoiceTypes.BillOfMaterialWithoutMA &&
                invoice.TotalGross == 0
                && invoice.Kind != InvoiceVO.Kinds.Transport
                && invoice.Kind != InvoiceVO.Kinds.Travel)
            {
                throw new BEException("", BEException.MessageNumber.PriceItemNagtive);
            }

            if (invoice.InvoiceItems.Any(o => o.Unit == null))
            {
                throw new BEException("", BEException.MessageNumber.ItemUnitCompulsory);
            }

            if ((invoice.Kind == InvoiceVO.Kinds.Transport || invoice.Kind == InvoiceVO.Kinds.Travel) && invoice.AccountCredit == null)
            {
                throw new BEException("", BEException.MessageNumber.FirstAccountIsCompulsory);
            }

            // A debit account is required except for bill-of-material types and the Transport,
            // Travel and OtherDataChange kinds.
            if (invoice.Type != InvoiceVO.InvoiceTypes.BillOfMaterial
                && invoice.Kind != InvoiceVO.Kinds.Transport
                && invoice.Type != InvoiceVO.InvoiceTypes.BillOfMaterialWithoutMA
                && invoice.Kind != InvoiceVO.Kinds.Travel
                && invoice.AccountDebit == null
                && invoice.Kind != InvoiceVO.Kinds.OtherDataChange
                )
            {
                throw new BEException("", BEException.MessageNumber.FillDebitAccount);
            }

            // This runs before the client name is copied from CustomerSupplier at the end, so a
            // blank name fails here even when a customer is set.
            if (invoice.InvoiceProperty.IsClientCompulsory && string.IsNullOrEmpty(invoice.ClientName))
            {
                throw new BEException("", BEException.MessageNumber.CustomerIsCompulsory);
            }

            // When the property requires unique special numbers and one is given, the invoice is
            // rejected as a duplicate whenever _dao.IsSpecialNumberUnique returns true.
            if (invoice.InvoiceProperty.UniqueSpecialNumber && !string.IsNullOrEmpty(invoice.SpecialNumber) && _dao.IsSpecialNumberUnique(invoice))
            {
                throw new BEException("Special Number " + invoice.SpecialNumber, BEException.MessageNumber.NoDuplicate);
            }

            // Conditions get a back-reference to their invoice.
            if (invoice.Conditions != null)
            {
                invoice.Conditions.ForEach(o => o.Invoice = invoice);
            }

            // A blank client name takes the customer or supplier's name; a name that is already
            // set is kept.
            if (invoice.CustomerSupplier != null)
            {
                if (string.IsNullOrEmpty(invoice.ClientName))
                {
                    invoice.ClientName = invoice.CustomerSupplier.Name;
                }
            }
        }

        #endregion Class Methods


    }
   

}
