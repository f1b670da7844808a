/*
 * Holds one cash-up's totals for a period and works out the cash balance from them. Stored counts
 * and totals for invoices, payments and receipts feed computed properties: invoice cash and card
 * totals, the net cash expected in hand, and the shortage or surplus against the amount received.
 * Return figures are not stored but are counted and summed from the ReturnSaleInvoices list on
 * every read, so CashNetTotal depends on that list being loaded. Reading AmountShortage is what
 * sets AmountSurplus, so the shortage getter must run before the surplus value is relied on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.VO.Store;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Accounts.Cashup;


/// <summary>
/// Envers records each change to this entity in its audit history, and members are virtual so
/// NHibernate can build lazy-loading proxies.
/// </summary>
[Audited]
public class CashUpVO : AppBaseEntity
{
    public virtual int Number { get; set; }
    public virtual string Note { get; set; }
    #region Invoices
    public virtual int CashInvoiceCount { get; set; }
    public virtual int CardInvoiceCount { get; set; }
    public virtual int MultiInvoiceCount { get; set; }
    public virtual int CreditInvoiceCount { get; set; }
    private int _invoicesCount;
    /// <summary>
    /// The getter always recomputes from the four type counts and writes the result into the
    /// backing field, so a value given through the setter lasts only until the next read. Example:
    /// 5 cash, 3 card, 1 multi and 2 credit invoices read as 11.
    /// </summary>
    public virtual int InvoicesCount
    {
        get => _invoicesCount =
            CashInvoiceCount + CardInvoiceCount + MultiInvoiceCount + CreditInvoiceCount;
        set => _invoicesCount = value;
    }

    public virtual decimal CashTotal { get; set; }
    public virtual decimal CardTotal { get; set; }
    public virtual decimal MultiCashTotal { get; set; }
    public virtual decimal MultiCardTotal { get; set; }
    public virtual decimal CreditTotal { get; set; }
    public virtual decimal SalesTotal { get; set; }

    private decimal _invoicesCashTotal;
    /// <summary>
    /// The cash part of multi-payment invoices is added here, and their card part goes to
    /// InvoicesCardTotal.
    /// </summary>
    public virtual decimal InvoicesCashTotal
    {
        get => _invoicesCashTotal = CashTotal + MultiCashTotal;
        set => _invoicesCashTotal = value;
    }
    private decimal _cashNetTotal;
    /// <summary>
    /// Cash from invoices and receipts, minus cash paid out and cash refunded on returns. Example:
    /// CashTotal 1000, MultiCashTotal 200, ReceiptCashTotal 300, PaymentCashTotal 100 and
    /// ReturnCashTotal 50 give 1200 + 300 - 150 = 1350. Only cash-type returns are subtracted;
    /// credit, order and without-voucher returns leave it unchanged.
    /// </summary>
    public virtual decimal CashNetTotal
    {
        get => _cashNetTotal = InvoicesCashTotal + ReceiptCashTotal - (PaymentCashTotal + ReturnCashTotal);
        set => _cashNetTotal = value;
    }
    private decimal _invoicesCardTotal;
    public virtual decimal InvoicesCardTotal
    {
        get => _invoicesCardTotal = CardTotal + MultiCardTotal;
        set => _invoicesCardTotal = value;
    }
    #endregion
    #region Received
    public virtual decimal AmountReceived { get; set; }
    private decimal _amountShortage;
    /// <summary>
    /// Compares CashNetTotal with AmountReceived and fills _amountSurplus as a side effect, so at
    /// most one of shortage and surplus is non-zero, and both are zero when the amounts match.
    /// Example: net 1350 and received 1300 return 50 with surplus 0; received 1400 returns 0 and
    /// sets surplus to 50. CashNetTotal is evaluated up to three times per read, each time
    /// re-summing the return invoices.
    /// </summary>
    public virtual decimal AmountShortage
    {
        get
        {
            if ((CashNetTotal - AmountReceived) > 0)
            {
                _amountSurplus = 0;   // مبلغ العجز
                return _amountShortage = (CashNetTotal - AmountReceived);
            }
            if ((AmountReceived - CashNetTotal) > 0)
            {
                _amountSurplus = (AmountReceived - CashNetTotal); // مبلغ الزيادة
                return 0;
            }
            _amountSurplus = 0;
            return 0;
        }
        set => _amountShortage = value;
    }

    private decimal _amountSurplus;
    /// <summary>
    /// Returns only the stored field, which matches the current totals only after AmountShortage
    /// has been read or a value has been set here.
    /// </summary>
    public virtual decimal AmountSurplus
    {
        get => _amountSurplus;
        set => _amountSurplus = value;
    }
    #endregion
    #region Payments

    public virtual decimal PaymentCashCount { get; set; }
    public virtual decimal PaymentCashTotal { get; set; }
    public virtual decimal PaymentChequeCount { get; set; }
    public virtual decimal PaymentChequeTotal { get; set; }
    public virtual decimal PaymentPDCCount { get; set; }
    public virtual decimal PaymentPDCTotal { get; set; }
    /// <summary>
    /// Both summaries are read-only and recomputed from the three payment kinds on each read.
    /// </summary>
    public virtual decimal PaymentSummaryCount => PaymentCashCount + PaymentChequeCount + PaymentPDCCount;
    public virtual decimal PaymentSummaryTotal => PaymentCashTotal + PaymentChequeTotal + PaymentPDCTotal;
    #endregion
    #region Receipts
    public virtual decimal ReceiptCashCount { get; set; }
    public virtual decimal ReceiptCashTotal { get; set; }
    public virtual decimal ReceiptChequeCount { get; set; }
    public virtual decimal ReceiptChequeTotal { get; set; }
    public virtual decimal ReceiptPDCCount { get; set; }
    public virtual decimal ReceiptPDCTotal { get; set; }
    /// <summary>
    /// Built the same way as the payment summaries, from the three receipt kinds.
    /// </summary>
    public virtual decimal ReceiptSummaryCount => ReceiptCashCount + ReceiptChequeCount + ReceiptPDCCount;
    public virtual decimal ReceiptSummaryTotal => ReceiptCashTotal + ReceiptChequeTotal + ReceiptPDCTotal;
    #endregion
    #region Return-Invoices(Cash-Credit-Order-WithoutVoucher)
    /// <summary>
    /// A null or empty ReturnSaleInvoices gives 0; otherwise only invoices of Cash type are
    /// counted. Each return count and total below uses the same guard with its own type, and the
    /// totals sum InvoiceTotalNet.
    /// </summary>
    public virtual int ReturnCashCount
    {
        get
        {
            if (ReturnSaleInvoices != null && ReturnSaleInvoices.Count > 0)
            {
                return ReturnSaleInvoices.Count(o => o.Type == InvoiceVO.InvoiceTypes.Cash);
            }
            return 0;
        }
    }

    /// <summary>
    /// This is the only return figure that feeds CashNetTotal.
    /// </summary>
    public virtual decimal ReturnCashTotal
    {
        get
        {
            if (ReturnSaleInvoices != null && ReturnSaleInvoices.Count > 0)
            {
                return ReturnSaleInvoices.Where(o => o.Type == InvoiceVO.InvoiceTypes.Cash).Sum(o => o.InvoiceTotalNet);
            }
            return 0;
        }
    }

    public virtual int ReturnCreditCount
    {
        get
        {
            if (ReturnSaleInvoices != null && ReturnSaleInvoices.Count > 0)
            {
                return ReturnSaleInvoices.Count(o => o.Type == InvoiceVO.InvoiceTypes.Credit);
            }
            return 0;
        }
    }
    public virtual decimal ReturnCreditTotal
    {
        get
        {
            if (ReturnSaleInvoices != null && ReturnSaleInvoices.Count > 0)
            {
                return ReturnSaleInvoices.Where(o => o.Type == InvoiceVO.InvoiceTypes.Credit).Sum(o => o.InvoiceTotalNet);
            }
            return 0;
        }
    }
    public virtual int ReturnOrderCount
    {
        get
        {
            if (ReturnSaleInvoices != null && ReturnSaleInvoices.Count > 0)
            {
                return ReturnSaleInvoices.Count(o => o.Type == InvoiceVO.InvoiceTypes.Orders);
            }
            return 0;
        }
    }
    public virtual decimal ReturnOrderTotal
    {
        get
        {
            if (ReturnSaleInvoices != null && ReturnSaleInvoices.Count > 0)
            {
                return ReturnSaleInvoices.Where(o => o.Type == InvoiceVO.InvoiceTypes.Orders).Sum(o => o.InvoiceTotalNet);
            }
            return 0;
        }
    }
    public virtual int ReturnWithoutVoucherCount
    {
        get
        {
            if (ReturnSaleInvoices != null && ReturnSaleInvoices.Count > 0)
            {
                return ReturnSaleInvoices.Count(o => o.Type == InvoiceVO.InvoiceTypes.WithOutVoucher);
            }
            return 0;
        }
    }
    public virtual decimal ReturnWithoutVoucherTotal
    {
        get
        {
            if (ReturnSaleInvoices != null && ReturnSaleInvoices.Count > 0)
            {
                return ReturnSaleInvoices.Where(o => o.Type == InvoiceVO.InvoiceTypes.WithOutVoucher).Sum(o => o.InvoiceTotalNet);
            }
            return 0;
        }
    }
    /// <summary>
    /// Only these four types are included, so a return invoice of any other type is counted by none
    /// of them.
    /// </summary>
    public virtual int ReturnInvoicesCount => ReturnCashCount + ReturnCreditCount + ReturnOrderCount + ReturnWithoutVoucherCount;
    public virtual decimal ReturnInvoicesTotal => ReturnCashTotal + ReturnCreditTotal + ReturnOrderTotal + ReturnWithoutVoucherTotal;
    #endregion
    public virtual UserVO Cashier { get; set; }
    public virtual UserVO Supervisor { get; set; }
    public virtual AccountVO AccountCash { get; set; }
    public virtual AccountVO AccountShortage { get; set; }
    public virtual AccountVO AccountSurplus { get; set; }
    public virtual Commons.BranchVO Branch { get; set; }
    public virtual CashUpPropertyVO CashUpProperty { get; set; }
    public virtual VoucherVO Voucher { get; set; }
    public virtual IList<InvoiceVO> Invoices { get; set; }
    /// <summary>
    /// Source of every Return* property, so it must be available whenever those are read.
    /// </summary>
    public virtual IList<InvoiceVO> ReturnSaleInvoices { get; set; }
    public virtual IList<VoucherVO> Vouchers { get; set; }
    public virtual IList<InvoiceItemVO> InvoiceItems { get; set; }
    /// <summary>
    /// Not mapped. A field, not a property, because CashUpFDM fills it by reference with a clone
    /// of Invoices before printing.
    /// </summary>
    public IList<InvoiceVO> InvoicesForPrint;
    /// <summary>
    /// Both default to the local time when the object is constructed, so a period that is never set
    /// has almost no length.
    /// </summary>
    public virtual DateTime CashUpFrom { get; set; } = DateTime.Now;
    public virtual DateTime CashUpTo { get; set; } = DateTime.Now;
}
