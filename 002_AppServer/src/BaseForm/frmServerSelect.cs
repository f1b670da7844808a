/*
 * A search-and-pick dialog that lists one kind of record (accounts, customers, items, templates,
 * properties, HR and maintenance entries and more), lets the user narrow the list by typed text,
 * and hands the chosen record back through the shared AppHelper. A constructor stores the kind and
 * any context the query needs, then clears AppHelper.Obj. Load sizes the form, builds the grid
 * columns, fills the optional combo box and runs the first search. search switches on the static
 * _kind, asks AccountFDM for the matching list and binds it to the grid. SelectedItem then writes
 * one re-fetched record to AppHelper.Obj or, in multi-select mode, appends records to
 * AppHelper.ObjectList and the instance ObjectList before closing; Kind and MultiSelect are
 * static, so every instance shares them and the closing handler resets the multi-select flag.
 */
using AppServer.AppCode;
using Business.Settings;
using Business.Store;
using Data;
using Data.CommonMethods;
using Data.DAO.HR;
using Data.DAO.Maintenance;
using Data.DAO.Settings;
using Data.VO.Accounts.Cashup;
using Data.VO.Accounts.Representative;
using Data.VO.Commons.Reminder;
using Data.VO.HR;
using Data.VO.HR.HRCommon;
using Data.VO.Maintenance;
using Data.VO.RealEstate;
using Data.VO.Store.StockTransfer;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FDM;
using FDM.Accounts;
using FDM.Construction;
using FDM.FixedAsset;
using FDM.HR;
using FDM.Maintenance;
using FDM.RealEstate;
using FDM.Store;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WinControls;

namespace AppServer.BaseForm
{
    /// <summary>
    /// The form reads its kind and its multi-select mode from static fields. A caller therefore
    /// sets MultiSelect before the form loads, and reads the pick from AppHelper.Obj or
    /// AppHelper.ObjectList after it closes.
    /// </summary>
    public class frmServerSelect : AppFormBase
    {
        /// <summary>
        /// The list the form shows and the query search makes. An alias member below is equal to a
        /// list member, so a case label for that member also catches all of its aliases.
        /// Enum.ToString on a value that has aliases may print any of its names, so code should
        /// compare values, not names.
        /// </summary>
        public enum Kinds
        {
            /// <summary>
            /// Members without an explicit value are numbered from zero in declaration order, and
            /// the count runs on across these lines. Aliases name their target rather than a
            /// number, so they follow it if members are reordered; a numeric value kept anywhere
            /// else would not.
            /// </summary>
            AccountsMain, Accounts, AccountsMainSub, MaintenanceKindMain, MaintenanceElementMain, MaintenancePartMain, MaintenanceModelMain, MaintenanceDefectiveMain, MaintenanceKindSub, MaintenanceElementSub, MaintenancePartSub, MaintenanceModelSub, MaintenanceDefectiveSub, MaintenanceContractProperty, MaintenanceRequestProperty, MaintenanceRequest, MaintenanceStage, AccountAllocation, AccountsFinal, Currency, Customer, CustomerRoot, Bus, CustomerMain, Supplier, SupplierMain, Representative,
            /// <summary>
            /// The cost-center and project kinds differ only in the node type they pass. Users can
            /// also be answered from a list given to the constructor.
            /// </summary>
            CostCentersMain, ProjectMainAndSubs, ProjectSubs, CostCentersSub, CostCentersAll, Users,
            /// <summary>
            /// The note kinds read templates of one template kind under the parent chosen in the
            /// combo. Load fills that combo only for the four kinds it tests by name.
            /// </summary>
            PaymentVoucherNote, ReceiptVoucherNote, EntryVoucherNote, WhatsApp, SMSTemplate, TemplateMain, InvoicesNote, MaintenanceRequestNote, OrdersNote, AllVouchersNote, ContractConditionNote, AllNote, branch, StoreMain,
            GroupMain, ItemGroup, ItemClass, ItemColor, ItemSize, ItemUnit, Item, ItemRaw, Bank, PurchaseTax, SaleTax, PurchaseSaleTax, SalaryTax, PropertyTax, MenuPage, MenuGroup, Contact, MaintenanceContract,
            FixedAssetMain, FixedAssetSub, AmortizationMain,
            /// <summary>
            /// Most property kinds here share GetVoucherProperty, GetInvoicePropert or
            /// GetOrderPropert and differ only in the kind filter search applies afterwards or in
            /// the order kind and type they pass. TransferProperty has its own query.
            /// </summary>
            VoucherProperty, VoucherPropertyReceipt, VoucherPropertyPayment, VoucherPropertyEntry, InvoiceProperty, TransferProperty, InvoicePropertySale, InvoicePropertySaleOnly, InvoicePropertySaleOnly_Manufacturing, InvoicePropertyReturnSale, InvoicePropertyReturnPurchase, InvoicePropertyPurchase, InvoicePropertyPurchaseOnly_Manufacturing, InvoicePropertyPurchaseOnly, OrderProperty, OrderPropertySale, OrderPropertyPurchase, RequestPropertySale, RequestPropertyPurchase, RequestProperty,
            RealEstateMain, RealEstateSub, RealEstateSubWithKind, RealEstateUnitType, RealEstateUnitSub,
            Nationality,
            /// <summary>
            /// The three employee kinds call the same GetEmployee query and differ only in its two
            /// trailing flags.
            /// </summary>
            HRDictionary, Employee, EmployeeActive, EmployeeInVacation, DocumentMain, ItemSerialNumber,
            ReminderEntities,
            AttendanceYear,
            /// <summary>
            /// The Classification_ kinds and LeaseUnits_Sub query with an empty string, so typed
            /// text does not narrow them; only the grid's auto filter row does.
            /// </summary>
            PropertyAll, Property_Invoice_Voucher, Classification_Customer_Main, Classification_Supplier_Main, Classification_Supplier_Sub, Classification_Employees_Main, Classification_LeaseUnit_Main, Classification_UnitFeature_Main, Classification_Brand_Main, Classification_Brand_Sup, LeaseUnits_Sub, Classification_Representative_Main
            , Vacation , VacationOrder , VacationRequest ,OnceOffCalculation_Allowance , OnceOffCalculation_Deduction , OnceOffCalculation_EndOfService , OnceOffCalculation, FieldNames, CashUpProperty,Discount
            // Every property (invoice, voucher, order ...) that a menu entry can open.
            , ListProperties
            // Customers and suppliers in one list; the parents of menu entries (pages and groups).
            , CustomerSupplier, Form_MaintainMenu
            // The screens' other names for the lists above, sharing their values.
            , Account = Accounts, Account_Get = Accounts, AccountData_SELECT = Accounts, AccountReferance = Accounts, AccountSelect = Accounts, ByAccountId = Accounts
            , AccountLikeSelect = Customer, AccountSelectForSupplier = Supplier, AccountAllocatorSelect = AccountAllocation, MainAccount = AccountsMain
            , AccountsList = AccountsMainSub, TreeRoot = AccountsMainSub, CostCenterList = AccountsMainSub
            , Branch = branch, BRANCH = branch, BranchAll = branch, BranchHome = branch, BranchSelect = branch
            , CostCenter = CostCentersSub, COST_CENTER = CostCentersSub, ProjectSelect = ProjectSubs
            , CUSTOMER = CustomerSupplier, CustomerSupplierSelect = CustomerSupplier, customerSupplier_Get = CustomerRoot
            , Provider = Supplier, MaintenanceCompany = Supplier, HouseMaintenanceCompanySelect = Supplier
            , SelectRepresentative = Representative, HouseRepresentativeSelect = Representative
            , User = Users, user_Get = Users, FollowupUsers = Users
            , Banks = Bank, Country = Nationality, DiscountDLG = Discount, SchoolBus = Bus
            , FixedAsset = FixedAssetMain, Amortization = AmortizationMain
            , Form_MaintainGroupWithoutPage = MenuGroup, Form_InvoiceProperties = ListProperties
            , Template = InvoicesNote, TemplateReference = InvoicesNote, Condition = ContractConditionNote
            , Item2 = ItemRaw, ItemLookUp = Item, ItemsAll = Item, ItemForMaintenanceRequest = Item, ItemAttribute = ItemSize, Color = ItemColor, Size = ItemSize
            , ItemBrand = Classification_Brand_Sup, itemGroup = ItemGroup, storeGroup = StoreMain
            , TaxPurchase_Get = PurchaseTax, TaxSales_Get = SaleTax, Taxes = PropertyTax
            , VoucherPropertyPayment_Get = VoucherPropertyPayment, VoucherPropertyReceived_Get = VoucherPropertyReceipt
            , invoiceSalesReturnProperty_GET = InvoicePropertyReturnSale, InvoicePurchaseReturnProperty_Get = InvoicePropertyReturnPurchase, StockTransferSTBProperty_Get = TransferProperty
            , StoreInvoicePropertiesSale = InvoicePropertySaleOnly, SchoolInvoicePropertySale = InvoicePropertySaleOnly, StoreInvoicePropertiesPurchase = InvoicePropertyPurchaseOnly
            , SaleInvoiceProperties = InvoicePropertySaleOnly_Manufacturing, PurchaseInvoiceProperties = InvoicePropertyPurchaseOnly_Manufacturing
            , ReminderEntity = ReminderEntities, ServerSelect = HRDictionary, OneOffCalculationSettings = HRDictionary
            , RealEstate = RealEstateSub, RealEstate_Template = RealEstateUnitType, Classification = LeaseUnits_Sub
            , RealEstateUnit = RealEstateUnitSub, RealEstateUnitSelect = RealEstateUnitSub
            // Maintenance catalogues: Group is the element tree, the others follow
            // MaintenanceModuleVO.ModuleTypes (Type = kind, Piece = part, Section = defective).
            , Group = MaintenanceElementMain, MaintenanceElement = MaintenanceElementSub, MaintenanceElementSelect = MaintenanceElementSub
            , MaintenanceModel = MaintenanceModelSub, MaintenanceModelSelect = MaintenanceModelSub, Unit = MaintenanceModelSub
            , MaintenanceType = MaintenanceKindSub, Type = MaintenanceKindSub, MaintenanceModule = MaintenanceKindSub
            , MaintenancePiece = MaintenancePartSub, Piece = MaintenancePartSub
            , Section = MaintenanceDefectiveSub, Subitem = MaintenanceDefectiveSub
            , MaintenanceRequestPropertiesSelect = MaintenanceRequestProperty
        }
        /// <summary>
        /// Shared by every instance. Each constructor overwrites it, and while the form is open the
        /// combo handler can switch it among Accounts, Customer and Supplier.
        /// </summary>
        static Kinds _kind;
        public enum WhatShow
        {
            None, Customer, Supplier, CustomerSupplier, CustomerSupplierAccount, Account
        }
        /// <summary>
        /// Shared by every instance. When true, createGrid turns on checkbox selection and
        /// SelectedItem collects into lists instead of setting AppHelper.Obj. The closing handler
        /// sets it back to false, so each multi-select use must set it again before the form loads.
        /// </summary>
        static bool _multiSelect;
        /// <summary>
        /// Price window for the focused item. It is created on first need in
        /// gvSelect_FocusedRowChanged, and hidden and dropped when the form closes.
        /// </summary>
        Store.frmItemPrices frmItemPrices;
        /// <summary>
        /// Created only in createGrid, and only for the Item kind. For other kinds it stays null,
        /// which gvSelect_FocusedRowChanged checks before reading its settings.
        /// </summary>
        Data.DAO.Settings.ItemSettingDAO _itemSettingDAO;
        /// <summary>
        /// The last account list that the account kinds of search bound to the grid.
        /// </summary>
        IList<Data.VO.Accounts.AccountVO> _accounts = new List<Data.VO.Accounts.AccountVO>();
        private FDM.Accounts.AccountFDM _fdm = new FDM.Accounts.AccountFDM();
        /// <summary>
        /// Instance copy of the multi-select picks, added to in step with AppHelper.ObjectList.
        /// This form never clears it, so picks from repeated selections on one form pile up in it.
        /// </summary>
        public IList<object> ObjectList = new List<object>();
        /// <summary>
        /// Id list passed to the AccountsMain, ItemUnit, ItemSerialNumber and OnceOffCalculation
        /// queries. The first search runs inside Load, so the caller must fill it before showing
        /// the form for it to shape the first list.
        /// </summary>
        public List<Guid> Ids = new List<Guid>();
        /// <summary>
        /// When set, the grid is bound to these strings and createGrid hides the Code and Name
        /// columns.
        /// </summary>
        string[] _fieldNames;
        /// <summary>
        /// Filter and group lists passed unchanged to GetItemsByCode by the Item kind. The main
        /// constructor defaults them to the enum default and to null.
        /// </summary>
        Data.VO.Store.ItemVO.Filters _filter;
        IList<Data.VO.Store.InvoiceItemGroupVO> _invoiceItemGroups;
        IList<Data.VO.Store.OrderItemGroupVO> _orderItemGroups;
        /// <summary>
        /// When not null, the Users kind shows this list as given and ignores the search text.
        /// </summary>
        IList<Data.UserVO> _seenUsers;
        /// <summary>
        /// Key for the VacationOrder and VacationRequest queries, which ignore the search text. It
        /// stays Guid.Empty unless a constructor sets it.
        /// </summary>
        Guid _objectId = Guid.Empty;
        /// <summary>
        /// Optional setting type that the HRDictionary kind forwards to GetHRDictionary, together
        /// with _entityKind, nodeType and _addFormulaQuantity.
        /// </summary>
        System.Nullable<Data.VO.HR.HRCommon.OnceOffCalculationSettingVO.Types> _type;
        /// <summary>
        /// Public. It is passed to the Customer, Supplier and CustomerSupplier queries and is null
        /// unless the caller sets it before the form loads.
        /// </summary>
        public Data.VO.Accounts.AccountVO account;
        /// <summary>
        /// Public. It is passed to the CustomerMain, SupplierMain and ItemSerialNumber queries.
        /// </summary>
        public Guid itemId;
        Kinds realEstateSubWithKind;
        /// <summary>
        /// RealEstateSubWithKind keeps only rows whose Kind equals this value.
        /// </summary>
        System.Nullable<Data.VO.RealEstate.RealEstateVO.Kinds> realEstateKind;
        /// <summary>
        /// Stored by the HR constructor. search reads the static _kind instead, which that
        /// constructor sets to the same value.
        /// </summary>
        Kinds hRDictionary;
        Data.VO.HR.HRDictionaryVO.EntityKinds _entityKind;
        Data.VO.Accounts.AccountVO.NodeTypes nodeType;
        bool _addFormulaQuantity;

