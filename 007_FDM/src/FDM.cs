/*
 * Gives callers one place to reach the data and business layers. FDMBase wraps lookups, settings,
 * prices and saves, and each method builds a new DAO or business object for the call and returns
 * its result unchanged or lightly adjusted. BaseFromToSearch carries a search's date range, code
 * and branch, and it resolves the branch against the logged-in user held in
 * AppBaseEntity.UserCurrentStatic. A few getters create a missing default record (main branch,
 * customer/supplier setting, default voucher property) and then read again, so callers get a
 * stored row even when none existed yet. FDMBase has no fields, so no state is kept between its
 * calls.
 */
using Business;
using Business.Accounts;
using Business.Commons;
using Business.Commons.SQLMaintenance;
using Business.Helpers;
using Business.Settings;
using Business.Store;
using Business.Store.Manufacturing;
using Business.UserAccess;
using Data;
using Data.DAO;
using Data.DAO.Accounts;
using Data.DAO.Accounts.Representative;
using Data.DAO.Commons;
using Data.DAO.HR.Attendance;
using Data.DAO.HR.HRCommon;
using Data.DAO.Maintenance;
using Data.DAO.RealEstate;
using Data.DAO.Settings;
using Data.DAO.Store;
using Data.DAO.UserAccess;
using Data.VO;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using Data.VO.Commons;
using Data.VO.HR.Attendance;
using Data.VO.HR.HRCommon;
using Data.VO.Maintenance;
using Data.VO.RealEstate;
using Data.VO.Settings;
using Data.VO.Store;
using Data.VO.UserAccess;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FDM
{
    /// <summary>
    /// Search criteria shared by derived search classes such as UserFDM.Search: a date range
    /// aligned to whole days, a free code, and a branch that falls back to the current user's
    /// branch.
    /// </summary>
    public class BaseFromToSearch
    {
        /// <summary>
        /// Both bounds keep their time of day as assigned; only the From and To getters align them
        /// to day boundaries.
        /// </summary>
        protected DateTime _from;
        protected DateTime _to;
        /// <summary>
        /// Becomes true when Branch is assigned null and is never reset afterwards. It lets an
        /// explicit null win over the user's branch.
        /// </summary>
        private bool branchIsNull = false;
        private BranchVO _branch;

        /// <summary>
        /// The default range runs from a week back to the end of tomorrow. Example: with now at
        /// 15:30 on day D, _from is D-7 15:30 and _to is D+1 00:00, which the getters report as D-7
        /// 00:00:00 and D+1 23:59:59.
        /// </summary>
        public BaseFromToSearch()
        {
            this._from = DateTime.Now.AddDays(-7);
            this._to = DateTime.Now.Date.AddDays(1);
        }

        public DateTime From
        {
            // Rebuilds the value with time 00:00:00, so any stored time reads as the start of its
            // day.
            get { return new DateTime(this._from.Year, this._from.Month, this._from.Day, 0, 0, 0); }
            set { this._from = value; }
        }

        public DateTime To
        {
            // Rebuilds the value at 23:59:59 of the stored day, so D 10:00 reads as D 23:59:59.
            // Any fraction of a second is dropped.
            get { return new DateTime(this._to.Year, this._to.Month, this._to.Day, 23, 59, 59); }
            set { this._to = value; }
        }

        public string Code { get; set; }

        public BranchVO Branch
        {
            // Worked cases with user branch A. If Branch was never set, or was set to a branch
            // with A's Id, it returns the user's A. If it was set to B, it returns B. If it was
            // set to null, it returns null. When the user has no branch, the stored value is
            // returned as is, null included.
            get
            {
                // Reads the static current user without a null check, so a current user must be
                // set before Branch is read.
                if (AppBaseEntity.UserCurrentStatic.Branch != null)
                {
                    if (this._branch != null)
                    {
                        // The branches are compared by Id, not by reference, so a separate object
                        // carrying the user's Id counts as the same branch.
                        if (AppBaseEntity.UserCurrentStatic.Branch.Id != this._branch.Id)
                        {
                            return this._branch;
                        }
                    }

                    // Reached when the stored branch is null or has the user's Id. Because the
                    // flag outlives later assignments, once null has been assigned, a later
                    // assignment of the user's own branch is returned as that stored object rather
                    // than as the user's branch.
                    if (this.branchIsNull)
                    {
                        return this._branch;
                    }
                                     
                    return AppBaseEntity.UserCurrentStatic.Branch;
                }
                else
                {
                    return this._branch;
                }

            }
            set
            {
                this._branch = value;
                // Only a null assignment sets the flag; assigning a branch afterwards leaves it
                // set.
                if (this._branch == null)
                {
                    this.branchIsNull = true;
                }
            }
        }
    }

    /// <summary>
    /// Pass-through methods for forms and other callers. Each call builds its own DAO or business
    /// object, so calls share nothing except the static current user and the repository session
    /// used by some methods.
    /// </summary>
    public class FDMBase
    {
        public InvoiceVO GetInvoiceByCode(string code, InvoicePropertiesVO invoiceProperty)
        {
            // Makes the same DAO call as GetByCode.
            return new InvoiceDAO().GetInvoiceByCode(code, invoiceProperty);
        }

        public ArrayList GetInvoiceObjectLoadList(InvoiceVO.Kinds kind, bool isPointOfSale, ItemAttributeVO.Kinds unit, StoreVO.Kinds store, InvoiceVO invoice, Guid invoiceId,  InvoicePropertiesVO invoiceProperty, bool isTouchScreen = false)
        {
            // isTouchScreen defaults to false. All other arguments, including both the invoice and
            // invoiceId, are passed on unchanged.
            return new InvoiceBE().GetInvoiceObjectLoadList(kind, isPointOfSale, unit, store, invoice,  invoiceId, invoiceProperty, isTouchScreen);
        }

        public IList<StoreVO> GetStoreListBy(StoreVO.Kinds kind, string code)
        {
            return new StoreDAO().GetStoreListBy(kind, code);
        }

        public IList<StoreVO> getStoreGroupBy(StoreVO.Kinds kind, bool isSubOnly = false)
        {
            // Stores of the kind for search criteria. When isSubOnly is not given, false is
            // passed.
            return new StoreDAO().GetForSearchCriteria(kind, isSubOnly);
        }

        public IList<ItemVO> GetItemRawByCode(string code, Guid groupId)
        {
            return new ItemRawBE().GetItemRawBy(groupId, code);
        }

        public IList<TemplateVO> GetTemplateBy(TemplateVO.Kinds kind)
        {
            // An empty text is passed as the first argument, so the kind is the only criterion
            // given here.
            return new TemplateDAO().GetByKind("", kind);
        }
        public MaintenanceModuleVO GetMaintenanceModuleById(Guid id)
        {
            return new MaintenanceModuleDAO().GetMaintenanceModuleById(id);
        }

        public IList<ItemAttributeVO> GetAttributeBy(ItemAttributeVO.Kinds kind)
        {
            return new ItemAttributeDAO().GetAttributeBy(kind);
        }


        public IList<OnceOffCalculationSettingVO> GetOnceOffCalculation_AllowanceBy(string code)
        {
            return new OnceOffCalculationSettingDAO().GetOnceOffCalculation_AllowanceBy(code);
        }

        public IList<OnceOffCalculationSettingVO> GetOnceOffCalculation_DeductionBy(string code)
        {
            return new OnceOffCalculationSettingDAO().GetOnceOffCalculation_DeductionBy(code);
        }
        public IList<OnceOffCalculationSettingVO> GetOnceOffCalculation(string code, List<Guid> Ids)
        {
            return new OnceOffCalculationSettingDAO().GetOnceOffCalculation(code, Ids);
        }

        public VoucherPropertiesVO GetVoucherPropertyDefault(VoucherVO.VoucherKinds voucherKind)
        {

            VoucherPropertiesDAO voucherPropertiesDAO = new VoucherPropertiesDAO();

            // The first read may find no default property for the kind.
            VoucherPropertiesVO voucherProperty = voucherPropertiesDAO.GetVoucherPropertyDefault(voucherKind);
            if (voucherProperty == null)
            {
                // Creates the default opening-balance property and then reads again for the
                // requested kind. If that second read still finds nothing, null is returned.
                new VoucherPropertiesBE().createDefualtOpeningBalanceProperty();
                voucherProperty = voucherPropertiesDAO.GetVoucherPropertyDefault(voucherKind);

            }

            return voucherProperty;
        }

        /// <summary>
        /// Same DAO call as GetInvoiceByCode.
        /// </summary>
        public InvoiceVO GetByCode(string code, InvoicePropertiesVO invoiceProperty)
        {
            return new InvoiceDAO().GetInvoiceByCode(code, invoiceProperty);
        }

        public string SQLDatabaseBackUp(Connection connection, string selectedPath, string DataBaseName)
        {
            return new SQLHelper().SQLDatabaseBackUp(connection, selectedPath, DataBaseName);
        }


        public string RemoveToRecycle(OrderVO order)
        {
            return new OrderBE().RemoveToRecycle(order);
        }

        public OrderPropertiesVO GetOrderProperty(OrderVO.Kinds kind, OrderVO.OrderTypes type, bool isDefault, bool isTouchScreen)
        {
            // The business method takes the kind last, so the arguments are reordered here.
            return new OrderPropertiesBE().GetOrderProperty(type, isDefault, isTouchScreen, kind);
        }

        public AccountVO GetCustomerSupplierAccount(CustomerSupplierVO customerSupplier)
        {
            return new CustomerSupplierBE().GetCustomerSupplierAccoun(customerSupplier);
        }

        public MaintenanceRequestPropertyVO GetMaintenanceRequestPropertyBy(Guid id)
        {
            return new MaintenanceRequestPropertyDAO().GetMaintenanceRequestById(id);
        }

        public MaintenanceJobPropertyVO GetMaintenanceJobPropertyBy(Guid id)
        {
            return new MaintenanceJobPropertyDAO().GetMaintenanceJobById(id);
        }

        public MaintenanceContractPropertyVO GetMaintenanceContractPropertyBy(Guid id)
        {
            return new MaintenanceContractPropertyDAO().GetMaintenanceContractById(id);
        }

        public InvoiceSettingsVO GetInvoiceSettings()
        {
            return new InvoiceSettingsDAO().GetInvoiceSettings();
        }

        public CustomerSupplierSettingVO GetCustomerSupplierSetting()
        {
            CustomerSupplierSettingDAO customerSupplierSettingDAO = new CustomerSupplierSettingDAO();

            CustomerSupplierSettingVO customerSupplierSetting = customerSupplierSettingDAO.GetCustomerSupplierSetting();
            // When no setting is stored yet, one is created on first request.
            if (customerSupplierSetting == null)
            {
                customerSupplierSetting = new CustomerSupplierSettingVO();
                // The new object, holding whatever values its constructor sets, is persisted and
                // then read back. The caller receives the stored instance rather than the local
                // object.
                new CustomerSupplierSettingBE().Persist(customerSupplierSetting);
                customerSupplierSetting = customerSupplierSettingDAO.GetCustomerSupplierSetting();
            }

            return customerSupplierSetting;
        }
        /// <summary>
        /// When kind is not given, it defaults to StoreVO.Kinds.Store.
        /// </summary>
        public IList<StoreVO> GetStoreBy(Guid branchId, StoreVO.Kinds kind = StoreVO.Kinds.Store)
        {
            return new StoreDAO().GetByBranch(branchId, kind);
        }

        public IList<ClassificationVO> GetClassificationBy(string code, ClassificationVO.ClassificationTypes classificationType, AccountVO.NodeTypes nodeType)
        {
            return new ClassificationDAO().GetClassificationBy(code, classificationType, nodeType);
        }

        public IList<AttendanceYearVO> GetAttendanceYears(string code)
        {
            return new AttendanceYearDAO().GetAttendanceYears(code);
        }

        public AccountVO GetAccountById(Guid id)
        {
            return new AccountDAO().GetAccountById(id);
        }

        public IList<MaintenanceRequestVO> GetMaintenanceRequests(string text)
        {
            return new MaintenanceRequestDAO().GetMaintenanceRequestsBy_ForSelect(text);
        }

        public IList<MaintenanceStageVO> GetMaintenanceStages(string code)
        {
            MaintenanceStageDAO maintenanceStageDAO = new MaintenanceStageDAO();
            // Filters by the static current user from AppBaseEntity.UserCurrentStatic, not by a
            // user passed in, so a current user must be set before this is called.
            return maintenanceStageDAO.GetMaintenanceStageProperty(AppBaseEntity.UserCurrentStatic, code);
        }


        public IList<MaintenanceModuleVO> GetMaintenanceModule(string text, MaintenanceModuleVO.ModuleTypes moduleType, AccountVO.NodeTypes? nodeType = null)
        {
            // A null nodeType is passed through as null.
            return new MaintenanceModuleDAO().GetBy(text, moduleType, nodeType);
        }

        /// <summary>
        /// OwnRecordDefault reads the modules of every node type, as the DAO does without one.
        /// </summary>
        public IList<MaintenanceModuleVO> GetMaintenanceModule(string text, MaintenanceModuleVO.ModuleTypes moduleType, FDM.Maintenance.TreeListKindOptions option)
        {
            return new MaintenanceModuleDAO().GetBy(text, moduleType, null);
        }

        public decimal SalePricePercentageCalculate(ItemVO item, OrderVO order)
        {
            return new InvoiceBE().SalePricePercentageCalculate(item, order);
        }
        
        public IList<MaintenanceContractVO> GetMaintenanceContract(string text)
        {
            return new MaintenanceContractDAO().GetMaintenanceContracts(text);
        }

        public MaintenanceContractVO GetMaintenanceContractById(Guid id)
        {
            return new MaintenanceContractDAO().GetMaintenanceContractById(id);
        }

        public IList<MaintenanceContractPropertyVO> GetMaintenanceContractProperty(string text)
        {
            return new MaintenanceContractPropertyDAO().GetMaintenanceContractsBy(text);
        }

        public IList<MaintenanceRequestPropertyVO> GetMaintenanceRequestProperty(string text)
        {
            return new MaintenanceRequestPropertyDAO().GetMaintenanceRequestsBy(text);
        }


        public void RefreshEntity(EntityBase entity)
        {
            // Delegates to the static RepositoryBase; no DAO instance is created.
            RepositoryBase.RefreshEntity(entity);
        }

        public FinancialYearVO GetNewFinancialYear(FinancialYearVO.Kinds kind)
        {
            return new FinancialYearBE().GetNew(kind);
        }

        public IList<BranchVO> GetSubBranch()
        {
            return new BranchDAO().GetSubBranch();
        }

        public IList<FinancialYearVO> GetFinancialYearAll(FinancialYearVO.Kinds kind)
        {
            return new FinancialYearDAO().GetAll(kind);
        }

        public IList<UserFormTabVO> GetUserFormTab(string FormId, Guid userId)
        {
            return new UserBE().GetUserFormTab(FormId,userId);
        }
        public bool GetUserFormTabStatus(string FormId, Guid userId, string tabId)
        {
            // The fourth DAO argument is fixed to true.
            return new UserDAO().GetUserFormTabStatus(FormId, userId, tabId, true);
        }
        public UserVO GetUserById(Guid id)
        {
            return new UserDAO().GetUserById(id);
        }

        public CompanySettingVO getCompanySetting()
        {
            return new CompanySettingDAO().getCompanySetting();
        }

        public string GetBackgroundImagePath()
        {
            return new CompanySettingDAO().GetBackgroundImagePath();
        }

        public string Persist(CustomerSupplierVO customerSupplier)
        {

            // Clears the static repository session before every save made through this method.
            RepositoryBase.SessionClear();

            // Passes false as the business method's second argument and returns its string result
            // unchanged.
            return new CustomerSupplierBE().Persist(customerSupplier, false);
        }

        public IList<CustomerSupplierItemPricesVO> getCustomerSupplierItemPrices(CustomerSupplierVO customerSupplier)
        {
            return new CustomerSupplierDAO().CustomerSupplierItemPrices(customerSupplier);
        }

        public IList<CustomerSupplierRepresentativeVO> getCustSuppRepresentative(CustomerSupplierVO custSupp)
        {
            return new RepresentativeDAO().getCustSuppRepresentative(custSupp);
        }


        public IList<ContactVO> getContactListByCustomerSupplier(Guid customerSupplierId, string search)
        {
            return new ContactDAO().getContactListByCustomerSupplier(customerSupplierId, search);
        }

        public IList<ContactVO> getContactListByCustomerSupplier(string search)
        {
            return new ContactDAO().getContactListByCustomerSupplier(search);
        }

        public bool isCompanyTaxable()
        {
            return new TaxSettingDAO().isCompanyTaxable();
        }
        public CustomerSupplierVO GetCustomerSupplierBy(Guid id)
        {
            return new CustomerSupplierDAO().GetCustomerSupplierBy(id);
        }
        public Decimal ConvertPercentagetoNumber(string percentageText, decimal amount)
        {
            return new Calculations().ConvertPercentagetoNumber(percentageText, amount);
        }
        public Decimal GetOrginalAmount(decimal percentage, decimal totalAmount)
        {
            return new Calculations().GetOrginalAmount(percentage, totalAmount);
        }
        public Decimal ConvertNumberToPercentage(decimal number, decimal amount)
        {
            return new Calculations().ConvertNumberToPercentage(number, amount);
        }
        public AccountVO GetAccountByName(string accountName, AccountVO.NodeTypes node)
        {
            return new AccountDAO().GetAccountByName(accountName, node);
        }
        public VoucherVO GetVoucherBy(Guid id)
        {
            return new VoucherDAO().getById(id);
        }
        public VoucherVO GetVoucherBy(int code, Guid voucherPropertyId, bool readOnly = true)
        {
            return new VoucherDAO().GetVoucherByCode(code, voucherPropertyId, readOnly);
        }
        public InvoiceVO GetInvoiceById(Guid invoiceId)
        {
            return new InvoiceDAO().GetBy(invoiceId);
        }

        /// <summary>
        /// The invoice as opened from a maintenance contract or a lease: with no partner of its
        /// own it takes the contract's customer or the lease's tenant.
        /// </summary>
        public InvoiceVO GetInvoiceById(Guid invoiceId, MaintenanceContractVO maintenanceContract, LeaseVO lease = null)
        {
            InvoiceVO invoice = new InvoiceDAO().GetInvoiceById(invoiceId);
            // An invoice that already has a partner keeps it, and a missing invoice comes back as
            // null. When both a contract and a lease are given, the contract's customer is used.
            // Example: an invoice with no partner, contract customer C and lease tenant T ends up
            // with partner C.
            if (invoice != null && invoice.CustomerSupplier == null)
            {
                if (maintenanceContract != null)
                {
                    invoice.CustomerSupplier = maintenanceContract.Customer;
                }
                else if (lease != null)
                {
                    invoice.CustomerSupplier = lease.Tenant;
                }
            }
            return invoice;
        }
        public InvoiceVO GetByInvoiceId(Guid invoiceId)
        {
            return new InvoiceDAO().GetInvoiceById(invoiceId);
        }
        public VoucherSettingsVO GetVoucherSettings()
        {
            return new VoucherSettingsDAO().GetVoucherSettings();
        }
        public RealEstateSettingVO GetRealEstateSetting()
        {
            return new RealEstateSettingDAO().GetRealEstateSetting();
        }
        public decimal GetItemPrice(InvoiceVO invoice, ItemVO item, ItemAttributeVO secondaryUnit, bool isWholesalePrice)
        {
            return new InvoiceBE().GetItemPrice(invoice, item, secondaryUnit, isWholesalePrice);
        }
        public decimal GetItemPrice(OrderVO order, ItemVO item, ItemAttributeVO secondaryUnit, bool isWholesalePrice)
        {
            return new OrderBE().GetItemPrice(order, item, secondaryUnit, isWholesalePrice);
        }

        /// <summary>
        /// The retail price of the item on the order.
        /// </summary>
        public decimal GetItemPrice(OrderVO order, ItemVO item, ItemAttributeVO secondaryUnit)
        {
            return GetItemPrice(order, item, secondaryUnit, false);
        }
        public ItemVO GetItemBybarcodeFormat(string barCodeFormat)
        {
            return new ItemDAO().GetItemBybarcodeFormat(barCodeFormat);
        }
        public IList<ItemAttributeVO> GetItemAttribute(ItemAttributeVO.Kinds kind)
        {
            return new ItemAttributeDAO().GetByKind(kind);
        }
        public IList<RealEstateUnitVO> GetRealEstateUnit(string text)
        {
            return new RealEstateUnitDAO().GetRealEstateUnit(text);
        }
        public IList<NationalityVO> GetAllNationality(string code)
        {
            return new NationalityDAO().GetAllNationality(code);
        }

        public IList<UserVO> GetAllUsersForSearch()
        {
            // Static DAO call; no DAO instance is created.
            return UserDAO.GetAllUsersForSearch();
        }
        public UserVO GetUserBy(string username, string password)
        {
            return new UserBE().GetUserBy(username, password);
        }
        public AccountVO GetAccountByCode(string code, AccountVO.NodeTypes node)
        {
            return new AccountDAO().GetByCode(code, node);
        }
        public string SetObjectOnHold(Data.EntityBase entity)
        {
            // Marks the entity on hold through ObjectStateDAO. SetObjectRelease is its
            // counterpart, and both return the DAO's string as is.
            return new ObjectStateDAO().SetObjectOnHold(entity);
        }
        public string SetObjectRelease(Data.EntityBase entity)
        {
            return new ObjectStateDAO().SetObjectRelease(entity);
        }
        public byte[] ConvertImageToArray(Object image)
        {
            return new ImageHandlerBE().ConvertImageToArray(image);
        }
        public byte[] ImageToByteArray(System.Drawing.Image imageIn)
        {
            return new ImageHandlerBE().ImageToByteArray(imageIn);
        }
        public byte[] ConvertImageIcoToArray(Object image)
        {
            return new ImageHandlerBE().ConvertImageIcoToArray(image);
        }

        public IList<MenuVO> GetMenu(UserVO user)
        {
            // user must not be null, because UserType is read first.
            if (user.UserType == UserVO.UserTypes.Administrator)
            {
                // Administrators get the full menu from MenuDAO.GetMenuForLogin. Every other user
                // type gets only their own entries from UserMenuDAO.
                return new MenuDAO().GetMenuForLogin();

            }

            return new UserMenuDAO().GetMenu(user);
        }

        public BranchVO GetBranchByCode(string code)
        {
            return new BranchDAO().GetBranchByCode(code);
        }

        public BranchVO GetCompany()
        {
            BranchDAO branchDAO = new BranchDAO();

            BranchVO branch = branchDAO.GetMainBranch();
            // A database without a main branch gets one created here, and then the lookup runs
            // again.
            if (branch == null)
            {
                new BranchBE().CreateMainBranch();
                branch = branchDAO.GetMainBranch();
            }

            return branch;
        }

        public AccountVO GetAccountByCode(string code)
        {
            AccountDAO accountDAO = new AccountDAO();

            try
            {
                // Empty text maps to account code 0, and null text also converts to 0. Text such
                // as "1201" becomes 1201. Text that is not a number, such as "12a", or that is out
                // of the long range makes Convert.ToInt64 throw.
                long accountCode = code != "" ? Convert.ToInt64(code) : 0;
                return accountDAO.GetAccountByCode(accountCode);
            }
            catch (Exception)
            {
                // Any exception in the try block, whether from parsing or from the DAO lookup,
                // ends as a null result instead of propagating.
                return null;
            }

        }

        public IList<CurrencyVO> GetCurrencies(bool iSCacheable = true, bool isReadOnly = false)
        {

            return new CurrencyDAO().GetCurrencies();
        }

        public IList<CurrencyVO> GetCurrencyList()
        {
            return new CurrencyDAO().GetCurrencyList();
        }

        public IList<StoreVO> GetStoreAll(StoreVO.Kinds kind, string code)
        {
            StoreDAO storeDAO = new StoreDAO();

            // Makes the same DAO call as GetStoreListBy.
            return storeDAO.GetStoreListBy(kind, code);
        }

        /// <summary>
        /// Every store of the kind, whatever its code.
        /// </summary>
        public IList<StoreVO> GetStoreAll(StoreVO.Kinds kind)
        {
            return GetStoreAll(kind, "");
        }

        public StoreVO GetmainStore()
        {
            return new StoreDAO().GetmainStore();
        }

        public IList<CostCenterVO> GetCostCenterAll(CostCenterVO.ObjectKinds objectKind)
        {

            return new CostCenterDAO().GetCostCenterAll(objectKind);
        }

        public ItemVO GetItemByCode(string code)
        {
            return new ItemDAO().GetItemByCode(code);
        }

        /// <summary>
        /// Filters.Code takes the item only when its code is the text itself (the plain lookup
        /// also tries the number); the other filters take the plain lookup.
        /// </summary>
        public ItemVO GetItemByCode(string code, ItemVO.Filters filter)
        {
            ItemVO item = new ItemDAO().GetItemByCode(code);
            // The comparison is ordinal and case-sensitive. Example: if the lookup for "ab1"
            // returns an item coded "AB1", Filters.Code gives null, while any other filter returns
            // the item.
            if (item != null && filter == ItemVO.Filters.Code && item.Code != code)
            {
                return null;
            }
            return item;
        }

        public ItemVO GetItemById(Guid ItemId)
        {
            return new ItemBE().GetItemById(ItemId);
        }


        public IList<AccountVO> GetAllAccounts()
        {
            return new AccountDAO().GetAll();
        }
        public double FormulaCalculation(string formula, decimal total, bool isPercentage = false)
        {
            // The total comes in as decimal, but the result is returned as double.
            return new Calculations().FormulaCalculation(formula, total, isPercentage);
        }

        public ItemVO GetItemByUnitBarCode(string barCode)
        {
            return new ItemUnitDAO().GetByItemUnitBarCode(barCode);
        }

        public IList<ItemAttributeVO> GetItemUnits(ItemVO item)
        {
            return new ItemUnitDAO().GetItemUnits(item);
        }

        public IList<ItemUnitVO> GetItemUnitsByItem(ItemVO item)
        {
            return new ItemUnitDAO().GetUnits(item);
        }

        public ItemAttributeVO GetMainUnit(ItemVO item)
        {
            return new ItemUnitDAO().GetMainUnit(item);
        }

        public ItemAttributeVO GetUnitById(Guid id)
        {
            return new ItemUnitDAO().GetUnitById(id);
        }

        public ItemAttributeVO GetUnitBy(string itemCode,string unitCode) {
            // Looks up a unit by the item's code together with the unit's code.
            return new ItemUnitDAO().GetUnitBy(itemCode, unitCode);
        }

        public TaxVO GetDefaultTax(TaxVO.TaxKinds taxKind)
        {
            return new TaxDAO().GetDefaultTax( taxKind);
        }

        public IList<TaxVO> GetTaxsBy(TaxVO.TaxKinds taxKind)
        {
            // An empty text is passed as the first DAO argument, so the tax kind is the only
            // criterion given here.
            return new TaxDAO().GetTaxsBy("", taxKind);
        }

        public IList<RealEstateVO> GetRealEstate(RealEstateVO.NodeTypes main, string code)
        {
            return new RealEstateDAO().GetAll(main, code);
        }

        public IList<RealEstateVO> GetAllRealEstate(string code)
        {
            return new RealEstateDAO().GetBy(code, Guid.Empty);
        }

        public IList<RealEstateVO> GetAllForDropDownList(string code)
        {
            return new RealEstateDAO().GetAllForDropDownList(code, true);
        }

        public OrderVO getOrderByCode(string code, OrderPropertiesVO orderProperty)
        {
            return new OrderDAO().GetOrderBy(code, orderProperty);
        }

        public OrderVO getOrderByCode(string code,OrderVO.OrderTypes orderType, OrderVO.Kinds kind, OrderVO.Statuses Notstatus = OrderVO.Statuses.Completed)
        {
            // When not given, Notstatus defaults to OrderVO.Statuses.Completed and is passed to
            // the DAO as given.
            return new OrderDAO().getOrderByCode(code, orderType,kind,Notstatus);
        }

        public IEnumerable<OrderPropertiesVO> GetOrderProperties()
        {
            return new OrderPropertiesDAO().GetOrderProperties();
        }
        
    }
}
