using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Settings;
using Data.VO.Store;
using NHibernate;
using NHibernate.Transform;

namespace Data.DAO.Store
{
    /// <summary>
    /// Invoices: loading with their lines, browsing by number within an invoice property, the
    /// last numbers and codes, the searches and reports, and the prices that new lines take from
    /// earlier invoices.
    /// </summary>
    public class InvoiceDAO : RepositoryBase
    {
        #region Loading
        private string LeftJoinFetchInvoice()
        {
            return @"FROM InvoiceVO as invoice
			LEFT JOIN FETCH invoice.InvoiceItems as invoiceItem
			LEFT JOIN FETCH invoiceItem.Item as item
			LEFT JOIN FETCH invoiceItem.Unit
			LEFT JOIN FETCH invoiceItem.Store
			LEFT JOIN FETCH invoice.InvoiceProperty
			LEFT JOIN FETCH invoice.CustomerSupplier
			LEFT JOIN FETCH invoice.Branch
			LEFT JOIN FETCH invoice.Currency
			LEFT JOIN FETCH invoice.Store";
        }

        /// <summary>
        /// The invoice with its lines in ItemSequence order (the fetch keeps the query's order),
        /// or null.
        /// </summary>
        public InvoiceVO GetInvoiceById(Guid invoiceId)
        {
            return Session.CreateQuery(LeftJoinFetchInvoice() + @"
			WHERE invoice.Id = :id
			ORDER BY invoiceItem.ItemSequence")
            .SetParameter("id", invoiceId)
            .SetResultTransformer(new DistinctRootEntityResultTransformer())
            .UniqueResult<InvoiceVO>();
        }

        public InvoiceVO GetBy(Guid invoiceId)
        {
            return Session.Get<InvoiceVO>(invoiceId);
        }

        /// <summary>
        /// The invoice as stored, read in a session of its own, so the values before an edit
        /// can be compared with the ones being saved.
        /// </summary>
        public InvoiceVO LoadInvoiceBy(Guid invoiceId)
        {
            using (ISession session = Session.SessionFactory.OpenSession())
            {
                return session.CreateQuery(LeftJoinFetchInvoice() + @"
			    WHERE invoice.Id = :id")
                .SetParameter("id", invoiceId)
                .SetResultTransformer(new DistinctRootEntityResultTransformer())
                .UniqueResult<InvoiceVO>();
            }
        }

        /// <summary>
        /// The invoice for the pharmacy track-and-trace posting: its lines with their serial
        /// numbers and expiry batches.
        /// </summary>
        public InvoiceVO GetInvoiceById_ForRSD(Guid invoiceId)
        {
            InvoiceVO invoice = GetInvoiceById(invoiceId);
            if (invoice != null)
            {
                foreach (InvoiceItemVO invoiceItem in invoice.InvoiceItems)
                {
                    NHibernateUtil.Initialize(invoiceItem.ItemSerialNumbersOut);
                    NHibernateUtil.Initialize(invoiceItem.ItemSerialNumbersIn);
                }
            }
            return invoice;
        }

        public InvoiceVO GetInvoiceByCode(string code, InvoicePropertiesVO invoiceProperty)
        {
            return Session.CreateQuery(LeftJoinFetchInvoice() + @"
			WHERE invoice.Code = :code AND invoice.InvoiceProperty.Id = :propertyId")
            .SetParameter("code", code)
            .SetParameter("propertyId", invoiceProperty != null ? invoiceProperty.Id : Guid.Empty)
            .SetResultTransformer(new DistinctRootEntityResultTransformer())
            .UniqueResult<InvoiceVO>();
        }

        /// <summary>
        /// The last invoice of the property, the one to open first.
        /// </summary>
        public InvoiceVO GetInvoiceBy(Guid invoicePropertyId)
        {
            object id = Session.CreateQuery(@"
			SELECT invoice.Id FROM InvoiceVO as invoice
			WHERE invoice.InvoiceProperty.Id = :propertyId AND invoice.IsDeleted = :deleted
			ORDER BY invoice.Number DESC")
            .SetParameter("propertyId", invoicePropertyId)
            .SetParameter("deleted", false)
            .SetMaxResults(1)
            .UniqueResult();
            return id != null ? GetInvoiceById((Guid)id) : null;
        }

        public IList<InvoiceVO> GetInvoicesBy(string code)
        {
            return Session.CreateQuery(@"
			FROM InvoiceVO as invoice
			WHERE invoice.Code LIKE :code AND invoice.IsDeleted = :deleted
			ORDER BY invoice.InvoiceDate DESC")
            .SetParameter("code", "%" + code + "%")
            .SetParameter("deleted", false)
            .List<InvoiceVO>();
        }

        /// <summary>
        /// The invoices with these ids, with their lines.
        /// </summary>
        public IList<InvoiceVO> GetInvoicesBy(List<Guid> invoiceIds)
        {
            return Session.CreateQuery(LeftJoinFetchInvoice() + @"
			WHERE invoice.Id IN (:ids)")
            .SetParameterList("ids", invoiceIds.Count > 0 ? invoiceIds : new List<Guid> { Guid.Empty })
            .SetResultTransformer(new DistinctRootEntityResultTransformer())
            .List<InvoiceVO>();
        }

        /// <summary>
        /// Invoices of a kind in a date range, as the import screens list them: imported or not,
        /// of one customer, on hold or not, under one property; an empty code matches all.
        /// </summary>
        public IList<InvoiceVO> GetInvoicesBy(InvoiceVO.Kinds kind, bool isImported, DateTime from, DateTime to, CustomerSupplierVO customerSupplier, string code, bool isInvoiceOnHold, Guid? invoicePropertyId)
        {
            return Session.CreateQuery(@"
			FROM InvoiceVO as invoice
			LEFT JOIN FETCH invoice.CustomerSupplier as customerSupplier
			WHERE invoice.Kind = :kind
			AND invoice.IsImported = :isImported
			AND invoice.InvoiceOnHold = :onHold
			AND invoice.IsDeleted = :deleted
			AND (invoice.InvoiceDate BETWEEN :fromDate AND :toDate)
			AND (customerSupplier.Id = :customerId OR 1 = :allCustomer)
			AND (invoice.InvoiceProperty.Id = :propertyId OR 1 = :allProperty)
			AND (invoice.Code LIKE :code)
			ORDER BY invoice.InvoiceDate, invoice.Number")
            .SetParameter("kind", kind)
            .SetParameter("isImported", isImported)
            .SetParameter("onHold", isInvoiceOnHold)
            .SetParameter("deleted", false)
            .SetParameter("fromDate", from)
            .SetParameter("toDate", to)
            .SetParameter("customerId", customerSupplier != null ? customerSupplier.Id : Guid.Empty)
            .SetParameter("allCustomer", customerSupplier != null ? 0 : 1)
            .SetParameter("propertyId", invoicePropertyId ?? Guid.Empty)
            .SetParameter("allProperty", invoicePropertyId.HasValue && invoicePropertyId.Value != Guid.Empty ? 0 : 1)
            .SetParameter("code", "%" + code + "%")
            .List<InvoiceVO>();
        }

        /// <summary>
        /// The lines of one invoice, narrowed to the given items when the list is not empty.
        /// </summary>
        public IList<InvoiceItemVO> GetInvoiceItems(Guid invoiceId, List<Guid> itemIds)
        {
            return Session.CreateQuery(@"
			FROM InvoiceItemVO as invoiceItem
			LEFT JOIN FETCH invoiceItem.Item as item
			LEFT JOIN FETCH invoiceItem.Unit
			LEFT JOIN FETCH invoiceItem.Store
			WHERE invoiceItem.Invoice.Id = :invoiceId
			AND (item.Id IN (:itemIds) OR 1 = :allItems)
			ORDER BY invoiceItem.ItemSequence")
            .SetParameter("invoiceId", invoiceId)
            .SetParameterList("itemIds", itemIds != null && itemIds.Count > 0 ? itemIds : new List<Guid> { Guid.Empty })
            .SetParameter("allItems", itemIds != null && itemIds.Count > 0 ? 0 : 1)
            .List<InvoiceItemVO>();
        }

        public IList<InvoiceItemVO> GetInvoiceItemsBy(List<Guid> invoiceItemIds)
        {
            return Session.CreateQuery(@"
			FROM InvoiceItemVO as invoiceItem
			LEFT JOIN FETCH invoiceItem.Item
			LEFT JOIN FETCH invoiceItem.Invoice
			WHERE invoiceItem.Id IN (:ids)")
            .SetParameterList("ids", invoiceItemIds.Count > 0 ? invoiceItemIds : new List<Guid> { Guid.Empty })
            .List<InvoiceItemVO>();
        }

        /// <summary>
        /// The stored lines of the invoice that are no longer among the given line ids, i.e. the
        /// lines removed while editing.
        /// </summary>
        public IList<InvoiceItemVO> GetInvoiceItemsBy(Guid invoiceId, List<Guid> invoiceItemIds)
        {
            return Session.CreateQuery(@"
			FROM InvoiceItemVO as invoiceItem
			LEFT JOIN FETCH invoiceItem.Item
			WHERE invoiceItem.Invoice.Id = :invoiceId
			AND invoiceItem.Id NOT IN (:ids)")
            .SetParameter("invoiceId", invoiceId)
            .SetParameterList("ids", invoiceItemIds.Count > 0 ? invoiceItemIds : new List<Guid> { Guid.Empty })
            .List<InvoiceItemVO>();
        }

        /// <summary>
        /// Rows (invoice id, kind) of the invoices of the customer, for moving them to another
        /// account.
        /// </summary>
        public List<object[]> GetInvoiceItemsBy(CustomerSupplierVO customerSupplier)
        {
            return Session.CreateQuery(@"
			SELECT invoice.Id, invoice.Kind FROM InvoiceVO as invoice
			WHERE invoice.CustomerSupplier.Id = :customerId")
            .SetParameter("customerId", customerSupplier.Id)
            .List<object[]>().ToList();
        }

        /// <summary>
        /// The columns that ConvertToInvoiceItem and ConvertListToInvoiceItem read by position:
        /// 0-5 line values, 6-8 item, 9-10 invoice, 11-12 store, 13-14 item group, 15-16 unit,
        /// 17-20 color and size, 21-23 cost center, 24-26 account.
        /// </summary>
        private const string InvoiceItemColumns = @"
            SELECT invoiceItem.Id, invoiceItem.ItemPrice, invoiceItem.DiscountedMoney, invoiceItem.Quantity, invoiceItem.TaxAmount, invoiceItem.Total
            ,item.LocalName, item.EnglishName, item.Code
            ,invoice.Id, invoice.Code
            ,store.LocalName, store.EnglishName
            ,itemGroup.LocalName, itemGroup.EnglishName
            ,unit.LocalName, unit.EnglishName
            ,itemColor.LocalName, itemColor.EnglishName
            ,itemSize.LocalName, itemSize.EnglishName
            ,costCenter.Code, costCenter.LocalName, costCenter.EnglishName
            ,itemAccount.Code, itemAccount.LocalName, itemAccount.EnglishName";

        private const string InvoiceItemJoins = @"
            FROM InvoiceItemVO as invoiceItem
            LEFT JOIN invoiceItem.Invoice as invoice
            LEFT JOIN invoiceItem.Item as item
            LEFT JOIN item.ItemGroup as itemGroup
            LEFT JOIN invoiceItem.Store as store
            LEFT JOIN invoiceItem.Unit as unit
            LEFT JOIN invoiceItem.ItemColor as itemColor
            LEFT JOIN invoiceItem.ItemSize as itemSize
            LEFT JOIN invoiceItem.CostCenter as costCenter
            LEFT JOIN invoiceItem.ItemAccount as itemAccount";

        /// <summary>
        /// Lines of the given invoices whose item code or names hold the text, with the invoice
        /// date and time as columns 27 and 28.
        /// </summary>
        public IList GetInvoiceItemsBy(string code, List<Guid> invoiceIds)
        {
            return Session.CreateQuery(InvoiceItemColumns + @", invoice.InvoiceDate, invoice.InvoiceTime" + InvoiceItemJoins + @"
            WHERE invoice.Id IN (:invoiceIds)
            AND (item.Code LIKE :code OR item.LocalName LIKE :code OR item.EnglishName LIKE :code)
            ORDER BY invoice.Number, invoiceItem.ItemSequence")
            .SetParameterList("invoiceIds", invoiceIds.Count > 0 ? invoiceIds : new List<Guid> { Guid.Empty })
            .SetParameter("code", "%" + code + "%")
            .List();
        }

        /// <summary>
        /// As GetInvoiceItemsBy, with the quantity already returned from each line as column 27.
        /// </summary>
        public IList GetInvoiceItemsForReturn(string code, List<Guid> invoiceIds)
        {
            return Session.CreateQuery(InvoiceItemColumns + @"
            ,(SELECT SUM(ret.InvoiceItem.Quantity) FROM InvoiceItemReturnVO as ret WHERE ret.InvoiceItemSource.Id = invoiceItem.Id AND ret.InvoiceItem.Invoice.IsDeleted = :deleted)" + InvoiceItemJoins + @"
            WHERE invoice.Id IN (:invoiceIds)
            AND (item.Code LIKE :code OR item.LocalName LIKE :code OR item.EnglishName LIKE :code)
            ORDER BY invoice.Number, invoiceItem.ItemSequence")
            .SetParameterList("invoiceIds", invoiceIds.Count > 0 ? invoiceIds : new List<Guid> { Guid.Empty })
            .SetParameter("code", "%" + code + "%")
            .SetParameter("deleted", false)
            .List();
        }

        /// <summary>
        /// The return lines made from the lines of this invoice.
        /// </summary>
        public IList<InvoiceItemVO> GetInvoicesFromReturnById(Guid invoiceId)
        {
            return Session.CreateQuery(@"
			SELECT ret.InvoiceItem FROM InvoiceItemReturnVO as ret
			WHERE ret.InvoiceItemSource.Invoice.Id = :invoiceId
			AND ret.InvoiceItem.Invoice.IsDeleted = :deleted")
            .SetParameter("invoiceId", invoiceId)
            .SetParameter("deleted", false)
            .List<InvoiceItemVO>();
        }

        /// <summary>
        /// Number of return lines of undeleted invoices made from this line.
        /// </summary>
        public long GetInvoiceItemSourceCountBy(InvoiceItemVO invoiceItem)
        {
            return Session.CreateQuery(@"
			SELECT COUNT(*) FROM InvoiceItemReturnVO as ret
			WHERE ret.InvoiceItemSource.Id = :invoiceItemId
			AND ret.InvoiceItem.Invoice.IsDeleted = :deleted")
            .SetParameter("invoiceItemId", invoiceItem.Id)
            .SetParameter("deleted", false)
            .UniqueResult<long>();
        }

        /// <summary>
        /// The quantity returned so far from one line.
        /// </summary>
        public decimal GetSumItemQuantityReturned(Guid invoiceItemSourceId)
        {
            object sum = Session.CreateQuery(@"
			SELECT SUM(ret.InvoiceItem.Quantity) FROM InvoiceItemReturnVO as ret
			WHERE ret.InvoiceItemSource.Id = :sourceId
			AND ret.InvoiceItem.Invoice.IsDeleted = :deleted")
            .SetParameter("sourceId", invoiceItemSourceId)
            .SetParameter("deleted", false)
            .UniqueResult();
            return sum != null ? Convert.ToDecimal(sum) : 0m;
        }

        /// <summary>
        /// The stored revisions of the invoice, oldest first.
        /// </summary>
        public IList<InvoiceVO> GetRevisions(Guid id)
        {
            // One entry for each change the user tracker recorded for the invoice, each holding
            // the invoice as stored now.
            long changes = Session.CreateQuery(@"
			SELECT COUNT(*) FROM UserTrackerVO as tracker
			WHERE tracker.EntityId = :entityId")
            .SetParameter("entityId", id)
            .UniqueResult<long>();
            IList<InvoiceVO> revisions = new List<InvoiceVO>();
            InvoiceVO invoice = changes > 0 ? Session.Get<InvoiceVO>(id) : null;
            for (long i = 0; i < changes && invoice != null; i++)
                revisions.Add(invoice);
            return revisions;
        }

        /// <summary>
        /// Fills the invoice's maintenance job from the job-invoice link, for printing.
        /// </summary>
        public void GetMaintenanceJob(ref InvoiceVO invoice)
        {
            if (invoice == null || invoice.Id == Guid.Empty)
                return;
            invoice.MaintenanceJob = Session.CreateQuery(@"
			SELECT jobInvoice.MaintenanceJob FROM MaintenanceJobInvoiceVO as jobInvoice
			WHERE jobInvoice.Invoice.Id = :invoiceId")
            .SetParameter("invoiceId", invoice.Id)
            .SetMaxResults(1)
            .UniqueResult<Data.VO.Maintenance.MaintenanceJobVO>() ?? invoice.MaintenanceJob;
        }
        #endregion

        #region Browsing
        private InvoiceVO GetByNumber(InvoiceVO invoice, string aggregate, string condition)
        {
            object number = Session.CreateQuery(@"
			SELECT " + aggregate + @"(invoice.Number) FROM InvoiceVO as invoice
			WHERE invoice.InvoiceProperty.Id = :propertyId AND invoice.IsDeleted = :deleted " + condition)
            .SetParameter("propertyId", invoice.InvoiceProperty.Id)
            .SetParameter("deleted", false)
            .SetParameter("number", invoice.Number)
            .UniqueResult();
            if (number == null)
                return null;
            object id = Session.CreateQuery(@"
			SELECT invoice.Id FROM InvoiceVO as invoice
			WHERE invoice.InvoiceProperty.Id = :propertyId AND invoice.Number = :number AND invoice.IsDeleted = :deleted")
            .SetParameter("propertyId", invoice.InvoiceProperty.Id)
            .SetParameter("number", Convert.ToInt32(number))
            .SetParameter("deleted", false)
            .SetMaxResults(1)
            .UniqueResult();
            return id != null ? GetInvoiceById((Guid)id) : null;
        }

        public InvoiceVO GetFirstInvoice(InvoiceVO invoice)
        {
            return GetByNumber(invoice, "MIN", "AND (invoice.Number > :number OR 1 = 1)");
        }

        public InvoiceVO GetLastInvoice(InvoiceVO invoice)
        {
            return GetByNumber(invoice, "MAX", "AND (invoice.Number > :number OR 1 = 1)");
        }

        /// <summary>
        /// The next invoice by number under the same property; the last one when there is none
        /// after this.
        /// </summary>
        public InvoiceVO GetNextInvoice(InvoiceVO invoice)
        {
            return GetByNumber(invoice, "MIN", "AND invoice.Number > :number") ?? GetLastInvoice(invoice);
        }

        /// <summary>
        /// The previous invoice by number under the same property; the first one when there is
        /// none before this.
        /// </summary>
        public InvoiceVO GetPreviousInvoice(InvoiceVO invoice)
        {
            return GetByNumber(invoice, "MAX", "AND invoice.Number < :number") ?? GetFirstInvoice(invoice);
        }
        #endregion

        #region Numbers and codes
        /// <summary>
        /// The highest number under the property plus one; 1 for the first invoice.
        /// </summary>
        public int GetLastInvoiceNumber(Guid invoicePropertyId)
        {
            object max = Session.CreateQuery(@"
			SELECT MAX(invoice.Number) FROM InvoiceVO as invoice
			WHERE invoice.InvoiceProperty.Id = :propertyId")
            .SetParameter("propertyId", invoicePropertyId)
            .UniqueResult();
            return max != null ? Convert.ToInt32(max) + 1 : 1;
        }

        /// <summary>
        /// The code of the invoice with the highest number under the property, or null.
        /// </summary>
        public string GetLastInvoiceCode(Guid invoicePropertyId)
        {
            return Session.CreateQuery(@"
			SELECT invoice.Code FROM InvoiceVO as invoice
			WHERE invoice.InvoiceProperty.Id = :propertyId
			ORDER BY invoice.Number DESC")
            .SetParameter("propertyId", invoicePropertyId)
            .SetMaxResults(1)
            .UniqueResult<string>();
        }

        /// <summary>
        /// The special number of the last invoice under the property, or null.
        /// </summary>
        public string GetLastSpecialNumber(Guid invoicePropertyId)
        {
            return Session.CreateQuery(@"
			SELECT invoice.SpecialNumber FROM InvoiceVO as invoice
			WHERE invoice.InvoiceProperty.Id = :propertyId
			ORDER BY invoice.Number DESC")
            .SetParameter("propertyId", invoicePropertyId)
            .SetMaxResults(1)
            .UniqueResult<string>();
        }

        /// <summary>
        /// True when another invoice of the same property has this code.
        /// </summary>
        public bool isCodeExist(InvoiceVO invoice)
        {
            long count = Session.CreateQuery(@"
			SELECT COUNT(*) FROM InvoiceVO as invoice
			WHERE invoice.Code = :code AND invoice.InvoiceProperty.Id = :propertyId AND invoice.Id <> :id")
            .SetParameter("code", invoice.Code)
            .SetParameter("propertyId", invoice.InvoiceProperty != null ? invoice.InvoiceProperty.Id : Guid.Empty)
            .SetParameter("id", invoice.Id)
            .UniqueResult<long>();
            return count > 0;
        }

        /// <summary>
        /// True when another invoice of the same property has this special number.
        /// </summary>
        public bool IsSpecialNumberUnique(InvoiceVO invoice)
        {
            long count = Session.CreateQuery(@"
			SELECT COUNT(*) FROM InvoiceVO as invoice
			WHERE invoice.SpecialNumber = :specialNumber AND invoice.InvoiceProperty.Id = :propertyId AND invoice.Id <> :id")
            .SetParameter("specialNumber", invoice.SpecialNumber)
            .SetParameter("propertyId", invoice.InvoiceProperty.Id)
            .SetParameter("id", invoice.Id)
            .UniqueResult<long>();
            return count > 0;
        }

        /// <summary>
        /// True when a line of another invoice of the same item carries the same note (serial
        /// notes must not repeat).
        /// </summary>
        public bool IsInvoiceItemNoteExist(InvoiceItemVO invoiceItem)
        {
            long count = Session.CreateQuery(@"
			SELECT COUNT(*) FROM InvoiceItemVO as invoiceItem
			WHERE invoiceItem.Note = :note AND invoiceItem.Item.Id = :itemId AND invoiceItem.Id <> :id
			AND invoiceItem.Invoice.IsDeleted = :deleted")
            .SetParameter("note", invoiceItem.Note)
            .SetParameter("itemId", invoiceItem.Item.Id)
            .SetParameter("id", invoiceItem.Id)
            .SetParameter("deleted", false)
            .UniqueResult<long>();
            return count > 0;
        }

        /// <summary>
        /// The customer name last used with this phone number, or null.
        /// </summary>
        public string GetClientByPhone(string clientPhone)
        {
            return Session.CreateQuery(@"
			SELECT invoice.ClientName FROM InvoiceVO as invoice
			WHERE invoice.ClientPhone = :phone
			ORDER BY invoice.InvoiceTime DESC")
            .SetParameter("phone", clientPhone)
            .SetMaxResults(1)
            .UniqueResult<string>();
        }
        #endregion

        #region Cash-up
        /// <summary>
        /// Codes of the cashier's invoices on hold up to the cash-up time: with cashUpToDateTime up to
        /// toDateTime itself, otherwise to the end of its day (as VoucherDAO.GetVouchersByCashier).
        /// </summary>
        public IList IsAnyInvoiceOnHold(UserVO cashier, bool isCashedUp, bool cashUpToDateTime, DateTime toDateTime, BranchVO branch)
        {
            return Session.CreateQuery(@"
			SELECT invoice.Code FROM InvoiceVO as invoice
			WHERE invoice.UserEdited.Id = :userId
			AND invoice.IsCashedUp = :cashedUp
			AND invoice.InvoiceOnHold = :onHold
			AND invoice.IsDeleted = :deleted
			AND invoice.InvoiceTime <= :toDate
			AND (invoice.Branch.Id = :branchId OR 1 = :allBranch)")
            .SetParameter("userId", cashier.Id)
            .SetParameter("cashedUp", isCashedUp)
            .SetParameter("onHold", true)
            .SetParameter("deleted", false)
            .SetParameter("toDate", CashUpEnd(cashUpToDateTime, toDateTime))
            .SetParameter("branchId", branch != null ? branch.Id : Guid.Empty)
            .SetParameter("allBranch", branch != null ? 0 : 1)
            .List();
        }

        /// <summary>
        /// The cashier's invoices of the kind up to the cash-up time (see IsAnyInvoiceOnHold) that are
        /// not yet cashed up; with isPost only posted ones.
        /// </summary>
        public IList<InvoiceVO> GetInvoicesByCashier(UserVO cashier, bool isCashedUp, bool cashUpToDateTime, DateTime toDateTime, BranchVO branch, InvoiceVO.Kinds kind, bool isPost)
        {
            return Session.CreateQuery(@"
			FROM InvoiceVO as invoice
			WHERE invoice.UserEdited.Id = :userId
			AND invoice.Kind = :kind
			AND invoice.IsCashedUp = :cashedUp
			AND invoice.InvoiceOnHold = :onHold
			AND invoice.IsDeleted = :deleted
			AND (invoice.IsPost = :post OR 1 = :allPost)
			AND invoice.InvoiceTime <= :toDate
			AND (invoice.Branch.Id = :branchId OR 1 = :allBranch)
			ORDER BY invoice.InvoiceTime")
            .SetParameter("userId", cashier.Id)
            .SetParameter("kind", kind)
            .SetParameter("cashedUp", isCashedUp)
            .SetParameter("onHold", false)
            .SetParameter("deleted", false)
            .SetParameter("post", true)
            .SetParameter("allPost", isPost ? 0 : 1)
            .SetParameter("toDate", CashUpEnd(cashUpToDateTime, toDateTime))
            .SetParameter("branchId", branch != null ? branch.Id : Guid.Empty)
            .SetParameter("allBranch", branch != null ? 0 : 1)
            .List<InvoiceVO>();
        }

        private static DateTime CashUpEnd(bool cashUpToDateTime, DateTime toDateTime)
        {
            return cashUpToDateTime ? toDateTime : toDateTime.Date.AddDays(1).AddSeconds(-1);
        }
        #endregion

        #region Search and reports
        /// <summary>
        /// Invoices matching the search screen: each optional filter pairs a value with an "all"
        /// flag that is 1 when the filter is not given.
        /// </summary>
        public async Task<IList<InvoiceVO>> GetInvoicesBySearch(DateTime fromDate, DateTime toDate, bool dueDate, List<Guid> itemIds,
            Guid? store, Guid? itemGroup, Guid? itemClass, InvoiceVO.Kinds? kind, BranchVO branch, Guid? currency, CostCenterVO costCenter,
            string clientName, string bookNumber, string document, string note, List<Guid> userIds, InvoicePropertiesVO invoiceProperty,
            bool? isPosted, InvoiceVO.InvoiceTypes? invoiceType, bool? isPointOfSale, bool? isCashedUp, bool? isStockEffect, Guid representativeId,
            ContactVO shippingAddress, bool useTime, DateTime fromTime, DateTime toTime, List<InvoiceVO.InvoiceTypes> invoiceTypes, bool? isRSDPost)
        {
            DateTime from = useTime ? fromDate.Date + fromTime.TimeOfDay : fromDate;
            DateTime to = useTime ? toDate.Date + toTime.TimeOfDay : toDate;
            string dateColumn = useTime ? "invoice.InvoiceTime" : (dueDate ? "invoice.DueDate" : "invoice.InvoiceDate");
            bool anyLine = (itemIds != null && itemIds.Count > 0) || store.HasValue || itemGroup.HasValue || itemClass.HasValue || isStockEffect.HasValue;
            IQuery query = Session.CreateQuery(@"
			SELECT DISTINCT invoice FROM InvoiceVO as invoice
			LEFT JOIN invoice.InvoiceProperty as invoiceProperty
			LEFT JOIN invoice.CostCenter as costCenter
			LEFT JOIN invoice.Branch as branch
			LEFT JOIN invoice.Currency as currency
			LEFT JOIN invoice.UserEdited as userEdited
			LEFT JOIN invoice.Representative as representative
			LEFT JOIN invoice.ShippingAddress as shippingAddress
			WHERE (" + dateColumn + @" BETWEEN :fromDate AND :toDate)
			AND invoice.IsDeleted = :deleted
			AND (invoice.Kind = :kind OR 1 = :allKind)
			AND (branch.Id = :branchId OR 1 = :allBranch)
			AND (currency.Id = :currencyId OR 1 = :allCurrency)
			AND (costCenter.Id = :costCenterId OR 1 = :allCostCenter)
			AND (invoice.ClientName LIKE :clientName OR 1 = :allClientName)
			AND (invoice.BookNumber LIKE :bookNumber OR 1 = :allBookNumber)
			AND (invoice.Document LIKE :document OR 1 = :allDocument)
			AND (invoice.Note LIKE :note OR 1 = :allNote)
			AND (userEdited.Id IN (:userIds) OR 1 = :allUsers)
			AND (invoiceProperty.Id = :propertyId OR 1 = :allProperty)
			AND (invoice.IsPost = :isPosted OR 1 = :allPosted)
			AND (invoice.Type = :type OR 1 = :allType)
			AND (invoice.Type IN (:types) OR 1 = :allTypes)
			AND (invoiceProperty.IsPointOfSale = :isPointOfSale OR 1 = :allPointOfSale)
			AND (invoice.IsCashedUp = :isCashedUp OR 1 = :allCashedUp)
			AND (invoice.RSDToBePosted = :rsd OR 1 = :allRsd)
			AND (representative.Id = :representativeId OR 1 = :allRepresentative)
			AND (shippingAddress.Id = :shippingAddressId OR 1 = :allShippingAddress)
			AND (1 = :allLines OR EXISTS (
				SELECT line.Id FROM InvoiceItemVO as line
				LEFT JOIN line.Item as item
				LEFT JOIN item.ItemClass as itemClass
				WHERE line.Invoice.Id = invoice.Id
				AND (item.Id IN (:itemIds) OR 1 = :allItems)
				AND (line.Store.Id = :storeId OR 1 = :allStore)
				AND (item.ItemGroup.Id = :itemGroupId OR 1 = :allItemGroup)
				AND (itemClass.Id = :itemClassId OR 1 = :allItemClass)
				AND (itemClass.StockEffect = :stockEffect OR 1 = :allStockEffect)))
			ORDER BY invoice.InvoiceDate, invoice.Number")
            .SetParameter("fromDate", from)
            .SetParameter("toDate", to)
            .SetParameter("deleted", false)
            .SetParameter("kind", kind ?? InvoiceVO.Kinds.Sale)
            .SetParameter("allKind", kind.HasValue ? 0 : 1)
            .SetParameter("branchId", branch != null ? branch.Id : Guid.Empty)
            .SetParameter("allBranch", branch != null ? 0 : 1)
            .SetParameter("currencyId", currency ?? Guid.Empty)
            .SetParameter("allCurrency", currency.HasValue ? 0 : 1)
            .SetParameter("costCenterId", costCenter != null ? costCenter.Id : Guid.Empty)
            .SetParameter("allCostCenter", costCenter != null ? 0 : 1)
            .SetParameter("clientName", "%" + clientName + "%")
            .SetParameter("allClientName", string.IsNullOrEmpty(clientName) ? 1 : 0)
            .SetParameter("bookNumber", "%" + bookNumber + "%")
            .SetParameter("allBookNumber", string.IsNullOrEmpty(bookNumber) ? 1 : 0)
            .SetParameter("document", "%" + document + "%")
            .SetParameter("allDocument", string.IsNullOrEmpty(document) ? 1 : 0)
            .SetParameter("note", "%" + note + "%")
            .SetParameter("allNote", string.IsNullOrEmpty(note) ? 1 : 0)
            .SetParameterList("userIds", userIds != null && userIds.Count > 0 ? userIds : new List<Guid> { Guid.Empty })
            .SetParameter("allUsers", userIds != null && userIds.Count > 0 ? 0 : 1)
            .SetParameter("propertyId", invoiceProperty != null ? invoiceProperty.Id : Guid.Empty)
            .SetParameter("allProperty", invoiceProperty != null ? 0 : 1)
            .SetParameter("isPosted", isPosted ?? false)
            .SetParameter("allPosted", isPosted.HasValue ? 0 : 1)
            .SetParameter("type", invoiceType ?? InvoiceVO.InvoiceTypes.Cash)
            .SetParameter("allType", invoiceType.HasValue ? 0 : 1)
            .SetParameterList("types", invoiceTypes != null && invoiceTypes.Count > 0 ? invoiceTypes : new List<InvoiceVO.InvoiceTypes> { InvoiceVO.InvoiceTypes.Cash })
            .SetParameter("allTypes", invoiceTypes != null && invoiceTypes.Count > 0 ? 0 : 1)
            .SetParameter("isPointOfSale", isPointOfSale ?? false)
            .SetParameter("allPointOfSale", isPointOfSale.HasValue ? 0 : 1)
            .SetParameter("isCashedUp", isCashedUp ?? false)
            .SetParameter("allCashedUp", isCashedUp.HasValue ? 0 : 1)
            .SetParameter("rsd", isRSDPost ?? false)
            .SetParameter("allRsd", isRSDPost.HasValue ? 0 : 1)
            .SetParameter("representativeId", representativeId)
            .SetParameter("allRepresentative", representativeId != Guid.Empty ? 0 : 1)
            .SetParameter("shippingAddressId", shippingAddress != null ? shippingAddress.Id : Guid.Empty)
            .SetParameter("allShippingAddress", shippingAddress != null ? 0 : 1)
            .SetParameter("allLines", anyLine ? 0 : 1)
            .SetParameterList("itemIds", itemIds != null && itemIds.Count > 0 ? itemIds : new List<Guid> { Guid.Empty })
            .SetParameter("allItems", itemIds != null && itemIds.Count > 0 ? 0 : 1)
            .SetParameter("storeId", store ?? Guid.Empty)
            .SetParameter("allStore", store.HasValue ? 0 : 1)
            .SetParameter("itemGroupId", itemGroup ?? Guid.Empty)
            .SetParameter("allItemGroup", itemGroup.HasValue ? 0 : 1)
            .SetParameter("itemClassId", itemClass ?? Guid.Empty)
            .SetParameter("allItemClass", itemClass.HasValue ? 0 : 1)
            .SetParameter("stockEffect", isStockEffect ?? false)
            .SetParameter("allStockEffect", isStockEffect.HasValue ? 0 : 1);
            return await query.ListAsync<InvoiceVO>();
        }

        /// <summary>
        /// Rows of the imported invoices of the kind, laid out as GetImportedInvoiceBy in
        /// InvoiceBE reads them: for a goods receipt note the source invoice's 9 columns come
        /// first, then the invoice's own 9, and for a delivery note the source invoice's 9 after.
        /// </summary>
        public IList GetImportedInvoiceBy(InvoiceVO.Kinds kind, string code, DateTime from, DateTime to, CustomerSupplierVO customerSupplier, CostCenterVO costCenter, Guid? currency, BranchVO branch)
        {
            const string own = "invoice.Code, invoice.Number, invoice.BookNumber, invoice.Document, invoice.InvoiceDate, invoice.Kind, invoice.Type, invoice.InvoiceTotal, invoice.DiscountedMoney";
            const string source = "source.Code, source.Number, source.BookNumber, source.Document, source.InvoiceDate, source.Kind, source.Type, source.InvoiceTotal, source.DiscountedMoney";
            string select = kind == InvoiceVO.Kinds.GoodsReceiptNote ? source + ", " + own
                : kind == InvoiceVO.Kinds.DeliveryNote ? own + ", " + source : own;
            string sourceJoin = kind == InvoiceVO.Kinds.GoodsReceiptNote ? "LEFT JOIN invoice.GoodsReceiptNoteInvoiceSource as source" : "LEFT JOIN invoice.Invoice as source";
            return Session.CreateQuery(@"
			SELECT " + select + @"
			FROM InvoiceVO as invoice
			" + sourceJoin + @"
			WHERE invoice.Kind = :kind
			AND invoice.IsImported = :imported
			AND invoice.IsDeleted = :deleted
			AND (invoice.InvoiceDate BETWEEN :fromDate AND :toDate)
			AND invoice.Code LIKE :code
			AND (invoice.CustomerSupplier.Id = :customerId OR 1 = :allCustomer)
			AND (invoice.CostCenter.Id = :costCenterId OR 1 = :allCostCenter)
			AND (invoice.Currency.Id = :currencyId OR 1 = :allCurrency)
			AND (invoice.Branch.Id = :branchId OR 1 = :allBranch)
			ORDER BY invoice.InvoiceDate, invoice.Number")
            .SetParameter("kind", kind)
            .SetParameter("imported", true)
            .SetParameter("deleted", false)
            .SetParameter("fromDate", from)
            .SetParameter("toDate", to)
            .SetParameter("code", "%" + code + "%")
            .SetParameter("customerId", customerSupplier != null ? customerSupplier.Id : Guid.Empty)
            .SetParameter("allCustomer", customerSupplier != null ? 0 : 1)
            .SetParameter("costCenterId", costCenter != null ? costCenter.Id : Guid.Empty)
            .SetParameter("allCostCenter", costCenter != null ? 0 : 1)
            .SetParameter("currencyId", currency ?? Guid.Empty)
            .SetParameter("allCurrency", currency.HasValue ? 0 : 1)
            .SetParameter("branchId", branch != null ? branch.Id : Guid.Empty)
            .SetParameter("allBranch", branch != null ? 0 : 1)
            .List();
        }

        /// <summary>
        /// Lines per cost center and account in the range, in the ConvertListToInvoiceItem
        /// layout; the account is the invoice's debit or credit account as accountType says.
        /// </summary>
        public IList GetCostCenterItemSummary(DateTime from, DateTime to, List<Guid> accountIds, List<Guid> costCenterIds, List<Guid> itemIds, List<Guid> customerIds, BranchVO branch, InvoiceVO.AccountTypes accountType)
        {
            string accountPath = accountType == InvoiceVO.AccountTypes.InvoiceDebit ? "invoice.AccountDebit"
                : accountType == InvoiceVO.AccountTypes.InvoiceCredit ? "invoice.AccountCredit" : "invoiceItem.ItemAccount";
            return Session.CreateQuery(InvoiceItemColumns.Replace("itemAccount.", "account.") + InvoiceItemJoins.Replace("LEFT JOIN invoiceItem.ItemAccount as itemAccount", "LEFT JOIN " + accountPath + " as account") + @"
            WHERE (invoice.InvoiceDate BETWEEN :fromDate AND :toDate)
            AND invoice.IsDeleted = :deleted
            AND invoice.IsPost = :post
            AND costCenter IS NOT NULL
            AND (account.Id IN (:accountIds) OR 1 = :allAccounts)
            AND (costCenter.Id IN (:costCenterIds) OR 1 = :allCostCenters)
            AND (item.Id IN (:itemIds) OR 1 = :allItems)
            AND (invoice.CustomerSupplier.Id IN (:customerIds) OR 1 = :allCustomers)
            AND (invoice.Branch.Id = :branchId OR 1 = :allBranch)
            ORDER BY costCenter.Code, item.Code")
            .SetParameter("fromDate", from)
            .SetParameter("toDate", to)
            .SetParameter("deleted", false)
            .SetParameter("post", true)
            .SetParameterList("accountIds", accountIds.Count > 0 ? accountIds : new List<Guid> { Guid.Empty })
            .SetParameter("allAccounts", accountIds.Count > 0 ? 0 : 1)
            .SetParameterList("costCenterIds", costCenterIds.Count > 0 ? costCenterIds : new List<Guid> { Guid.Empty })
            .SetParameter("allCostCenters", costCenterIds.Count > 0 ? 0 : 1)
            .SetParameterList("itemIds", itemIds.Count > 0 ? itemIds : new List<Guid> { Guid.Empty })
            .SetParameter("allItems", itemIds.Count > 0 ? 0 : 1)
            .SetParameterList("customerIds", customerIds.Count > 0 ? customerIds : new List<Guid> { Guid.Empty })
            .SetParameter("allCustomers", customerIds.Count > 0 ? 0 : 1)
            .SetParameter("branchId", branch != null ? branch.Id : Guid.Empty)
            .SetParameter("allBranch", branch != null ? 0 : 1)
            .List();
        }

        /// <summary>
        /// Lines made from orders, with their order line and order, in the column order that
        /// GetInvoiceOrderReport in InvoiceBE reads.
        /// </summary>
        public IList GetInvoiceOrderReport(DateTime fromDate, DateTime toDate, List<Guid> itemIds, Guid? store, Guid? itemGroup, Guid? itemClass,
            InvoiceVO.Kinds? invoiceKind, BranchVO branch, Guid? currency, CostCenterVO costCenter, string clientName, string bookNumber, string document,
            string note, List<Guid> userIds, InvoicePropertiesVO invoiceProperty, OrderVO.OrderTypes? orderType, OrderVO.Statuses? orderStatus)
        {
            return Session.CreateQuery(@"
            SELECT invoiceItem.Id, invoiceItem.ItemPrice, invoiceItem.DiscountedMoney, invoiceItem.Quantity, invoiceItem.TaxAmount, invoiceItem.Total
            ,item.LocalName, item.EnglishName, item.Code
            ,invoice.Id, invoice.Code, invoice.InvoiceDate, invoice.Kind
            ,customerSupplier.LocalName, customerSupplier.EnglishName
            ,store.LocalName, store.EnglishName
            ,itemGroup.LocalName, itemGroup.EnglishName
            ,unit.LocalName, unit.EnglishName
            ,itemColor.LocalName, itemColor.EnglishName
            ,itemSize.LocalName, itemSize.EnglishName
            ,orderItem.Quantity, orderItem.QuantityDelivered, orderItem.QuantityLeft, orderItem.ItemPrice
            ,orderParent.Code, orderParent.OrderDate, orderParent.Kind, orderParent.OrderType, orderParent.Status
            FROM InvoiceItemVO as invoiceItem
            LEFT JOIN invoiceItem.Invoice as invoice
            LEFT JOIN invoice.CustomerSupplier as customerSupplier
            LEFT JOIN invoice.UserEdited as userEdited
            LEFT JOIN invoiceItem.Item as item
            LEFT JOIN item.ItemGroup as itemGroup
            LEFT JOIN item.ItemClass as itemClass
            LEFT JOIN invoiceItem.Store as store
            LEFT JOIN invoiceItem.Unit as unit
            LEFT JOIN invoiceItem.ItemColor as itemColor
            LEFT JOIN invoiceItem.ItemSize as itemSize
            INNER JOIN invoiceItem.OrderItemSource as orderItem
            INNER JOIN orderItem.OrderParent as orderParent
            WHERE (invoice.InvoiceDate BETWEEN :fromDate AND :toDate)
            AND invoice.IsDeleted = :deleted
            AND (item.Id IN (:itemIds) OR 1 = :allItems)
            AND (store.Id = :storeId OR 1 = :allStore)
            AND (itemGroup.Id = :itemGroupId OR 1 = :allItemGroup)
            AND (itemClass.Id = :itemClassId OR 1 = :allItemClass)
            AND (invoice.Kind = :kind OR 1 = :allKind)
            AND (invoice.Branch.Id = :branchId OR 1 = :allBranch)
            AND (invoice.Currency.Id = :currencyId OR 1 = :allCurrency)
            AND (invoice.CostCenter.Id = :costCenterId OR 1 = :allCostCenter)
            AND (invoice.ClientName LIKE :clientName)
            AND (invoice.BookNumber LIKE :bookNumber OR 1 = :allBookNumber)
            AND (invoice.Document LIKE :document OR 1 = :allDocument)
            AND (invoice.Note LIKE :note OR 1 = :allNote)
            AND (userEdited.Id IN (:userIds) OR 1 = :allUsers)
            AND (invoice.InvoiceProperty.Id = :propertyId OR 1 = :allProperty)
            AND (orderParent.OrderType = :orderType OR 1 = :allOrderType)
            AND (orderParent.Status = :orderStatus OR 1 = :allOrderStatus)
            ORDER BY invoice.InvoiceDate, invoice.Number, invoiceItem.ItemSequence")
            .SetParameter("fromDate", fromDate)
            .SetParameter("toDate", toDate)
            .SetParameter("deleted", false)
            .SetParameterList("itemIds", itemIds != null && itemIds.Count > 0 ? itemIds : new List<Guid> { Guid.Empty })
            .SetParameter("allItems", itemIds != null && itemIds.Count > 0 ? 0 : 1)
            .SetParameter("storeId", store ?? Guid.Empty)
            .SetParameter("allStore", store.HasValue ? 0 : 1)
            .SetParameter("itemGroupId", itemGroup ?? Guid.Empty)
            .SetParameter("allItemGroup", itemGroup.HasValue ? 0 : 1)
            .SetParameter("itemClassId", itemClass ?? Guid.Empty)
            .SetParameter("allItemClass", itemClass.HasValue ? 0 : 1)
            .SetParameter("kind", invoiceKind ?? InvoiceVO.Kinds.Sale)
            .SetParameter("allKind", invoiceKind.HasValue ? 0 : 1)
            .SetParameter("branchId", branch != null ? branch.Id : Guid.Empty)
            .SetParameter("allBranch", branch != null ? 0 : 1)
            .SetParameter("currencyId", currency ?? Guid.Empty)
            .SetParameter("allCurrency", currency.HasValue ? 0 : 1)
            .SetParameter("costCenterId", costCenter != null ? costCenter.Id : Guid.Empty)
            .SetParameter("allCostCenter", costCenter != null ? 0 : 1)
            .SetParameter("clientName", "%" + clientName + "%")
            .SetParameter("bookNumber", "%" + bookNumber + "%")
            .SetParameter("allBookNumber", string.IsNullOrEmpty(bookNumber) ? 1 : 0)
            .SetParameter("document", "%" + document + "%")
            .SetParameter("allDocument", string.IsNullOrEmpty(document) ? 1 : 0)
            .SetParameter("note", "%" + note + "%")
            .SetParameter("allNote", string.IsNullOrEmpty(note) ? 1 : 0)
            .SetParameterList("userIds", userIds != null && userIds.Count > 0 ? userIds : new List<Guid> { Guid.Empty })
            .SetParameter("allUsers", userIds != null && userIds.Count > 0 ? 0 : 1)
            .SetParameter("propertyId", invoiceProperty != null ? invoiceProperty.Id : Guid.Empty)
            .SetParameter("allProperty", invoiceProperty != null ? 0 : 1)
            .SetParameter("orderType", orderType ?? OrderVO.OrderTypes.Sale)
            .SetParameter("allOrderType", orderType.HasValue ? 0 : 1)
            .SetParameter("orderStatus", orderStatus ?? OrderVO.Statuses.None)
            .SetParameter("allOrderStatus", orderStatus.HasValue ? 0 : 1)
            .List();
        }

        /// <summary>
        /// The lookup lists an invoice screen opens with, in the order GetInvoiceObjectLoadList
        /// reads them: 0 colors, 1 taxes, 2 stores, 3 cost centers, 4 tax switch, 5 units,
        /// 6 currencies, 7 invoice properties, 8 settings, and last the current user's locks.
        /// </summary>
        public IList GetObjectsList(InvoiceVO.Kinds kind, bool isPointOfSale, ItemAttributeVO.Kinds unit, StoreVO.Kinds store, InvoiceVO invoice, Guid invoiceId, InvoicePropertiesVO invoiceProperty, bool isTouchScreen)
        {
            const string attributes = @"
			SELECT att.Id, att.LocalName, att.EnglishName, att.Code, att.Kind
			FROM ItemAttributeVO as att
			WHERE att.Kind = :kind
			ORDER BY att.Code";
            IList result = new ArrayList();
            result.Add(Session.CreateQuery(attributes).SetParameter("kind", ItemAttributeVO.Kinds.Color).List());
            result.Add(Session.CreateQuery(@"
			SELECT tax.Id, tax.LocalName, tax.EnglishName, tax.Code, tax.TaxKind, tax.PercentageTax, tax.AccountTax
			FROM TaxVO as tax
			ORDER BY tax.Code").List());
            result.Add(Session.CreateQuery(@"
			SELECT store.Id, store.LocalName, store.EnglishName, store.Code, store.Kind, store.IsMain
			FROM StoreVO as store
			WHERE store.Kind = :kind OR :anyKind = 1
			ORDER BY store.Code").SetParameter("kind", store).SetParameter("anyKind", store == StoreVO.Kinds.None ? 1 : 0).List());
            result.Add(Session.CreateQuery(@"
			SELECT costCenter.Id, costCenter.LocalName, costCenter.EnglishName, costCenter.Code
			FROM CostCenterVO as costCenter
			ORDER BY costCenter.Code").List());
            // The tax switch (slot [5] of the form's list) is the Enable Tax setting.
            result.Add(Session.CreateQuery("SELECT tax.TaxEnable FROM TaxSettingVO as tax").List());
            result.Add(Session.CreateQuery(attributes).SetParameter("kind", unit).List());
            result.Add(Session.CreateQuery("FROM CurrencyVO as currency").List());
            result.Add(Session.CreateQuery(@"
			FROM InvoicePropertiesVO as invoiceProperty
			WHERE invoiceProperty.InvoiceKind = :kind
			AND invoiceProperty.IsPointOfSale = :isPointOfSale
			AND invoiceProperty.IsTouchScreen = :isTouchScreen
			ORDER BY invoiceProperty.IsDefault, invoiceProperty.Code")
            .SetParameter("kind", kind)
            .SetParameter("isPointOfSale", isPointOfSale)
            .SetParameter("isTouchScreen", isTouchScreen)
            .List());
            IList settings = Session.CreateQuery("FROM InvoiceSettingsVO").SetMaxResults(1).List();
            if (settings.Count == 0)
                settings.Add(new InvoiceSettingsVO());
            result.Add(settings);
            IList locks = new ArrayList();
            if (AppBaseEntity.UserCurrentStatic != null)
                locks.Add(new ArrayList { AppBaseEntity.UserCurrentStatic.QuantityLock, AppBaseEntity.UserCurrentStatic.ItemPriceLock });
            result.Add(locks);
            return result;
        }
        #endregion

        #region Prices and quantities
        /// <summary>
        /// The net unit price of the item in the last posted invoice of the kind, or 0.
        /// </summary>
        public decimal GetLastEntryPrice(InvoiceVO.Kinds kind, ItemVO item)
        {
            object price = Session.CreateQuery(@"
			SELECT invoiceItem.ItemPrice FROM InvoiceItemVO as invoiceItem
			WHERE invoiceItem.Item.Id = :itemId AND invoiceItem.Invoice.Kind = :kind
			AND invoiceItem.Invoice.IsDeleted = :deleted
			ORDER BY invoiceItem.Invoice.InvoiceTime DESC")
            .SetParameter("itemId", item.Id)
            .SetParameter("kind", kind)
            .SetParameter("deleted", false)
            .SetMaxResults(1)
            .UniqueResult();
            return price != null ? Convert.ToDecimal(price) : 0m;
        }

        private decimal GetLastPrice(CustomerSupplierVO customerSupplier, ItemVO item, InvoiceVO.Kinds kind)
        {
            object price = Session.CreateQuery(@"
			SELECT invoiceItem.ItemPrice FROM InvoiceItemVO as invoiceItem
			WHERE invoiceItem.Item.Id = :itemId AND invoiceItem.Invoice.Kind = :kind
			AND invoiceItem.Invoice.CustomerSupplier.Id = :customerId
			AND invoiceItem.Invoice.IsDeleted = :deleted
			ORDER BY invoiceItem.Invoice.InvoiceTime DESC")
            .SetParameter("itemId", item.Id)
            .SetParameter("kind", kind)
            .SetParameter("customerId", customerSupplier.Id)
            .SetParameter("deleted", false)
            .SetMaxResults(1)
            .UniqueResult();
            return price != null ? Convert.ToDecimal(price) : 0m;
        }

        /// <summary>
        /// The price the customer last paid for the item, or 0.
        /// </summary>
        public decimal GetLastSalePrice(CustomerSupplierVO customerSupplier, ItemVO item)
        {
            return GetLastPrice(customerSupplier, item, InvoiceVO.Kinds.Sale);
        }

        /// <summary>
        /// The special sale price agreed with the customer for the item, or 0.
        /// </summary>
        public decimal GetSpecialSalePrice(CustomerSupplierVO customerSupplier, ItemVO item)
        {
            return GetSpecialPrice(customerSupplier, item);
        }

        /// <summary>
        /// The special purchase price agreed with the supplier for the item, or 0.
        /// </summary>
        public decimal GetSpecialPurchasePrice(CustomerSupplierVO customerSupplier, ItemVO item)
        {
            return GetSpecialPrice(customerSupplier, item);
        }

        /// <summary>
        /// The price kept for the item on the customer's or supplier's card, or 0.
        /// </summary>
        private decimal GetSpecialPrice(CustomerSupplierVO customerSupplier, ItemVO item)
        {
            object price = Session.CreateQuery(@"
			SELECT prices.Price FROM CustomerSupplierItemPricesVO as prices
			WHERE prices.CustomerSupplier.Id = :customerId AND prices.Item.Id = :itemId")
            .SetParameter("customerId", customerSupplier.Id)
            .SetParameter("itemId", item.Id)
            .SetMaxResults(1)
            .UniqueResult();
            return price != null ? Convert.ToDecimal(price) : 0m;
        }

        /// <summary>
        /// The sale or purchase price of the item's secondary unit, from its unit row; 0 when
        /// the item has no such unit.
        /// </summary>
        public decimal GetSalePriceSecondryUnit(ItemVO item, ItemAttributeVO secondaryUnit, InvoiceVO.Kinds kind)
        {
            object price = Session.CreateQuery(@"
			SELECT " + (kind == InvoiceVO.Kinds.Purchase || kind == InvoiceVO.Kinds.ReturnPurchase ? "itemUnit.PurchasePrice" : "itemUnit.SalePrice") + @"
			FROM ItemUnitVO as itemUnit
			WHERE itemUnit.Item.Id = :itemId AND itemUnit.Unit.Id = :unitId")
            .SetParameter("itemId", item.Id)
            .SetParameter("unitId", secondaryUnit != null ? secondaryUnit.Id : Guid.Empty)
            .SetMaxResults(1)
            .UniqueResult();
            return price != null ? Convert.ToDecimal(price) : 0m;
        }

        /// <summary>
        /// True when no posted purchase of the item is later than this invoice, so this one sets
        /// the item's last entry price.
        /// </summary>
        public bool IslastPurchaseInvoice(InvoiceVO invoice, Guid itemId)
        {
            long count = Session.CreateQuery(@"
			SELECT COUNT(*) FROM InvoiceItemVO as invoiceItem
			WHERE invoiceItem.Item.Id = :itemId
			AND invoiceItem.Invoice.Kind = :kind
			AND invoiceItem.Invoice.IsDeleted = :deleted
			AND invoiceItem.Invoice.Id <> :invoiceId
			AND invoiceItem.Invoice.InvoiceDate > :invoiceDate")
            .SetParameter("itemId", itemId)
            .SetParameter("kind", InvoiceVO.Kinds.Purchase)
            .SetParameter("deleted", false)
            .SetParameter("invoiceId", invoice.Id)
            .SetParameter("invoiceDate", invoice.InvoiceDate)
            .UniqueResult<long>();
            return count == 0;
        }

        /// <summary>
        /// The stored quantity and main quantity of a line.
        /// </summary>
        public Tuple<decimal, decimal> GetInvoiceItemQuantity(Guid invoiceItemId)
        {
            object[] row = Session.CreateQuery(@"
			SELECT invoiceItem.Quantity, invoiceItem.MainQuantity FROM InvoiceItemVO as invoiceItem
			WHERE invoiceItem.Id = :id")
            .SetParameter("id", invoiceItemId)
            .UniqueResult<object[]>();
            return row != null ? new Tuple<decimal, decimal>(Convert.ToDecimal(row[0]), Convert.ToDecimal(row[1])) : new Tuple<decimal, decimal>(0m, 0m);
        }

        /// <summary>
        /// The stored value (net amount in the invoice currency) and main quantity of a line
        /// before it is edited.
        /// </summary>
        public Tuple<decimal, decimal> GetItemValueAndBalanceBeforeEdit(InvoiceItemVO invoiceItem)
        {
            object[] row = Session.CreateQuery(@"
			SELECT (invoiceItem.ItemPrice * invoiceItem.Quantity - invoiceItem.DiscountedMoney), invoiceItem.MainQuantity
			FROM InvoiceItemVO as invoiceItem
			WHERE invoiceItem.Id = :id")
            .SetParameter("id", invoiceItem.Id)
            .UniqueResult<object[]>();
            return row != null ? new Tuple<decimal, decimal>(Convert.ToDecimal(row[0]), Convert.ToDecimal(row[1])) : new Tuple<decimal, decimal>(0m, 0m);
        }

        /// <summary>
        /// The stored unit price and main quantity of a line.
        /// </summary>
        public Tuple<decimal, decimal> GetItemTotalQuantity(Guid invoiceItemId)
        {
            object[] row = Session.CreateQuery(@"
			SELECT invoiceItem.ItemPrice, invoiceItem.MainQuantity FROM InvoiceItemVO as invoiceItem
			WHERE invoiceItem.Id = :id")
            .SetParameter("id", invoiceItemId)
            .UniqueResult<object[]>();
            return row != null ? new Tuple<decimal, decimal>(Convert.ToDecimal(row[0]), Convert.ToDecimal(row[1])) : new Tuple<decimal, decimal>(0m, 0m);
        }

        /// <summary>
        /// The currency equivalent the invoice was stored with, or 1 for a new one.
        /// </summary>
        public decimal GetOldInvoiceCurrencyEquivalent(Guid invoiceId)
        {
            object value = Session.CreateQuery(@"
			SELECT invoice.CurrencyEquivalent FROM InvoiceVO as invoice
			WHERE invoice.Id = :id")
            .SetParameter("id", invoiceId)
            .UniqueResult();
            return value != null && Convert.ToDecimal(value) != 0 ? Convert.ToDecimal(value) : 1m;
        }

        /// <summary>
        /// The posted purchase lines of the items, newest first for LIFO and oldest first
        /// otherwise, so the cost of a sale can be taken from them.
        /// </summary>
        public IList<InvoiceItemVO> GetPurchaseInvoiceItems(List<Tuple<Guid, decimal, Guid>> itemIdQtyList, InvoiceSettingsVO.StockPolicies stockPolicy)
        {
            List<Guid> itemIds = itemIdQtyList.Select(o => o.Item1).Distinct().ToList();
            return Session.CreateQuery(@"
			FROM InvoiceItemVO as invoiceItem
			LEFT JOIN FETCH invoiceItem.Item as item
			LEFT JOIN FETCH invoiceItem.Invoice as invoice
			WHERE item.Id IN (:itemIds)
			AND invoice.Kind = :kind
			AND invoice.IsPost = :post
			AND invoice.IsDeleted = :deleted
			ORDER BY invoice.InvoiceTime " + (stockPolicy == InvoiceSettingsVO.StockPolicies.LIFO ? "DESC" : "ASC"))
            .SetParameterList("itemIds", itemIds.Count > 0 ? itemIds : new List<Guid> { Guid.Empty })
            .SetParameter("kind", InvoiceVO.Kinds.Purchase)
            .SetParameter("post", true)
            .SetParameter("deleted", false)
            .List<InvoiceItemVO>();
        }
        #endregion
    }
}
