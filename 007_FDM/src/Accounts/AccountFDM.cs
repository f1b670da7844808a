/*
 * Serves the account screens and their lookup boxes by passing each request to a data-access or
 * business class. Lookups go straight to a DAO, while saving, deleting, importing and reports go
 * through a BE. Every method creates a fresh DAO or BE for its one call and the class keeps no
 * fields, so calls need no set order. A few overloads do work of their own on top of a base
 * lookup, filtering or joining the returned lists in memory: items by code and item group, taxes
 * of two kinds, HR dictionary entries, invoice properties, customer suppliers under a parent, and
 * projects across node types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Business.Accounts;
using Business.Commons;
using Business.Commons.Reminder;
using Business.HR;
using Business.School;
using Data.DAO.Accounts;
using Data.DAO.Accounts.Representative;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using Data.VO.Commons;
using Data.VO.FixedAsset;
using Data.VO.HR;
using Data.VO.HR.Vacation;
using Data.VO.RealEstate;
using Data.VO.Store;
using Data;
using Data.VO.Commons.Reminder;
using Data.VO.UserAccess;
using Data.DAO;
using Data.DAO.Accounts.Cashup;
using Data.DAO.Commons;
using Data.DAO.HR;
using Data.DAO.HR.HRCommon;
using Data.DAO.HR.Vacation;
using Data.DAO.RealEstate;
using Data.VO;
using Data.VO.Accounts.Cashup;
using Data.VO.Store.StockTransfer;
using Data.VO.School;
using Data.DAO.FixedAsset;
using Data.DAO.School;
using Data.DAO.Store;
using Data.DAO.Store.StockTransfer;
using Data.DAO.UserAccess;
using Data.VO.HR.HRCommon;
namespace FDM.Accounts
{
    public class AccountFDM : FDMBase
    {
        /// <summary>
        /// Search criteria for the account screens. GetAccountAgingReportBy reads AccountType,
        /// CustomerSupplier, Currency, CostCenter, CountPeriod and DaysPeriodAging, together with
        /// From, To and Branch inherited from BaseFromToSearch. FromCode and ToCode are not read by
        /// any method of this class.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { set; get; }
            public int ToCode { set; get; }
            public CostCenterVO CostCenter { get; set; }
            public CustomerSupplierVO CustomerSupplier { get; set; }
            public Guid? Currency { get; set; }
            public AccountVO.AccountTypes AccountType { get; set; }
            /// <summary>
            /// The defaults of 30 and 4 reach the aging report unchanged unless the caller sets
            /// other values. Nothing here checks them, so zero or negative values go straight to
            /// AccountBE.
            /// </summary>
            public int DaysPeriodAging { get; set; } = 30;
            public int CountPeriod { get; set; } = 4;
        }

        public AccountVO GetNewAccount(AccountVO parent)
        {
            return new AccountBE().GetNewAccount(parent);
        }

        /// <summary>
        /// Saving and deleting go through AccountBE, and its string result is returned unchanged.
        /// The plain lookups in this class skip the BE and call the DAOs directly.
        /// </summary>
        public string Persist(AccountVO account)
        {
            return new AccountBE().Persist(account);
        }

        public string Delete(AccountVO account)
        {
            return new AccountBE().Delete(account);
        }

        /// <summary>
        /// Passes null as the third DAO argument. GetByExcept calls the same DAO method with a real
        /// id list in that place, so the two overloads share one query.
        /// </summary>
        public IList<AccountVO> GetBy(AccountVO.NodeTypes nodeType, string code)
        {
            var dao = new AccountDAO();
            return dao.GetBy(nodeType, code, null);
        }

        public IList<AccountVO> GetBy(AccountVO.NodeTypes nodeType, Guid id, string code)
        {
            var dao = new AccountDAO();
            return dao.GetBy(nodeType, id, code);
        }

        public AccountVO GetBy(Guid id)
        {
            var dao = new AccountDAO();

            return dao.GetBy(id);
        }

        /// <summary>
        /// The sums are read through TeacherDAO, and the object array is returned exactly as that
        /// DAO builds it, so callers depend on its element layout.
        /// </summary>
        public object[] GetAccountSums(Guid id)
        {
            var dao = new TeacherDAO();
            return dao.GetAccountSums(id);
        }

        public IList<AccountVO> GetAllBy(Guid id, string code, List<long> searchparams, decimal[ , ] searchDecimal, List<int> searchAccountTypeParams)
        {
            AccountDAO dao = new AccountDAO();
            return dao.GetAllBy(id, code, searchparams, searchDecimal, searchAccountTypeParams);
        }
        public IList<AccountVO> GetListBy(Guid id)
        {
            var dao = new AccountDAO();

            return dao.GetListBy(id);
        }

        public IList<AccountFinalVO> GetAccountFinal()
        {
            var dao = new AccountFinalDAO();

            return dao.GetAll();
        }

        public IList<CurrencyVO> GetCurrencies(string code)
        {
            var dao = new CurrencyDAO();
            return dao.GetBy(code);
        }

        public IList<CustomerSupplierVO> GetCustomerSuppliersBy(string code, CustomerSupplierVO.Kinds kind, CustomerSupplierVO.NodeTypes nodeType, Guid customerSupplierId)
        {
            CustomerSupplierDAO dao = new CustomerSupplierDAO();
            return dao.GetCustomerSuppliersBy(code, kind, nodeType, customerSupplierId); ;
        }
        /// <summary>
        /// When no parent account is given, Guid.Empty is sent instead, so the DAO always receives
        /// a Guid. The nullable filters for active, company, parent ids and representative are
        /// passed on as they are.
        /// </summary>
        public IList<CustomerSupplierVO> GetCustomerSupplier(string code, CustomerSupplierVO.Kinds kind, CustomerSupplierVO.NodeTypes nodeType,AccountVO parentAccount = null, bool? isActive = null, bool? isCompany = null, List<Guid> parentIds = null, Guid? representativeId = null)
        {
            var dao = new CustomerSupplierDAO();
            return dao.GetAllAsync(code, parentAccount == null ? Guid.Empty : parentAccount.Id, kind, nodeType, isActive, isCompany, parentIds, representativeId); ;
        }

        /// <summary>
        /// The customers or suppliers under the given parents.
        /// </summary>
        public IList<CustomerSupplierVO> GetCustomerSupplier(string code, CustomerSupplierVO.Kinds kind, CustomerSupplierVO.NodeTypes nodeType, List<Guid> _parentIds)
        {
            // These seven arguments bind to the eight-parameter overload above. parentAccount,
            // isActive and isCompany are null, and representativeId keeps its default of null.
            return GetCustomerSupplier(code, kind, nodeType, null, null, null, _parentIds);
        }

        /// <summary>
        /// As above, and with a parent customer only the ones under it (besides parentIds).
        /// </summary>
        public IList<CustomerSupplierVO> GetCustomerSupplier(string code, CustomerSupplierVO.Kinds kind, CustomerSupplierVO.NodeTypes nodeType, AccountVO parentAccount, bool? isActive, bool? isCompany, List<Guid> parentIds, Guid? representativeId, CustomerSupplierVO customerParent)
        {
            // The parent's id is added to a copy, so the caller's parentIds list is never changed.
            // For example, a caller list {A} with parent C sends {A, C} to the DAO, while the
            // caller still holds {A}. Without a parent, the caller's list (or null) is passed on
            // untouched.
            if (customerParent != null)
            {
                parentIds = parentIds == null ? new List<Guid>() : new List<Guid>(parentIds);
                parentIds.Add(customerParent.Id);
            }
            return GetCustomerSupplier(code, kind, nodeType, parentAccount, isActive, isCompany, parentIds, representativeId);
        }

        public IList<AccountVO> GetBy(string code)
        {
            var dao = new AccountDAO();
            return dao.GetBy(code);
        }

        /// <summary>
        /// Callers that leave out objectKind search with ObjectKinds.Normal.
        /// </summary>
        public IList<CostCenterVO> GetCostCenters(string code,CostCenterVO.NodeTypes type , CostCenterVO.ObjectKinds objectKind = CostCenterVO.ObjectKinds.Normal)
        {
            var dao = new CostCenterDAO();
            return dao.GetCostCenters(code,type, objectKind);
        }

        /// <summary>
        /// Only the parameter type (CashFlows here, int for account level below) decides which
        /// AccountDAO.GetBy query runs, so changing an argument's type silently switches the query.
        /// </summary>
        public IList<AccountVO> GetBy(AccountVO.CashFlows accountKind)
        {
            var dao = new AccountDAO();
            return dao.GetBy(accountKind);
            
        }

        public IList<UserVO> GetUsers(string str)
        {
            return new UserDAO().GetUsers(str);
        }

        public IList<TemplateVO> GetTemplateBy(string str, TemplateVO.Kinds kind)
        {
            return new TemplateDAO().GetBy(str, kind);
        }

        /// <summary>
        /// The templates of the kind under the given parent template.
        /// </summary>
        public IList<TemplateVO> GetTemplateBy(Guid parentId, string str, TemplateVO.Kinds kind)
        {
            return new TemplateDAO().GetBy(parentId, str, kind);
        }

        public IList<TemplateVO> GetTemplateBy(string str, AccountVO.NodeTypes nodeType)
        {
            return new TemplateDAO().GetBy(str, nodeType);
        }

        public IList<BranchVO> GetBranchBy(string str, BranchVO.Types type = BranchVO.Types.Branch)
        {
            return new BranchDAO().GetBy(str, type);
        }

        public IList<AccountVO> GetBy(int accountLevel)
        {
            var dao = new AccountDAO();
            return dao.GetBy(accountLevel);
        }

        /// <summary>
        /// This overload and the next differ only in the order of kind and nodeType, yet they reach
        /// two different DAO methods. The order the caller writes the arguments in picks the query.
        /// </summary>
        public IList<StoreVO> GetStoreBy(string code, StoreVO.NodeTypes nodeType, StoreVO.Kinds kind)
        {
            return new StoreDAO().GetStoreBy(code, nodeType, kind);
        }

        public IList<StoreVO> GetStoreBy(string code, StoreVO.Kinds kind, StoreVO.NodeTypes nodeType)
        {
            return new StoreDAO().GetStoreBy(code, kind, nodeType);
        }

        /// <summary>
        /// Stores (kind Store) of the node type.
        /// </summary>
        public IList<StoreVO> GetStoreBy(string code, StoreVO.NodeTypes nodeType)
        {
            // Fixes the kind to Store, so only the node type and the text vary.
            return new StoreDAO().GetStoreBy(code, StoreVO.Kinds.Store, nodeType);
        }

        /// <summary>
        /// All nodes of the kind, main and sub.
        /// </summary>
        public IList<StoreVO> GetStoreBy(string code, StoreVO.Kinds kind)
        {
            // Uses GetStoreListBy instead of GetStoreBy, and hands it kind before code, the
            // reverse of this method's parameter order.
            return new StoreDAO().GetStoreListBy(kind, code);
        }

        public IList<ItemAttributeVO> GetItemAttributeBy(string code, ItemAttributeVO.Kinds kind, List<Guid> Ids = null)
        {
            return new ItemAttributeDAO().GetBy(kind, code, Ids);
        }

        /// <summary>
        /// Same DAO call as GetBy(nodeType, code), but with the caller's ids in place of null.
        /// </summary>
        public IList<AccountVO> GetByExcept(AccountVO.NodeTypes nodeType, string code, List<Guid> ids)
        {
            var dao = new AccountDAO();
            return dao.GetBy(nodeType, code, ids);
        }

        public IList<ItemVO> GetItemsByCode(string code ,Guid groupId)
        {
            var dao = new ItemDAO();
            // The trailing false is a fixed DAO flag. The filtered overload below builds on this
            // result.
            return dao.GetBy( groupId, code, false);
        }

        /// <summary>
        /// The same search, kept to the item groups of the invoice or order property when it
        /// names any; Filters.Code keeps the items whose code holds the text.
        /// </summary>
        public IList<ItemVO> GetItemsByCode(string code, Guid groupId, ItemVO.Filters filter, IList<InvoiceItemGroupVO> invoiceItemGroups = null, IList<OrderItemGroupVO> orderItemGroups = null)
        {
            // The full DAO result is fetched first, and every filter below runs in memory on it.
            // The Where steps are deferred and only run at the final ToList, which also returns a
            // new list.
            IEnumerable<ItemVO> items = GetItemsByCode(code, groupId);
            // Keeps items whose code contains the text as an ordinal, case-sensitive substring,
            // and drops items with a null code. For example, "10" keeps "A100" but not "A01". An
            // empty or null code skips this step even when the filter is Code.
            if (filter == ItemVO.Filters.Code && !string.IsNullOrEmpty(code))
            {
                items = items.Where(o => o.Code != null && o.Code.Contains(code));
            }
            // A null or empty group list means no group filter. If groups are given but none has
            // an ItemGroup, groupIds is empty and no item passes.
            if (invoiceItemGroups != null && invoiceItemGroups.Count > 0)
            {
                List<Guid> groupIds = invoiceItemGroups.Where(o => o.ItemGroup != null).Select(o => o.ItemGroup.Id).ToList();
                items = items.Where(o => o.ItemGroup != null && groupIds.Contains(o.ItemGroup.Id));
            }
            // When both invoice and order groups are given, the two filters stack, so an item must
            // belong to a group in each list.
            if (orderItemGroups != null && orderItemGroups.Count > 0)
            {
                List<Guid> groupIds = orderItemGroups.Where(o => o.ItemGroup != null).Select(o => o.ItemGroup.Id).ToList();
                items = items.Where(o => o.ItemGroup != null && groupIds.Contains(o.ItemGroup.Id));
            }
            return items.ToList();
        }

        /// <summary>
        /// The where argument is handed straight to BankDAO.GetBanks. BankFDM.GetBanks always
        /// passes null for it.
        /// </summary>
        public IList<BankVO> GetBanks(string code, string where = null)
        {
            var dao = new BankDAO();
           return dao.GetBanks(code, where); 
        }

        public IList<TaxVO> GetTaxsBy(string code, TaxVO.TaxKinds taxKind)
        {
            var dao = new TaxDAO();
            return dao.GetTaxsBy(code, taxKind);
        }

        /// <summary>
        /// The taxes of both kinds, the first kind's first.
        /// </summary>
        public IList<TaxVO> GetTaxsBy(string code, TaxVO.TaxKinds taxKind, TaxVO.TaxKinds otherTaxKind)
        {
            // Runs two queries on one DAO, and Concat keeps the first kind's taxes ahead of the
            // other's. If the same kind is passed twice, each tax appears twice, since nothing
            // removes duplicates.
            var dao = new TaxDAO();
            return dao.GetTaxsBy(code, taxKind).Concat(dao.GetTaxsBy(code, otherTaxKind)).ToList();
        }

        public IList<MenuVO> GetMenu(string code, MenuVO.MenuTypes menuType)
        {
            return new MenuDAO().GetMenu(code, menuType);
        }

        public bool GetAccountChildren(AccountVO account)
        {
            return new AccountDAO().GetAccountChildren(account);
        }

        public IList<AccountVO> GetAccountAllocationBy(string text)
        {
            return new AccountDAO().GetAccountAllocations(text);
        }

        public int GetNumberofAccounts(Guid accountId)
        {
            return new CustomerSupplierDAO().GetNumberofAccounts(accountId);      
        }

        public System.Threading.Tasks.Task<IList<AccountAgingVO>> GetAccountAgingReportBy(Search search)
        {
            // AccountBE runs synchronously inside this call, and its list is wrapped in an already
            // completed Task. Awaiting it does not move the work off the calling thread, and an
            // exception from AccountBE is thrown here rather than stored in the Task.
            return System.Threading.Tasks.Task.FromResult(new AccountBE().GetAccountAgingReportBy(search.AccountType, search.From, search.To, search.CustomerSupplier, search.Currency, search.Branch, search.CostCenter, search.CountPeriod, search.DaysPeriodAging));           
        }

        public IList<FixedAssetVO> GetFixedAsset(string text, FixedAssetVO.NodeTypes main)
        {
            return new FixedAssetDAO().GetBy(text, main);
        }

        public IList<AmortizationVO> GetAmortization(string text, AmortizationVO.NodeTypes main)
        {
            return new AmortizationDAO().GetBy(text, main);
        }

        public IList<VoucherPropertiesVO> GetVoucherProperty(string str)
        {
            return new VoucherPropertiesDAO().GetBy(str);
        }

        public IList<InvoicePropertiesVO> GetInvoicePropert(string text)
        {
            return new InvoicePropertiesDAO().GetBy(text);
        }

        /// <summary>
        /// With isManufacturing only the manufacturing properties are taken.
        /// </summary>
        public IList<InvoicePropertiesVO> GetInvoicePropert(string text, bool isManufacturing)
        {
            IList<InvoicePropertiesVO> properties = GetInvoicePropert(text);
            // When isManufacturing is false, the list from the one-argument overload is returned
            // itself, not a copy. When true, a new list holds only the entries with
            // IsManufacturing set.
            return isManufacturing ? properties.Where(o => o.IsManufacturing).ToList() : properties;
        }

        public IList<OrderPropertiesVO> GetOrderPropert(string text)
        {
            return new OrderPropertiesDAO().GetProbertyBy(text);
        }

        public IList<OrderPropertiesVO> GetOrderPropert(OrderVO.Kinds kind, OrderVO.OrderTypes type)
        {
                return new OrderPropertiesDAO().GetProbertiesBy(kind, type);
        }

        public IList<RealEstateTemplateVO> GetRealEstateTemplate(RealEstateTemplateVO.Kinds unit, string str)
        {
            return new RealEstateTemplateDAO().GetBy(str, unit);
        }

        public AccountVO GetFirstAccount()
        {
            return new AccountDAO().GetFirstAccount()
;
        }

        public AccountVO GetLastAccount()
        {
            return new AccountDAO().GetLastAccount()
;
        }

        public IList<HRDictionaryVO> GetHRDictionary(string code, HRDictionaryVO.EntityKinds entityKind, AccountVO.NodeTypes nodeType, bool addFormulaQuantity = false)
        {
            return new HRDictionaryBE().GetBy(code, entityKind, nodeType, addFormulaQuantity);
        }

        /// <summary>
        /// With a type, only the elements that the once-off calculation settings of that type
        /// post to are taken (and the formula quantity entry when it is asked for).
        /// </summary>
        public IList<HRDictionaryVO> GetHRDictionary(string code, HRDictionaryVO.EntityKinds entityKind, AccountVO.NodeTypes nodeType, bool addFormulaQuantity, OnceOffCalculationSettingVO.Types? type)
        {
            IList<HRDictionaryVO> result = GetHRDictionary(code, entityKind, nodeType, addFormulaQuantity);
            // Without a type, the base list is returned untouched.
            if (!type.HasValue)
            {
                return result;
            }
            // Settings without an Element are skipped, so they add no id.
            List<Guid> elementIds = new OnceOffCalculationSettingDAO().GetOnceOffCalculationBy(type.Value)
                .Where(o => o.Element != null).Select(o => o.Element.Id).ToList();
            // FormulaQuantity entries pass whatever their id, but only if the base call included
            // them, which depends on addFormulaQuantity. For example, settings pointing at
            // elements X and Y keep X, Y and any FormulaQuantity entry, and drop every other
            // entry.
            return result.Where(o => elementIds.Contains(o.Id) || o.SalaryElementKind == HRDictionaryVO.SalaryElementKinds.FormulaQuantity).ToList();
        }

        /// <summary>
        /// isInVacation and isActive both default to false and reach the DAO as given.
        /// </summary>
        public IList<EmployeeVO> GetEmployee(string code, IList<Guid> ids, bool isInVacation = false, bool isActive = false)
        {
            return new EmployeeDAO().GetEmployeeBy(code, ids, isInVacation, isActive);
        }

        public IList<CostCenterVO> GetCostCenters(string text)
        {
            return new CostCenterDAO().GetBy(text);
        }

        public IList<DocumentVO> GetEmployeeDocument(string text)
        {
            // Always asks the DAO for documents of the Sub node type, whatever the text.
            return new DocumentDAO().GetEmployeeDocumentsBy(AccountVO.NodeTypes.Sub, text);
        }

        public IList<ItemSerialNumberVO> GetItemSerialNumbers(string text, Guid itemId,List<Guid> serialNumberIds)
        {
            return new ItemSerialNumberDAO().GetItemSerialNumbersForSale(text, itemId , serialNumberIds);
        }

        public IList<RepresentativeVO> GetRepresentatives(string text, AccountVO.NodeTypes sub, CustomerSupplierVO customerSupplier)
        {
            return new RepresentativeDAO().GetAll(text, sub, customerSupplier);
        }

        public IList<ReminderEntityVO> GetReminderEntity(string text)
        {
            return new ReminderBE().GetReminderEntity(text);
        }

        public IList<BusVO> GetBusBy( string text)
        {
            return new BusBE().GetBusBy( text);
        }

        /// <summary>
        /// Typed as object, so callers must cast what RepresentativeDAO returns.
        /// </summary>
        public object GetRepresentativeById(Guid id)
        {
            return new RepresentativeDAO().GetRepresentativeBy(id);
        }

        public string ImportFromExcel(AccountVO account, DataTable list)
        {
            return new AccountBE().ImportFromExcel(account, list);
        }

        public IDictionary<CustomerSupplierVO, string> GetCustomerByid(Guid customerSupplierId)
        {
            // The null is cast to VoucherVO so the compiler binds to the CustomerSupplierBE
            // overload that takes a VoucherVO.
            return new CustomerSupplierBE().GetCustomerByid(customerSupplierId, (VoucherVO)null);
        }

        public IList<InvoicePropertiesVO> GetPropertAll(string text)
        {
            return new CommonBE().GetPropertAll(text);
        }

        public IList<InvoicePropertiesVO> GetProperty_Invoice_Voucher(string text)
        {
            return new CommonBE().GetProperty_Invoice_Voucher(text);
        }
        public IList<StockTransferPropertyVO> GetStockTransferPropertyVO(string text)
        {
            return new StockTransferPropertyDAO().GetProbertyBy(text);
        }
        public IList<VacationVO> GetVacationBy(string text)
        {
            return new VacationDAO().GetBy(text);
        }

        public IList<VacationOrderVO> GetVacationOrderBy(Guid emlpoyeeId)
        {
            return new VacationOrderDAO().GetVacationOrdersForReturnByEmployee(emlpoyeeId);
        }

        public IList<VacationRequestVO> GetVacationRequestBy(Guid emlpoyeeId)
        {
            return new VacationRequestDAO().GetVacationRequestByEmployee(emlpoyeeId);
        }

        public IList<OnceOffCalculationSettingVO> GetOnceOffCalculationBy(OnceOffCalculationSettingVO.Types endOfService_Type)
        {
            return new OnceOffCalculationSettingDAO().GetOnceOffCalculationBy(endOfService_Type);
        }

        public IList<CashUpPropertyVO> GetCashUpProperty(string text)
        {
            return new CashUpPropertyDAO().GetCashupPropertiesBy(text);
        }

        /// <summary>
        /// VoucherBE's untyped ArrayList is returned as is, so callers cast its elements
        /// themselves.
        /// </summary>
        public ArrayList GetVouchersBy(DateTime fromdate, DateTime todate)
        {
            VoucherBE bE = new VoucherBE();
            return bE.GetVouchersBy(fromdate, todate);
        }

        /// <summary>
        /// The chart of accounts screen's list: every account whose code or name matches.
        /// </summary>
        public IList<AccountVO> GetAccountListBy(string code)
        {
            return GetBy(code);
        }

        public IList<DiscountVO> GetDiscountList()
        {
            return new DiscountBE().GetDiscounts();
        }

        /// <summary>
        /// Projects whose code or name matches; main and sub projects alike unless a node type is
        /// given.
        /// </summary>
        public IList<Data.VO.Construction.ProjectVO> GetProjects(string code, Data.VO.Construction.ProjectVO.NodeTypes? nodeType = null)
        {
            Data.DAO.Construction.ProjectDAO projectDAO = new Data.DAO.Construction.ProjectDAO();
            // With a node type given, a single DAO query answers.
            if (nodeType.HasValue)
                return projectDAO.GetProjects(nodeType.Value, code);

            List<Data.VO.Construction.ProjectVO> projects = new List<Data.VO.Construction.ProjectVO>();
            // Otherwise there is one query per NodeTypes value, in the order Enum.GetValues yields
            // them (ascending by underlying value). All the results are appended into one new
            // list.
            foreach (Data.VO.Construction.ProjectVO.NodeTypes type in Enum.GetValues(typeof(Data.VO.Construction.ProjectVO.NodeTypes)))
                projects.AddRange(projectDAO.GetProjects(type, code));
            return projects;
        }

        public IList<RealEstateVO> GetRealEstateList(RealEstateVO.NodeTypes nodeType, string code)
        {
            return new RealEstateDAO().GetAll(nodeType, code);
        }
    }
}
