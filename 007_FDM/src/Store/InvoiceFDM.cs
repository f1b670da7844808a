/*
 * Gives callers one object through which they read, save, post, import and report on store
 * invoices, invoice properties, item movements, serial numbers, expiry dates and manufacturing
 * invoices. Most methods build a fresh data-access or business object for the single call and hand
 * back its result unchanged, so none of the methods shown reads or writes fields of this class
 * between calls. The nested Search type carries report filters: a caller fills it, then passes it
 * to one of the report methods, which picks out only the properties that its query takes. A few
 * methods add their own logic, such as toggling the posted state, swapping in default invoice
 * properties, and working out a customer balance.
 */
using Data.DAO.Revision;
using Data.DAO.Settings;
using Data.DAO.Store;
using Data.VO.Commons;
using Data.VO.Store;
using Data.VO.UserAccess;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using static Data.VO.Store.InvoiceVO;

namespace FDM.Store
{
    /// <summary>
    /// Each call below makes its own DAO or business instance, so no connection, cache or unit of
    /// work carries from one call to the next through this class.
    /// </summary>
    public class InvoiceFDM : FDMBase
    {
        /// <summary>
        /// One filter object serves many reports. Each report method reads only its own subset of
        /// these properties, so a value set here has no effect on a report that doesn't pass it on.
        /// From, To, Code and Branch are inherited and used by most of the searches.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            /// <summary>
            /// Passed only to GetInvoicesBySearch.
            /// </summary>
            public bool DueDate { get; set; }
            /// <summary>
            /// UseTime, FromTime and ToTime reach only GetInvoicesBySearch.
            /// </summary>
            public bool UseTime { get; set; }
            public DateTime FromTime { get; set; }
            public DateTime ToTime { get; set; }
            /// <summary>
            /// FromCode and ToCode are read only by GetItemMovementBy(Search) and
            /// GetInvoiceItemSubscriptionBy.
            /// </summary>
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public Data.UserVO User { get; set; }
            public string SpecialNumber { get; set; }
            public string BookNumber { get; set; }
            public string Document { get; set; }
            /// <summary>
            /// These four flags are nullable, so a caller can leave them unset instead of choosing
            /// true or false.
            /// </summary>
            public bool? IsPosted { get; set; }
            public bool? IsPointOfSale { get; set; }
            public bool? IsCashedUp { get; set; }
            public bool? IsRSDPost { get; set; }
            public InvoiceVO.PaymentStatuses? PaymentStatus { get; set; }
            public InvoiceVO.AccountTypes AccountType { get; set; }
            public InvoiceVO.PaymentStatusReport? PaymentStatus2 { get; set; }
            /// <summary>
            /// Must have a value before GetInvoicesBy(Search) is called, because that method reads
            /// Kind.Value and would throw InvalidOperationException on null.
            /// </summary>
            public InvoiceVO.Kinds? Kind { get; set; }
            public bool IsInvoiceOnHold { get; set; }
            public InvoiceVO.InvoiceTypes? InvoiceType { get; set; }
            public InvoicePropertiesVO InvoiceProperty { get; set; }
            public Data.VO.Store.StockTransfer.StockTransferPropertyVO StockTransferProperty { get; set; }
            /// <summary>
            /// ItemAnalysisKind and ItemCostPriceKind aren't nullable. If the caller never sets
            /// them, GetItemAnalysis receives each enum's zero value.
            /// </summary>
            public InvoiceItemVO.ItemAnalysisKinds ItemAnalysisKind { get; set; }
            public InvoiceItemVO.ItemCostPriceKinds ItemCostPriceKind { get; set; }
            public Data.VO.Accounts.VoucherVO.VoucherKinds? VoucherKind { get; set; }
            public Data.VO.Accounts.VoucherVO.VoucherTypes? VoucherType { get; set; }
            public ItemSerialNumberVO.Statuses Status { get; set; }
            public OrderVO.Statuses? OrderStatus { get; set; }
            public OrderVO.OrderTypes? OrderType { get; set; }
            public InvoiceVoucherVO.DateSearch DateSearch { get; set; }
            public Data.VO.Accounts.AccountVO Account { get; set; }
            public Guid? Currency { get; set; }
            public ItemVO Item { get; set; }
            public ItemVO ItemRaw { get; set; }
            public Guid? Store { get; set; }
            public Guid? StoreTo { get; set; }
            public Guid? ItemGroup { get; set; }
            public Guid? StageId { get; set; }
            public Guid? ItemClass { get; set; }
            public Guid? InvoicePropertyId { get; set; }
            public ItemAttributeVO ItemColor { get; set; }
            public ItemAttributeVO ItemSize { get; set; }
            public Data.VO.Accounts.CostCenterVO CostCenter { get; set; }
            public Data.VO.Accounts.CustomerSupplierVO CustomerSupplier { get; set; }
            public virtual ContactVO ShippingAddress { get; set; }
            public string ClientName { get; set; }
            /// <summary>
            /// Most item and invoice searches pass this Guid on. Setting it directly leaves
            /// Representative unchanged, so the two can then disagree.
            /// </summary>
            public Guid RepresentativeId { get; set; }
            /// <summary>
            /// The chosen representative; setting it sets RepresentativeId, which the searches
            /// pass on (Guid.Empty when cleared).
            /// </summary>
            public Data.VO.Accounts.Representative.RepresentativeVO Representative
            {
                get { return _representative; }
                set
                {
                    _representative = value;
                    RepresentativeId = value == null ? Guid.Empty : value.Id;
                }
            }
            private Data.VO.Accounts.Representative.RepresentativeVO _representative;
            public string BankName { get; set; }
            public string Note { get; set; }
            public bool? IsStockEffect { get; set; }
            public bool IsImported { get; set; }
            /// <summary>
            /// Starts as true and is passed to GetItemsForStockAdjustment.
            /// </summary>
            public bool ShowAll { get; set; } = true;
            public bool NoRepeatingItem { get; set; } = true;
            public bool ItemsAggregating { get; set; } = true;
            /// <summary>
            /// The lists start empty instead of null, so a report receives an empty list when the
            /// caller adds nothing. Reports in this class read InvoiceTypes, accountIds,
            /// CustomerIds, CostCenterIds, GroupIds, ItemIds, UserIds, InvoiceIds and ItemPrices.
            /// </summary>
            public List<InvoiceTypes> InvoiceTypes { get; set; } = new List<InvoiceTypes>();
            public List<Guid> accountIds { get; set; } = new List<Guid>();
            public List<Guid> CustomerIds { get; set; } = new List<Guid>();
            public List<Guid> CostCenterIds { get; set; } = new List<Guid>();
            public List<Guid> GroupIds { get; set; } = new List<Guid>();
            public List<Guid> ItemIds { get; set; } = new List<Guid>();
            public List<Guid> UserIds { get; set; } = new List<Guid>();
            public List<Guid> InvoiceIds { get; set; } = new List<Guid>();
            public List<String> ItemPrices { get; set; } = new List<String>();
            /// <summary>
            /// DaysPeriodAging (30) and CountPeriod (4) reach GetInvoiceVouchersAgingReportBy
            /// unchanged when the caller sets neither.
            /// </summary>
            public int DaysPeriodAging { get; set; } = 30;
            public int CountPeriod { get; set; } = 4;
        }


