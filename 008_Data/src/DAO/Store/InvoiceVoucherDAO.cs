/*
 * Reads and updates the links between invoices and payment or receipt vouchers, and builds invoice
 * payment reports over them. Queries run on the inherited Session, except the status update, which
 * opens its own session for each invoice. Several methods batch HQL statements in one multi-query,
 * which returns one result list per statement in the order they were added. Optional filters use a
 * value parameter paired with an "All" flag: a flag of 1 makes "1 = :flag" true, so that condition
 * is ignored. The report methods catch every exception and return null.
 */
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Store;
using NHibernate;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Data.DAO.Store
{
    public class InvoiceVoucherDAO : RepositoryBase
    {
        /// <summary>
        /// Returns a list of two result lists: first, the links already attached to the given
        /// voucher; second, posted invoices of the same counterparty that are not fully paid,
        /// newest number first. Both are restricted to the two invoice kinds matching the voucher
        /// kind and to the Credit, Orders, DeliveryNote and GoodsReceiptNote types.
        /// customerSupplier is dereferenced outside any try, so null throws.
        /// </summary>
        public IList GetInvoiceVouchersBy(Guid voucherId, AccountVO account,
            CustomerSupplierVO customerSupplier, VoucherVO.VoucherKinds voucherKind, InvoiceVO invoice)
        {
            // Any voucher kind other than Receipt keeps the Purchase/ReturnSale pair; Receipt
            // switches to Sale/ReturnPurchase below.
            InvoiceVO.Kinds kind1 = InvoiceVO.Kinds.Purchase;
            InvoiceVO.Kinds kind2 = InvoiceVO.Kinds.ReturnSale;
            if (voucherKind == VoucherVO.VoucherKinds.Receipt)
            {
                kind1 = InvoiceVO.Kinds.Sale;
                kind2 = InvoiceVO.Kinds.ReturnPurchase;
            }

            // Both queries go into one multi-query so a single List call returns both results.
            IMultiQuery multiQuery = Session.CreateMultiQuery();
            // The voucher and invoice are fetched eagerly with each link. When invoice is null,
            // AllInvoice is 1 and every matching link is returned; otherwise only the link to that
            // invoice remains.
            IQuery queryDueAmount = Session.CreateQuery(@"
            FROM InvoiceVoucherVO as invoiceVoucher
            LEFT JOIN FETCH invoiceVoucher.Voucher as voucher
            LEFT JOIN FETCH invoiceVoucher.Invoice as invoice
            WHERE
            voucher.Id =:voucherId
            AND ( invoice.Kind= :kind1 OR  invoice.Kind= :kind2)
            AND
            (
                invoice.CustomerSupplier.Id =:customerSupplierId

            )
            AND
            (
                invoice.Type=:type1
                OR invoice.Type= :type2
                OR invoice.Type= :type3
                OR invoice.Type= :type4
            )
            AND (invoiceVoucher.Invoice.Id =:invoiceId OR 1=: AllInvoice)
            ")
                .SetParameter("voucherId", voucherId)
                .SetParameter("customerSupplierId", customerSupplier.Id)
                .SetParameter("type1", InvoiceVO.InvoiceTypes.Credit)
                .SetParameter("type2", InvoiceVO.InvoiceTypes.Orders)
                .SetParameter("type3", InvoiceVO.InvoiceTypes.DeliveryNote)
                .SetParameter("type4", InvoiceVO.InvoiceTypes.GoodsReceiptNote)
                .SetParameter("kind1", kind1)
                .SetParameter("kind2", kind2)
                .SetParameter("invoiceId", invoice!=null? invoice.Id:Guid.Empty)
                .SetParameter("AllInvoice", invoice!=null? 0:1);

            multiQuery.Add(queryDueAmount);

            // Only posted invoices whose PaymentStatus is not Completely are candidates. The
            // invoiceId/AllInvoice pair narrows the list to one invoice the same way as the first
            // query.
            IQuery invoiceQuery = Session.CreateQuery(@"
			FROM InvoiceVO as invoice

			WHERE
            ( invoice.Kind= :kind1 OR  invoice.Kind= :kind2)
             AND
            (
                invoice.CustomerSupplier.Id =:customerSupplierId

            )
            AND
            (
                invoice.Type=:type1
                OR invoice.Type= :type2
                OR invoice.Type= :type3
                OR invoice.Type= :type4
            )
            AND  invoice.IsPost=:isPost
            AND  invoice.PaymentStatus <>:paymentStatus
            AND (invoice.Id =:invoiceId OR 1=: AllInvoice)
			ORDER BY invoice.Number DESC
			")
                .SetParameter("kind1", kind1)
                .SetParameter("kind2", kind2)
                 .SetParameter("type1", InvoiceVO.InvoiceTypes.Credit)
                 .SetParameter("type2", InvoiceVO.InvoiceTypes.Orders)
                .SetParameter("type3", InvoiceVO.InvoiceTypes.DeliveryNote)
                .SetParameter("type4", InvoiceVO.InvoiceTypes.GoodsReceiptNote)
                .SetParameter("isPost", true)
                .SetParameter("paymentStatus", InvoiceVO.PaymentStatuses.Completely)
                .SetParameter("customerSupplierId", customerSupplier.Id)
                .SetParameter("invoiceId", invoice!=null?invoice.Id: Guid.Empty)
                .SetParameter("AllInvoice", invoice != null ? 0 : 1);

            multiQuery.Add(invoiceQuery);

            // Element 0 holds the voucher's links and element 1 holds the open invoices.
            return multiQuery.List();
        }

        /// <summary>
        /// Sets each invoice id in the dictionary to its paired PaymentStatus with a bulk HQL
        /// update. The outcome is reported as a message string and nothing is thrown. An empty
        /// dictionary runs no update and still returns the success message.
        /// </summary>
        public string SetInvoiceStatus(Dictionary<Guid, InvoiceVO.PaymentStatuses> invoicePaymentStatus)
        {
            try
            {
                foreach (KeyValuePair<Guid, InvoiceVO.PaymentStatuses> entry in invoicePaymentStatus)
                {
                    // Each entry opens and disposes its own session. If an entry fails, the loop
                    // stops, later entries are not touched, and this method does nothing to undo
                    // updates that already ran.
                    using (ISession session = getSession())
                    {
                        session
                        .CreateQuery("UPDATE InvoiceVO SET PaymentStatus=:paymentStatus " +
                                " WHERE Id= :id")
                        .SetParameter("paymentStatus", entry.Value)
                        .SetParameter("id", entry.Key)
                        .ExecuteUpdate();
                    }
                }
                return "PaymentStatus Invoice have been changed";
            }
            catch (Exception ex)
            {
                // The failure message appends the exception's InnerException, not the outer
                // exception's message.
                return "PaymentStatus Invoice were NOT completed successfully" + " \n " + ex.InnerException;
            }

        }

        /// <summary>
        /// Sums AmountPaid over every link to the invoice whose voucher is posted, so links on
        /// unposted vouchers do not count.
        /// </summary>
        public decimal getAmountPaid(Guid invoiceId)
        {
            return Session.CreateQuery(@"
			SELECT SUM(invoiceVoucher.AmountPaid)
			FROM InvoiceVoucherVO as invoiceVoucher
			WHERE
            invoiceVoucher.Invoice.Id =:invoiceId
            AND invoiceVoucher.Voucher.IsPost= :isPost
			")
                                 .SetParameter("invoiceId", invoiceId)
                                 .SetParameter("isPost", true)
                                 .SetReadOnly(true).UniqueResult<decimal>();
        }
        /// <summary>
        /// Same sum as getAmountPaid, but it leaves out the given voucher's own link. For example,
        /// links of 100 on voucher A and 50 on voucher B, both posted, give 50 when A is excluded.
        /// </summary>
        public decimal getAmountPaidExceptFor(Guid invoiceId,Guid voucherId)
        {

            return Session.CreateQuery(@"
			SELECT SUM(invoiceVoucher.AmountPaid)
			FROM InvoiceVoucherVO as invoiceVoucher
			WHERE
            invoiceVoucher.Invoice.Id =:invoiceId
            AND invoiceVoucher.Voucher.Id <>:voucherId
            AND invoiceVoucher.Voucher.IsPost= :isPost
			")
                                 .SetParameter("invoiceId", invoiceId)
                                 .SetParameter("voucherId", voucherId)
                                 .SetParameter("isPost", true)
                                 .UniqueResult<decimal>();
        }

        /// <summary>
        /// Returns object[] rows of invoice id, InvoiceTotalNet and the summed AmountPaid, one row
        /// per invoice that has at least one link. Voucher posting is not checked here. An empty id
        /// list returns null without running a query.
        /// </summary>
        public IList getInvoicesAmountPaid(IList<Guid> invoiceIds,IList<Guid> invoiceVoucherIds)
        {
            if (invoiceIds.Count == 0) { return null; }
            IQuery query = Session.CreateQuery(@"
			SELECT invoiceVoucher.Invoice.Id ,invoiceVoucher.Invoice.InvoiceTotalNet, SUM(invoiceVoucher.AmountPaid)
			FROM InvoiceVoucherVO as invoiceVoucher
			WHERE
            invoiceVoucher.Invoice.Id IN (:invoiceIds)

			GROUP BY invoiceVoucher.Invoice.Id,invoiceVoucher.Invoice.InvoiceTotalNet
			")
                                 .SetParameterList("invoiceIds", invoiceIds);

            return query.List();
        }

        /// <summary>
        /// Loads every link for one invoice, with its voucher and invoice fetched eagerly.
        /// </summary>
        public IList<InvoiceVoucherVO> GetInvoiceVouchersBy(Guid invoiceId)
        {
            return Session.CreateQuery(@"
            FROM InvoiceVoucherVO as invoiceVoucher
            LEFT JOIN FETCH invoiceVoucher.Voucher as voucher
            LEFT JOIN FETCH invoiceVoucher.Invoice as invoice
            WHERE
            invoice.Id =:invoiceId

            ")
                .SetParameter("invoiceId", invoiceId)

                .List<InvoiceVoucherVO>();
        }
        /// <summary>
        /// Loads every link for one voucher, with its voucher and invoice fetched eagerly.
        /// </summary>
        public IList<InvoiceVoucherVO> GetInvoiceVouchersByVoucher(Guid voucherId)
        {
            return Session.CreateQuery(@"
            FROM InvoiceVoucherVO as invoiceVoucher
            LEFT JOIN FETCH invoiceVoucher.Voucher as voucher
            LEFT JOIN FETCH invoiceVoucher.Invoice as invoice
            WHERE
            voucher.Id =:voucherId
            ")
                .SetParameter("voucherId", voucherId)

                .List<InvoiceVoucherVO>();
        }


        /// <summary>
        /// Builds a flat payment report with one object[] row per invoice–voucher link. Each row
        /// holds the link, voucher and invoice columns, followed by the invoice's total AmountPaid
        /// across all of its links. Any exception, including one from the async list, returns null.
        /// </summary>
        public IList GetInvoiceVouchersReportBy(InvoiceVoucherVO.DateSearch dateSearch, DateTime fromDate, DateTime toDate, InvoiceVO.Kinds? kind,
            BranchVO branch, Guid? currency, CostCenterVO costCenter, string clientName
            , string bookNumber, string document, string note, InvoiceVO.PaymentStatuses? paymentStatus)
        {
            try
            {
                // The date fragment is inserted into the HQL text. It selects which date column
                // fromDate/toDate filter on, while the dates themselves stay bound as parameters.
                string searchInDateParam = getSearchInDateParam(dateSearch);

                // Text filters are wrapped in % for substring matching. A null argument becomes
                // "%%", which matches any non-null value, and the IS NULL alternatives let rows
                // with empty fields through.
                IQuery invoiceQuery = Session.CreateQuery(@"
            SELECT invoiceVoucher.Id,invoiceVoucher.AmountPaid,invoiceVoucher.AmountLeft
            ,voucher.Id,voucher.Code,voucher.LocalTotal,voucher.VoucherDate,voucher.VoucherKind,voucher.VoucherType
            ,invoice.Id,invoice.DueDate,invoice.InvoiceDate,invoice.Code,invoice.ClientName,invoice.Kind,invoice.PaymentStatus,invoice.InvoiceTotal,invoice.DiscountedMoney
            , (SELECT SUM(invoiceVoucher.AmountPaid) FROM InvoiceVoucherVO as invoiceVoucher WHERE invoice.Id = invoiceVoucher.Invoice.Id)
            FROM InvoiceVoucherVO as invoiceVoucher
            LEFT JOIN  invoiceVoucher.Voucher as voucher
            LEFT JOIN  invoiceVoucher.Invoice as invoice
            WHERE
            ( invoice.Kind= :kind OR  1= :AllKind )
            AND " + searchInDateParam + @"
            AND ( invoice.PaymentStatus= :PaymentStatus OR  1= :AllPaymentStatus )
            AND (  invoice.Branch.Id = :branch OR 1= :AllBranch)
            AND (invoice.Currency.Id =: currencyId OR 1= :AllCurrency)
            AND (  invoice.CostCenter.Id = :costCenter OR 1= :AllcostCenter)
            AND (invoice.ClientName LIKE :clientName OR invoice.ClientName is NULL)
            AND (invoice.BookNumber LIKE :bookNumber OR invoice.BookNumber IS NULL)
            AND (invoice.Document LIKE :document OR invoice.Document IS NULL)
            AND (invoice.Note LIKE :note OR invoice.Note IS NULL)
            ")
                    .SetParameter("kind", kind)
                    .SetParameter("AllKind", kind == null ? 1 : 0)
                     .SetParameter("PaymentStatus", paymentStatus)
                    .SetParameter("AllPaymentStatus", paymentStatus == null ? 1 : 0)
                    .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
                    .SetParameter("AllBranch", branch != null ? 0 : 1)
                    .SetParameter("currencyId", currency.HasValue? currency: Guid.Empty)
                    .SetParameter("AllCurrency", currency.HasValue ? 0 : 1)
                    .SetParameter("costCenter", costCenter != null ? costCenter.Id : Guid.Empty)
                    .SetParameter("AllcostCenter", costCenter != null ? 0 : 1)
                    .SetParameter("clientName", "%" + clientName + "%")
                    .SetParameter("bookNumber", "%" + bookNumber + "%")
                    .SetParameter("document", "%" + document + "%")
                    .SetParameter("note", "%" + note + "%")
                    .SetParameter("fromDate", fromDate)
                    .SetParameter("toDate", toDate)
                    .SetReadOnly(true);

                // ListAsync is awaited by blocking on Result, so this call waits synchronously. A
                // failure surfaces inside the try and ends in the null return.
                Task<IList> result = invoiceQuery.ListAsync();
                return result.Result;
            }
            catch (Exception ex)
            {
                return null;
            }


        }

        /// <summary>
        /// Maps the search mode to an inclusive BETWEEN on invoice InvoiceDate, invoice DueDate or
        /// voucher VoucherDate. Any value other than DueDate or VoucherDate falls back to
        /// InvoiceDate. The VoucherDate fragment refers to the "voucher" alias, so it only fits
        /// queries that join a voucher under that name.
        /// </summary>
        private string getSearchInDateParam(InvoiceVoucherVO.DateSearch dateSearch)
        {
            string searchInDateParam = "(invoice.InvoiceDate BETWEEN :fromDate AND :toDate)";
            if (dateSearch == InvoiceVoucherVO.DateSearch.DueDate)
            {
                searchInDateParam = "(invoice.DueDate BETWEEN :fromDate AND :toDate)";
            }
            else if (dateSearch == InvoiceVoucherVO.DateSearch.VoucherDate)
            {
                searchInDateParam = "(voucher.VoucherDate BETWEEN :fromDate AND :toDate)";
            }

            return searchInDateParam;
        }

        /// <summary>
        /// Builds countPeriod + 1 Credit-invoice queries, each over an InvoiceDate window, and
        /// returns one result list per window, from the most recent window back. The incoming
        /// fromDate is overwritten and never used as given; toDate anchors the first window.
        /// dateSearch is not read.
        /// </summary>
        public IList GetInvoiceVouchersAgingReportBy(InvoiceVoucherVO.DateSearch dateSearch, DateTime fromDate, DateTime toDate
          , InvoiceVO.Kinds? kind, BranchVO branch, Guid? currency, CostCenterVO costCenter, string clientName
            , string bookNumber, string document, string note, InvoiceVO.PaymentStatuses? paymentStatus, int daysPeriodAging, int countPeriod)
        {
            try
            {
                IMultiQuery multiQuery = Session.CreateMultiQuery();
                // Worked example with toDate T, daysPeriodAging 30 and countPeriod 2. Window 0 is
                // (T-30).Date to T. Window 1 is (T-61).Date to (T-31).Date. Window 2 runs from a
                // fixed early date to (T-62).Date.
                for (int i = 0; i <= countPeriod; i++)
                {

                    if (i > 0)
                    {
                        // Each later window ends one day before the previous window's start, so
                        // consecutive windows do not share a day.
                        toDate = fromDate.AddDays(-1);
                    }
                    fromDate = toDate.AddDays(-daysPeriodAging).Date;
                    if (i == countPeriod)
                    {

                        // The last window's start is replaced by a fixed early date, so it
                        // collects every older invoice instead of one more period.
                        fromDate = new DateTime(2000, 1, 1);
                    }
                    IQuery invoiceQuery = Session.CreateQuery(@"
            SELECT invoice.Id,invoice.DueDate,invoice.InvoiceDate,invoice.Code,invoice.ClientName,invoice.Kind,invoice.PaymentStatus,invoice.InvoiceTotal,invoice.DiscountedMoney
            , (SELECT SUM(invoiceVoucher.AmountPaid) FROM InvoiceVoucherVO as invoiceVoucher WHERE invoice.Id = invoiceVoucher.Invoice.Id)
            FROM InvoiceVO as invoice

            WHERE
            ( invoice.Kind= :kind OR  1= :AllKind )
            AND invoice.Type =:invoiceType
            AND ( invoice.InvoiceDate BETWEEN: fromDate AND: toDate )
            AND ( invoice.PaymentStatus= :PaymentStatus OR  1= :AllPaymentStatus )
            AND (  invoice.Branch.Id = :branch OR 1= :AllBranch)
            AND (invoice.Currency.Id =: currencyId OR 1= :AllCurrency)
            AND (  invoice.CostCenter.Id = :costCenter OR 1= :AllcostCenter)
            AND (invoice.ClientName LIKE :clientName OR invoice.ClientName is NULL)
            AND (invoice.BookNumber LIKE :bookNumber OR invoice.BookNumber IS NULL)
            AND (invoice.Document LIKE :document OR invoice.Document IS NULL)
            AND (invoice.Note LIKE :note OR invoice.Note IS NULL)
            ")
                          .SetParameter("kind", kind)
                          .SetParameter("AllKind", kind == null ? 1 : 0)
                           .SetParameter("PaymentStatus", paymentStatus)
                          .SetParameter("AllPaymentStatus", paymentStatus == null ? 1 : 0)
                          .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
                          .SetParameter("AllBranch", branch != null ? 0 : 1)
                          .SetParameter("currencyId", currency.HasValue ? currency : Guid.Empty)
                          .SetParameter("AllCurrency", currency.HasValue ? 0 : 1)
                          .SetParameter("costCenter", costCenter != null ? costCenter.Id : Guid.Empty)
                          .SetParameter("AllcostCenter", costCenter != null ? 0 : 1)
                          .SetParameter("clientName", "%" + clientName + "%")
                          .SetParameter("bookNumber", "%" + bookNumber + "%")
                          .SetParameter("document", "%" + document + "%")
                          .SetParameter("note", "%" + note + "%")
                          .SetParameter("fromDate", fromDate)
                          .SetParameter("toDate", toDate)
                          .SetParameter("invoiceType", InvoiceVO.InvoiceTypes.Credit)
                           .SetReadOnly(true);

                    // Each window's query is added in loop order, which fixes the order of the
                    // returned lists.
                    multiQuery.Add(invoiceQuery);
                }

                Task<IList> result = multiQuery.ListAsync();
                return result.Result;
            }
            catch (Exception ex)
            {
                return null;
            }


        }

        /// <summary>
        /// Returns one object[] row per invoice that is not of type Cash, WithOutVoucher or
        /// CreditCard, ending with the summed AmountPaid of its links. The date, payment status,
        /// branch, currency, cost centre, text and editing-user filters all apply. Any exception
        /// returns null, including one from Enum.Parse or from a null userIds.
        /// </summary>
        public IList GetInvoicePaymentSummary(InvoiceVoucherVO.DateSearch dateSearch, DateTime fromDate, DateTime toDate, InvoiceVO.Kinds? kind,
            BranchVO branch, Guid? currency, CostCenterVO costCenter, string clientName
            , string bookNumber, string document, string note, InvoiceVO.PaymentStatuses? paymentStatus, InvoiceVO.PaymentStatusReport? secondPaymentStatus, List<Guid> userIds)
        {
            try
            {
                
                    string searchInDateParam = getSearchInDateParam(dateSearch);
                if (dateSearch == InvoiceVoucherVO.DateSearch.VoucherDate)
                {
                    // This query reads only InvoiceVO with no voucher alias, so a voucher-date
                    // search becomes an EXISTS over the invoice's links. An invoice is kept when
                    // any of its links has a voucher dated in the range.
                    searchInDateParam = "EXISTS (SELECT dateLink.Id FROM InvoiceVoucherVO as dateLink WHERE dateLink.Invoice.Id = invoice.Id AND (dateLink.Voucher.VoucherDate BETWEEN :fromDate AND :toDate))";
                }
                string paymentStatusParam = "";

                // UnpaidPartially adds a clause accepting either Unpaid or Partially. The caller's
                // paymentStatus is left as passed, so if it is also set, both conditions must
                // hold.
                if(secondPaymentStatus.HasValue && secondPaymentStatus.Value== InvoiceVO.PaymentStatusReport.UnpaidPartially)
                {
                    
                    paymentStatusParam = "AND ( ( invoice.PaymentStatus =: Unpaid) OR ( invoice.PaymentStatus =: Partially) )";
                }
                else
                if (secondPaymentStatus.HasValue)
                {
                    // Any other report status is converted to the PaymentStatuses member with the
                    // same name. If no such name exists, Enum.Parse throws, and the catch returns
                    // null.
                    paymentStatus = (InvoiceVO.PaymentStatuses)Enum.Parse(typeof(InvoiceVO.PaymentStatuses), secondPaymentStatus.Value.ToString());
                }
                // The client name filter matches the counterparty's local or English name, while
                // its null escape checks the invoice's own ClientName.
                IQuery invoiceQuery = Session.CreateQuery(@"
            SELECT invoice.Id,invoice.SpecialNumber,invoice.Document,invoice.DueDate,invoice.InvoiceDate,invoice.Code,invoice.ClientName,invoice.Kind,invoice.PaymentStatus,invoice.InvoiceTotalNet
            , (SELECT SUM(invoiceVoucher.AmountPaid) FROM InvoiceVoucherVO as invoiceVoucher WHERE invoice.Id = invoiceVoucher.Invoice.Id)

            FROM InvoiceVO as invoice

            WHERE
            ( invoice.Kind= :kind OR  1= :AllKind )

            AND invoice.Type <>:Cash
            AND invoice.Type <>:WithOutVoucher
            AND invoice.Type <>:CreditCard

            AND " + searchInDateParam + @"
            AND ( invoice.PaymentStatus= :PaymentStatus OR  1= :AllPaymentStatus )
            " + paymentStatusParam + @"

            AND (  invoice.Branch.Id = :branch OR 1= :AllBranch)
            AND (invoice.Currency.Id =: currencyId OR 1= :AllCurrency)
            AND (  invoice.CostCenter.Id = :costCenter OR 1= :AllcostCenter)
            AND ((invoice.CustomerSupplier.LocalName LIKE :clientName OR invoice.CustomerSupplier.EnglishName LIKE :clientName )OR invoice.ClientName is NULL)
            AND (invoice.BookNumber LIKE :bookNumber OR invoice.BookNumber IS NULL)
            AND (invoice.Document LIKE :document OR invoice.Document IS NULL)
            AND (invoice.Note LIKE :note OR invoice.Note IS NULL)
            AND ( invoice.UserEdited.Id IN (:userIds) OR 1= :AlluserIds)
            ")
                    .SetParameter("kind", kind)
                    .SetParameter("AllKind", kind == null ? 1 : 0)
                     .SetParameter("PaymentStatus", paymentStatus)
                    .SetParameter("AllPaymentStatus", paymentStatus == null ? 1 : 0)
                    .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
                    .SetParameter("AllBranch", branch != null ? 0 : 1)
                    .SetParameter("currencyId", currency.HasValue ? currency : Guid.Empty)
                    .SetParameter("AllCurrency", currency.HasValue? 0:1)
                    .SetParameter("costCenter", costCenter != null ? costCenter.Id : Guid.Empty)
                    .SetParameter("AllcostCenter", costCenter != null ? 0 : 1)
                    .SetParameter("clientName", "%" + clientName + "%")
                    .SetParameter("bookNumber", "%" + bookNumber + "%")
                    .SetParameter("document", "%" + document + "%")
                    .SetParameter("note", "%" + note + "%")
                    .SetParameter("fromDate", fromDate)
                    .SetParameter("toDate", toDate)
                    .SetParameter("Cash",InvoiceVO.InvoiceTypes.Cash)
                    .SetParameter("WithOutVoucher", InvoiceVO.InvoiceTypes.WithOutVoucher)
                    .SetParameter("CreditCard", InvoiceVO.InvoiceTypes.CreditCard)
                    .SetParameterList("userIds", userIds.Count==0? new List<Guid>() { Guid.Empty }: userIds)
                    .SetParameter("AlluserIds", userIds.Count!=0? 0:1)
                    .SetReadOnly(true);

                // These parameters are bound only when the extra clause was added to the HQL text,
                // because the query has them only in that case.
                if (secondPaymentStatus.HasValue && secondPaymentStatus.Value == InvoiceVO.PaymentStatusReport.UnpaidPartially)
                {
                    invoiceQuery.SetParameter("Unpaid",InvoiceVO.PaymentStatuses.Unpaid);
                    invoiceQuery.SetParameter("Partially",  InvoiceVO.PaymentStatuses.Partially);
                }    

                Task<IList> result = invoiceQuery.ListAsync();
                return result.Result;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Loads the item-level payment rows for one invoice–voucher link, with each row's invoice
        /// item fetched eagerly, ordered by the item's ItemSequence.
        /// </summary>
        public IList<InvoiceItemVoucherVO> getInvoiceItemVoucherBy(Guid invoiceVoucherId)
        {
            return Session.CreateQuery(@"
            FROM InvoiceItemVoucherVO as invoiceItemVoucher
            LEFT JOIN FETCH invoiceItemVoucher.InvoiceVoucher as invoiceVoucher
            LEFT JOIN FETCH invoiceItemVoucher.InvoiceItem as invoiceItem
            WHERE
            invoiceVoucher.Id =:invoiceVoucherId
            ORDER BY invoiceItem.ItemSequence

            ")
                .SetParameter("invoiceVoucherId", invoiceVoucherId)

                .List<InvoiceItemVoucherVO>();
        }
    }
}
