/*
 * Builds, saves and deletes a cashier's cash-up. CashUpFor gathers the cashier's sale invoices,
 * sale returns and vouchers for a branch between the property's CashUpToDateTime and a given end
 * time. It refuses to proceed while invoices are on hold, and fills the count and total fields.
 * Persist validates the cash-up, posts an entry voucher for the cash figures, reloads the
 * documents by Id, marks each one cashed up and linked, then merges the cash-up. Delete releases
 * those links and saves them before deleting. FetchInvoicesForPrint is a separate call that
 * attaches invoice items when the property asks for print items.
 */
using Business.Commons;
using Business.Store;
using Data;
using Data.CommonMethods;
using Data.DAO;
using Data.DAO.Accounts;
using Data.DAO.Accounts.Cashup;
using Data.DAO.Store;
using Data.VO;
using Data.VO.Accounts;
using Data.VO.Accounts.Cashup;
using Data.VO.Commons;
using Data.VO.Store;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection.Emit;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Services;
using System.Text;

namespace Business.Accounts.Cashup
{
    /// <summary>
    /// Each method creates its own DAO and BE objects per call, so one instance can serve several
    /// cash-ups in turn.
    /// </summary>
    public class CashUpBE 
    {
        String msg;

        /// <summary>
        /// Returns an unsaved cash-up whose contents depend on the property's Show flags. A section
        /// whose flag is off stays null, and its totals keep their defaults.
        /// </summary>
        public CashUpVO CashUpFor(UserVO cashier, CashUpPropertyVO cashUpProperty, DateTime cashUpToDateTime, BranchVO branch)
        {
            CashUpVO cashUpVO = new CashUpVO();
            CashUpDAO daoCashUp = new CashUpDAO();
            InvoiceDAO daoInvoice = new InvoiceDAO();
            VoucherDAO daoVoucher = new VoucherDAO();

            cashUpVO.Cashier = cashier;
            // The number comes from the DAO for this property's Id.
            cashUpVO.Number = daoCashUp.getLastNumber(cashUpProperty.Id);
            if (cashUpProperty.ShowInvoices)
            {
                // The on-hold check uses the same cashier, branch and time window as the invoice
                // query below it, so a held invoice in that window blocks the whole cash-up.
                IList listOnhold = daoInvoice.IsAnyInvoiceOnHold(cashier, false, cashUpProperty.CashUpToDateTime, cashUpToDateTime, branch);
                if (listOnhold.Count > 0)
                {
                    // Builds the list of held invoice numbers with a separator after each one. For
                    // example, 101 and 102 give "101 , 102 ,  Invoices are On Hold".
                    StringBuilder strNos = new StringBuilder();
                    for (int i = 0; i < listOnhold.Count; i++)
                    {
                        strNos.Append(listOnhold[i].ToString());
                        strNos.Append(" , ");
                    }
                    throw new BEException(String.Format("{0} Invoices are On Hold", strNos), BEException.MessageNumber.IsOnHold);
                }
                cashUpVO.Invoices = daoInvoice.GetInvoicesByCashier(cashier, false, cashUpProperty.CashUpToDateTime, cashUpToDateTime, branch, InvoiceVO.Kinds.SAL, true);
            }
            if (cashUpProperty.ShowSaleReturn)
            {
                cashUpVO.ReturnSaleInvoices = daoInvoice.GetInvoicesByCashier(cashier, false, cashUpProperty.CashUpToDateTime, cashUpToDateTime, branch, InvoiceVO.Kinds.SALR, false);
            }

            // One query fetches payment and receipt vouchers, passing both flags. bindVouchers
            // then splits the result into its six kind-and-type buckets.
            if (cashUpProperty.ShowPaymentVouchers || cashUpProperty.ShowReceiptVouchers)
            {
                cashUpVO.Vouchers = daoVoucher.GetVouchersByCashier(cashier, false, cashUpProperty.ShowPaymentVouchers, cashUpProperty.ShowReceiptVouchers, cashUpProperty.CashUpToDateTime, cashUpToDateTime, branch);
                bindVouchers(ref cashUpVO);
            }

            // Each total filters the invoices by Type. For example, cash invoices with CashPaid 50
            // and 30 give CashInvoiceCount 2 and CashTotal 80. Multi-payment invoices contribute
            // separately to the cash, card and credit figures.
            if (cashUpVO.Invoices != null)
            {
                cashUpVO.CashInvoiceCount = cashUpVO.Invoices.Count(o => o.Type == InvoiceVO.InvoiceTypes.CashInvoice);
                cashUpVO.CashTotal = cashUpVO.Invoices.Where(o => o.Type == InvoiceVO.InvoiceTypes.CashInvoice).Sum(o => o.CashPaid);

                cashUpVO.CardInvoiceCount = cashUpVO.Invoices.Count(o => o.Type == InvoiceVO.InvoiceTypes.CardInvoice);
                cashUpVO.CardTotal = cashUpVO.Invoices.Where(o => o.Type == InvoiceVO.InvoiceTypes.CardInvoice).Sum(o => o.AmountCardPaid);

                cashUpVO.MultiInvoiceCount = cashUpVO.Invoices.Count(o => o.Type == InvoiceVO.InvoiceTypes.MultiCardCashInvoice);
                cashUpVO.MultiCashTotal = cashUpVO.Invoices.Where(o => o.Type == InvoiceVO.InvoiceTypes.MultiCardCashInvoice).Sum(o => o.CustomerCashTaken);
                cashUpVO.MultiCardTotal = cashUpVO.Invoices.Where(o => o.Type == InvoiceVO.InvoiceTypes.MultiCardCashInvoice).Sum(o => o.AmountCardPaid);

                // CreditTotal starts from the credit part of multi-payment invoices. The credit
                // invoices' net totals are then added to it, so the order of these two lines
                // matters.
                cashUpVO.CreditTotal = cashUpVO.Invoices.Where(o => o.Type == InvoiceVO.InvoiceTypes.MultiCardCashInvoice).Sum(o => o.AmountCreditPaid);
                cashUpVO.CreditInvoiceCount = cashUpVO.Invoices.Count(o => o.Type == InvoiceVO.InvoiceTypes.CreditInvoice);
                cashUpVO.CreditTotal += cashUpVO.Invoices.Where(o => o.Type == InvoiceVO.InvoiceTypes.CreditInvoice).Sum(o => o.InvoiceTotalNet);

                // SalesTotal sums InvoiceTotalNet over every invoice, whatever its type.
                cashUpVO.SalesTotal = cashUpVO.Invoices.Sum(o => o.InvoiceTotalNet);

                // The guard is needed because FirstOrDefault on an empty list returns null, and
                // reading InvoiceDate from it would throw. CashUpFrom becomes the earliest
                // InvoiceDate.
                if (cashUpVO.Invoices.Count() > 0)
                {
                    cashUpVO.CashUpFrom = cashUpVO.Invoices.OrderBy(o => o.InvoiceDate).FirstOrDefault().InvoiceDate;
                }
            }
            if (cashUpVO.ReturnSaleInvoices != null)
            {
                int count = cashUpVO.ReturnSaleInvoices.Count;
            }
            return cashUpVO;
        } 