        public IList<Data.VO.Store.ItemBalanceVO> GetItemBalancesByItemId(Guid itemId)
        {
            return new Data.DAO.Store.ItemBalanceDAO().GetItemBalancesByItemId(itemId);
        }

        /// <summary>
        /// Invoices go to the recycle step through InvoiceBE. The overload below sends vouchers
        /// through VoucherFDM instead, and the argument's static type decides which one runs.
        /// </summary>
        public string RemoveToRecycle(InvoiceVO invoice)
        {
            return new Business.Store.InvoiceBE().RemoveToRecycle(invoice);
        }

        public string RemoveToRecycle(Data.VO.Accounts.VoucherVO voucher)
        {
            FDM.Accounts.VoucherFDM voucherFDM = new FDM.Accounts.VoucherFDM();
            return voucherFDM.RemoveToRecycle(voucher);
        }

        /// <summary>
        /// Next, first, previous and last are all worked out relative to the invoice given. Only
        /// GetLastInvoice checks for null here. The other three pass null straight to the DAO.
        /// </summary>
        public InvoiceVO GetNextInvoice(InvoiceVO invoice)
        {
            return new Data.DAO.Store.InvoiceDAO().GetNextInvoice(invoice);
        }
        

        public string InvoicePropertyCopy(Guid invoicePropertyId)
        {
            return new Business.Store.InvoicePropertiesBE().InvoicePropertyCopy(invoicePropertyId);
        }

        /// <summary>
        /// Uses only the date range, the single Item and Note from the search.
        /// </summary>
        public IList<ItemExpiryDateInVO> GetItemExpiryDateInList(Search search)
        {
            return new Data.DAO.Store.ItemExpiryDateInDAO().GetItemExpiryDateInList(search.From, search.To, search.Item, search.Note);
        }
        /// <summary>
        /// Filters by date range, Code, the CustomerIds list and Branch.
        /// </summary>
        public IList<LoyaltyPointVO> GetLoyaltyPointList(Search search)
        {
            return new Business.Store.LoyaltyPointBE().GetLoyaltyPointList(search.From, search.To, search.Code, search.CustomerIds, search.Branch);
        }

        public IList<ItemExpiryDateOutDetailVO> GetItemExpiryDateOutDetail(Search search)
        {
            return new Data.DAO.Store.ItemExpiryDateOutDAO().GetItemExpiryDateOutDetail(search.From, search.To, search.Item, search.Note);
        }

        
        public InvoiceVO GetFirstInvoice(InvoiceVO invoice)
        {
            return new Data.DAO.Store.InvoiceDAO().GetFirstInvoice(invoice);
        }

        public InvoiceVO GetPreviousInvoice(InvoiceVO invoice)
        {
            return new Data.DAO.Store.InvoiceDAO().GetPreviousInvoice(invoice);
        }

        public InvoiceVO GetLastInvoice(InvoiceVO invoice)
        {
            if (invoice == null)
            {
                return null;
            }
            return new Data.DAO.Store.InvoiceDAO().GetLastInvoice(invoice);
        }


        /// <summary>
        /// Both the single ItemGroup and the GroupIds list are passed, along with ItemIds and
        /// ItemPrices.
        /// </summary>
        public async Task<IList<InvoiceItemMovementVO>> GetGeneralInventory(Search search)
        {
            return await new Data.DAO.Store.InvoiceItemMovementDAO().GetGeneralInventory(search.From, search.To, search.ItemIds,
                search.Store, search.ItemGroup, search.ItemClass, search.Branch, search.ItemPrices, search.GroupIds);
        }

        public string ImportFullInvoice(DataTable dataTable, InvoiceVO invoice)
        {
            return new Business.Store.InvoiceBE().ImportFullInvoice(dataTable, invoice);
        }

        /// <summary>
        /// Returns nothing directly. The movement list, date, store code and branch code come back
        /// through the ref arguments, whatever InvoiceBE leaves in them. ExportToExcel takes the
        /// same four values, so this output can be passed straight to it.
        /// </summary>
        public void ImportStockAdjustmentFromExcel(DataTable dataTable,
            ref IList<InvoiceItemMovementVO> invoiceItemMovementList,ref DateTime toDate, ref string storeCode, ref string branchCode)
        {
            new Business.Store.InvoiceBE().ImportStockAdjustmentFromExcel(dataTable, ref invoiceItemMovementList,ref toDate,ref storeCode, ref branchCode);
        }


