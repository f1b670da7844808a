/*
 * Turns data-access results about invoice payments into view objects. Voucher entry lists invoices
 * with the amounts already paid and still owed, and payment status is set per invoice from paid
 * totals. Three reports (detail, aging buckets and payment summary) map positional row arrays onto
 * objects, and item-level payment rows are built from an invoice's items. Every query goes through
 * the one InvoiceVoucherDAO held by the instance, except the single-invoice lookup, which makes
 * its own.
 */
using Business.Accounts;
using Data;
using Data.DAO.Store;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Store;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Business.Store
{
    public class InvoiceVoucherBE
    {
        /// <summary>
        /// Created with each InvoiceVoucherBE and shared by the methods that do not make their own
        /// DAO.
        /// </summary>
        InvoiceVoucherDAO dao = new InvoiceVoucherDAO();
        /// <summary>
        /// Builds the rows for a voucher: existing invoice-voucher links, plus open invoices for
        /// the customer or supplier, each with its paid and remaining amounts.
        /// </summary>
        public IList<InvoiceVoucherVO> GetInvoiceVouchersBy(Guid voucherId, AccountVO account,
                                                 CustomerSupplierVO customerSupplier,
                                                 VoucherVO.VoucherKinds voucherKind, InvoiceVO invoice, IList<InvoiceVoucherVO> invoiceVouchers = null)
        {
            // A missing customer or supplier is rejected before any query runs.
            if (customerSupplier == null)
                throw new BEException("", BEException.MessageNumber.CustomerOrSupplierIsNotExist);
            List<InvoiceVoucherVO> result = new List<InvoiceVoucherVO>();
            // The DAO is queried when no list is passed in or when an invoice is given. Only a
            // supplied list with no invoice skips the query and just has its amounts recalculated.
            if (invoiceVouchers == null || invoice != null)
            {
                // The DAO returns two lists: index 0 holds existing InvoiceVoucherVO rows and
                // index 1 holds InvoiceVO candidates.
                IList list = dao.GetInvoiceVouchersBy(voucherId, account, customerSupplier, voucherKind, invoice);
                foreach (InvoiceVoucherVO o in (IList)list[0])
                {
                    result.Add(o);
                }
                foreach (InvoiceVO invoice_ in (IList)list[1])
                {

                    // Example: an invoice with InvoiceTotalNet 1000 and 400 already paid gets
                    // AmountPrevious 400 and AmountLeft 600.
                    InvoiceVoucherVO iVoucher = new InvoiceVoucherVO();
                    iVoucher.Invoice = invoice_;
                    if (result.Any(o => o.Invoice.Id == iVoucher.Invoice.Id)) continue;

                    //مبلغ المقبوض او المدفوع مسبقا
                    iVoucher.AmountPrevious = dao.getAmountPaid(iVoucher.Invoice.Id);
                    //المبقي من المبلغ
                    iVoucher.AmountLeft = iVoucher.Invoice.InvoiceTotalNet - iVoucher.AmountPrevious;
                    // An invoice in list 1 gets a row only when result does not already hold one
                    // for it.
                    result.Add(iVoucher);
                }
            }
            else
            {
                // ToList makes a new list, but it holds the caller's objects, so the recalculated
                // amounts below are written onto the caller's rows.
                result = invoiceVouchers.ToList();
                foreach (InvoiceVoucherVO iVoucher in result)
                {
                    //مبلغ المقبوض او المدفوع مسبقا
                    iVoucher.AmountPrevious = dao.getAmountPaid(iVoucher.Invoice.Id);
                    //المبقي من المبلغ
                    iVoucher.AmountLeft = iVoucher.Invoice.InvoiceTotalNet - iVoucher.AmountPrevious;
                }
            }
            // Rows are ordered by invoice number, and rows for the same invoice by AmountPaid from
            // highest to lowest. The final ToList hands back a list separate from the one built
            // here.
            result = result.OrderBy(o => o.Invoice.Number).ThenByDescending(o => o.AmountPaid).ToList();
            return result.ToList();

        }


        //تحديث حالة الفتوره
        public void InvoicesPaymentStatus(IList<Guid> invoiceIds, IList<Guid> invoiceVoucherIds)
        {
            // A null result from the DAO leaves every status unchanged.
            IList list = dao.getInvoicesAmountPaid(invoiceIds, invoiceVoucherIds);
            if (list == null)
                return;
            // Dictionary.Add throws ArgumentException on a repeated key, so each invoice id may
            // appear in only one row.
            Dictionary<Guid, InvoiceVO.PaymentStatuses> dic = new Dictionary<Guid, InvoiceVO.PaymentStatuses>();
            foreach (object[] row in list)
            {
                // Column 0 is the invoice id. If column 1 equals column 2 the invoice is fully
                // paid. Otherwise a column 2 above zero means partly paid, and zero or less means
                // not paid.
                if ((decimal)row[1] == (decimal)row[2])
                {
                    dic.Add((Guid)row[0], InvoiceVO.PaymentStatuses.FullPaymented);
                }
                else
                {
                    if ((decimal)row[2] > decimal.Zero)
                        dic.Add((Guid)row[0], InvoiceVO.PaymentStatuses.SemiPaymented);
                    else
                        dic.Add((Guid)row[0], InvoiceVO.PaymentStatuses.NotPaid);

                }
            }
            // All statuses collected above are sent to the DAO in one call.
            dao.SetInvoiceStatus(dic);

        }

        public IList<InvoiceVoucherVO> GetInvoiceVouchersReportBy(InvoiceVoucherVO.DateSearch dateSearch, DateTime from, DateTime to,
                                                                    InvoiceVO.Kinds? kind, BranchVO branch, Guid? currency, CostCenterVO costCenter, string clientName,
                                                                    string bookNumber, string document, string note,
                                                                    InvoiceVO.PaymentStatuses? paymentStatus)
        {
            // An empty list, not null, is returned when the DAO finds nothing.
            IList<InvoiceVoucherVO> list = new List<InvoiceVoucherVO>();
            IList rows = dao.GetInvoiceVouchersReportBy(dateSearch, from, to, kind,
                                                         branch, currency, costCenter, clientName, bookNumber, document, note,
                                                         paymentStatus);
            if (rows == null) return list;

            InvoiceVoucherVO invoiceVoucher;
            // The index restarts at 0 for each row. Fields are read in a fixed order of 19
            // columns: 3 for the link, 6 for the voucher and 10 for the invoice. The DAO query
            // must keep that order.
            byte i = 0;
            foreach (object[] row in rows)
            {
                i = 0;
                invoiceVoucher = new InvoiceVoucherVO();
                // Direct casts such as (Guid), (int) and the enum casts need the value boxed as
                // that exact type. Convert.To* also accepts other numeric or string forms.
                invoiceVoucher.Id = (Guid)row[i++];
                invoiceVoucher.AmountPaid = Convert.ToDecimal(row[i++]);
                invoiceVoucher.AmountLeft = Convert.ToDecimal(row[i++]);
                invoiceVoucher.Voucher = new VoucherVO {
                    Id = (Guid)row[i++],
                    Code = (int)row[i++],
                    LocalTotal = Convert.ToDecimal(row[i++]),
                    VoucherDate = Convert.ToDateTime(row[i++]),
                    VoucherKind = (VoucherVO.VoucherKinds)row[i++],
                    VoucherType = (VoucherVO.VoucherTypes)row[i++]
                };
                invoiceVoucher.Invoice = new InvoiceVO {
                    Id = (Guid)row[i++],
                    DueDate = Convert.ToDateTime(row[i++]),
                    InvoiceDate = Convert.ToDateTime(row[i++]),
                    Code = Convert.ToString(row[i++]),
                    ClientName = Convert.ToString(row[i++]),
                    Kind = (InvoiceVO.Kinds)row[i++],
                    PaymentStatus = (InvoiceVO.PaymentStatuses)row[i++],
                    InvoiceTotal = Convert.ToDecimal(row[i++]),
                    DiscountedMoney = Convert.ToDecimal(row[i++]),
                    InvoiceVoucherAmountPaid = Convert.ToDecimal(row[i++]),
                };
                list.Add(invoiceVoucher);
            }
            return list;
        }
        /// <summary>
        /// Returns invoices grouped into aging periods of daysPeriodAging days. The DAO gives one
        /// row list per period, in period order.
        /// </summary>
        public IList<InvoiceVoucherVO> GetInvoiceVouchersAgingReportBy(InvoiceVoucherVO.DateSearch dateSearch, DateTime from, DateTime to,
                                                                    InvoiceVO.Kinds? kind, BranchVO branch, Guid? currency, CostCenterVO costCenter, string clientName,
                                                                    string bookNumber, string document, string note,
                                                                    InvoiceVO.PaymentStatuses? paymentStatus,
                                                                    int daysPeriodAging, int countPeriod)
        {
            IList<InvoiceVoucherVO> list = new List<InvoiceVoucherVO>();
            IList periodRows = dao.GetInvoiceVouchersAgingReportBy(dateSearch, from, to, kind,
                                                         branch, currency, costCenter, clientName, bookNumber, document, note,
                                                         paymentStatus, daysPeriodAging, countPeriod);
            if (periodRows == null) return list;

            InvoiceVoucherVO invoiceVoucher;
            byte i = 0;
            // j is the zero-based period. Its index fixes both the label and PeriodOrder.
            for (int j = 0; j < periodRows.Count; j++)
            {
                foreach (object[] row in (IList)periodRows[j])
                {
                    i = 0;
                    invoiceVoucher = new InvoiceVoucherVO();
                    // With daysPeriodAging 30, j 0 gives "1 - 30" and j 1 gives "31 - 60".
                    invoiceVoucher.DurationPeriod = string.Format("{0} - {1}", (daysPeriodAging * j) + 1, daysPeriodAging + (daysPeriodAging * j));
                    invoiceVoucher.PeriodOrder = j + 1;
                    // The list at index countPeriod is the open-ended bucket. With 30 days and
                    // countPeriod 3 it is labelled "> 90".
                    if (j == countPeriod)
                    {
                        invoiceVoucher.DurationPeriod = string.Format("> {0}", (daysPeriodAging * j));
                    }
                    invoiceVoucher.DaysPeriod = daysPeriodAging;
                    invoiceVoucher.Invoice = new InvoiceVO
                    {
                        Id = (Guid)row[i++],
                        DueDate = Convert.ToDateTime(row[i++]),
                        InvoiceDate = Convert.ToDateTime(row[i++]),
                        Code = Convert.ToString(row[i++]),
                        ClientName = Convert.ToString(row[i++]),
                        Kind = (InvoiceVO.Kinds)row[i++],
                    };
                    // Payment status may be null in these rows. Its column is then skipped by
                    // moving the index on without setting the status.
                    if (row[i] != null)
                        invoiceVoucher.Invoice.PaymentStatus = (InvoiceVO.PaymentStatuses)row[i++];
                    else
                        i++;
                    invoiceVoucher.Invoice.InvoiceTotal = Convert.ToDecimal(row[i++]);
                    invoiceVoucher.Invoice.DiscountedMoney = Convert.ToDecimal(row[i++]);
                    // The last column is read with i and not i++, because no column follows it.
                    invoiceVoucher.Invoice.InvoiceVoucherAmountPaid = Convert.ToDecimal(row[i]);
                    // InvoiceTotalNet is read only after InvoiceTotal and DiscountedMoney are
                    // assigned above.
                    invoiceVoucher.InvoiceTotalNetPeriod = invoiceVoucher.Invoice.InvoiceTotalNet;
                    invoiceVoucher.VoucherLocalTotalPeriod = invoiceVoucher.Invoice.InvoiceVoucherAmountPaid;
                    list.Add(invoiceVoucher);
                }
            }
            return list;
        }

        /// <summary>
        /// Maps summary rows of 11 fixed-position columns into report objects. The filters,
        /// including the second payment status and user ids, are applied by the DAO.
        /// </summary>
        public IList<InvoiceVoucherReportVO> GetInvoicePaymentSummary(InvoiceVoucherVO.DateSearch dateSearch, DateTime from, DateTime to,
                                                                    InvoiceVO.Kinds? kind, BranchVO branch, Guid? currency, CostCenterVO costCenter, string clientName,
                                                                    string bookNumber, string document, string note,
                                                                    InvoiceVO.PaymentStatuses? paymentStatus, InvoiceVO.PaymentStatusReport? secondPaymentStatus,
                                                                    List<Guid> userIds)
        {
            IList<InvoiceVoucherReportVO> list = new List<InvoiceVoucherReportVO>();
            IList rows = dao.GetInvoicePaymentSummary(dateSearch, from, to, kind,
                                                         branch, currency, costCenter, clientName, bookNumber, document, note,
                                                         paymentStatus, secondPaymentStatus, userIds);
            if (rows == null) return list;

            byte i = 0;
            InvoiceVoucherReportVO invoiceVoucher;
            foreach (object[] row in rows)
            {
                i = 0;
                invoiceVoucher = new InvoiceVoucherReportVO
                {
                    InvoiceId = (Guid)row[i++],
                    SpecialNumber = Convert.ToString(row[i++]),
                    Document = Convert.ToString(row[i++]),
                    DueDate= Convert.ToDateTime(row[i++]),
                    InvoiceDate= Convert.ToDateTime(row[i++]),
                    InvoiceCode= Convert.ToString(row[i++]),
                    CustomerName= Convert.ToString(row[i++]),
                    Kind = (InvoiceVO.Kinds)row[i++],
                    PaymentStatus = (InvoiceVO.PaymentStatuses)row[i++],
                    InvoiceTotalNet= Convert.ToDecimal(row[i++]),
                    AmountPaid= Convert.ToDecimal(row[i++])
                };
                list.Add(invoiceVoucher);
            }
            return list;
        }

        /// <summary>
        /// Loads every voucher link for one invoice and copies the voucher's note onto each link,
        /// along with the reference of the voucher's first item.
        /// </summary>
        public IList<InvoiceVoucherVO> GetInvoiceVouchersBy(Guid invoiceId)
        {

            InvoiceVoucherDAO dao = new InvoiceVoucherDAO();
            IList<InvoiceVoucherVO> invoiceVouchers=dao.GetInvoiceVouchersBy(invoiceId);

            for(int i = 0; i < invoiceVouchers.Count; i++)
            {
                invoiceVouchers[i].Note= invoiceVouchers[i].Voucher.Note;
                invoiceVouchers[i].Reference = invoiceVouchers[i].Voucher.VoucherItems[0].Reference;
            }
            return invoiceVouchers;
        }

        /// <summary>
        /// Returns the DAO's item-level payment rows for this voucher, plus a row paying the full
        /// Total for each invoice item that has an Item.
        /// </summary>
        public IList<InvoiceItemVoucherVO> GetInvoiceItemVouchers(InvoiceVO invoice, InvoiceVoucherVO invoiceVoucher)
        {

            // New rows are appended to the DAO result.
            IList<InvoiceItemVoucherVO> invoiceItemVouchers = dao.getInvoiceItemVoucherBy(invoiceVoucher.Id);

            // Without this, the Any check below would have no list to search.
            if (invoiceVoucher.InvoiceItemVouchers == null)
            {
                invoiceVoucher.InvoiceItemVouchers = new List<InvoiceItemVoucherVO>();
            }

            InvoiceItemVoucherVO invoiceItemVoucher = null;
            for (int i = 0; i < invoice.InvoiceItems.Count; i++)
            {
                if (invoice.InvoiceItems[i].Item != null)
                {
                    // Items already covered are found by checking
                    // invoiceVoucher.InvoiceItemVouchers, not the list the DAO returned.
                    if (!invoiceVoucher.InvoiceItemVouchers.Any(o => o.InvoiceItem.Id == invoice.InvoiceItems[i].Id))
                    {
                        invoiceItemVoucher = new InvoiceItemVoucherVO();
                        invoiceItemVoucher.InvoiceItem = invoice.InvoiceItems[i];
                        invoiceItemVoucher.InvoiceVoucher = invoiceVoucher;
                        invoiceItemVoucher.AmountPaid = invoice.InvoiceItems[i].Total;
                        invoiceItemVouchers.Add(invoiceItemVoucher);
                    }
                }
            }
            return invoiceItemVouchers;
        }
    }
}