        /// <summary>
        /// Changes the cash-up passed by reference. It does nothing when the cash-up or its
        /// invoices are null, or when IncludePrintItems is off.
        /// </summary>
        public void FetchInvoicesForPrint(ref CashUpVO _cashUp) 
        {
            if (_cashUp != null && (_cashUp.Invoices != null) && _cashUp.CashUpProperty.IncludePrintItems)
            {
                // Items for all of the cash-up's invoices are requested in a single call, keyed by
                // their Ids.
                List<Guid> invoicesIds = (_cashUp.Invoices.Select(o => o.Id)).ToList();
                _cashUp.InvoiceItems = new InvoiceBE().GetInvoiceItem(GenericSearch.Starts.EMPTY, invoicesIds);
            }
        }

        /// <summary>
        /// Leaves every voucher field unchanged when the list is null or empty. Otherwise it counts
        /// and sums LocalTotal for each pair of Payment or Receipt with Cash, Cheque or PDC.
        /// </summary>
        private void bindVouchers(ref CashUpVO cashup)
        {
            if (cashup.Vouchers != null && cashup.Vouchers.Count != 0)
            {
                cashup.PaymentCashCount = cashup.Vouchers.Count(o => o.VoucherKind == VoucherVO.VoucherKinds.Payment && o.VoucherType == VoucherVO.VoucherTypes.Cash);
                cashup.PaymentCashTotal = cashup.Vouchers.Where(o => o.VoucherKind == VoucherVO.VoucherKinds.Payment && o.VoucherType == VoucherVO.VoucherTypes.Cash).ToList().Sum(o => o.LocalTotal);

                cashup.PaymentChequeCount = cashup.Vouchers.Count(o => o.VoucherKind == VoucherVO.VoucherKinds.Payment && o.VoucherType == VoucherVO.VoucherTypes.Cheque);
                cashup.PaymentChequeTotal = cashup.Vouchers.Where(o => o.VoucherKind == VoucherVO.VoucherKinds.Payment && o.VoucherType == VoucherVO.VoucherTypes.Cheque).ToList().Sum(o => o.LocalTotal);

                cashup.PaymentPDCCount = cashup.Vouchers.Count(o => o.VoucherKind == VoucherVO.VoucherKinds.Payment  && o.VoucherType == VoucherVO.VoucherTypes.PDC);
                cashup.PaymentPDCTotal = cashup.Vouchers.Where(o => o.VoucherKind == VoucherVO.VoucherKinds.Payment && o.VoucherType == VoucherVO.VoucherTypes.PDC).ToList().Sum(o => o.LocalTotal);

                cashup.ReceiptCashCount = cashup.Vouchers.Count(o => o.VoucherKind == VoucherVO.VoucherKinds.Receipt && o.VoucherType == VoucherVO.VoucherTypes.Cash);
                cashup.ReceiptCashTotal = cashup.Vouchers.Where(o => o.VoucherKind == VoucherVO.VoucherKinds.Receipt && o.VoucherType == VoucherVO.VoucherTypes.Cash).ToList().Sum(o => o.LocalTotal);

                cashup.ReceiptChequeCount = cashup.Vouchers.Count(o => o.VoucherKind == VoucherVO.VoucherKinds.Receipt && o.VoucherType == VoucherVO.VoucherTypes.Cheque);
                cashup.ReceiptChequeTotal = cashup.Vouchers.Where(o => o.VoucherKind == VoucherVO.VoucherKinds.Receipt && o.VoucherType == VoucherVO.VoucherTypes.Cheque).ToList().Sum(o => o.LocalTotal);

                cashup.ReceiptPDCCount = cashup.Vouchers.Count(o => o.VoucherKind == VoucherVO.VoucherKinds.Receipt && o.VoucherType == VoucherVO.VoucherTypes.PDC);
                cashup.ReceiptPDCTotal = cashup.Vouchers.Where(o => o.VoucherKind == VoucherVO.VoucherKinds.Receipt && o.VoucherType == VoucherVO.VoucherTypes.PDC).ToList().Sum(o => o.LocalTotal);

            }
        }