        /// <summary>
        /// RepresentativeId is Guid.Empty when no representative was chosen through the
        /// Representative property. InvoiceProperty and the InvoiceTypes list are passed as whole
        /// objects.
        /// </summary>
        public IList<InvoiceItemMovementVO> GetItemMovementSummaryBy(Search search)
        {
            return new Data.DAO.Store.InvoiceItemMovementDAO().GetItemMovementSummaryBy(search.From, search.To, search.ItemIds,
                search.Store, search.ItemGroup, search.ItemClass, search.Branch, search.Kind, search.UserIds, search.RepresentativeId, search.InvoiceProperty, search.GroupIds, search.InvoiceTypes);
        }

        public IList<InvoiceVO> GetImportedInvoiceBy(Search search)
        {
            return new Business.Store.InvoiceBE().GetImportedInvoiceBy(search.Kind, search.Code, search.From, search.To,
                search.CustomerSupplier, search.CostCenter, search.Currency, search.Branch);
        }

        /// <summary>
        /// Returns the business layer's tuple as it is.
        /// </summary>
        public Tuple<int, decimal, decimal> GetCustomerLoyaltyPoint_Value(Guid customerId)
        {
            return new Business.Store.LoyaltyPointBE().GetCustomerLoyaltyPoint_Value(customerId);
        }

        /// <summary>
        /// Passes the GroupIds list and not the single ItemGroup, unlike GetGeneralInventory.
        /// </summary>
        public IList<InvoiceItemMovementVO> GetItemBalanceByStore(Search search)
        {
            return new Data.DAO.Store.InvoiceItemMovementDAO().GetItemBalanceByStore(search.From, search.To, search.ItemIds,
                search.Store, search.GroupIds, search.ItemClass, search.Branch, search.Kind, search.ItemPrices);
        }

        /// <summary>
        /// Works as a toggle. An invoice whose IsPost is already true is unposted, and any other
        /// invoice is persisted with PostAnyway set. A null invoice throws here, at the IsPost
        /// read.
        /// </summary>
        public string InvoicePost(InvoiceVO invoice)
        {
            Business.Store.InvoiceBE invoiceBE = new Business.Store.InvoiceBE();

            if (invoice.IsPost)
            {

                return this.InvoiceUnPost(invoice);
            }

            // Setting PostAnyway is the only thing that separates this path from
            // Persist(InvoiceVO), which calls the same InvoiceBE.Persist(invoice, true) without
            // setting the flag.
            invoice.PostAnyway = true;
            return invoiceBE.Persist(invoice, true);
        }

        public string InvoiceUnPost(InvoiceVO invoice)
        {
            // Reached from InvoicePost when the invoice is already posted. The three booleans are
            // fixed here and aren't open to the caller.
            return new Business.Store.InvoiceBE().InvoiceUnPost(invoice, false, true, false);
        }

        public async Task<IList<InvoiceItemMovementVO>> GetItemAnalysis(Search search)
        {
            return await new Data.DAO.Store.InvoiceItemMovementDAO().GetItemAnalysis(search.From, search.To, search.ItemIds,
                search.Store, search.ItemGroup, search.ItemClass, search.Branch, search.ItemAnalysisKind, search.ItemCostPriceKind, search.GroupIds);

        }

        public IList<InvoiceItemVO> GetInvoicesFromReturnById(Guid invoiceId)
        {
            return new Data.DAO.Store.InvoiceDAO().GetInvoicesFromReturnById(invoiceId);
        }

        /// <summary>
        /// Falls back to defaults when fewer than three property records exist for the code. For
        /// example, if the DAO returns 2 records, the list from CreateInvoicePropertiesDefault is
        /// returned and the 2 records are dropped. If it returns 3 or more, they are returned as
        /// they are.
        /// </summary>
        public IList<InvoicePropertiesVO> GetBy(string code)
        {

            var invoicepropertyTypes = new Data.DAO.Store.InvoicePropertiesDAO().GetBy(code);

            if (invoicepropertyTypes.Count < 3)
            {
                return new Business.Store.InvoicePropertiesBE().CreateInvoicePropertiesDefault();
            }


            return invoicepropertyTypes;
        }

        /// <summary>
        /// Goes through the business layer instead of the DAO, and passes GroupIds instead of
        /// ItemGroup.
        /// </summary>
        public async Task<IList<InvoiceItemMovementVO>> GetGeneralItemUnitsReport(Search search)
        {
            return await new Business.Store.InvoiceItemMovementBE().GetGeneralItemUnitsReport(search.From, search.To, search.ItemIds,
                search.Store,search.GroupIds, search.ItemClass, search.Branch, search.ItemPrices);
        }

        public string Delete(InvoicePropertiesVO invoiceProp)
        {
            return new Business.Store.InvoicePropertiesBE().Delete(invoiceProp);
        }

        /// <summary>
        /// The list is passed by reference, so the caller's variable holds whatever list
        /// PharmacyRsdBE leaves in it.
        /// </summary>
        public void RSDPost(ref IList<InvoiceVO> invoices)
        {
            new Business.SaudiRSD.PharmacyRsdBE().RSDPost(ref invoices);
        }

        public InvoicePropertiesVO GetNew()
        {
            return new Business.Store.InvoicePropertiesBE().GetNew();
        }

        /// <summary>
        /// Uses only the To date; From isn't passed. ShowAll is true unless the caller cleared it.
        /// </summary>
        public async Task<IList<InvoiceItemMovementVO>> GetItemsForStockAdjustment(Search search)
        {
            return await new Data.DAO.Store.InvoiceItemMovementDAO().GetItemsForStockAdjustment(
                search.To, search.ItemIds,search.Store,search.GroupIds, search.ItemClass, search.Branch,
                search.ItemPrices,search.ShowAll);

        }

        public bool IsPharmacyIntegrationEnable()
        {
            return new ItemSettingDAO().IsPharmacyIntegrationEnable();
        }

