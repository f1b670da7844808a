/*
 * Turns an invoice into an accounting voucher and takes card payments through a VeriFone terminal.
 * Teacherset2Debit first credits each invoice item's net amount and its tax to their accounts,
 * pooling items that have neither their own account nor a cost center into one shared credit line.
 * It then adds debit lines for how the invoice was paid and for its discount, and hands the
 * voucher to VoucherBE for persistence. On success, VerifonePayment copies the approval code, card
 * number and full net total onto the invoice, and the multi payment branch of Teacherset2Debit
 * debits that amount to the card account.
 */
using System;
using System.Collections;
using System.Data;

using System.Linq;
using Data;
using Data.CommonMethods;
using Data.DAO.Commons;
using Data.DAO.Settings;
using Data.DAO.Store;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Settings;
using Data.VO.Store;
using Business.Accounts;
using Business.Commons;

namespace Business.Store
{
    public partial class InvoiceBE
    {

        /// <summary>
        /// Data access and settings objects, created once per InvoiceBE instance and shared by its
        /// methods.
        /// </summary>
        private Data.DAO.Store.InvoiceDAO _dao = new Data.DAO.Store.InvoiceDAO();
        private Data.DAO.Store.ItemDAO daoItem = new Data.DAO.Store.ItemDAO();
        private Data.DAO.Settings.InvoiceSettingsDAO daoInvoiceSettings = new InvoiceSettingsDAO();
        /// <summary>
        /// Supplies the RedeemRate that values redeemed loyalty points in Teacherset2Debit.
        /// </summary>
        private InvoiceSettingsVO invoiceSettings = new InvoiceSettingsVO();
        private Data.DAO.Store.InvoiceItemMovementDAO daoInvoiceItemMovement = new InvoiceItemMovementDAO();
        /// <summary>
        /// Direction of an item movement, stored as 0 for Increase and 1 for Decrease.
        /// </summary>
        public enum ItemMovmentTypes
        {
            Increase = 0,
            Decrease = 1
        }
        /// <summary>
        /// Builds the invoice's voucher lines, credits first and debits after, and returns whatever
        /// VoucherBE.PersistVoucher returns. The invoice needs at least one item, because several
        /// notes are taken from InvoiceItems[0].
        /// </summary>
        private string Teacherset2Debit(InvoiceVO invoice)
        {
            VoucherBE voucherBE = new VoucherBE();
            VoucherItemVO voucherItem = null;
            // The invoice is passed by ref, so this call may replace the invoice reference itself
            // before any lines are attached to invoice.Voucher.
            GetInvoiceVoucher(ref invoice);
            voucherItem = new VoucherItemVO();
            // Collects the credit for every item that has neither its own account nor a cost
            // center, so these items share one line on AccountCredit. Its Note and Reference end
            // up taken from the last such item.
            VoucherItemVO voucherChild = new VoucherItemVO();
            
                voucherChild.Account = invoice.AccountCredit;
                foreach (InvoiceItemVO invoiceItem in invoice.InvoiceItems)
                {
                    voucherItem = new VoucherItemVO();
                    voucherItem.Account = invoice.AccountCredit;
                    // The credit excludes tax, which gets its own line below. For example, an item
                    // totalling 115 with 15 tax credits 100 here and 15 to the tax account.
                    voucherItem.InputCredit = (invoiceItem.Total - invoiceItem.TaxAmount);
                voucherItem.Note = createInvoiceNote(invoice.KindDescrption, invoice.Code, invoiceItem);
                voucherItem.Reference = invoiceItem.Reference;
                voucherItem.VoucherMain = invoice.Voucher;
                voucherItem.CostCenter = invoiceItem.CostCenter;
                    // Account-type items are credited to their own item account instead of the
                    // invoice credit account.
                    if (invoiceItem.Item.IsAccount)
                    {
                        voucherItem.Account = invoiceItem.ItemAccount;
                    }
                    if (invoiceItem.Item.IsAccount || invoiceItem.CostCenter != null)
                    {
                        invoice.Voucher.VoucherItems.Add(voucherItem);
                    }
                    else
                    {
                        voucherChild.InputCredit = voucherChild.InputCredit + (invoiceItem.Total - invoiceItem.TaxAmount);
                        voucherChild.Note = createInvoiceNote(invoice.KindDescrption, invoice.Code, invoiceItem);
                        voucherChild.Reference = invoiceItem.Reference;
                    }
                    // The tax line is added even when the item's net amount was pooled into
                    // voucherChild.
                    if (invoiceItem.Tax != null)
                    {
                        voucherItem = new VoucherItemVO();
                        voucherItem.Account = invoiceItem.Tax.AccountTax;
                        voucherItem.InputCredit = invoiceItem.TaxAmount;
                        voucherItem.Note = invoice.Note + createInvoiceNote(invoice.KindDescrption, invoice.Code, invoiceItem);
                        voucherItem.VoucherMain = invoice.Voucher;
                        invoice.Voucher.VoucherItems.Add(voucherItem);
                    }
                }
            // Demand invoices skip serial-number vouchers; other kinds pass only the items that
            // have serial numbers active.
            if (invoice.Kind != InvoiceVO.Kinds.Demand)
                createVoucherForSerialNumber(invoice.InvoiceItems.Where(o => o.Item.IsSerialNumberActive).ToList());
            invoice.Voucher.SpecialNumber = invoice.SpecialNumber;
            voucherChild.VoucherMain = invoice.Voucher;
            // The pooled line is added to the voucher even if no item was pooled into it.
            invoice.Voucher.VoucherItems.Add(voucherChild);

            #region exchange payment
            // A multi payment splits the debit side by tender: cash kept (taken minus change),
            // card, customer credit, and loyalty points when present. For example, 100 taken with
            // 20 change gives an 80 cash debit.
            if (invoice.Type == InvoiceVO.InvoiceTypes.MultiPayment)
            {
                voucherItem = new VoucherItemVO();
                voucherItem.Account = invoice.AccountDebit;
                voucherItem.InputDebit = invoice.CustomerCashTaken - invoice.CustomerCashChange;
                voucherItem.VoucherMain = invoice.Voucher;
                voucherItem.Note = createInvoiceNote(invoice.KindDescrption, invoice.Code, invoice.InvoiceItems[0]);
                invoice.Voucher.VoucherItems.Add(voucherItem);
                voucherItem = new VoucherItemVO();
                voucherItem.Account = invoice.AccountCardDebit;
                voucherItem.InputDebit = invoice.AmountCardPaid;
                voucherItem.VoucherMain = invoice.Voucher;
                voucherItem.Note = createInvoiceNote(invoice.KindDescrption, invoice.Code, invoice.InvoiceItems[0]);
                invoice.Voucher.VoucherItems.Add(voucherItem);
                voucherItem = new VoucherItemVO();
                voucherItem.Account = getCustomerAccount(invoice.CustomerSupplier);
                voucherItem.CustomerSupplier = invoice.CustomerSupplier;
                voucherItem.InputDebit = invoice.AmountCreditPaid;
                voucherItem.VoucherMain = invoice.Voucher;
                voucherItem.Note = createInvoiceNote(invoice.KindDescrption, invoice.Code, invoice.InvoiceItems[0]);
                invoice.Voucher.VoucherItems.Add(voucherItem);
                if (invoice.LoyaltyPoint!=null)
                {
                    voucherItem = new VoucherItemVO();
                    voucherItem.Account = invoice.InvoiceProperty.AccountLoyaltyPoints;
                    // Redeemed points are valued at the settings redeem rate; for example, 50
                    // points at a rate of 0.2 give a debit of 10.
                    voucherItem.InputDebit = invoice.LoyaltyPoint.PointsOut* invoiceSettings.RedeemRate;
                    voucherItem.VoucherMain = invoice.Voucher;
                    voucherItem.Note = createInvoiceNote(invoice.KindDescrption, invoice.Code, invoice.InvoiceItems[0]);
                    invoice.Voucher.VoucherItems.Add(voucherItem);
                }
            }
            #endregion
            else
            {
                // Single-tender invoices debit the whole net total to AccountDebit. Cash and
                // CashOrder invoices leave the customer off this line, while other types tie it to
                // the customer or supplier.
                voucherItem = new VoucherItemVO();
                voucherItem.Note = createInvoiceNote(invoice.KindDescrption, invoice.Code, invoice.InvoiceItems[0]);
                voucherItem.Account = invoice.AccountDebit;
                voucherItem.InputDebit = invoice.InvoiceTotalNet;
                voucherItem.CustomerSupplier = invoice.Type == InvoiceVO.InvoiceTypes.Cash || invoice.Type == InvoiceVO.InvoiceTypes.CashOrder ? null :
                    invoice.CustomerSupplier;
                voucherItem.VoucherMain = invoice.Voucher;
                invoice.Voucher.VoucherItems.Add(voucherItem);
            }
            // The discount debit is added for every invoice type, even when DiscountedMoney is
            // zero.
            voucherItem = new VoucherItemVO();
            voucherItem.Account = invoice.AccountDiscount;
            voucherItem.InputDebit = invoice.DiscountedMoney;
            voucherItem.Note = createInvoiceNote(invoice.KindDescrption, invoice.Code, invoice.InvoiceItems[0]);
            voucherItem.VoucherMain = invoice.Voucher;
            invoice.Voucher.VoucherItems.Add(voucherItem);
            // Currency, exchange equivalent and branch are copied onto the voucher last, just
            // before it is persisted.
            invoice.Voucher.Currency = invoice.Currency;
            invoice.Voucher.CurrencyEquivalent = invoice.CurrencyEquivalent;
            invoice.Voucher.Branch = invoice.Branch;
            return voucherBE.PersistVoucher(invoice.Voucher);
        }
        