        /// <summary>
        /// The order of steps matters. Validation runs first, and the entry voucher is saved next,
        /// before any document is linked. The invoices and vouchers are reloaded before their flags
        /// are set, and the cash-up is merged last. The returned string is the merge result.
        /// </summary>
        public async System.Threading.Tasks.Task<string> Persist(CashUpVO cashUp, bool isZeroSpecialNumber)
        {
            Validate(cashUp);
            CashUpDAO daoCashUp = new CashUpDAO();
            InvoiceDAO daoInvoice = new InvoiceDAO();

            // The message this returns is discarded. When received and net totals are both zero,
            // no voucher is created.
            EntryVoucherCashUp(ref cashUp);

            if (cashUp.Invoices != null && cashUp.Invoices.Count > 0)
            {
                // The invoices are replaced by copies reloaded by Id in batches, so the flags set
                // below go onto freshly loaded objects.
                cashUp.Invoices = FetchReturnInvoices(cashUp, cashUp.Invoices);
                // When asked, the newest invoice by CreatedDate gets SpecialNumber "0". The list
                // stays sorted newest first afterwards.
                if (isZeroSpecialNumber && cashUp.Invoices.Count>0) 
                {
                    cashUp.Invoices = cashUp.Invoices.OrderByDescending(o => o.CreatedDate).ToList();
                    cashUp.Invoices[0].SpecialNumber="0";
                }
                // Each sale invoice points to this cash-up through CashUp and is flagged as cashed
                // up.
                foreach (var invoice in cashUp.Invoices)
                {
                    invoice.CashUp =cashUp;
                    invoice.IsCashedUp = true;
                }

            }
            if (cashUp.ReturnSaleInvoices != null && cashUp.ReturnSaleInvoices.Count > 0)
            {
                cashUp.ReturnSaleInvoices = FetchReturnInvoices(cashUp, cashUp.ReturnSaleInvoices); ;
                // Returns point back through ReturnSaleCashUp, not CashUp, so sales and returns
                // are linked by separate references.
                foreach (var invoice in cashUp.ReturnSaleInvoices)
                {
                    invoice.ReturnSaleCashUp = cashUp;
                    invoice.IsCashedUp = true;
                }
            }
            // An empty returns list, whether it was passed in empty or reloaded to nothing, is
            // stored as null rather than as an empty list.
            if (cashUp.ReturnSaleInvoices != null && cashUp.ReturnSaleInvoices.Count == 0)
            {
                cashUp.ReturnSaleInvoices =null;
            }

            if (cashUp.Vouchers != null && cashUp.Vouchers.Count > 0)
            {
                VoucherDAO daoVoucher = new VoucherDAO();

                 // The Ids are split by kind before the list is cleared, because Clear removes the
                 // only source of them.
                 List<Guid> voucherReceiptIds = (cashUp.Vouchers.Where(o => o.VoucherKind == VoucherVO.VoucherKinds.Receipt).Select(o => o.Id)).ToList();
                 List<Guid> voucherPaymentIds = (cashUp.Vouchers.Where(o => o.VoucherKind == VoucherVO.VoucherKinds.Payment).Select(o => o.Id)).ToList();

                cashUp.Vouchers.Clear();
                if (voucherReceiptIds.Count > 0 )
                {
                    // Up to 2090 receipt Ids are fetched in one call, which replaces the cleared
                    // list. Above that, they are fetched in batches of 2000 and appended. For
                    // example, 4500 Ids give batches of 2000, 2000 and 500.
                    if (voucherReceiptIds.Count <= 2090)
                    {
                        cashUp.Vouchers = AsyncHelper.RunSync(async () => await daoVoucher.GetVouchersByAsync(voucherReceiptIds));
                    }
                    else
                    {
                        var idLimit = new List<Guid>();
                        while (voucherReceiptIds.Any())
                        {
                            idLimit = voucherReceiptIds.Take(2000).ToList();
                            voucherReceiptIds = voucherReceiptIds.Skip(2000).ToList();
                            cashUp.Vouchers.AddList(AsyncHelper.RunSync(async () => await daoVoucher.GetVouchersByAsync(idLimit)));
                        }
                    }
                }

                // Payment vouchers are fetched in one call. Each one is added only when no voucher
                // with the same Id is already in the list, so a document is never linked twice.
                if (voucherPaymentIds.Count > 0)
                {
                    foreach (var voucher in AsyncHelper.RunSync(async () => await daoVoucher.GetVouchersByAsync(voucherPaymentIds)))
                    {
                        if (!cashUp.Vouchers.Any(o => o.Id == voucher.Id))
                        {
                            cashUp.Vouchers.Add(voucher);
                        }
                    }
                }


                // Every reloaded voucher is tied to this cash-up through VoucherCashUp and flagged
                // as cashed up.
                foreach (VoucherVO voucher in cashUp.Vouchers)
                {
                    voucher.VoucherCashUp = cashUp;
                    voucher.IsCashedUp = true;
                }
            }

            return await daoCashUp.MergeAsyncTask(cashUp);
        }