        /// <summary>
        /// Returns order-report lines built from the date range, item filters, client and document
        /// fields, users, property, and the order type and status.
        /// </summary>
        public IList<InvoiceItemVO> GetInvoiceOrderReport(InvoiceFDM.Search search)
        {
            return new Business.Store.InvoiceBE().GetInvoiceOrderReport(search.From, search.To, search.ItemIds,
                search.Store, search.ItemGroup, search.ItemClass, search.Kind, search.Branch, search.Currency, search.CostCenter, search.ClientName,
                search.BookNumber, search.Document, search.Note, search.UserIds, search.InvoiceProperty, search.OrderType, search.OrderStatus);
        }

        /// <summary>
        /// Makes the same DAO call as GetInvoicePropertyBy and GetnvoicePropertiesById.
        /// </summary>
        public InvoicePropertiesVO GetBy(Guid InvoicePropertiesId)
        {

            return new Data.DAO.Store.InvoicePropertiesDAO().GetBy(InvoicePropertiesId);
        }

        /// <summary>
        /// Fills the caller's edit and print flags through ref. Any flag the DAO doesn't assign
        /// keeps the value the caller passed in.
        /// </summary>
        public void GetUserMenuPermission(string  formID,ref bool isAllowEdit , ref bool isAllowPrint)
        {
            new Data.DAO.UserAccess.UserMenuDAO().GetUserMenuPermission(formID, ref isAllowEdit, ref isAllowPrint);
        }

        /// <summary>
        /// As above; browsing to other records follows the form's view right. An Admin, or a user
        /// with no entry for the form, keeps the caller's values.
        /// </summary>
        public void GetUserMenuPermission(string formID, ref bool isAllowEdit, ref bool isAllowPrint, ref bool isAllowNavigation)
        {
            // Edit and print are refreshed first, so they are updated even when the Admin check
            // returns early.
            GetUserMenuPermission(formID, ref isAllowEdit, ref isAllowPrint);
            if (Data.AppBaseEntity.UserCurrentStatic.UserType == Data.UserVO.UserTypes.Admin)
                return;
            // Reads the current user's menu items with a fixed true argument. The first entry
            // whose FormID equals formID (a case-sensitive string comparison) sets the flag, and
            // the loop stops there.
            foreach (UserMenuVO userMenu in new Data.DAO.UserAccess.UserMenuDAO().GetMenuItems(Data.AppBaseEntity.UserCurrentStatic, true))
            {
                if (userMenu.Menu.FormID == formID)
                {
                    isAllowNavigation = userMenu.AllowView;
                    break;
                }
            }
        }

        /// <summary>
        /// Saves invoice property settings through InvoicePropertiesBE and returns its string
        /// result.
        /// </summary>
        public string Persist(InvoicePropertiesVO property)
        {
            return new Business.Store.InvoicePropertiesBE().Persist(property);
        }

        /// <summary>
        /// Hands the Guid to InvoiceDAO.GetInvoiceBy as it is.
        /// </summary>
        public InvoiceVO GetInvoiceBy(Guid invoicePropertyId) 
        {
            return new Data.DAO.Store.InvoiceDAO().GetInvoiceBy(invoicePropertyId);
        }



        public InvoiceVO GetNewInvoice(InvoicePropertiesVO invoiceProperty)
        {
            return new Business.Store.InvoiceBE().GetNewInvoice(invoiceProperty);
        }

        /// <summary>
        /// The report list is passed by reference, so the caller sees any list InvoiceBE puts in
        /// its place.
        /// </summary>
        public string invoicesAdjustment(ref IList<InvoiceVoucherReportVO> list)
        {
            return new Business.Store.InvoiceBE().invoicesAdjustment(ref list);
        }
        public IList<InvoiceItemVO> InsertItemsIntoInvoiceItemOpeningBalance(InvoiceVO invoice)
        {
            return new Business.Store.InvoiceBE().InsertItemsIntoInvoiceItemOpeningBalance(invoice);
        }

        /// <summary>
        /// Saves without setting PostAnyway; compare InvoicePost.
        /// </summary>
        public string Persist(InvoiceVO invoice)
        {
            return new Business.Store.InvoiceBE().Persist(invoice, true);
        }
        

        /// <summary>
        /// Takes the same list, date, store code and branch code that
        /// ImportStockAdjustmentFromExcel hands back.
        /// </summary>
        public void ExportToExcel(string outputFile,
            IList<InvoiceItemMovementVO> list, DateTime toDate, string storeCode, string branchCode)
        {
            new Business.Store.InvoiceBE().ExportToExcel(outputFile, list, toDate, storeCode, branchCode);
        }

        public IList<InvoiceVO> GetInvoicesBy(string code)
        {
            return new Data.DAO.Store.InvoiceDAO().GetInvoicesBy(code);
        }

        /// <summary>
        /// The widest invoice search. It passes most invoice filters, including the nullable
        /// posted, point-of-sale, cashed-up, stock-effect and RSD flags, the shipping address, the
        /// time window and the InvoiceTypes list.
        /// </summary>
        public async Task<IList<InvoiceVO>> GetInvoicesBySearch(Search search)
        {
            return await new Data.DAO.Store.InvoiceDAO().GetInvoicesBySearch(search.From, search.To, search.DueDate, search.ItemIds,
                search.Store, search.ItemGroup, search.ItemClass, search.Kind, search.Branch, search.Currency, search.CostCenter, search.ClientName, search.BookNumber,
                search.Document, search.Note, search.UserIds, search.InvoiceProperty, search.IsPosted, search.InvoiceType, search.IsPointOfSale, search.IsCashedUp, search.IsStockEffect, search.RepresentativeId,
                search.ShippingAddress, search.UseTime, search.FromTime, search.ToTime, search.InvoiceTypes, search.IsRSDPost);
        }

        public IList<InvoiceVO> GetInvoicesBy(InvoiceFDM.Search search)
        {
            // Kind.Value throws if Kind is null. IsImported and IsInvoiceOnHold are false unless
            // the caller set them.
            return new Data.DAO.Store.InvoiceDAO().GetInvoicesBy(search.Kind.Value, search.IsImported, search.From, search.To, search.CustomerSupplier, search.Code, search.IsInvoiceOnHold, search.InvoicePropertyId);
        }