        /// <summary>
        /// Static accessor over _kind. Reading it after the form closes gives the kind last in use,
        /// which the combo may have switched to Customer or Supplier.
        /// </summary>
        public static Kinds Kind
        {
            get { return _kind; }
            set { _kind = value; }
        }

        /// <summary>
        /// Static accessor over _multiSelect. Set it to true before the form loads, because
        /// createGrid and Load read it at that point.
        /// </summary>
        public static bool MultiSelect
        {
            get { return _multiSelect; }
            set { _multiSelect = value; }
        }

        /// <summary>
        /// Main constructor. Every constructor stores its context, sets the static _kind and clears
        /// AppHelper.Obj, so a caller finds Obj null if the user closes without choosing.
        /// </summary>
        public frmServerSelect(Kinds kind, Guid objectId = new Guid(), Data.VO.Store.ItemVO.Filters filter = default(Data.VO.Store.ItemVO.Filters), IList<Data.VO.Store.InvoiceItemGroupVO> invoiceItemGroups = null, IList<Data.VO.Store.OrderItemGroupVO> orderItemGroups = null)
        {
            InitializeComponent();
            _kind = kind;
            _objectId = objectId;
            AppCode.AppHelper.Obj = null;
            _filter = filter;
            _invoiceItemGroups = invoiceItemGroups;
            _orderItemGroups = orderItemGroups;
        }

        /// <summary>
        /// For user lists the caller already holds. _objectId, the item filters and the HR settings
        /// keep their defaults.
        /// </summary>
        public frmServerSelect(Kinds kind, IList<Data.UserVO> seenUsers)
        {
            InitializeComponent();
            _kind = kind;
            _seenUsers = seenUsers;
            AppCode.AppHelper.Obj = null;
        }

        /// <summary>
        /// Pairs a kind with a plain string list; createGrid hides Code and Name for it.
        /// </summary>
        public frmServerSelect(Kinds kind, string[] fieldNames)
        {
            InitializeComponent();
            _kind = kind;
            _fieldNames = fieldNames;
            // Bound before Load runs. The FieldNames branch of search binds the same array again.
            gcSelect.DataSource = _fieldNames;
            AppCode.AppHelper.Obj = null;
        }
        /// <summary>
        /// The fields are set before InitializeComponent, which does not read them. _kind takes the
        /// kind passed in, and search reads realEstateKind only for RealEstateSubWithKind.
        /// </summary>
        public frmServerSelect(Kinds realEstateSubWithKind, RealEstateVO.Kinds? realEstateKind)
        {
            this.realEstateSubWithKind = realEstateSubWithKind;
            this.realEstateKind = realEstateKind;

            InitializeComponent();
            _kind = realEstateSubWithKind;

            AppCode.AppHelper.Obj = null;
        }
        /// <summary>
        /// For HR dictionary lists. The entity kind, node type, formula flag and optional type are
        /// read only by the HRDictionary branch of search.
        /// </summary>
        public frmServerSelect(Kinds hRDictionary, HRDictionaryVO.EntityKinds _entityKind, Data.VO.Accounts.AccountVO.NodeTypes nodeType = Data.VO.Accounts.AccountVO.NodeTypes.None,bool addFormulaQuantity = false , OnceOffCalculationSettingVO.Types? type = null)
        {
            this.hRDictionary = hRDictionary;
            this._entityKind = _entityKind;
            this.nodeType = nodeType;
            this._addFormulaQuantity = addFormulaQuantity;
            this._type = type;
            InitializeComponent();
            _kind = hRDictionary;

            AppCode.AppHelper.Obj = null;
        }
        /// <summary>
        /// The order of steps matters: setLayout sets the width that createGrid uses for the Name
        /// column, and the columns must exist before anything is bound. With or without a prefill
        /// code, search runs once during load, and search then clears the code so it serves only
        /// this opening.
        /// </summary>
        private void frmSelect_Load(object sender, EventArgs e)
        {
            try
            {
                setLayout();
                createGrid();
                if (!string.IsNullOrEmpty(AppCode.AppHelper.Code))
                {
                    // Setting the text raises TextChanged, whose handler runs search. The else
                    // branch runs search directly when there is no code.
                    tbSearch.Text = AppCode.AppHelper.Code;
                }
                else
                {
                    search();
                }
                // Account-like kinds get a combo to switch among accounts, customers and
                // suppliers. Aliases such as Account or Provider pass this test too, since they
                // share the values.
                if (_kind == Kinds.Accounts || _kind == Kinds.Customer || _kind == Kinds.Supplier)
                {
                    // The order of this array matters, because SelectedItem moves the combo to
                    // indexes 1 and 2 and relies on Customer and Supplier being there.
                    winComboBox1.ItemsDataSource = WinControls.EnumHelper.ToBindingList(new Data.VO.Accounts.AccountVO.AccountSelectKinds[] {Data.VO.Accounts.AccountVO.AccountSelectKinds.Accounts,Data.VO.Accounts.AccountVO.AccountSelectKinds.Customer,Data.VO.Accounts.AccountVO.AccountSelectKinds.Supplier});
                    switch (_kind)
                    {
                        case Kinds.Accounts:
                            // The selection is set while no handler is attached, so it does not
                            // trigger a second search.
                            winComboBox1.SelectedValue = Data.VO.Accounts.AccountVO.AccountSelectKinds.Accounts;
                            break;
                        case Kinds.Customer:
                            winComboBox1.SelectedValue = Data.VO.Accounts.AccountVO.AccountSelectKinds.Customer;
                            break;
                        case Kinds.Supplier:
                            winComboBox1.SelectedValue = Data.VO.Accounts.AccountVO.AccountSelectKinds.Supplier;
                            break;
                        default:
                            break;
                    }
                    winComboBox1.Visible = true;
                    if (Data.AppBaseEntity.RightToLeft)
                    
                        winComboBox1.RightToLeft = RightToLeft.Yes;
                    

                    // The handler is attached only here, so only the account kinds search again
                    // when the combo changes. The store and template combos below take effect on
                    // the next text change or Search click.
                    winComboBox1.SelectedIndexChanged += winComboBox1_SelectedIndexChanged;
                    // These three kinds return here, so they reset AppHelper.ObjectList
                    // themselves before returning.
                    if (_multiSelect)
                    {
                        AppCode.AppHelper.ObjectList = new List<object>();
                    }
                    // Returning skips the shared reset at the end of the try block, which is why
                    // these kinds reset the list just above.
                    return;
                }
                else if (_kind == Kinds.Item)
                {
                    // Store groups fill the combo for items, with an empty StoreVO put first as a
                    // no-store choice. The first search has already run with nothing selected, so
                    // the opening item list uses Guid.Empty as its store.
                    IList<Data.VO.Store.StoreVO> stores = _fdm.GetStoreBy("", Data.VO.Store.StoreVO.Kinds.Group, Data.VO.Store.StoreVO.NodeTypes.SubAccount);
                    stores.Insert(0, new Data.VO.Store.StoreVO());
                    winComboBox1.ItemsDataSource = stores;
                    winComboBox1.DisplayMember = "Name";
                    winComboBox1.ValueMember = "Id";
                    winComboBox1.Visible = true;
                }
                else if (_kind == Kinds.ContractConditionNote || _kind == Kinds.OrdersNote || _kind == Kinds.MaintenanceRequestNote || _kind == Kinds.MaintenanceRequestNote || _kind == Kinds.InvoicesNote )
                {
                    // Template parents, with an empty TemplateVO first so the user can choose
                    // none. getParentId then reads the Id of the chosen entry.
                    IList<Data.VO.Commons.TemplateVO> templates = _fdm.GetTemplateBy(string.Empty, Data.VO.Accounts.AccountVO.NodeTypes.Account);
                    templates.Insert(0, new Data.VO.Commons.TemplateVO());
                    winComboBox1.ItemsDataSource = templates;
                    winComboBox1.DisplayMember = "Name";
                    winComboBox1.ValueMember = "Id";
                    winComboBox1.Visible = true;
                    // Writing the static flag also turns on list collection in SelectedItem and
                    // the list reset just below.
                    _multiSelect = true;
                    setMultiSelect();
                }
                // A fresh list on each opening keeps picks from an earlier form out of this one.
                if (_multiSelect)
                {
                    AppCode.AppHelper.ObjectList = new List<object>();
                }
            }
            catch (Exception ex)
            {
                // A failure during load is shown, and the form stays open with whatever was built
                // before the error.
                AppCode.AppHelper.ShowException(this, ex);
            }
        }
        /// <summary>
        /// Sizes the form from the screen it is on. Height is the screen height less a tenth
        /// (integer division) and width is half the screen width, so a 1920 × 1080 screen gives 960
        /// × 972. The form is then moved to the screen's top-left corner.
        /// </summary>
        private void setLayout()
        {
            this.Height = System.Windows.Forms.Screen.FromControl(this).Bounds.Height - System.Windows.Forms.Screen.FromControl(this).Bounds.Height / 10;
            this.Width = System.Windows.Forms.Screen.FromControl(this).Bounds.Width / 2;
            this.Left = 0;
            this.Top = 0;
            tbSearch.Focus();
            // The vertical scroll bar is shown even for short lists.
            this.gvSelect.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;

        }
        /// <summary>
        /// Switches the grid to checkbox row selection, with a select-all box in the column header.
        /// GetSelectedRows in SelectedItem then returns the checked rows.
        /// </summary>
        void setMultiSelect()
        {
            gvSelect.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
            gvSelect.OptionsSelection.MultiSelect = true;
            gvSelect.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
        }
        /// <summary>
        /// Builds the columns by hand: Code, Name and Parent.Name for every kind, two more for
        /// items, then captions by text direction. Columns bind by property name, so a list whose
        /// rows lack a property shows that column empty.
        /// </summary>
        void createGrid()
        {


            // One variable is reused; each column is fully set up and added before the next is
            // created.
            DevExpress.XtraGrid.Columns.GridColumn c = new DevExpress.XtraGrid.Columns.GridColumn();
            c.VisibleIndex = 0;
            c.Name = "Code";
            c.FieldName = "Code";
            gvSelect.Columns.Add(c);

            c = new DevExpress.XtraGrid.Columns.GridColumn();
            c.VisibleIndex = 1;
            c.Name = "Name";
            c.FieldName = "Name";
            // The Name column takes 70% of the form width set by setLayout; at 960 pixels that is
            // 672.
            c.Width = Convert.ToInt32(this.Width * .7);
            gvSelect.Columns.Add(c);


            // Parent.Name binds to the Name of each row's Parent, and rows with a null Parent show
            // it blank.
            c = new DevExpress.XtraGrid.Columns.GridColumn();
            c.VisibleIndex = 1;
            c.Name = "Parent.Name";
            c.FieldName = "Parent.Name";
            // Shown for every kind when the customer-supplier setting asks for it, not only for
            // customer lists.
            c.Visible = _fdm.GetCustomerSupplierSetting().ShowParent;
            c.Caption = HelperName.Parent;
            c.AddDisplayFormat_HideZeroShowNegative();
            gvSelect.Columns.Add(c);

            // Items also get sale price and balance columns, each shown only when the item
            // settings allow. The DAO kept here is read again when the focused row changes.
            if (_kind == Kinds.Item)
            {
                _itemSettingDAO = new ItemSettingDAO();

                c = new DevExpress.XtraGrid.Columns.GridColumn();
                c.VisibleIndex = 1;
                c.Name = "SalePrice";
                c.FieldName = "SalePrice";
                c.Visible = _itemSettingDAO.ShowSalePrice();
                c.Caption = HelperName.SalePrice;
                gvSelect.Columns.Add(c);

                c = new DevExpress.XtraGrid.Columns.GridColumn();
                c.VisibleIndex = 1;
                c.Name = "TotalBalance";
                c.FieldName = "TotalBalance";
                c.Visible = _itemSettingDAO.ShowItemBalance();
                c.Caption = HelperName.BalanceName;
                c.AddDisplayFormat_HideZeroShowNegative();
                gvSelect.Columns.Add(c);
            }


            // Captions follow AppHelper.RightToLeft, using the right-to-left texts when it is set.
            if (!AppCode.AppHelper.RightToLeft)
            {
                gvSelect.Columns["Code"].Caption = "Code";
                gvSelect.Columns["Name"].Caption = "Name";
            }
            else
            {
                gvSelect.Columns["Code"].Caption = "كود";
                gvSelect.Columns["Name"].Caption = "الاسم";
            }
            // Rows are read-only, and the auto filter row filters only the rows that search has
            // already fetched.
            gvSelect.OptionsBehavior.Editable = false;
            gvSelect.OptionsView.ShowAutoFilterRow = true;
            // Checkbox mode is set here only if MultiSelect was set before the form loaded. The
            // template-note kinds turn it on later in Load.
            if (_multiSelect)
            {
                setMultiSelect();
            }
            // A list of plain strings has no Code or Name, so those columns are hidden.
            if (_fieldNames != null)
            {
                gvSelect.Columns["Code"].Visible = false;
                gvSelect.Columns["Name"].Visible = false;
            }
        }