        /// <summary>
        /// Reloads the given invoices by Id, 2000 at a time, and returns them as a new list. For
        /// example, 4100 Ids give ranges of 2000 starting at 0, 2000 starting at 2000, and 100
        /// starting at 4000. An empty source gives an empty list.
        /// </summary>
        private IList<InvoiceVO> FetchReturnInvoices(CashUpVO cashUp,IList<InvoiceVO> sourceInvoices)
        {
            List<Guid> ids = (sourceInvoices.Select(o => o.Id)).ToList();
            InvoiceDAO daoInvoice = new InvoiceDAO();
            int from = 0;

            IList<InvoiceVO> invoices = new List<InvoiceVO>();

            while (from < ids.Count)
            {
                int count = Math.Min(2000, ids.Count - from);
                List<Guid> idLimit = ids.GetRange(from, count).ToList();
                invoices.AddList(daoInvoice.GetInvoicesBy(idLimit));

                from += count;
            }

            return  invoices ;
        }

        /// <summary>
        /// The checks are tried in order, and the first one that applies throws. A positive net
        /// total with nothing received fails first, then a negative net total. The empty-documents
        /// check is reached only when neither of those applies.
        /// </summary>
        private void Validate(CashUpVO cashUp)
        {
            if (cashUp.CashNetTotal > 0 && cashUp.AmountReceived == 0)
            {
                throw new BEException(cashUp.Number.ToString(), BEException.MessageNumber.NoAmountReceived);
            }
            else if (cashUp.CashNetTotal < 0)
            {
                // The message shows the total rounded to two places. For example, -12.345 is shown
                // as -12.34, because Decimal.Round rounds midpoints to even.
                throw new BEException(String.Format("Cash Net Total is : {0}", Decimal.Round(cashUp.CashNetTotal, 2)), BEException.MessageNumber.MustBeGreaterThanZero);
            }
            else if ((cashUp.Invoices == null || cashUp.Invoices.Count <= 0))
            {
                // Fails only when invoices, returns and vouchers are all null or empty, so any one
                // of them is enough to save.
                if (cashUp.ReturnSaleInvoices == null || cashUp.ReturnSaleInvoices.Count <= 0)
                {
                    if (cashUp.Vouchers == null || cashUp.Vouchers.Count <= 0)
                    {
                        throw new BEException("Invoices and Vouchers ", BEException.MessageNumber.FieldIsNull);
                    }
                }
            }
        }