        /// <summary>
        /// Returns the DAO result as object. A PurchaseInvoice gets purchase taxes, and any other
        /// kind gets sale taxes.
        /// </summary>
        public object GetTaxByInvoiceKind(InvoiceVO.Kinds kind)
        {
            Data.DAO.Accounts.TaxDAO tax = new Data.DAO.Accounts.TaxDAO();
            if (kind == InvoiceVO.Kinds.PurchaseInvoice)
            {
               
                return tax.GetTaxsBy("", Data.VO.Accounts.TaxVO.TaxKinds.Purchase);
            }
            else
            {
                return tax.GetTaxsBy("", Data.VO.Accounts.TaxVO.TaxKinds.Sale);
            }
        }

        public string GetItemBalanceNotification(InvoiceItemVO invoiceItem, InvoiceVO.Kinds invoiceKind)
        {        
            return new Business.Store.ItemBE().GetItemBalanceNotification(invoiceItem, invoiceKind);
        }

        /// <summary>
        /// Uses DateSearch to choose the date basis, and also passes the aging period length and
        /// count from the search.
        /// </summary>
        public IList<InvoiceVoucherVO> GetInvoiceVouchersAgingReportBy(Search search)
        {
            return new Business.Store.InvoiceVoucherBE().GetInvoiceVouchersAgingReportBy(search.DateSearch, search.From, search.To, search.Kind,
                search.Branch, search.Currency, search.CostCenter, search.ClientName, search.BookNumber, search.Document, search.Note,
                search.PaymentStatus, search.DaysPeriodAging, search.CountPeriod);
        }

        /// <summary>
        /// Filters by the accountIds, CostCenterIds, ItemIds and CustomerIds lists plus
        /// AccountType. AccountType isn't nullable, so an unset value is the enum's zero member.
        /// </summary>
        public IList<InvoiceItemVO> GetCostCenterItemSummary(Search search)
        {
            return new Business.Store.InvoiceBE().GetCostCenterItemSummary(search.From, search.To, search.accountIds, search.CostCenterIds, search.ItemIds, search.CustomerIds, search.Branch, search.AccountType);
        }



        /// <summary>
        /// Passes both PaymentStatus and PaymentStatus2, plus the UserIds list, on top of the
        /// filters the voucher report uses.
        /// </summary>
        public IList<InvoiceVoucherReportVO> GetInvoicePaymentSummary(Search search)
        {
            return new Business.Store.InvoiceVoucherBE().GetInvoicePaymentSummary(search.DateSearch, search.From, search.To, search.Kind,
                search.Branch, search.Currency, search.CostCenter, search.ClientName, search.BookNumber, search.Document, search.Note,
                search.PaymentStatus, search.PaymentStatus2, search.UserIds);
        }

        /// <summary>
        /// Looks up the default property for an invoice kind, which differs for point-of-sale and
        /// other use.
        /// </summary>
        public InvoicePropertiesVO GetDefaultInvoiceProperty(InvoiceVO.Kinds Kind, bool isPointOfSale)
        {
            return new Data.DAO.Store.InvoicePropertiesDAO().GetInvoicePropertyDefault(Kind, isPointOfSale);
        }

        public InvoicePropertiesVO GetInvoicePropertyBy(Guid propertyId)
        {
            return new Data.DAO.Store.InvoicePropertiesDAO().GetBy(propertyId);
        }

        public InvoicePropertiesVO GetDefaultPOSTouchProperty()
        {
            return new Business.Store.InvoicePropertiesBE().GetDefaultPOSTouchProperty();
        }

        /// <summary>
        /// Finds movements by document code. The async overload below takes a full Search instead.
        /// </summary>
        public IList<InvoiceItemMovementVO> GetItemMovementBy(string code)
        {
            return new Data.DAO.Store.InvoiceItemMovementDAO().GetItemMovementBy(code);
        }

        public InvoiceItemMovementVO CloneStockAdjustment(InvoiceItemMovementVO invoiceItemMovement)
        {

            return new Business.Store.InvoiceBE().CloneStockAdjustment(invoiceItemMovement);
        }

        /// <summary>
        /// GetInvoiceItem and GetInvoiceItemsForReturn take the same two inputs, Code and
        /// InvoiceIds, and differ only in the InvoiceBE method they call.
        /// </summary>
        public IList<InvoiceItemVO> GetInvoiceItem(Search search)
        {

            return new Business.Store.InvoiceBE().GetInvoiceItem( search.Code, search.InvoiceIds);
        }

        public IList<InvoiceItemVO> GetInvoiceItemsForReturn(Search search)
        {
            return new Business.Store.InvoiceBE().GetInvoiceItemsForReturn(search.Code, search.InvoiceIds);
        }

        /// <summary>
        /// Awaits the DAO and filters by kind, invoice type, the code range, item attributes,
        /// store, representative, property, client, users, branch, groups, customer and cost
        /// center.
        /// </summary>
        public async Task<IList<InvoiceItemMovementVO>> GetItemMovementBy(Search search)
        {
            return await new Data.DAO.Store.InvoiceItemMovementDAO().GetItemMovementBy(search.From, search.To, search.Kind, search.InvoiceType, search.FromCode, search.ToCode,
                search.Item, search.BookNumber, search.Code, search.ItemColor, search.ItemSize, search.Store, search.RepresentativeId,search.InvoiceProperty, 
                search.ClientName, search.UserIds, search.Branch, search.GroupIds, search.CustomerSupplier, search.CostCenter);
        }

        /// <summary>
        /// Takes much the same filters as GetItemMovementBy but goes to the subscription DAO,
        /// without users, branch, groups or cost center.
        /// </summary>
        public IList<InvoiceItemMovementVO> GetInvoiceItemSubscriptionBy(Search search)
        {
            return new Data.DAO.Store.InvoiceItemSubscriptionDAO().GetInvoiceItemSubscriptionBy(search.From, search.To, search.Kind, search.InvoiceType, search.FromCode, search.ToCode,
                 search.Item, search.BookNumber, search.Code, search.ItemColor, search.ItemSize, search.Store, search.RepresentativeId,   search.CustomerSupplier, search.InvoiceProperty);
        }