        /// <summary>
        /// public method
        /// </summary>
        /// <param name="invoice"></param>
        /// <param name="paymentMachine"></param>
        /// <returns></returns>
        public ArrayList VerifonePayment(ref InvoiceVO invoice, PaymentMachine paymentMachine)
        {
            // Returns a two-element list: whether the terminal reported success, then its response
            // message. The approval code, card number and card-paid amount are written to the
            // invoice only on success, and the card amount is the full InvoiceTotalNet rather than
            // a partial amount.
            Business.Commons.VerifonePaymentBE verifonePayment = new Business.Commons.VerifonePaymentBE();

            VeriFonePayment.PaymentResponse paymentResponse = verifonePayment.Pay(ref invoice, paymentMachine);
            if (paymentResponse.IsSuccessful)
            {
                invoice.ApprovalCode = paymentResponse.ApprovalCode;
                invoice.CreditCardNumber = paymentResponse.CreditCardNumber;
                invoice.AmountCardPaid = invoice.InvoiceTotalNet;
            }
            return new ArrayList { paymentResponse.IsSuccessful, paymentResponse.ResponseMessage };
        }
        /// <summary>
        /// Passes the terminal settings to a fresh VeriFone PaymentCall; nothing is kept on this
        /// object.
        /// </summary>
        public void setVeriPhoneSetting(PaymentMachine paymentMachine)
        {
            VeriFonePayment.PaymentCall call = new VeriFonePayment.PaymentCall();
            call.setVeriPhoneSetting(paymentMachine);
        }
    }
}
