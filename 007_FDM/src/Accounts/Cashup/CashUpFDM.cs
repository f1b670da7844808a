/*
 * Handles cash-ups: building one for a user up to a given time, saving, deleting, looking one up,
 * and preparing it for printing. Each call creates a new CashUpBE, CashUpDAO, CashUpPropertyDAO or
 * InvoiceBE and forwards to it, so no state is kept between calls. The nested Search class carries
 * many filter fields, but GetCashupBy reads only six of them. Printing depends on call order:
 * FetchInvoicesForPrint first copies Invoices into InvoicesForPrint and only then hands the same
 * cash-up, by reference, to the business layer.
 */
using Business.Accounts.Cashup;
using Business.Store;
using Data;
using Data.DAO.Accounts.Cashup;
using Data.VO.Accounts;
using Data.VO.Accounts.Cashup;
using Data.VO.Commons;
using Data.VO.Store;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace FDM.Accounts.Cashup
{
    public class CashUpFDM : FDMBase
    {
        public class Search : BaseFromToSearch
        {
            public bool DueDate { get; set; }
            public int FromCode { get; set; }
            public int ToCode { get; set; }

            public UserVO User { get; set; }
            public string SpecialNumber { get; set; }
            public string BookNumber { get; set; }
            public string Document { get; set; }
            public bool? IsPosted { get; set; }
            public bool? IsPointOfSale { get; set; }
            public bool? IsCashedUp { get; set; }
            public InvoiceVO.PaymentStatuses? PaymentStatus { get; set; }
            public InvoiceVO.AccountTypes AccountType { get; set; }
            public InvoiceVO.PaymentStatusReport? PaymentStatus2 { get; set; }
            public InvoiceVO.Kinds? Kind { get; set; }
            public InvoiceVO.InvoiceTypes? InvoiceType { get; set; }
            public InvoicePropertiesVO InvoiceProperty { get; set; }
            public InvoiceItemVO.ItemAnalysisKinds ItemAnalysisKind { get; set; }
            public InvoiceItemVO.ItemCostPriceKinds ItemCostPriceKind { get; set; }
            public VoucherVO.VoucherKinds? VoucherKind { get; set; }
            public VoucherVO.VoucherTypes? VoucherType { get; set; }
            public ItemSerialNumberVO.Statuses Status { get; set; }
            public OrderVO.Statuses? OrderStatus { get; set; }
            public OrderVO.OrderTypes? OrderType { get; set; }
            public InvoiceVoucherVO.DateSearch DateSearch { get; set; }

            public AccountVO Account { get; set; }
            public Guid? Currency { get; set; }
            public ItemVO Item { get; set; }
            public Guid? Store { get; set; }
            public Guid? StoreTo { get; set; }
            public Guid? ItemGroup { get; set; }
            public Guid? ItemClass { get; set; }
            public ItemAttributeVO ItemColor { get; set; }
            public ItemAttributeVO ItemSize { get; set; }
            public CostCenterVO CostCenter { get; set; }
            public CustomerSupplierVO CustomerSupplier { get; set; }

            public string ClientName { get; set; }
            public Guid RepresentativeId { get; set; }
            public string BankName { get; set; }
            public string Note { get; set; }
            public new bool? IsStockEffect { get; set; }

            /// <summary>
            /// These lists start empty rather than null, so callers can add ids without creating
            /// the list first, and GetCashupBy gets a non-null UserIds unless a caller sets it to
            /// null.
            /// </summary>
            public List<Guid> accountIds { get; set; } = new List<Guid>();
            public List<Guid> CustomerIds { get; set; } = new List<Guid>();
            public List<Guid> CostCenterIds { get; set; } = new List<Guid>();
            public List<Guid> ItemIds { get; set; } = new List<Guid>();
            public List<Guid> UserIds { get; set; } = new List<Guid>();
            public List<Guid> InvoiceIds { get; set; } = new List<Guid>();
            public List<string> ItemPrices { get; set; } = new List<string>();
            /// <summary>
            /// Defaults hold when a caller sets neither value, 30 and 4; neither property is read
            /// anywhere in this file.
            /// </summary>
            public int DaysPeriodAging { get; set; } = 30;
            public int CountPeriod { get; set; } = 4;
        }
        public CashUpVO CashUpFor(UserVO user, CashUpPropertyVO cashUpProperty, DateTime cashUpToDateTime, BranchVO branch)
        {
            return new CashUpBE().CashUpFor(user, cashUpProperty, cashUpToDateTime, branch);
        }

        /// <summary>
        /// Awaits the business layer's save and returns its string result; isZeroSpecialNumber is
        /// passed on unchanged.
        /// </summary>
        public async Task<string> Persist(CashUpVO cashUp, bool isZeroSpecialNumber)
        {
            return await new CashUpBE().Persist(cashUp, isZeroSpecialNumber);
        }

        public IList<CashUpVO> GetCashupBy(CashUpFDM.Search search)
        {
            // Only From, To, FromCode, ToCode, Note and UserIds reach the DAO, so setting any
            // other Search property has no effect on this query.
            return new CashUpDAO().GetCashupBy(search.From, search.To, search.FromCode, search.ToCode, search.Note, search.UserIds);
        }
        public string Delete(CashUpVO cashUp)
        {
            return new CashUpBE().Delete(cashUp);
        }
        /// <summary>
        /// Returns the DAO's task without awaiting it, so the caller must await the result to get
        /// the cash-up.
        /// </summary>
        public Task<CashUpVO> GetCashupById(Guid id)
        {
            return new CashUpDAO().GetCashupById(id);
        }
        /// <summary>
        /// Returns the default cash-up property read from CashUpPropertyDAO, not a voucher property
        /// object.
        /// </summary>
        public CashUpPropertyVO GetVoucherPropertyDefault()
        {
            return new CashUpPropertyDAO().GetDefaultCashupProperty();
        }
        public Task<CashUpVO> GetCashupByNumber(int number, Guid cashUpPropertyId)
        {
            return new CashUpDAO().GetCashupByNumber(number, cashUpPropertyId);
        }
        public IList<InvoiceItemVO> GetInvoiceItem(List<Guid> invoiceIds)
        {
            // Passes an empty string as the first argument to InvoiceBE, followed by the given
            // invoice ids.
            return new InvoiceBE().GetInvoiceItem("", invoiceIds);
        }
        /// <summary>
        /// The ref parameter lets the business call replace the caller's cash-up reference as well
        /// as change its contents.
        /// </summary>
        public void FetchInvoicesForPrint(ref CashUpVO cashUp)
        {
            // InvoicesForPrint is passed by ref, so it has to be a field rather than a property,
            // and CloneCollection may assign a new collection to it.
            new CD.Helpers.ObjectHelper().CloneCollection(cashUp.Invoices, ref cashUp.InvoicesForPrint);

            // Runs after the copy, so it sees InvoicesForPrint already filled from Invoices.
            new CashUpBE().FetchInvoicesForPrint(ref cashUp);
        }
        public CashUpPropertyVO GetPropertyByCashUpId(Guid cashupId)
        {
           return new CashUpPropertyDAO().GetPropertyByCashUpId(cashupId);
        }
    }
}