        /// <summary>
        /// Deletes a single invoice line through InvoiceDAO directly, bypassing InvoiceBE.
        /// </summary>
        public string DeleteInvoiceItem(InvoiceItemVO invoiceItem) 
        {
            return new InvoiceDAO().Delete(invoiceItem);
        }

        /// <summary>
        /// Returns the list. The method below returns the count for the same three arguments.
        /// </summary>
        public IList<ItemAttributeVO> GetItemAttributeInnerPurchased(ItemAttributeVO.Kinds kind, Guid itemId, StoreVO store)
        {
            return new ItemAttributeDAO().GetItemAttributeInnerPurchased(kind,itemId, store);
        }

        public long GetItemAttributeInnerPurchased_Count(ItemAttributeVO.Kinds kind, Guid itemId, StoreVO store)
        {
            return new ItemAttributeDAO().GetItemAttributeInnerPurchased_Count(kind,itemId, store);
        }

        /// <summary>
        /// Reads one invoice's lines limited to itemIds. The overload at GetInvoiceItemsBy(List)
        /// takes line ids across invoices instead.
        /// </summary>
        public IList<InvoiceItemVO> getInvoiceItemsBy(Guid invoiceId, List<Guid> itemIds)
        {
            return new InvoiceDAO().GetInvoiceItems(invoiceId, itemIds);
        }



        /// <summary>
        /// Works on the caller's list through ref. The list may be changed in place or replaced.
        /// </summary>
        public void AggregatingStockAdjustment(ref IList<InvoiceItemMovementVO> list)
        {
            new Business.Store.InvoiceBE().AggregatingStockAdjustment(ref list);
        }

        public IList<InvoiceItemVO> getInvoiceItemsBy(List<Guid> invoiceItemIds)
        {
            return new InvoiceDAO().GetInvoiceItemsBy(invoiceItemIds);
        }

        /// <summary>
        /// Turns a movement list, such as one from GetItemsForStockAdjustment or the Excel import,
        /// into an invoice dated invoiceDate for the branch, and returns InvoiceBE's string result.
        /// </summary>
        public string GenerateInvoiceForStockAdjustment(IList<InvoiceItemMovementVO> list, DateTime invoiceDate, Data.VO.Commons.BranchVO branch)
        {
            return new Business.Store.InvoiceBE().GenerateInvoiceForStockAdjustment(list, invoiceDate, branch);
        }

        /// <summary>
        /// Hands the formula, total and cap to InvoiceBE and returns the decimal it computes.
        /// </summary>
        public decimal GetDiscount(string formula, decimal total, decimal maxDiscount)
        {
            return new Business.Store.InvoiceBE().GetDiscount(formula, total, maxDiscount);
        }

        public IList<InvoiceVoucherVO> GetInvoiceVouchersReportBy(Search search)
        {
            return new Business.Store.InvoiceVoucherBE().GetInvoiceVouchersReportBy(search.DateSearch, search.From, search.To, search.Kind,
                search.Branch, search.Currency, search.CostCenter, search.ClientName, search.BookNumber, search.Document, search.Note,
                search.PaymentStatus);
        }

        /// <summary>
        /// Looks up a serial number, passing the given id list along with it to the DAO.
        /// </summary>
        public ItemSerialNumberVO GetSerialNumber(string serialNumber, List<Guid> serialNumberIds)
        {
            return new ItemSerialNumberDAO().GetSerialNumber(serialNumber, serialNumberIds);
        }

        public IList<ItemSerialNumberVO> ConvertSerialNumbersForSale(InvoiceItemVO focusedInvoiceItem, IList<ItemSerialNumberVO> itemSerialNumbers, 
            IList<ItemSerialNumberVO> itemSerialNumbersOut)
        {
            return new Business.Store.ItemSerialNumberBE().ConvertSerialNumbersForSale(focusedInvoiceItem, itemSerialNumbers, itemSerialNumbersOut);
        }

        public Object GetItemSerialNumberInAttribute(ItemAttributeVO.Kinds kind, Guid itemId, Guid storeId, string serialNo)
        {
            return new ItemAttributeDAO().GetItemSerialNumberInAttribute(kind, itemId, storeId, serialNo);
        }

        /// <summary>
        /// Filters serial numbers by date range, Kind, ItemIds, ClientName, Note, UserIds and the
        /// non-nullable Status.
        /// </summary>
        public IList<ItemSerialNumberVO> GetItemSerialNumberBySearch(Search search)
        {
            return new ItemSerialNumberDAO().GetItemSerialNumberBySearch(search.From, search.To, search.Kind, search.ItemIds, search.ClientName, search.Note, search.UserIds, search.Status);
        }

        /// <summary>
        /// Returns the item, not the serial record, for a serial code. GetItemSerialNumber below
        /// returns the serial record.
        /// </summary>
        public ItemVO GetItemBySerialNumber(string code)
        {
            return new ItemSerialNumberDAO().GetItemSerialNumberBySerailNumber(code);
        }

        public ItemSerialNumberVO GetItemSerialNumber(string code)
        {
            return new ItemSerialNumberDAO().GetItemSerialNumber(code);
        }

        public IList<InvoiceVoucherVO> GetInvoiceVouchersBy(Guid invoiceId)
        {
            return new Business.Store.InvoiceVoucherBE().GetInvoiceVouchersBy(invoiceId);
        }

        public void CheckCustomerExistence(Data.VO.Accounts.CustomerSupplierVO customerSupplier)
        {
            new Business.Accounts.CustomerSupplierBE().CheckCustomerExistence(customerSupplier);
        }