        private void wbSearch_Click(object sender, EventArgs e)
        {
            search();
        }

        /// <summary>
        /// Reads the parent template chosen in the combo. It returns Guid.Empty when nothing is
        /// selected, as for the note kinds whose combo is never filled, and the cast requires the
        /// combo's value member to be a Guid.
        /// </summary>
        private Guid getParentId()
        {
            Guid parentId = Guid.Empty;
            if (winComboBox1.SelectedValue != null)
                parentId = (Guid)winComboBox1.SelectedValue;
            return parentId;
        }
        /// <summary>
        /// Runs the query for the current _kind with the search box text and binds the result to
        /// the grid. There is no default branch, so a kind without a case leaves the previous data
        /// in place. Aliases reach their target's case because they share its value.
        /// </summary>
        void search()
        {
            switch (_kind)
            {
                case Kinds.AccountsMain:
                    // Main accounts, queried with the Ids list as well as the text.
                    _accounts = _fdm.GetByExcept(Data.VO.Accounts.AccountVO.NodeTypes.MainAccount, tbSearch.Text, Ids);
                    gcSelect.DataSource = _accounts;
                    break;
                case Kinds.Accounts:
                    _accounts = _fdm.GetBy(Data.VO.Accounts.AccountVO.NodeTypes.SubAccount, tbSearch.Text);
                    // The sort compares codes as trimmed strings, not as numbers, so "10" comes
                    // before "2".
                    _accounts = _accounts.OrderBy(o => o.Code.ToString().Trim()).ToList();
                    gcSelect.DataSource = _accounts;
                    break;
                case Kinds.AccountsMainSub:
                    // Main and sub accounts together, sorted by code the same way.
                    _accounts = _fdm.GetAccountListBy(tbSearch.Text);
                    _accounts = _accounts.OrderBy(o => o.Code.ToString().Trim()).ToList();
                    gcSelect.DataSource = _accounts;
                    break;
                case Kinds.AccountAllocation:
                    // Allocation accounts matching the text.
                    _accounts = _fdm.GetAccountAllocationBy(tbSearch.Text);
                    gcSelect.DataSource = _accounts;
                    break;
                case Kinds.AccountsFinal:
                    // Final accounts ignore the search text.
                    IList<Data.VO.Accounts.AccountFinalVO> accountFinals = _fdm.GetAccountFinal();
                    gcSelect.DataSource = accountFinals;
                    break;
                case Kinds.Currency:
                    IList<Data.VO.Accounts.CurrencyVO> currencies = _fdm.GetCurrencies(tbSearch.Text);
                    gcSelect.DataSource = currencies;
                    break;
                case Kinds.Bus:
                    IList<Data.VO.School.BusVO> buses = _fdm.GetBusBy(tbSearch.Text);
                    gcSelect.DataSource = buses;
                    break;
                case Kinds.Customer:
                    // Customers at account level, with the public account field passed along.
                    IList<Data.VO.Accounts.CustomerSupplierVO> customres = _fdm.GetCustomerSupplier(tbSearch.Text, Data.VO.Accounts.CustomerSupplierVO.Kinds.Customer, Data.VO.Accounts.CustomerSupplierVO.NodeTypes.Account, account, true);
                    gcSelect.DataSource = customres;
                    break;
                case Kinds.CustomerSupplier:
                    // Customers first, then suppliers, each the way the two cases above list them.
                    List<Data.VO.Accounts.CustomerSupplierVO> customerSuppliers = _fdm.GetCustomerSupplier(tbSearch.Text, Data.VO.Accounts.CustomerSupplierVO.Kinds.Customer, Data.VO.Accounts.CustomerSupplierVO.NodeTypes.Account, account, true).ToList();
                    customerSuppliers.AddRange(_fdm.GetCustomerSupplier(tbSearch.Text, Data.VO.Accounts.CustomerSupplierVO.Kinds.Supplier, Data.VO.Accounts.CustomerSupplierVO.NodeTypes.Account, account, true));
                    gcSelect.DataSource = customerSuppliers;
                    break;
                case Kinds.CustomerRoot:
                    // Customer nodes at sub-account level, kept only where Parent is null, so only
                    // entries at the top of the tree remain.
                    IList<Data.VO.Accounts.CustomerSupplierVO> customresRoots = _fdm.GetCustomerSupplier(tbSearch.Text, Data.VO.Accounts.CustomerSupplierVO.Kinds.Customer, Data.VO.Accounts.CustomerSupplierVO.NodeTypes.SubAccount);
                    customresRoots = customresRoots.Where(o => o.Parent == null).ToList();

                    gcSelect.DataSource = customresRoots;
                    break;
                case Kinds.CustomerMain:
                    // Customer nodes at sub-account level, queried with itemId.
                    IList<Data.VO.Accounts.CustomerSupplierVO> customreMains = _fdm.GetCustomerSuppliersBy(tbSearch.Text, Data.VO.Accounts.CustomerSupplierVO.Kinds.Customer, Data.VO.Accounts.CustomerSupplierVO.NodeTypes.SubAccount, itemId);
                    gcSelect.DataSource = customreMains;
                    break;
                case Kinds.FieldNames:
                    gcSelect.DataSource = _fieldNames;
                    break;
                case Kinds.SupplierMain:
                    IList<Data.VO.Accounts.CustomerSupplierVO> supplierMains = _fdm.GetCustomerSuppliersBy(tbSearch.Text, Data.VO.Accounts.CustomerSupplierVO.Kinds.Supplier, Data.VO.Accounts.CustomerSupplierVO.NodeTypes.SubAccount, itemId);
                    gcSelect.DataSource = supplierMains;
                    break;
                case Kinds.Representative:
                    // Representatives at sub-account level; the last argument is passed as null.
                    IList<RepresentativeVO> representers = _fdm.GetRepresentatives(tbSearch.Text, Data.VO.Accounts.AccountVO.NodeTypes.SubAccount, null);
                    gcSelect.DataSource = representers;
                    break;
                case Kinds.Supplier:
                    IList<Data.VO.Accounts.CustomerSupplierVO> suppliers = _fdm.GetCustomerSupplier(tbSearch.Text, Data.VO.Accounts.CustomerSupplierVO.Kinds.Supplier, Data.VO.Accounts.CustomerSupplierVO.NodeTypes.Account, account, true);
                    gcSelect.DataSource = suppliers;
                    break;
                case Kinds.CostCentersMain:
                    IList<Data.VO.Accounts.CostCenterVO> costCenterMains = _fdm.GetCostCenters(tbSearch.Text, Data.VO.Accounts.CostCenterVO.NodeTypes.Main, Data.VO.Accounts.CostCenterVO.ObjectKinds.Normal);
                    gcSelect.DataSource = costCenterMains;
                    break;
                case Kinds.CostCentersSub:
                    IList<Data.VO.Accounts.CostCenterVO> costCenterSubs = _fdm.GetCostCenters(tbSearch.Text, Data.VO.Accounts.CostCenterVO.NodeTypes.Sub, Data.VO.Accounts.CostCenterVO.ObjectKinds.Normal);
                    gcSelect.DataSource = costCenterSubs;
                    break;
                case Kinds.CostCentersAll:
                    IList<Data.VO.Accounts.CostCenterVO> costCenterAlls = _fdm.GetCostCenters(tbSearch.Text);
                    gcSelect.DataSource = costCenterAlls;
                    break;
                case Kinds.ProjectMainAndSubs:
                    IList<Data.VO.Construction.ProjectVO> projectMainAndSubs = _fdm.GetProjects(tbSearch.Text);
                    gcSelect.DataSource = projectMainAndSubs;
                    break;
                case Kinds.ProjectSubs:
                    IList<Data.VO.Construction.ProjectVO> projectSubs = _fdm.GetProjects(tbSearch.Text, Data.VO.Construction.ProjectVO.NodeTypes.Sub);
                    gcSelect.DataSource = projectSubs;
                    break;
                case Kinds.Users:
                    IList<Data.UserVO> users = null;
                    // A list handed to the constructor is used in place of the server query, and
                    // the search text is then not applied.
                    if (_seenUsers != null)
                        users = _seenUsers;
                    else
                        users = _fdm.GetUsers(tbSearch.Text);
                    gcSelect.DataSource = users;
                    break;
                case Kinds.ReceiptVoucherNote:
                    // Each note kind passes the template parent chosen in the combo (Guid.Empty if
                    // none), the text and its own template kind.
                    IList<Data.VO.Commons.TemplateVO> receiptVoucherNotes = _fdm.GetTemplateBy(getParentId(), tbSearch.Text, Data.VO.Commons.TemplateVO.Kinds.ReceiptVoucher);
                    gcSelect.DataSource = receiptVoucherNotes;
                    break;
                case Kinds.PaymentVoucherNote:
                    IList<Data.VO.Commons.TemplateVO> paymentVoucherNotes = _fdm.GetTemplateBy(getParentId(), tbSearch.Text, Data.VO.Commons.TemplateVO.Kinds.PaymentVoucher);
                    gcSelect.DataSource = paymentVoucherNotes;
                    break;
                case Kinds.EntryVoucherNote:
                    IList<Data.VO.Commons.TemplateVO> entryVoucherNotes = _fdm.GetTemplateBy(getParentId(), tbSearch.Text, Data.VO.Commons.TemplateVO.Kinds.Voucher);
                    gcSelect.DataSource = entryVoucherNotes;
                    break;
                case Kinds.WhatsApp:
                    IList<Data.VO.Commons.TemplateVO> whatstApp = _fdm.GetTemplateBy(getParentId(), tbSearch.Text, Data.VO.Commons.TemplateVO.Kinds.WhatsApp);
                    gcSelect.DataSource = whatstApp;
                    break;
                case Kinds.SMSTemplate:
                    IList<Data.VO.Commons.TemplateVO> smsTemplate = _fdm.GetTemplateBy(getParentId(), tbSearch.Text, Data.VO.Commons.TemplateVO.Kinds.SMS);
                    gcSelect.DataSource = smsTemplate;
                    break;
                case Kinds.TemplateMain:
                    // The same query that fills the template combo in Load, listing template
                    // parents.
                    IList<Data.VO.Commons.TemplateVO> templates = _fdm.GetTemplateBy(tbSearch.Text, Data.VO.Accounts.AccountVO.NodeTypes.Account);
                    gcSelect.DataSource = templates;
                    break;
                case Kinds.InvoicesNote:
                    IList<Data.VO.Commons.TemplateVO> invoiceNotes = _fdm.GetTemplateBy(getParentId(), tbSearch.Text, Data.VO.Commons.TemplateVO.Kinds.Invoice);
                    gcSelect.DataSource = invoiceNotes;
                    break;
                case Kinds.MaintenanceRequestNote:
                    IList<Data.VO.Commons.TemplateVO> MaintenanceRequestNote = _fdm.GetTemplateBy(getParentId(), tbSearch.Text, Data.VO.Commons.TemplateVO.Kinds.MaintenanceRequest);
                    gcSelect.DataSource = MaintenanceRequestNote;
                    break;
                case Kinds.OrdersNote:
                    IList<Data.VO.Commons.TemplateVO> OrdersNote = _fdm.GetTemplateBy(getParentId(), tbSearch.Text, Data.VO.Commons.TemplateVO.Kinds.Order);
                    gcSelect.DataSource = OrdersNote;
                    break;
                case Kinds.ContractConditionNote:
                    IList<Data.VO.Commons.TemplateVO> ContractConditionNote = _fdm.GetTemplateBy(getParentId(), tbSearch.Text, Data.VO.Commons.TemplateVO.Kinds.ContractCondition);
                    gcSelect.DataSource = ContractConditionNote;
                    break;
                case Kinds.branch:
                    // Branches matching the text.
                    IList<Data.VO.Commons.BranchVO> branches = _fdm.GetBranchBy(tbSearch.Text);
                    gcSelect.DataSource = branches;
                    break;
                case Kinds.StoreMain:
                    // Stores and item groups both come from GetStoreBy. StoreMain and GroupMain
                    // pass node type then kind, while ItemGroup passes kind then node type, as
                    // Load does for its store combo.
                    IList<Data.VO.Store.StoreVO> storeMains = _fdm.GetStoreBy(tbSearch.Text, Data.VO.Store.StoreVO.NodeTypes.Account, Data.VO.Store.StoreVO.Kinds.Store);
                    gcSelect.DataSource = storeMains;
                    break;
                case Kinds.GroupMain:
                    IList<Data.VO.Store.StoreVO> groupMains = _fdm.GetStoreBy(tbSearch.Text, Data.VO.Store.StoreVO.NodeTypes.Account, Data.VO.Store.StoreVO.Kinds.Group);
                    gcSelect.DataSource = groupMains;
                    break;
                case Kinds.ItemGroup:
                    IList<Data.VO.Store.StoreVO> itemGroups = _fdm.GetStoreBy(tbSearch.Text, Data.VO.Store.StoreVO.Kinds.Group, Data.VO.Store.StoreVO.NodeTypes.SubAccount);
                    gcSelect.DataSource = itemGroups;
                    break;
                case Kinds.ItemClass:
                    // Item attributes come from one query split by attribute kind. Only ItemUnit
                    // passes Ids; the others pass null.
                    IList<Data.VO.Store.ItemAttributeVO> itemClasss = _fdm.GetItemAttributeBy(tbSearch.Text, Data.VO.Store.ItemAttributeVO.Kinds.ItemClass, null);
                    gcSelect.DataSource = itemClasss;
                    break;
                case Kinds.ItemColor:
                    IList<Data.VO.Store.ItemAttributeVO> itemColors = _fdm.GetItemAttributeBy(tbSearch.Text, Data.VO.Store.ItemAttributeVO.Kinds.ItemColor, null);
                    gcSelect.DataSource = itemColors;
                    break;
                case Kinds.ItemSize:
                    IList<Data.VO.Store.ItemAttributeVO> itemSizes = _fdm.GetItemAttributeBy(tbSearch.Text, Data.VO.Store.ItemAttributeVO.Kinds.ItemSize, null);
                    gcSelect.DataSource = itemSizes;
                    break;
                case Kinds.ItemUnit:
                    IList<Data.VO.Store.ItemAttributeVO> itemUnits = _fdm.GetItemAttributeBy(tbSearch.Text, Data.VO.Store.ItemAttributeVO.Kinds.ItemUnit, Ids);
                    gcSelect.DataSource = itemUnits;
                    break;
                case Kinds.Item:
                    // Store filter from the combo, Guid.Empty when nothing is chosen. It is sent
                    // with the filter and the group lists given to the constructor.
                    Guid storeId = Guid.Empty;
                    if (winComboBox1.SelectedValue != null)
                    {
                        storeId = (Guid)winComboBox1.SelectedValue;
                    }
                    IList<Data.VO.Store.ItemVO> items = _fdm.GetItemsByCode(tbSearch.Text, storeId, _filter, _invoiceItemGroups, _orderItemGroups);
                    gcSelect.DataSource = items;
                    break;
                case Kinds.ItemRaw:
                    // Load does not fill the combo for ItemRaw, so this store id stays Guid.Empty.
                    Guid storeRawId = Guid.Empty;
                    if (winComboBox1.SelectedValue != null)
                    {
                        storeRawId = (Guid)winComboBox1.SelectedValue;
                    }
                    IList<Data.VO.Store.ItemVO> itemRaws = _fdm.GetItemRawByCode(tbSearch.Text, storeRawId);
                    gcSelect.DataSource = itemRaws;
                    break;
                case Kinds.Bank:
                    // Banks matching the text, with the second argument null.
                    IList<Data.VO.Accounts.BankVO> banks = _fdm.GetBanks(tbSearch.Text, null);
                    gcSelect.DataSource = banks;
                    break;
                case Kinds.PurchaseTax:
                    IList<Data.VO.Accounts.TaxVO> purchaseTaxs = _fdm.GetTaxsBy(tbSearch.Text, Data.VO.Accounts.TaxVO.TaxKinds.Purchase);
                    gcSelect.DataSource = purchaseTaxs;
                    break;
                case Kinds.SaleTax:
                    IList<Data.VO.Accounts.TaxVO> saleTaxs = _fdm.GetTaxsBy(tbSearch.Text, Data.VO.Accounts.TaxVO.TaxKinds.Sale);
                    gcSelect.DataSource = saleTaxs;
                    break;
                case Kinds.PurchaseSaleTax:
                    // Sale and purchase taxes together in one list.
                    IList<Data.VO.Accounts.TaxVO> purchaseSaleTaxs = _fdm.GetTaxsBy(tbSearch.Text, Data.VO.Accounts.TaxVO.TaxKinds.Sale, Data.VO.Accounts.TaxVO.TaxKinds.Purchase);
                    gcSelect.DataSource = purchaseSaleTaxs;
                    break;
                case Kinds.SalaryTax:
                    IList<Data.VO.Accounts.TaxVO> SalaryTaxs = _fdm.GetTaxsBy(tbSearch.Text, Data.VO.Accounts.TaxVO.TaxKinds.Salary);
                    gcSelect.DataSource = SalaryTaxs;
                    break;
                case Kinds.PropertyTax:
                    IList<Data.VO.Accounts.TaxVO> PropertyTaxs = _fdm.GetTaxsBy(tbSearch.Text, Data.VO.Accounts.TaxVO.TaxKinds.PropetyRent);
                    gcSelect.DataSource = PropertyTaxs;
                    break;
                case Kinds.MenuPage:
                    // Menu entries of type Form.
                    IList<Data.VO.UserAccess.MenuVO> MenuPages = _fdm.GetMenu(tbSearch.Text, Data.VO.UserAccess.MenuVO.MenuTypes.Form);
                    gcSelect.DataSource = MenuPages;
                    break;
                case Kinds.MenuGroup:

                    IList<Data.VO.UserAccess.MenuVO> MenuGroups = _fdm.GetMenu(tbSearch.Text,Data.VO.UserAccess.MenuVO.MenuTypes.Group);
                    gcSelect.DataSource = MenuGroups;
                    break;

                case Kinds.Form_MaintainMenu:
                    // Pages and groups: the entries that can hold other menu entries.
                    List<Data.VO.UserAccess.MenuVO> menuParents = _fdm.GetMenu(tbSearch.Text, Data.VO.UserAccess.MenuVO.MenuTypes.Page).ToList();
                    menuParents.AddRange(_fdm.GetMenu(tbSearch.Text, Data.VO.UserAccess.MenuVO.MenuTypes.Group));
                    gcSelect.DataSource = menuParents;
                    break;

                case Kinds.FixedAssetMain:
                    IList<Data.VO.FixedAsset.FixedAssetVO> fixedAssetMain = _fdm.GetFixedAsset(tbSearch.Text,Data.VO.FixedAsset.FixedAssetVO.NodeTypes.Main);
                    gcSelect.DataSource = fixedAssetMain;
                    break;
                case Kinds.FixedAssetSub:
                    IList<Data.VO.FixedAsset.FixedAssetVO> fixedAssetSub = _fdm.GetFixedAsset(tbSearch.Text,Data.VO.FixedAsset.FixedAssetVO.NodeTypes.Sub);
                    gcSelect.DataSource = fixedAssetSub;
                    break;
                case Kinds.AmortizationMain:
                    IList<Data.VO.FixedAsset.AmortizationVO> amortizationMain = _fdm.GetAmortization(tbSearch.Text, Data.VO.FixedAsset.AmortizationVO.NodeTypes.Main);
                    gcSelect.DataSource = amortizationMain;
                    break;
                case Kinds.CashUpProperty:
                    // Cash-up properties matching the text.
                    IList<Data.VO.Accounts.Cashup.CashUpPropertyVO> cashUpProperty = _fdm.GetCashUpProperty(tbSearch.Text);
                    gcSelect.DataSource = cashUpProperty;
                    break;
                case Kinds.Discount:
                    // The discount list ignores the search text.
                    IList<Data.VO.Commons.DiscountVO> discount = _fdm.GetDiscountList();
                    gcSelect.DataSource = discount;
                    break;
                case Kinds.VoucherProperty:
                    IList<Data.VO.Accounts.VoucherPropertiesVO> VoucherProperty = _fdm.GetVoucherProperty(tbSearch.Text);
                    gcSelect.DataSource = VoucherProperty;
                    break;
                case Kinds.VoucherPropertyReceipt:
                    // The three voucher-property kinds fetch every voucher property matching the
                    // text and each keeps one VoucherKind.
                    IList<Data.VO.Accounts.VoucherPropertiesVO> VoucherPropertyReceipt = _fdm.GetVoucherProperty(tbSearch.Text).Where(o => o.VoucherKind == Data.VO.Accounts.VoucherVO.VoucherKinds.Receipt).ToList();
                    gcSelect.DataSource = VoucherPropertyReceipt;
                    break;
                case Kinds.VoucherPropertyPayment:
                    IList<Data.VO.Accounts.VoucherPropertiesVO> VoucherPropertyPayment = _fdm.GetVoucherProperty(tbSearch.Text).Where(o => o.VoucherKind == Data.VO.Accounts.VoucherVO.VoucherKinds.Payment).ToList();
                    gcSelect.DataSource = VoucherPropertyPayment;
                    break;
                case Kinds.VoucherPropertyEntry:
                    IList<Data.VO.Accounts.VoucherPropertiesVO> VoucherPropertyEntry = _fdm.GetVoucherProperty(tbSearch.Text).Where(o => o.VoucherKind == Data.VO.Accounts.VoucherVO.VoucherKinds.EntryVoucher).ToList();
                    gcSelect.DataSource = VoucherPropertyEntry;
                    break;
                case Kinds.InvoiceProperty:
                    // The second argument is false here and true for the two _Manufacturing kinds.
                    IList<Data.VO.Store.InvoicePropertiesVO> InvoiceProperty = _fdm.GetInvoicePropert(tbSearch.Text,false);
                    gcSelect.DataSource = InvoiceProperty;
                    break;
                case Kinds.TransferProperty:
                    IList<Data.VO.Store.StockTransfer.StockTransferPropertyVO> TransferProperty = _fdm.GetStockTransferPropertyVO(tbSearch.Text);
                    gcSelect.DataSource = TransferProperty;
                    break;
                case Kinds.InvoicePropertySale://مبيعات وارد ومنصرف ومواد انتاج
                    IList<Data.VO.Store.InvoicePropertiesVO> InvoicePropertieSale = _fdm.GetInvoicePropert(tbSearch.Text, false);
                    // Keeps Sale, Issuance and ReturnPurchase properties.
                    InvoicePropertieSale = InvoicePropertieSale.Where(o => o.InvoiceKind == Data.VO.Store.InvoiceVO.Kinds.Sale || o.InvoiceKind == Data.VO.Store.InvoiceVO.Kinds.Issuance || o.InvoiceKind == Data.VO.Store.InvoiceVO.Kinds.ReturnPurchase).ToList();
                    gcSelect.DataSource = InvoicePropertieSale;
                    break;
                case Kinds.InvoicePropertySaleOnly://مبيعات فقط
                    IList<Data.VO.Store.InvoicePropertiesVO> InvoicePropertieSaleOnly = _fdm.GetInvoicePropert(tbSearch.Text, false);
                    InvoicePropertieSaleOnly = InvoicePropertieSaleOnly.Where(o => o.InvoiceKind == Data.VO.Store.InvoiceVO.Kinds.Sale).ToList();
                    gcSelect.DataSource = InvoicePropertieSaleOnly;
                    break;
                case Kinds.InvoicePropertySaleOnly_Manufacturing://مبيعات فقط
                    IList<Data.VO.Store.InvoicePropertiesVO> InvoicePropertieSaleOnly_M = _fdm.GetInvoicePropert(tbSearch.Text, true);
                    InvoicePropertieSaleOnly_M = InvoicePropertieSaleOnly_M.Where(o => o.InvoiceKind == Data.VO.Store.InvoiceVO.Kinds.Sale).ToList();
                    gcSelect.DataSource = InvoicePropertieSaleOnly_M;
                    break;
                case Kinds.InvoicePropertyReturnSale://مردود مبيعات
                    IList<Data.VO.Store.InvoicePropertiesVO> InvoicePropertieReturnSale = _fdm.GetInvoicePropert(tbSearch.Text, false);
                    InvoicePropertieReturnSale = InvoicePropertieReturnSale.Where(o => o.InvoiceKind == Data.VO.Store.InvoiceVO.Kinds.ReturnSale).ToList();
                    gcSelect.DataSource = InvoicePropertieReturnSale;
                    break;
                case Kinds.InvoicePropertyReturnPurchase://مردود مشتريات
                    IList<Data.VO.Store.InvoicePropertiesVO> InvoicePropertieReturnPurchase = _fdm.GetInvoicePropert(tbSearch.Text, false);
                    InvoicePropertieReturnPurchase = InvoicePropertieReturnPurchase.Where(o => o.InvoiceKind == Data.VO.Store.InvoiceVO.Kinds.ReturnPurchase).ToList();
                    gcSelect.DataSource = InvoicePropertieReturnPurchase;
                    break;
                case Kinds.InvoicePropertyPurchase://مشتريات انتاج شراء وتالف 
                    IList<Data.VO.Store.InvoicePropertiesVO> InvoicePropertiePurchase = _fdm.GetInvoicePropert(tbSearch.Text, false);
                    // Keeps Purchase, Manufacturing and ReturnSale properties.
                    InvoicePropertiePurchase = InvoicePropertiePurchase.Where(o => o.InvoiceKind == Data.VO.Store.InvoiceVO.Kinds.Purchase || o.InvoiceKind == Data.VO.Store.InvoiceVO.Kinds.Manufacturing || o.InvoiceKind == Data.VO.Store.InvoiceVO.Kinds.ReturnSale).ToList();
                    gcSelect.DataSource = InvoicePropertiePurchase;
                    break;
                case Kinds.InvoicePropertyPurchaseOnly_Manufacturing://فواتير مشتريات شراء ومواد أولية إنتاج
                    IList<Data.VO.Store.InvoicePropertiesVO> InvoicePropertiePurchaseOnly_Manufacturing = _fdm.GetInvoicePropert(tbSearch.Text, true);
                    InvoicePropertiePurchaseOnly_Manufacturing = InvoicePropertiePurchaseOnly_Manufacturing.Where(o => o.InvoiceKind == Data.VO.Store.InvoiceVO.Kinds.Purchase).ToList();
                    gcSelect.DataSource = InvoicePropertiePurchaseOnly_Manufacturing;
                    break;
                case Kinds.InvoicePropertyPurchaseOnly://mشتريات شراء فقط
                    IList<Data.VO.Store.InvoicePropertiesVO> InvoicePropertiePurchaseOnly = _fdm.GetInvoicePropert(tbSearch.Text, false);
                    InvoicePropertiePurchaseOnly = InvoicePropertiePurchaseOnly.Where(o => o.InvoiceKind == Data.VO.Store.InvoiceVO.Kinds.Purchase).ToList();
                    gcSelect.DataSource = InvoicePropertiePurchaseOnly;
                    break;
                case Kinds.OrderProperty:
                    IList<Data.VO.Store.OrderPropertiesVO> OrderProperty = _fdm.GetOrderPropert(tbSearch.Text);
                    gcSelect.DataSource = OrderProperty;
                    break;
                case Kinds.RequestProperty:
                    IList<Data.VO.Store.OrderPropertiesVO> RequestProperty = _fdm.GetOrderPropert(tbSearch.Text);
                    // Keeps only properties whose order kind is Request.
                    RequestProperty = RequestProperty.Where(o => o.OrderKind == Data.VO.Store.OrderVO.Kinds.Request).ToList();
                    gcSelect.DataSource = RequestProperty;
                    break;
                case Kinds.OrderPropertyPurchase:
                    // These four kinds select by order kind and order type and ignore the search
                    // text.
                    IList<Data.VO.Store.OrderPropertiesVO> OrderPropertyPurchase = _fdm.GetOrderPropert(Data.VO.Store.OrderVO.Kinds.Order, Data.VO.Store.OrderVO.OrderTypes.Purchase);
                    gcSelect.DataSource = OrderPropertyPurchase;
                    break;
                case Kinds.OrderPropertySale:
                    IList<Data.VO.Store.OrderPropertiesVO> OrderPropertySale = _fdm.GetOrderPropert(Data.VO.Store.OrderVO.Kinds.Order, Data.VO.Store.OrderVO.OrderTypes.Sale);
                    gcSelect.DataSource = OrderPropertySale;
                    break;
                case Kinds.RequestPropertyPurchase:
                    IList<Data.VO.Store.OrderPropertiesVO> RequestPropertyPurchase = _fdm.GetOrderPropert(Data.VO.Store.OrderVO.Kinds.Request, Data.VO.Store.OrderVO.OrderTypes.Purchase);
                    gcSelect.DataSource = RequestPropertyPurchase;
                    break;
                case Kinds.RequestPropertySale:
                    IList<Data.VO.Store.OrderPropertiesVO> RequestPropertySale = _fdm.GetOrderPropert(Data.VO.Store.OrderVO.Kinds.Request, Data.VO.Store.OrderVO.OrderTypes.Sale);
                    gcSelect.DataSource = RequestPropertySale;
                    break;
                // Both kinds list every property through GetPropertAll.
                case Kinds.ListProperties:
                case Kinds.PropertyAll:
                    IList<Data.VO.Store.InvoicePropertiesVO> PropertyAll = _fdm.GetPropertAll(tbSearch.Text);
                    gcSelect.DataSource = PropertyAll;
                    break;
                case Kinds.Property_Invoice_Voucher:
                    IList<Data.VO.Store.InvoicePropertiesVO> Property_Invoice_Voucher = _fdm.GetProperty_Invoice_Voucher(tbSearch.Text);
                    gcSelect.DataSource = Property_Invoice_Voucher;
                    break;
                case Kinds.RealEstateMain:
                    IList<Data.VO.RealEstate.RealEstateVO> realEstateMains = _fdm.GetRealEstateList(RealEstateVO.NodeTypes.Main, tbSearch.Text);
                    gcSelect.DataSource = realEstateMains;
                    break;
                case Kinds.RealEstateSub:
                    IList<Data.VO.RealEstate.RealEstateVO> realEstateSubs = _fdm.GetRealEstateList(RealEstateVO.NodeTypes.Sub, tbSearch.Text);
                    gcSelect.DataSource = realEstateSubs;
                    break;
                case Kinds.RealEstateSubWithKind:
                    // Uses GetRealEstate rather than GetRealEstateList, then keeps rows whose Kind
                    // equals the constructor's realEstateKind.
                    IList<Data.VO.RealEstate.RealEstateVO> realEstates = _fdm.GetRealEstate(RealEstateVO.NodeTypes.Sub, tbSearch.Text);
                    realEstates = realEstates.Where(o => o.Kind == realEstateKind).ToList();
                    gcSelect.DataSource = realEstates;
                    break;
                case Kinds.RealEstateUnitType:
                    // Real-estate templates of the unit-type kind.
                    IList<Data.VO.RealEstate.RealEstateTemplateVO> templ = _fdm.GetRealEstateTemplate(Data.VO.RealEstate.RealEstateTemplateVO.Kinds.RealEstateUnitType, tbSearch.Text);
                    gcSelect.DataSource = templ;
                    break;
                case Kinds.Nationality:
                    IList<Data.VO.Commons.NationalityVO> nations = _fdm.GetAllNationality(tbSearch.Text);
                    gcSelect.DataSource = nations;
                    break;
                case Kinds.RealEstateUnitSub:
                    // Real-estate units matching the text.
                    IList<Data.VO.RealEstate.RealEstateUnitVO> reus = _fdm.GetRealEstateUnit(tbSearch.Text);
                    gcSelect.DataSource = reus;
                    break;
                case Kinds.HRDictionary:
                    // All settings for this list come from the HR constructor; with any other
                    // constructor they keep their defaults.
                    IList<Data.VO.HR.HRDictionaryVO> hRDictionarys = _fdm.GetHRDictionary(tbSearch.Text, _entityKind, nodeType , _addFormulaQuantity,_type);
                    gcSelect.DataSource = hRDictionarys;
                    break;
                case Kinds.Employee:
                    // Flags false, false here. EmployeeActive passes false, true and
                    // EmployeeInVacation passes true, false.
                    IList<Data.VO.HR.EmployeeVO> employees = _fdm.GetEmployee(tbSearch.Text,new List<Guid>(),false,false);
                    gcSelect.DataSource = employees;
                    break;
                case Kinds.EmployeeActive:
                    IList<Data.VO.HR.EmployeeVO> employeesActive = _fdm.GetEmployee(tbSearch.Text, new List<Guid>(), false,true);
                    gcSelect.DataSource = employeesActive;
                    break;
                case Kinds.EmployeeInVacation:
                    IList<Data.VO.HR.EmployeeVO> employeesInVacation = _fdm.GetEmployee(tbSearch.Text, new List<Guid>(),true,false);
                    gcSelect.DataSource = employeesInVacation;
                    break;
                case Kinds.DocumentMain:
                    IList<Data.VO.HR.HRCommon.DocumentVO> documents = _fdm.GetEmployeeDocument(tbSearch.Text);
                    gcSelect.DataSource = documents;
                    break;
                case Kinds.ItemSerialNumber:
                    // Serial numbers of the item in itemId, queried with the Ids list.
                    IList<Data.VO.Store.ItemSerialNumberVO> itemSerialNumbers = _fdm.GetItemSerialNumbers(tbSearch.Text, itemId, Ids);
                    gcSelect.DataSource = itemSerialNumbers;
                    break;
                case Kinds.ReminderEntities:
                    IList<Data.VO.Commons.Reminder.ReminderEntityVO> reminders = _fdm.GetReminderEntity(tbSearch.Text);
                    gcSelect.DataSource = reminders;
                    break;
                case Kinds.AttendanceYear:
                    IList<Data.VO.HR.Attendance.AttendanceYearVO> attendanceYears = _fdm.GetAttendanceYears(tbSearch.Text);
                    gcSelect.DataSource = attendanceYears;
                    break;
                //Maintenance
                case Kinds.MaintenanceKindMain:
                    // The ten maintenance module kinds share one query. The module type picks the
                    // catalogue, and the node type picks main (Account) or sub (SubAccount)
                    // entries.
                    IList<Data.VO.Maintenance.MaintenanceModuleVO> MaintenanceKindMains = _fdm.GetMaintenanceModule(tbSearch.Text,
                        Data.VO.Maintenance.MaintenanceModuleVO.ModuleTypes.MaintenanceKindModule, Data.VO.Accounts.AccountVO.NodeTypes.Account);
                    gcSelect.DataSource = MaintenanceKindMains;
                    break;
                case Kinds.MaintenanceElementMain:
                    IList<Data.VO.Maintenance.MaintenanceModuleVO> MaintenanceElementMains = _fdm.GetMaintenanceModule(tbSearch.Text,
                        Data.VO.Maintenance.MaintenanceModuleVO.ModuleTypes.MaintenanceElementModule, Data.VO.Accounts.AccountVO.NodeTypes.Account);
                    gcSelect.DataSource = MaintenanceElementMains;
                    break;
                case Kinds.MaintenancePartMain:
                    IList<Data.VO.Maintenance.MaintenanceModuleVO> MaintenancePartMains = _fdm.GetMaintenanceModule(tbSearch.Text,
                        Data.VO.Maintenance.MaintenanceModuleVO.ModuleTypes.MaintenancePartModule, Data.VO.Accounts.AccountVO.NodeTypes.Account);
                    gcSelect.DataSource = MaintenancePartMains;
                    break;
                case Kinds.MaintenanceModelMain:
                    IList<Data.VO.Maintenance.MaintenanceModuleVO> MaintenanceModelMains = _fdm.GetMaintenanceModule(tbSearch.Text,
                        Data.VO.Maintenance.MaintenanceModuleVO.ModuleTypes.MaintenanceModelModule, Data.VO.Accounts.AccountVO.NodeTypes.Account);
                    gcSelect.DataSource = MaintenanceModelMains;
                    break;
                case Kinds.MaintenanceDefectiveMain:
                    IList<Data.VO.Maintenance.MaintenanceModuleVO> MaintenanceDefectiveMains = _fdm.GetMaintenanceModule(tbSearch.Text,
                        Data.VO.Maintenance.MaintenanceModuleVO.ModuleTypes.MaintenanceDefectiveModule, Data.VO.Accounts.AccountVO.NodeTypes.Account);
                    gcSelect.DataSource = MaintenanceDefectiveMains;
                    break;
                case Kinds.MaintenanceKindSub:
                    IList<Data.VO.Maintenance.MaintenanceModuleVO> MaintenanceKindSubs = _fdm.GetMaintenanceModule(tbSearch.Text,
                        Data.VO.Maintenance.MaintenanceModuleVO.ModuleTypes.MaintenanceKindModule, Data.VO.Accounts.AccountVO.NodeTypes.SubAccount);
                    gcSelect.DataSource = MaintenanceKindSubs;
                    break;
                case Kinds.MaintenanceElementSub:
                    IList<Data.VO.Maintenance.MaintenanceModuleVO> MaintenanceElementSubs = _fdm.GetMaintenanceModule(tbSearch.Text,
                        Data.VO.Maintenance.MaintenanceModuleVO.ModuleTypes.MaintenanceElementModule, Data.VO.Accounts.AccountVO.NodeTypes.SubAccount);
                    gcSelect.DataSource = MaintenanceElementSubs;
                    break;
                case Kinds.MaintenancePartSub:
                    IList<Data.VO.Maintenance.MaintenanceModuleVO> MaintenancePartSubs = _fdm.GetMaintenanceModule(tbSearch.Text,
                        Data.VO.Maintenance.MaintenanceModuleVO.ModuleTypes.MaintenancePartModule, Data.VO.Accounts.AccountVO.NodeTypes.SubAccount);
                    gcSelect.DataSource = MaintenancePartSubs;
                    break;
                case Kinds.MaintenanceModelSub:
                    IList<Data.VO.Maintenance.MaintenanceModuleVO> MaintenanceModelSubs = _fdm.GetMaintenanceModule(tbSearch.Text,
                        Data.VO.Maintenance.MaintenanceModuleVO.ModuleTypes.MaintenanceModelModule, Data.VO.Accounts.AccountVO.NodeTypes.SubAccount);
                    gcSelect.DataSource = MaintenanceModelSubs;
                    break;
                case Kinds.MaintenanceDefectiveSub:
                    IList<Data.VO.Maintenance.MaintenanceModuleVO> MaintenanceDefectiveSubs = _fdm.GetMaintenanceModule(tbSearch.Text,
                        Data.VO.Maintenance.MaintenanceModuleVO.ModuleTypes.MaintenanceDefectiveModule, Data.VO.Accounts.AccountVO.NodeTypes.SubAccount);
                    gcSelect.DataSource = MaintenanceDefectiveSubs;
                    break;
                case Kinds.MaintenanceContract:
                    // Maintenance contracts, contract properties, request properties, stages and
                    // requests each have their own query by text.
                    IList<Data.VO.Maintenance.MaintenanceContractVO> MaintenanceContract = _fdm.GetMaintenanceContract(tbSearch.Text);
                    gcSelect.DataSource = MaintenanceContract;
                    break;
                case Kinds.MaintenanceContractProperty:
                    IList<Data.VO.Maintenance.MaintenanceContractPropertyVO> MaintenanceContractProperty = _fdm.GetMaintenanceContractProperty(tbSearch.Text);
                    gcSelect.DataSource = MaintenanceContractProperty;
                    break;
                case Kinds.MaintenanceRequestProperty:
                    IList<Data.VO.Maintenance.MaintenanceRequestPropertyVO> MaintenanceRequestProperty = _fdm.GetMaintenanceRequestProperty(tbSearch.Text);
                    gcSelect.DataSource = MaintenanceRequestProperty;
                    break;
                case Kinds.MaintenanceStage:
                    IList<Data.VO.Maintenance.MaintenanceStageVO> MaintenanceStage = _fdm.GetMaintenanceStages(tbSearch.Text);
                    gcSelect.DataSource = MaintenanceStage;
                    break;
                case Kinds.MaintenanceRequest:
                    IList<Data.VO.Maintenance.MaintenanceRequestVO> MaintenanceRequest = _fdm.GetMaintenanceRequests(tbSearch.Text);
                    gcSelect.DataSource = MaintenanceRequest;
                    break;
                case Kinds.Classification_Customer_Main:
                    // Classification lists pass an empty string instead of the search text, so
                    // every search returns the same rows.
                    gcSelect.DataSource = _fdm.GetClassificationBy("", Data.VO.Commons.ClassificationVO.ClassificationTypes.Customer, Data.VO.Accounts.AccountVO.NodeTypes.Account);
                    break;
                case Kinds.Classification_Representative_Main:
                    gcSelect.DataSource = _fdm.GetClassificationBy("", Data.VO.Commons.ClassificationVO.ClassificationTypes.Representative, Data.VO.Accounts.AccountVO.NodeTypes.Account);
                    break;
                case Kinds.Classification_Supplier_Main:
                    gcSelect.DataSource = _fdm.GetClassificationBy("", Data.VO.Commons.ClassificationVO.ClassificationTypes.Supplier, Data.VO.Accounts.AccountVO.NodeTypes.Account);
                    break;
                case Kinds.Classification_Employees_Main:
                    gcSelect.DataSource = _fdm.GetClassificationBy("", Data.VO.Commons.ClassificationVO.ClassificationTypes.Employee, Data.VO.Accounts.AccountVO.NodeTypes.Account);
                    break;
                case Kinds.Classification_LeaseUnit_Main:
                    gcSelect.DataSource = _fdm.GetClassificationBy("", Data.VO.Commons.ClassificationVO.ClassificationTypes.LeaseUnit, Data.VO.Accounts.AccountVO.NodeTypes.Account);
                    break;
                case Kinds.Classification_UnitFeature_Main:
                    gcSelect.DataSource = _fdm.GetClassificationBy("", Data.VO.Commons.ClassificationVO.ClassificationTypes.UnitFeature, Data.VO.Accounts.AccountVO.NodeTypes.Account);
                    break;
                case Kinds.Classification_Brand_Main:
                    gcSelect.DataSource = _fdm.GetClassificationBy("", Data.VO.Commons.ClassificationVO.ClassificationTypes.Brand, Data.VO.Accounts.AccountVO.NodeTypes.Account);
                    break;
                case Kinds.Classification_Supplier_Sub:
                    gcSelect.DataSource = _fdm.GetClassificationBy("", Data.VO.Commons.ClassificationVO.ClassificationTypes.Supplier, Data.VO.Accounts.AccountVO.NodeTypes.SubAccount);
                    break;
                    case Kinds.Classification_Brand_Sup:
                    gcSelect.DataSource = _fdm.GetClassificationBy("", Data.VO.Commons.ClassificationVO.ClassificationTypes.Brand, Data.VO.Accounts.AccountVO.NodeTypes.SubAccount);
                    break;
                case Kinds.LeaseUnits_Sub:
                    gcSelect.DataSource = _fdm.GetClassificationBy("", Data.VO.Commons.ClassificationVO.ClassificationTypes.LeaseUnit, Data.VO.Accounts.AccountVO.NodeTypes.SubAccount);
                    break;
                //hr - vacation
                case Kinds.Vacation:
                    // Vacations matching the text.
                    gcSelect.DataSource =  _fdm.GetVacationBy(tbSearch.Text);
                    break;
                case Kinds.VacationOrder:
                    // Vacation orders and requests are keyed by the constructor's objectId and
                    // ignore the search text.
                    gcSelect.DataSource = _fdm.GetVacationOrderBy(_objectId);
                    break;
                case Kinds.VacationRequest:
                    gcSelect.DataSource = _fdm.GetVacationRequestBy(_objectId);
                    break;
                //hr - onceoff
                case Kinds.OnceOffCalculation_Allowance:
                    // Once-off allowances and deductions matching the text.
                    gcSelect.DataSource = _fdm.GetOnceOffCalculation_AllowanceBy(tbSearch.Text);
                    break;
                case Kinds.OnceOffCalculation_Deduction:
                    gcSelect.DataSource = _fdm.GetOnceOffCalculation_DeductionBy(tbSearch.Text);
                    break;
                case Kinds.OnceOffCalculation_EndOfService:
                    // Fixed to the end-of-service type; the text is not used.
                    gcSelect.DataSource = _fdm.GetOnceOffCalculationBy(OnceOffCalculationSettingVO.Types.End_of_Service);
                    break;
                case Kinds.OnceOffCalculation:
                    // Once-off calculations queried with the text and the Ids list.
                    gcSelect.DataSource = _fdm.GetOnceOffCalculation(tbSearch.Text,Ids);
                    break;
            }
            // Clearing the code after the first search keeps it from prefilling the next form.
            AppCode.AppHelper.Code = "";
            // Column widths are fitted again after each rebinding.
            gvSelect.BestFitColumns(true);
        }