        /// <summary>
        /// Builds and saves the cash-up's entry voucher and returns the save result. When nothing
        /// was received and the net total is zero, it returns a message without touching any
        /// voucher.
        /// </summary>
        private String EntryVoucherCashUp(ref CashUpVO cashUp)
        {
            if (cashUp.AmountReceived == 0 && cashUp.CashNetTotal==0)
            {
                return "No Voucher, cashUp.CashNetTotal is zero";
            }

            VoucherPropertiesDAO daoVoucherProperties = new VoucherPropertiesDAO();
            VoucherPropertiesVO voucherProperty = new VoucherPropertiesVO();
            VoucherDAO daoVoucher = new VoucherDAO();
            VoucherBE voucherBE = new VoucherBE();

            // A voucher without an Id is created from the default EntryVoucherCashUp property.
            // IsCascadeSave is set on it, and it points back to the cash-up.
            if (cashUp.Voucher == null || cashUp.Voucher.Id == Guid.Empty)
            {
                voucherProperty = daoVoucherProperties.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.EntryVoucherCashUp);
                cashUp.Voucher = voucherBE.GetNewVoucher(VoucherVO.VoucherKinds.EntryVoucherCashUp, voucherProperty);
                cashUp.Voucher.VoucherProperty = voucherProperty;
                cashUp.Voucher.Currency = voucherProperty.Currency;
                cashUp.Voucher.MovementType = MovementTypes.None;
                cashUp.Voucher.VoucherKind = VoucherVO.VoucherKinds.EntryVoucherCashUp;
                cashUp.Voucher.CashUp = cashUp;
                cashUp.Voucher.IsCascadeSave = true;
            }
            else
            {
                // An existing voucher is unposted and its items are replaced, so saving a cash-up
                // again rebuilds its lines instead of adding to them.
                voucherBE.voucherUnpost(cashUp.Voucher);

                cashUp.Voucher.VoucherItems = new List<VoucherItemVO>();
            }