        public Data.VO.Accounts.CustomerSupplierVO UnProxy(Data.VO.Accounts.CustomerSupplierVO parent)
        {
            return new Data.DAO.Accounts.CustomerSupplierDAO().UnProxy(parent);
        }

        /// <summary>
        /// Passes the group id with fixed second and third arguments.
        /// </summary>
        public IList<ItemVO> GetitemsByGroup(Guid groupId)
        {
            return new ItemDAO().GetBy(groupId, "", true);
        }

        /// <summary>
        /// Lists the saved revisions of an invoice by id. GetInvoiceRevision loads one of them.
        /// </summary>
        public IList<InvoiceVO> GetRevisions(Guid id)
        {
            return new InvoiceDAO().GetRevisions(id);
        }

        public InvoiceVO GetInvoiceRevision(Data.VO.Revision.RevisionVO revision) 
        {
            return new RevisionDAO().GetInvoiceRevision(revision);
        }

        /// <summary>
        /// The invoice is passed by reference, so InvoiceBE can fill it or replace it.
        /// </summary>
        public string ImportFromExcel(ref InvoiceVO invoice, DataTable list, StoreVO store)
        {
            return new Business.Store.InvoiceBE().ImportFromExcel(ref invoice,list, store);
        }

        public StoreVO GetStoreById(Guid id)
        {
            return new Data.DAO.Store.StoreDAO().GetBy(id);
        }

        /// <summary>
        /// conversionRate defaults to 1 when the caller leaves it out.
        /// </summary>
        public IList<ItemExpiryDateInVO> GetItemExpiryDate(Guid itemId, DateTime? expiryDateIn, decimal conversionRate = 1)
        {
            return new ItemExpiryDateInDAO().GetItemExpiryDate(itemId, expiryDateIn, conversionRate);
        }

        public IList<Data.VO.Store.ItemQRVO> GetItemQRBy(bool isShow)
        {
            return new Data.DAO.Store.ItemDAO().GetItemQRBy(isShow);
        }

        /// <summary>
        /// Searches only stores of kind Store by code.
        /// </summary>
        public StoreVO GetStoreBy(string code)
        {
            return new Data.DAO.Store.StoreDAO().GetByCode(StoreVO.Kinds.Store, code);
        }

        /// <summary>
        /// Takes the kind first, while the DAO takes the code first. The arguments are swapped here
        /// on purpose to match.
        /// </summary>
        public Data.VO.Accounts.CostCenterVO GetCostCenterBy(Data.VO.Accounts.CostCenterVO.ObjectKinds kind, string costCenterCode)
        {
            return new Data.DAO.Accounts.CostCenterDAO().GetCostCenterByCode(costCenterCode, kind);
        }

        public ItemAttributeVO GetItemAttributeBy(string code, ItemAttributeVO.Kinds kind)
        {
            return new Data.DAO.Store.ItemAttributeDAO().GetByCode(code, kind);
        }

        /// <summary>
        /// The invoice is passed by reference to InvoiceBE, which sets the customer account on its
        /// vouchers.
        /// </summary>
        public string InvoiceVouchers_SetCustomerAccount(ref InvoiceVO invoice)
        {
            return new Business.Store.InvoiceBE().InvoiceVouchers_SetCustomerAccount(ref invoice);
        }

        public ItemExpiryDateInVO GetItemExpiryDateBy(DateTime expiryDateIn, Guid itemId)
        {
            return new ItemExpiryDateInDAO().GetItemExpiryDateBy(expiryDateIn, itemId);
        }


        /// <summary>
        /// Returns InvoiceBE's true or false result directly.
        /// </summary>
        public bool Lock(InvoiceVO invoice) 
        {
            return new Business.Store.InvoiceBE().Lock(invoice);
        }

        public IList<InvoicePropertyTypeVO> getInvoicePropertyType(Guid invoicePropertyId)
        {
            return new InvoicePropertiesDAO().getInvoicePropertyType(invoicePropertyId);
        }



        public string GetItemHasNoExpiryFeatureMessage(ItemVO item)
        {
            return new Business.Store.InvoiceBE().GetItemHasNoExpiryFeatureMessage(item);
        }

        public IList<OrderItemVO> getOrderItemsBy(Guid orderId, IList<Guid> orderItemIds)
        {
            return new OrderDAO().GetOrderItems(orderId, orderItemIds);
        }

        public string GetClientByPhone(string clientPhone)
        {
            return new InvoiceDAO().GetClientByPhone(clientPhone);
        }

        public Data.VO.Accounts.CustomerSupplierVO GetCustomerSupplierByPhone(string clientPhone)
        {
            return new Data.DAO.Accounts.CustomerSupplierDAO().GetCustomerSupplierByPhone(clientPhone);
        }

        public string ItemReturn(ItemVO item, string code)
        {
            // Returns InvoiceBE's return message for the item and code.
            return new Business.Store.InvoiceBE().GetItemReturnMessage(item, code);
        }

        public InvoiceItemVO invoiceItemClone(InvoiceItemVO invoiceItem)
        {
            return new Business.Store.InvoiceBE().invoiceItemClone(invoiceItem);
        }
        /// <summary>
        /// Reads a price from GradeFeeDAO for the customer, item and cost center.
        /// </summary>
        public decimal getItemPriceFromPricePlan(Data.VO.Accounts.CustomerSupplierVO customer, ItemVO item, Data.VO.Accounts.CostCenterVO costCenter)
        {
            return new Data.DAO.School.GradeFeeDAO().getItemPriceFromPricePlan(customer, item, costCenter);
        }

        /// <summary>
        /// Fills the invoice line's serial numbers from the table. The line is passed by reference.
        /// </summary>
        public string ImportSerialNumbersFromExcel(ref InvoiceItemVO invoiceItem, DataTable list)
        {
            return new Business.Store.InvoiceBE().ImportSerialNumbersFromExcel(ref invoiceItem, list);
        }