        /// <summary>
        /// Double-clicking a cell picks the row, as the grid handlers below do.
        /// </summary>
        private void dgSearch_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            SelectedItem();
        }

        /// <summary>
        /// Enter or Down moves focus from the search box to the grid without choosing anything;
        /// pressing Enter in the grid then chooses.
        /// </summary>
        private void tbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                gcSelect.Focus();
            }else if(e.KeyCode == Keys.Down)
                gcSelect.Focus();
        }
        /// <summary>
        /// Hands the choice back. In multi-select mode it appends to AppHelper.ObjectList and
        /// ObjectList; otherwise it sets AppHelper.Obj. The form then closes, except when an
        /// account branch switches the combo to customers or suppliers and returns so the user can
        /// pick again. Items, customers, representatives, users and maintenance contracts are
        /// fetched again by code or id, so the caller gets the record from those fetches instead of
        /// the grid row.
        /// </summary>
        void SelectedItem()
        {
            if (_multiSelect)
            {
                // Created here if still null, so the additions below cannot fail.
                if (AppCode.AppHelper.ObjectList == null)
                {
                    AppCode.AppHelper.ObjectList = new List<object>();
                }

                // Row handles of the checked rows. When none are checked, the focused row is used
                // instead.
                int[] rows = gvSelect.GetSelectedRows();
                if (rows.Length > 0)
                {
                    foreach (int index in rows)
                    {
                        // The test looks at the focused row. When it is an item, each checked row
                        // is cast to ItemVO and fetched again by its code, so both lists get the
                        // records GetItemByCode returns.
                        if (gvSelect.GetFocusedRow() is Data.VO.Store.ItemVO)
                        {
                            AppCode.AppHelper.ObjectList.Add(_fdm.GetItemByCode(((Data.VO.Store.ItemVO)gvSelect.GetRow(index)).Code, default(Data.VO.Store.ItemVO.Filters)));
                            ObjectList.Add(_fdm.GetItemByCode(((Data.VO.Store.ItemVO)gvSelect.GetRow(index)).Code, default(Data.VO.Store.ItemVO.Filters)));
                        }
                        else
                        {
                            Data.VO.Accounts.CustomerSupplierVO customerSupplier = gvSelect.GetRow(index) as Data.VO.Accounts.CustomerSupplierVO;
                            if (customerSupplier != null)
                            {
                                // A customer or supplier row is fetched again by id. A null
                                // result, after GetCustomerByid has shown its error, is left out.
                                customerSupplier = GetCustomerByid(customerSupplier.Id);
                                if(customerSupplier != null)
                                {
                                    AppCode.AppHelper.ObjectList.Add(customerSupplier);
                                    ObjectList.Add(customerSupplier);
                                }
                            }
                            else
                            {
                                Data.VO.HR.EmployeeVO employeeObj = gvSelect.GetRow(index) as Data.VO.HR.EmployeeVO;
                                if (employeeObj != null)
                                {
                                    AppCode.AppHelper.ObjectList.Add(employeeObj);
                                    ObjectList.Add(employeeObj);
                                }
                                else
                                {
                                    // A row of any other type is added as the grid holds it.
                                    AppCode.AppHelper.ObjectList.Add(gvSelect.GetRow(index));
                                    ObjectList.Add(gvSelect.GetRow(index));
                                }
                            }
                        }
                        
                    }
                }
                else
                {
                    // With nothing checked, the focused row is added only if there is one and it
                    // is not already in the list. An item is fetched again, and the form closes
                    // right away.
                    if (gvSelect.GetFocusedRow() != null && AppCode.AppHelper.ObjectList != null && !AppCode.AppHelper.ObjectList.Contains(gvSelect.GetFocusedRow()))
                    {
                        if (gvSelect.GetFocusedRow() is Data.VO.Store.ItemVO)
                        {
                            AppCode.AppHelper.ObjectList.Add(_fdm.GetItemByCode(((Data.VO.Store.ItemVO)gvSelect.GetFocusedRow()).Code, default(Data.VO.Store.ItemVO.Filters)));
                            ObjectList.Add(_fdm.GetItemByCode(((Data.VO.Store.ItemVO)gvSelect.GetFocusedRow()).Code, default(Data.VO.Store.ItemVO.Filters)));
                            Close();
                            return;
                        }

                        AppCode.AppHelper.ObjectList.Add(gvSelect.GetFocusedRow());
                        ObjectList.Add(gvSelect.GetFocusedRow());

                    }
                }
            }
            else
            {
                var row = gvSelect.GetFocusedRow();
                if (row is Data.VO.Accounts.AccountVO)
                {
                    Data.VO.Accounts.AccountVO acc = row as Data.VO.Accounts.AccountVO;
                    // Worked case: on the Accounts list, an account of type CustomerProvider that
                    // is not an allocation and has a count above zero from GetNumberofAccounts
                    // moves the combo to index 1. The combo handler then sets _kind to Customer
                    // and searches again, and the form stays open. Type Supplise does the same
                    // with index 2 and Supplier. Each test needs enough combo entries, so kinds
                    // with an empty combo fall through.
                    if(winComboBox1.Items.Count > 1 && acc.IsAccountAllocation == false && acc.AccountType == Data.VO.Accounts.AccountVO.AccountTypes.CustomerProvider && _fdm.GetNumberofAccounts(acc.Id) > 0)
                    {
                        winComboBox1.SelectedIndex = 1;
                        return;
                    }else if (winComboBox1.Items.Count > 2 && acc.IsAccountAllocation == false && acc.AccountType == Data.VO.Accounts.AccountVO.AccountTypes.Supplise && _fdm.GetNumberofAccounts(acc.Id) > 0)
                    {
                        winComboBox1.SelectedIndex = 2;
                        return;
                    }
                    // Any other account is returned as the grid row, without a new fetch.
                    AppCode.AppHelper.Obj = gvSelect.GetFocusedRow();
                }
                else if (row is Data.VO.Accounts.CustomerSupplierVO)
                {
                    Data.VO.Accounts.CustomerSupplierVO customerSupplier = row as Data.VO.Accounts.CustomerSupplierVO;
                    // Customers and suppliers are fetched again; a failed fetch leaves Obj null
                    // before the form closes.
                    AppCode.AppHelper.Obj = GetCustomerByid(customerSupplier.Id);
                }
                else if (row is Data.VO.Store.ItemVO)
                {
                    Data.VO.Store.ItemVO items = row as Data.VO.Store.ItemVO;
                    // Items are fetched again by code with default filters, so the constructor's
                    // filter does not shape the returned record.
                    AppCode.AppHelper.Obj = _fdm.GetItemByCode(items.Code, default(Data.VO.Store.ItemVO.Filters));
                }
                else if (row is Data.VO.Accounts.Representative.RepresentativeVO)
                {
                    Data.VO.Accounts.Representative.RepresentativeVO represent = row as Data.VO.Accounts.Representative.RepresentativeVO;
                    // Representatives are fetched again by id.
                    AppCode.AppHelper.Obj = _fdm.GetRepresentativeById(represent.Id);
                }
                else if (row is Data.UserVO)
                {
                    Data.UserVO user = row as Data.UserVO;
                    // Users are fetched again by id.
                    AppCode.AppHelper.Obj = _fdm.GetUserById(user.Id);
                }
                else if (row is Data.VO.Maintenance.MaintenanceContractVO)
                {
                    Data.VO.Maintenance.MaintenanceContractVO MaintenanceContract = row as Data.VO.Maintenance.MaintenanceContractVO;
                    // Maintenance contracts are fetched again by id.
                    AppCode.AppHelper.Obj = _fdm.GetMaintenanceContractById(MaintenanceContract.Id);
                }
                else
                {
                    // Rows of any other type are returned as bound.
                    AppCode.AppHelper.Obj = gvSelect.GetFocusedRow();
                    Close();
                }
            }
            // Every path that does not return early closes the form here.
            Close();
        }
        /// <summary>
        /// Fetches a full customer or supplier through CustomerSupplierBE, which answers with a
        /// dictionary of record to message. Only the first entry is read: a non-null message is
        /// shown to the user, but the record is still returned. Any exception, including First
        /// throwing on an empty answer, is shown and becomes null, which the callers treat as no
        /// pick.
        /// </summary>
        Data.VO.Accounts.CustomerSupplierVO GetCustomerByid(Guid customerSupplierId)
        {
            try
            {
                IDictionary<Data.VO.Accounts.CustomerSupplierVO, string> data = new Business.Accounts.CustomerSupplierBE().GetCustomerByid(customerSupplierId, null);
                Data.VO.Accounts.CustomerSupplierVO customerSupplier = data.First().Key;
                if (data.First().Value != null)
                {
                    AppCode.AppHelper.ShowMessage(this, data.First().Value.ToString());
                }
                return customerSupplier;
            }
            catch (Exception ex)
            {
                AppCode.AppHelper.ShowException(this, ex);
                return null;
            }
        }

        /// <summary>
        /// Every text change queries the server again through search.
        /// </summary>
        private void tbSearch_TextChanged(object sender, EventArgs e)
        {
            search();
            if(gvSelect.DataRowCount > 1)
                gvSelect.IsRowSelected(0);
        }

        /// <summary>
        /// For the account combo, the chosen AccountSelectKinds becomes the new _kind and then
        /// search runs. A value that is not that enum, such as no selection, leaves _kind as it
        /// was. Because _kind is static, the switch outlasts the form until the next constructor
        /// sets it.
        /// </summary>
        private void winComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            object selectedKind = winComboBox1.SelectedValue;
            if (selectedKind is Data.VO.Accounts.AccountVO.AccountSelectKinds)
            {
                switch ((Data.VO.Accounts.AccountVO.AccountSelectKinds)selectedKind)
                {
                    case Data.VO.Accounts.AccountVO.AccountSelectKinds.Customer:
                        _kind = Kinds.Customer;
                        break;
                    case Data.VO.Accounts.AccountVO.AccountSelectKinds.Supplier:
                        _kind = Kinds.Supplier;
                        break;
                    case Data.VO.Accounts.AccountVO.AccountSelectKinds.Accounts:
                        _kind = Kinds.Accounts;
                        break;
                    default:
                        break;
                }
            }
            search();
        }
        /// <summary>
        /// Resets the static multi-select flag and the prefill code, so the next form starts in
        /// single-select mode with no prefilled text. It also hides the item price window.
        /// </summary>
        private void frmSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            _multiSelect = false;
            AppCode.AppHelper.Code = "";
            if (frmItemPrices != null)
            {
                // The window is hidden and the reference dropped, so the next form creates its
                // own.
                frmItemPrices.Hide();
                frmItemPrices = null;
            }
        }

        private void gvSelect_DoubleClick(object sender, EventArgs e)
        {
            SelectedItem();
        }

        /// <summary>
        /// Enter in the grid chooses the focused or checked rows; Down keeps focus on the grid.
        /// </summary>
        private void gcSelect_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                gcSelect.Focus();
                SelectedItem();
            }
            else if (e.KeyCode == Keys.Down)
                gcSelect.Focus();
        }

        /// <summary>
        /// The add button chooses, as a double-click does.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            SelectedItem();
        }

        private void gvSelect_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Each click toggles the selection of the focused row and redraws, so in checkbox mode a
        /// click anywhere on a row checks or unchecks it.
        /// </summary>
        private void gvSelect_Click(object sender, EventArgs e)
        {
           
            if (gvSelect.IsRowSelected(gvSelect.FocusedRowHandle))
                gvSelect.UnselectRow(gvSelect.FocusedRowHandle);
            else
                gvSelect.SelectRow(gvSelect.FocusedRowHandle);
            gvSelect.RefreshData();
        }
        /// <summary>
        /// For item lists with the price setting on, moving to a row shows that item's prices in a
        /// separate window. Only positive row handles pass the test, so special rows with negative
        /// handles are skipped. The cast requires the focused row to be an ItemVO, which the Item
        /// kind binds.
        /// </summary>
        private void gvSelect_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (_kind == Kinds.Item && _itemSettingDAO != null && _itemSettingDAO.ShowItemPrices() && gvSelect.FocusedRowHandle > 0)
            {
                if (frmItemPrices == null)
                {
                    frmItemPrices = new Store.frmItemPrices();
                }
                // ShowForm receives the item id, the width of the form's bounds, the grid's top
                // and the form width.
                frmItemPrices.ShowForm(((Data.VO.Store.ItemVO)gvSelect.GetFocusedRow()).Id, Bounds.Width, gcSelect.Top, Width);
            }
        }
        /// <summary>
        /// Rows whose Type value is the Account node type are drawn bold on light green. Negative
        /// handles, such as the auto filter row, and rows with no Type value are skipped. The cast
        /// requires any Type value to be an AccountVO.NodeTypes.
        /// </summary>
        private void gvSelect_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (e.RowHandle < 0 || gvSelect.GetRowCellValue(e.RowHandle, "Type") == null)
                return;

            if ((Data.VO.Accounts.AccountVO.NodeTypes)gvSelect.GetRowCellValue(e.RowHandle, "Type") == Data.VO.Accounts.AccountVO.NodeTypes.Account)
            {
                e.Appearance.BackColor = System.Drawing.Color.LightGreen;
                e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
            }
        }

        /// <summary>
        /// Designer container for components such as the search text box; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private WinControls.WinButton wbSearch;
        private WinControls.WinTextBox tbSearch;
        private WinControls.WinGrouper wgSearch;
        private WinControls.WinComboBox winComboBox1;
        private DevExpress.XtraGrid.GridControl gcSelect;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSelect;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        /// <summary>
        /// Flyout anchored to the grid, holding the four price boxes arranged by layoutControl1.
        /// </summary>
        private DevExpress.Utils.FlyoutPanel flyoutPanel1;
        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit tbPurchasePrice;
        private DevExpress.XtraEditors.TextEdit tblastentryPrice;
        private DevExpress.XtraEditors.TextEdit tbCostPrice;
        private DevExpress.XtraEditors.TextEdit tbSalePrice;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.LayoutControlItem lSalePrice;
        private DevExpress.XtraLayout.LayoutControlItem lCostPrice;
        private DevExpress.XtraLayout.LayoutControlItem lLastentryPrice;
        private DevExpress.XtraLayout.LayoutControlItem lPurchasePrice;

        /// <summary>
        /// Releases the component container when disposing, then lets the base form dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Besides placing the controls, it wires Load and FormClosing on the
        /// form, TextChanged and KeyDown on the search box, Click on the Search and add buttons,
        /// KeyDown on the grid control, and RowStyle, FocusedRowChanged, KeyDown, Click and
        /// DoubleClick on the grid view. setLayout replaces the sizes set here when the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmServerSelect));
            this.wgSearch = new WinControls.WinGrouper();
            this.flyoutPanel1 = new DevExpress.Utils.FlyoutPanel();
            this.flyoutPanelControl1 = new DevExpress.Utils.FlyoutPanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.tbPurchasePrice = new DevExpress.XtraEditors.TextEdit();
            this.tblastentryPrice = new DevExpress.XtraEditors.TextEdit();
            this.tbCostPrice = new DevExpress.XtraEditors.TextEdit();
            this.tbSalePrice = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lSalePrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.lCostPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.lLastentryPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.lPurchasePrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.gcSelect = new DevExpress.XtraGrid.GridControl();
            this.gvSelect = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.winComboBox1 = new WinControls.WinComboBox();
            this.tbSearch = new WinControls.WinTextBox(this.components);
            this.wbSearch = new WinControls.WinButton();
            this.wgSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).BeginInit();
            this.flyoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).BeginInit();
            this.flyoutPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPurchasePrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblastentryPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCostPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSalePrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lSalePrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lCostPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lLastentryPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lPurchasePrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // wgSearch
            // 
            this.wgSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wgSearch.BackgroundColor = System.Drawing.Color.White;
            this.wgSearch.BackgroundGradientColor = System.Drawing.Color.White;
            this.wgSearch.BackgroundGradientMode = WinControls.WinGrouper.GroupBoxGradientMode.None;
            this.wgSearch.BorderColor = System.Drawing.Color.Black;
            this.wgSearch.BorderThickness = 1F;
            this.wgSearch.Controls.Add(this.flyoutPanel1);
            this.wgSearch.Controls.Add(this.btnAdd);
            this.wgSearch.Controls.Add(this.gcSelect);
            this.wgSearch.Controls.Add(this.winComboBox1);
            this.wgSearch.Controls.Add(this.tbSearch);
            this.wgSearch.Controls.Add(this.wbSearch);
            this.wgSearch.CustomGroupBoxColor = System.Drawing.Color.White;
            this.wgSearch.GroupImage = null;
            this.wgSearch.GroupTitle = "Search";
            this.wgSearch.Location = new System.Drawing.Point(1, 0);
            this.wgSearch.Name = "wgSearch";
            this.wgSearch.Padding = new System.Windows.Forms.Padding(20);
            this.wgSearch.PaintGroupBox = false;
            this.wgSearch.RoundCorners = 10;
            this.wgSearch.ShadowColor = System.Drawing.Color.DarkGray;
            this.wgSearch.ShadowControl = false;
            this.wgSearch.ShadowThickness = 3;
            this.wgSearch.Size = new System.Drawing.Size(463, 439);
            this.wgSearch.TabIndex = 351;
            // 
            // flyoutPanel1
            // 
            this.flyoutPanel1.Controls.Add(this.flyoutPanelControl1);
            this.flyoutPanel1.Location = new System.Drawing.Point(11, 90);
            this.flyoutPanel1.Name = "flyoutPanel1";
            this.flyoutPanel1.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Manual;
            this.flyoutPanel1.Options.CloseOnOuterClick = true;
            this.flyoutPanel1.OwnerControl = this.gcSelect;
            this.flyoutPanel1.Size = new System.Drawing.Size(429, 166);
            this.flyoutPanel1.TabIndex = 352;
            // 
            // flyoutPanelControl1
            // 
            this.flyoutPanelControl1.Controls.Add(this.layoutControl1);
            this.flyoutPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flyoutPanelControl1.FlyoutPanel = this.flyoutPanel1;
            this.flyoutPanelControl1.Location = new System.Drawing.Point(0, 0);
            this.flyoutPanelControl1.Name = "flyoutPanelControl1";
            this.flyoutPanelControl1.Size = new System.Drawing.Size(429, 166);
            this.flyoutPanelControl1.TabIndex = 0;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.tbPurchasePrice);
            this.layoutControl1.Controls.Add(this.tblastentryPrice);
            this.layoutControl1.Controls.Add(this.tbCostPrice);
            this.layoutControl1.Controls.Add(this.tbSalePrice);
            this.layoutControl1.Location = new System.Drawing.Point(-3, 1);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(767, 63, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(560, 70);
            this.layoutControl1.TabIndex = 57;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // tbPurchasePrice
            // 
            this.tbPurchasePrice.Location = new System.Drawing.Point(368, 13);
            this.tbPurchasePrice.Name = "tbPurchasePrice";
            this.tbPurchasePrice.Size = new System.Drawing.Size(180, 20);
            this.tbPurchasePrice.StyleController = this.layoutControl1;
            this.tbPurchasePrice.TabIndex = 63;
            // 
            // tblastentryPrice
            // 
            this.tblastentryPrice.Location = new System.Drawing.Point(368, 37);
            this.tblastentryPrice.Name = "tblastentryPrice";
            this.tblastentryPrice.Size = new System.Drawing.Size(180, 20);
            this.tblastentryPrice.StyleController = this.layoutControl1;
            this.tblastentryPrice.TabIndex = 63;
            // 
            // tbCostPrice
            // 
            this.tbCostPrice.Location = new System.Drawing.Point(99, 37);
            this.tbCostPrice.Name = "tbCostPrice";
            this.tbCostPrice.Size = new System.Drawing.Size(178, 20);
            this.tbCostPrice.StyleController = this.layoutControl1;
            this.tbCostPrice.TabIndex = 63;
            // 
            // tbSalePrice
            // 
            this.tbSalePrice.Location = new System.Drawing.Point(99, 12);
            this.tbSalePrice.Name = "tbSalePrice";
            this.tbSalePrice.Size = new System.Drawing.Size(178, 20);
            this.tbSalePrice.StyleController = this.layoutControl1;
            this.tbSalePrice.TabIndex = 63;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simpleSeparator1,
            this.lSalePrice,
            this.lCostPrice,
            this.lLastentryPrice,
            this.lPurchasePrice});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(560, 70);
            this.Root.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(269, 0);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(271, 1);
            // 
            // lSalePrice
            // 
            this.lSalePrice.Control = this.tbSalePrice;
            this.lSalePrice.Location = new System.Drawing.Point(0, 0);
            this.lSalePrice.Name = "lSalePrice";
            this.lSalePrice.Size = new System.Drawing.Size(269, 25);
            this.lSalePrice.Text = "Sale Price";
            this.lSalePrice.TextSize = new System.Drawing.Size(75, 13);
            // 
            // lCostPrice
            // 
            this.lCostPrice.Control = this.tbCostPrice;
            this.lCostPrice.Location = new System.Drawing.Point(0, 25);
            this.lCostPrice.Name = "lCostPrice";
            this.lCostPrice.Size = new System.Drawing.Size(269, 25);
            this.lCostPrice.Text = "Cost Price";
            this.lCostPrice.TextSize = new System.Drawing.Size(75, 13);
            // 
            // lLastentryPrice
            // 
            this.lLastentryPrice.Control = this.tblastentryPrice;
            this.lLastentryPrice.Location = new System.Drawing.Point(269, 25);
            this.lLastentryPrice.Name = "lLastentryPrice";
            this.lLastentryPrice.Size = new System.Drawing.Size(271, 25);
            this.lLastentryPrice.Text = "Last entry Price";
            this.lLastentryPrice.TextSize = new System.Drawing.Size(75, 13);
            // 
            // lPurchasePrice
            // 
            this.lPurchasePrice.Control = this.tbPurchasePrice;
            this.lPurchasePrice.Location = new System.Drawing.Point(269, 1);
            this.lPurchasePrice.Name = "lPurchasePrice";
            this.lPurchasePrice.Size = new System.Drawing.Size(271, 24);
            this.lPurchasePrice.Text = "Purchase Price";
            this.lPurchasePrice.TextSize = new System.Drawing.Size(75, 13);
            // 
            // gcSelect
            // 
            this.gcSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcSelect.Location = new System.Drawing.Point(0, 78);
            this.gcSelect.MainView = this.gvSelect;
            this.gcSelect.Name = "gcSelect";
            this.gcSelect.Size = new System.Drawing.Size(463, 364);
            this.gcSelect.TabIndex = 6;
            this.gcSelect.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSelect});
            this.gcSelect.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcSelect_KeyDown);
            // 
            // gvSelect
            // 
            this.gvSelect.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvSelect.GridControl = this.gcSelect;
            this.gvSelect.Name = "gvSelect";
            this.gvSelect.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvSelect_RowStyle);
            this.gvSelect.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvSelect_FocusedRowChanged);
            this.gvSelect.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvSelect_KeyDown);
            this.gvSelect.Click += new System.EventHandler(this.gvSelect_Click);
            this.gvSelect.DoubleClick += new System.EventHandler(this.gvSelect_DoubleClick);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.ImageOptions.Image")));
            this.btnAdd.Location = new System.Drawing.Point(413, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(40, 34);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // winComboBox1
            // 
            this.winComboBox1.ChekForItemExists = false;
            this.winComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.winComboBox1.FormattingEnabled = true;
            this.winComboBox1.ItemsDataSource = null;
            this.winComboBox1.Label = "Kind";
            this.winComboBox1.LabelArabic = "النوع";
            this.winComboBox1.Location = new System.Drawing.Point(98, 27);
            this.winComboBox1.Name = "winComboBox1";
            this.winComboBox1.ShowUnselectedItem = true;
            this.winComboBox1.Size = new System.Drawing.Size(158, 21);
            this.winComboBox1.TabIndex = 4;
            this.winComboBox1.Visible = false;
            // 
            // tbSearch
            // 
            this.tbSearch.DecmailRound = 2;
            this.tbSearch.DelayedTextChangedTimeout = 0;
            this.tbSearch.IsDecmailRound = false;
            this.tbSearch.Label = null;
            this.tbSearch.LabelArabic = null;
            this.tbSearch.Location = new System.Drawing.Point(98, 52);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(270, 20);
            this.tbSearch.TabIndex = 0;
            this.tbSearch.TextChanged += new System.EventHandler(this.tbSearch_TextChanged);
            this.tbSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearch_KeyDown);
            // 
            // wbSearch
            // 
            this.wbSearch.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.wbSearch.BackColorLight = System.Drawing.Color.White;
            this.wbSearch.BtnShape = WinControls.emunType.BtnShape.Rectangle;
            this.wbSearch.BtnStyle = WinControls.emunType.XPStyle.Default;
            this.wbSearch.Location = new System.Drawing.Point(0, 52);
            this.wbSearch.Name = "wbSearch";
            this.wbSearch.Size = new System.Drawing.Size(75, 23);
            this.wbSearch.TabIndex = 2;
            this.wbSearch.Text = "Search";
            this.wbSearch.UseVisualStyleBackColor = true;
            this.wbSearch.Click += new System.EventHandler(this.wbSearch_Click);
            // 
            // frmServerSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(465, 440);
            this.Controls.Add(this.wgSearch);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmServerSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelect_FormClosing);
            this.Load += new System.EventHandler(this.frmSelect_Load);
            this.wgSearch.ResumeLayout(false);
            this.wgSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).EndInit();
            this.flyoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).EndInit();
            this.flyoutPanelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbPurchasePrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblastentryPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCostPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSalePrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lSalePrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lCostPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lLastentryPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lPurchasePrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelect)).EndInit();
            this.ResumeLayout(false);

        }
    }

}