            cashUp.Voucher.Branch = cashUp.Branch;
            // The note is appended to, not replaced, so each save of an existing voucher adds
            // another " >> CashUpTo" suffix.
            cashUp.Voucher.Note += string.Format(" >> {0}", cashUp.CashUpTo);

            //dr
            VoucherItemVO voucherItem = new VoucherItemVO();
            voucherItem.Account = cashUp.AccountCash;
            voucherItem.InputDebit = cashUp.AmountReceived;
            voucherItem.Note += string.Format(" >> {0}", cashUp.CashUpTo);
            cashUp.Voucher.VoucherItems.Add(voucherItem);


            ////cr 
            voucherItem = new VoucherItemVO();
            // The cashier's CashSale account is credited with InvoicesCashTotal, while the cash
            // account above is debited with the amount actually received.
            voucherItem.Account = cashUp.Cashier.CashSale;
            voucherItem.InputCredit = cashUp.InvoicesCashTotal;
            voucherItem.Note += string.Format(" >> {0}", cashUp.CashUpTo);
            cashUp.Voucher.VoucherItems.Add(voucherItem);

            ////cr in Cash
            if (cashUp.ReceiptCashTotal > 0)
            {
                voucherItem = new VoucherItemVO();
                // The current user's receipt cash box is preferred. The property's account is used
                // only when the user has none, and payments below follow the same rule.
                if (AppBaseEntity.UserCurrentStatic.AccountReceiptCashBox != null)
                { 
                    voucherItem.Account = AppBaseEntity.UserCurrentStatic.AccountReceiptCashBox;
                }
                else
                {
                    voucherItem.Account = cashUp.CashUpProperty.AccountReceiptCashBox;
                }
                voucherItem.InputCredit = cashUp.ReceiptCashTotal;
                voucherItem.Note += string.Format(" >> {0}", cashUp.CashUpTo);
                cashUp.Voucher.VoucherItems.Add(voucherItem);
            }
            //dr in cash
            if (cashUp.PaymentCashTotal > 0)
            {
                voucherItem = new VoucherItemVO();
                if (AppBaseEntity.UserCurrentStatic.AccountPaymentCashBox != null)
                {
                    voucherItem.Account = AppBaseEntity.UserCurrentStatic.AccountPaymentCashBox;
                }
                else
                {
                    voucherItem.Account = cashUp.CashUpProperty.AccountPaymentCashBox;
                }
                voucherItem.InputDebit = cashUp.PaymentCashTotal;
                voucherItem.Note += string.Format(" >> {0}", cashUp.CashUpTo);
                cashUp.Voucher.VoucherItems.Add(voucherItem);
            }
            //// Shortage Dr
            if (cashUp.AmountReceived < cashUp.CashNetTotal)
            {
                voucherItem = new VoucherItemVO();
                voucherItem.Account = cashUp.Cashier.CashShortage;
                voucherItem.InputDebit = cashUp.AmountShortage;
                voucherItem.Note = "Cashier " + cashUp.Cashier.Name + " was short of : " + Decimal.Round(cashUp.AmountShortage, 2).ToString() + string.Format(" >> {0}", cashUp.CashUpTo);
                cashUp.Voucher.VoucherItems.Add(voucherItem);
            }
            //// Surplus
            else if (cashUp.AmountReceived > cashUp.CashNetTotal)
            {
                voucherItem = new VoucherItemVO();
                voucherItem.Account = cashUp.AccountSurplus;
                voucherItem.InputCredit = cashUp.AmountSurplus;
                voucherItem.Note = "Cashier " + cashUp.Cashier.Name + " was Surplus of : " + Decimal.Round(cashUp.AmountSurplus, 2).ToString() + string.Format(" >> {0}", cashUp.CashUpTo);
                cashUp.Voucher.VoucherItems.Add(voucherItem);
            }