        /// <summary>
        /// Both totals start at zero and are filled by the DAO through ref. The result is credit
        /// minus debit. For example, debit 150 and credit 100 give -50. If the DAO sets neither,
        /// the result is 0.
        /// </summary>
        public decimal getCustomerBalance(Data.VO.Accounts.CustomerSupplierVO customerSupplier)
        {
            decimal debit = 0;
            decimal credit = 0;
            new Data.DAO.Accounts.TeacherDAO().GetCustomerSupplyAccountBalance(customerSupplier, ref debit, ref credit);
            return credit - debit;
        }

        /// <summary>
        /// Returns InvoiceBE's ArrayList as it is. The invoice is passed by reference.
        /// </summary>
        public ArrayList CardPaymentVerifone(ref InvoiceVO invoice,Data.CommonMethods.PaymentMachine paymentMachine)
        {
            return new Business.Store.InvoiceBE().VerifonePayment(ref invoice, paymentMachine);
        }

        public void setVeriPhoneSetting(Data.CommonMethods.PaymentMachine paymentMachine)
        {
            new Business.Store.InvoiceBE().setVeriPhoneSetting(paymentMachine);
        }

        public Data.VO.Accounts.VoucherVO GetVoucher_For_InvoiceBy (Guid id)
        {
            return new Business.Accounts.VoucherBE().GetVoucher_For_InvoiceBy(id);
        }


        #region manufacturing invoice
        /// <summary>
        /// Each manufacturing method makes a new ManufacturingInvoiceBE or ManufacturingInvoiceDAO
        /// per call, like the store-invoice methods above.
        /// </summary>
        public Data.VO.Store.Manufacturing.ManufacturingInvoiceVO GetNew_ManufacturingInvoice(Data.VO.Store.Manufacturing.ManufacturingPropertyVO manufacturingProperty)
        {
            return new Business.Store.Manufacturing.ManufacturingInvoiceBE().GetNew_ManufacturingInvoice(manufacturingProperty);
        }

        /// <summary>
        /// An overload of Persist; the argument's static type picks this one over the invoice and
        /// invoice property versions.
        /// </summary>
        public string Persist(Data.VO.Store.Manufacturing.ManufacturingInvoiceVO manufacturingInvoice)
        {
            return new Business.Store.Manufacturing.ManufacturingInvoiceBE().Persist(manufacturingInvoice);
        }

        public string DeleteManufacturingInvoice(Data.VO.Store.Manufacturing.ManufacturingInvoiceVO manufacturingInvoice)
        {
            return new Business.Store.Manufacturing.ManufacturingInvoiceBE().Delete(manufacturingInvoice);
        }

        /// <summary>
        /// Browsing is relative to the manufacturing invoice on screen.
        /// </summary>
        public Data.VO.Store.Manufacturing.ManufacturingInvoiceVO GetFirst(Data.VO.Store.Manufacturing.ManufacturingInvoiceVO manufacturingInvoice)
        {
            return new Data.DAO.Store.Manufacturing.ManufacturingInvoiceDAO().GetFirst(manufacturingInvoice);
        }

        /// <summary>
        /// Next, previous and last are also relative to the invoice passed in.
        /// </summary>
        public Data.VO.Store.Manufacturing.ManufacturingInvoiceVO GetNext(Data.VO.Store.Manufacturing.ManufacturingInvoiceVO manufacturingInvoice)
        {
            return new Data.DAO.Store.Manufacturing.ManufacturingInvoiceDAO().GetNext(manufacturingInvoice);
        }

        public Data.VO.Store.Manufacturing.ManufacturingInvoiceVO GetPrevious(Data.VO.Store.Manufacturing.ManufacturingInvoiceVO manufacturingInvoice)
        {
            return new Data.DAO.Store.Manufacturing.ManufacturingInvoiceDAO().GetPrevious(manufacturingInvoice);
        }

        public Data.VO.Store.Manufacturing.ManufacturingInvoiceVO GetLast(Data.VO.Store.Manufacturing.ManufacturingInvoiceVO manufacturingInvoice)
        {
            return new Data.DAO.Store.Manufacturing.ManufacturingInvoiceDAO().GetLast(manufacturingInvoice);
        }
        #endregion

        /// <summary>
        /// The item groups a discount applies to.
        /// </summary>
        public IList<StoreVO> GetItemGroupsBy(DiscountVO discountItem)
        {
            // Fixes the store kind to ItemGroups.
            return new Business.Store.StoreBE().GetDiscountItemGroupsBy(StoreVO.Kinds.ItemGroups, discountItem);
        }

        /// <summary>
        /// Makes the same DAO call as GetBy(Guid).
        /// </summary>
        public InvoicePropertiesVO GetnvoicePropertiesById(Guid invoicePropertyId)
        {
            return new Data.DAO.Store.InvoicePropertiesDAO().GetBy(invoicePropertyId);
        }

        /// <summary>
        /// Returns InvoiceBE's decimal result for the item and invoice.
        /// </summary>
        public decimal SalePricePercentageCalculate(ItemVO item, InvoiceVO invoice)
        {
            return new Business.Store.InvoiceBE().SalePricePercentageCalculate(item, invoice);
        }

        /// <summary>
        /// Gives its result only through itemPrice. The value the caller passes in goes to
        /// InvoiceBE, and whatever it leaves there comes back.
        /// </summary>
        public void getItemPriceByTotalInput(decimal totalInput, decimal percentageTax, decimal quantity, ref decimal itemPrice)
        {
            new Business.Store.InvoiceBE().getItemPriceByTotalInput(totalInput, percentageTax, quantity, ref itemPrice);
        }

        /// <summary>
        /// Pays the invoice's net total on an Ngenius terminal: [0] the success flag, [1] the
        /// terminal's reply.
        /// </summary>
        public ArrayList CardPayment_NgeniusTerminal(ref InvoiceVO invoice, Data.CommonMethods.PaymentMachine paymentMachine)
        {
            return new Business.Commons.NgeniusPaymentMachine.NgeniusTerminal().Pay(ref invoice, paymentMachine);
        }
    }
}