            // Cash paid out for returns is debited to the property's SaleReturnCashBox, and its
            // note records the return count.
            if (cashUp.ReturnCashTotal > 0)
            {
                voucherItem = new VoucherItemVO();
                voucherItem.Account = cashUp.CashUpProperty.SaleReturnCashBox;
                voucherItem.InputDebit = cashUp.ReturnCashTotal;
                voucherItem.Note = "Return Cash Count " + cashUp.ReturnCashCount + " ";
                cashUp.Voucher.VoucherItems.Add(voucherItem);
            }

            decimal crTotal = cashUp.Voucher.VoucherItems.Sum(o => o.InputCredit);
            decimal drTtotal = cashUp.Voucher.VoucherItems.Sum(o => o.InputDebit);

            return voucherBE.PersistVoucher(cashUp.Voucher);
        }

        /// <summary>
        /// The passed object supplies only the Id, because the cash-up is reloaded from the DAO
        /// before anything else.
        /// </summary>
        public String Delete(CashUpVO cashUp)
        {
            CashUpDAO daoCashUp = new CashUpDAO();
            cashUp = daoCashUp.GetCashupBy(cashUp.Id);

            // Documents are released when the cash-up has a voucher, or when it was saved without
            // one because nothing was received and the net total is zero. Each invoice, return and
            // voucher loses its link and its cashed-up flag, and that is saved before the delete.
            if (cashUp.Voucher != null || (cashUp.AmountReceived == 0 && cashUp.CashNetTotal == 0))
            {
                foreach (InvoiceVO invoice in cashUp.Invoices)
                {
                    invoice.CashUp = null;
                    invoice.IsCashedUp = false;
                }
                foreach (InvoiceVO invoice in cashUp.ReturnSaleInvoices)
                {
                    invoice.ReturnSaleCashUp = null;
                    invoice.IsCashedUp = false;
                }
                foreach (VoucherVO voucher in cashUp.Vouchers)
                {
                    voucher.VoucherCashUp = null;
                    voucher.IsCashedUp = false;
                }

                // The release of documents is saved before the cash-up is deleted, so the invoices
                // and vouchers keep the cleared flags afterwards.
                msg = (daoCashUp.Merge(cashUp));

                // The session is cleared and the cash-up reloaded, so the delete works on a
                // freshly loaded instance rather than the one just merged.
                Data.DAO.RepositoryBase.SessionClear();
                cashUp = daoCashUp.GetCashupBy(cashUp.Id);
                
            }

            // When the release condition fails, the cash-up is deleted without resetting any
            // document links.
            return daoCashUp.Delete(cashUp);
        }

        async System.Threading.Tasks.Task RemovevoucherToRecycle(CashUpVO cashUp)
        {
            VoucherBE voucherBE = new VoucherBE();
            voucherBE.RemoveToRecycle(cashUp.Voucher,false);
        }
    }
}
