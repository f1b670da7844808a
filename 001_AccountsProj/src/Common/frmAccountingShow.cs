/*
 * Shows a searchable pick list for one of many record kinds and hands the chosen record back
 * through the shared AppHelper state. The constructor stores the kind in a static field and clears
 * AppHelper.Obj. Load sizes the form, builds the grid columns and fills the kind combo where the
 * kind uses one. It then runs search, which asks AccountFDM for the list matching the search text
 * and binds it to the grid. Double-click, Enter in the grid or the add button call SelectedItem,
 * which writes AppHelper.Obj (or appends to AppHelper.ObjectList in multi-select mode) and closes
 * the form, apart from the cases noted there; MultiSelect must be set before the form loads, and
 * closing resets it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Data;
using Data.VO.Accounts;
using Data.VO.Store;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using WinControls;
using AppServer.AppCode;
using AppServer.BaseForm;
using System.Linq;
using Data.CommonMethods;
using Data.VO.Accounts.Representative;
using Data.VO.Commons;
using Data.VO.UserAccess;
using FDM.Accounts;
using Data.VO;

namespace AccountsProj.Common
{
    public partial class frmAccountingShow : Form
    {
        /// <summary>
        /// Kind of list the picker shows. search picks its query by this value, and a kind with no
        /// case there, such as SupplierMain, leaves the grid's data source unchanged.
        /// </summary>
        public enum Kinds
        {
            Representative,
            AccountsMain,
            Accounts,
            AccountsFinal,
            Currency,
            Customer,
            CustomerRoot,
            CustomerCompany,
            CustomerMain,
            CustomerMainHasParent,
            Supplier,
            SupplierMain,
            CostCentersMain,
            CostCentersSub,
            Users,
            PaymentVoucherNote,
            ReceiptVoucherNote,
            EntryVoucherNote,
            AllVouchersNote,
            AllNote,
            branch,
            StoreMain,
            ItemGroup,
            ItemClass,
            ItemColor,
            ItemSize,
            ItemUnit,
            Item,
            Bank,
            PurchaseTax,
            SaleTax,
            SalaryTax,
            MenuPage,
            MenuGroup,
            // The names the lease and enrollment screens use, served by the lists above: a tenant
            // or student is a customer, a grade a root customer group, a division a group under
            // a grade, and the lease's accounts are picked from the posting accounts.
            Tenant = Customer,
            Student = Customer,
            Grade = CustomerRoot,
            Division = CustomerMainHasParent,
            ShowLeaseVoucherAccounts = AccountsMain,
        }

        /// <summary>
        /// Static, so the kind is shared by every open picker: constructing another one, or
        /// choosing in the kind combo, changes it for all of them.
        /// </summary>
        static Kinds _kind;
        public static Kinds Kind { get { return _kind; } set { _kind = value; } }
        /// <summary>
        /// Read by Load and createGrid, so it must be set before the form is shown. FormClosing
        /// resets it to false, so each multi-select pick needs it set again.
        /// </summary>
        static bool _multiSelect;
        public static bool MultiSelect { get { return _multiSelect; } set { _multiSelect = value; } }
        /// <summary>
        /// Last account list bound by the AccountsMain and Accounts searches.
        /// </summary>
        IList<AccountVO> _accounts = new List<AccountVO>();
        /// <summary>
        /// Data access object behind every query and reload in this form.
        /// </summary>
        AccountFDM _fdm = new AccountFDM();



        /// <summary>
        /// Constructor flags that can only turn the New and Edit picture buttons on in setLayout;
        /// they never hide buttons the kind already shows.
        /// </summary>
        bool _isBtnNewVisible;
        bool _isBtnEditVisible;
        InvoicePropertiesVO _invoiceProperty;
        CustomerSupplierVO _customerSupplier;
        /// <summary>
        /// Parent ids passed to the Customer and CustomerMainHasParent queries to narrow the list.
        /// </summary>
        List<Guid> _parentIds;
        Guid? _representativeId;
        /// <summary>
        /// Passed to the Customer and Representative queries; only the first constructor sets it.
        /// </summary>
        CustomerSupplierVO _customerParent;
        /// <summary>
        /// Account last chosen in single-select mode. It stays set and is passed to the Customer,
        /// CustomerCompany and Supplier queries on later searches.
        /// </summary>
        AccountVO account;
        /// <summary>
        /// Constructor for plain picking, optionally scoped to a parent customer; the invoice
        /// properties are handed on when a new customer is created from the New button.
        /// </summary>
        public frmAccountingShow(Kinds kind, CustomerSupplierVO customerParent = null, InvoicePropertiesVO invoiceProperty = null)
        {
            InitializeComponent();

            PerLoading(kind);

            _customerParent = customerParent;
            _invoiceProperty = invoiceProperty;
        }

        /// <summary>
        /// Shared setup for both constructors. Clearing AppHelper.Obj means a caller that reads it
        /// after the form closes without a pick gets null rather than an earlier result.
        /// </summary>
        private void PerLoading(Kinds kind)
        {
            _kind = kind;
            AppHelper.Obj = null;
            // The whole form mirrors for right-to-left languages when the app is set that way;
            // createGrid also switches the column captions to match.
            if (AppHelper.RightToLeft)
            {
                this.RightToLeft = RightToLeft.Yes;
            }
        }

        /// <summary>
        /// Constructor that can also show the New and Edit buttons, limit customers to parentIds or
        /// a representative, and pass customerSupplier on to a new representative form.
        /// </summary>
        public frmAccountingShow(Kinds kind, CustomerSupplierVO customerSupplier, bool isBtnNewVisible, bool isBtnEditVisible = false, List<Guid> parentIds = null, Guid? representativeId = null, InvoicePropertiesVO invoiceProperty = null)
        {
            InitializeComponent();

            PerLoading(kind);

            _customerSupplier = customerSupplier;
            _isBtnNewVisible = isBtnNewVisible;
            _isBtnEditVisible = isBtnEditVisible;
            _parentIds = parentIds;
            _representativeId = representativeId;
            _invoiceProperty = invoiceProperty;
        }

        private void frmSelect_Load(object sender, EventArgs e)
        {
            // The form takes half the screen width here and 90% of its height in setLayout.
            Width = Screen.FromControl(this).Bounds.Width / 2;
            setLayout();
            createGrid();
            var tempKind = _kind;
            // For these three kinds the combo lets the user switch between accounts, customers and
            // suppliers without reopening; winComboBox1_SelectedIndexChanged re-searches on each
            // switch.
            if (_kind == Kinds.Accounts || _kind == Kinds.Customer || _kind == Kinds.Supplier)
            {
                winComboBox1.ItemsDataSource = new[] { Kinds.Accounts, Kinds.Customer, Kinds.Supplier }.ToBindingList();
                winComboBox1.SelectedValue = tempKind;
                winComboBox1.Visible = true;
                if (_multiSelect)
                {
                    AppHelper.ObjectList = new List<object>();
                }
                // Returns before the search at the end of Load, so nothing is fetched here for
                // these kinds; the combo's selection handler, typing or the Search button runs the
                // query.
                return;
            }
            else if (_kind == Kinds.Item)
            {
                // Item picks can be narrowed to an item group; the blank StoreVO inserted at index
                // 0 gives an entry for no group.
                IList<StoreVO> stores = _fdm.GetStoreBy("", StoreVO.Kinds.ItemGroup, StoreVO.NodeTypes.MainAccount);
                stores.Insert(0, new StoreVO());
                winComboBox1.ItemsDataSource = stores;
                winComboBox1.DisplayMember = "Name";
                winComboBox1.ValueMember = "Id";
                winComboBox1.Visible = true;
            }
            else if (_kind == Kinds.AllNote || _kind == Kinds.AllVouchersNote || _kind == Kinds.PaymentVoucherNote || _kind == Kinds.ReceiptVoucherNote)
            {
                // Template kinds use the combo as a parent filter read by getParentId; the blank
                // TemplateVO at the top gives an entry with no parent chosen.
                IList<TemplateVO> kind = _fdm.GetTemplateBy(string.Empty,
                AccountVO.NodeTypes.SubAccount);
                kind.Insert(0, new TemplateVO());
                winComboBox1.ItemsDataSource = kind;
                winComboBox1.DisplayMember = "Name";
                winComboBox1.ValueMember = "Id";
                winComboBox1.Visible = true;
            }

            // A fresh list for each opening; SelectedItem appends to it and callers read it after
            // the form closes.
            if (_multiSelect)
            {
                AppHelper.ObjectList = new List<object>();
            }
            search();
        }

        private void setLayout()
        {
            // Example: a 1080-pixel-high screen gives 1080 - 108 = 972.
            Height = Screen.FromControl(this).Bounds.Height - (Screen.FromControl(this).Bounds.Height / 10);
            // Kinds that can be created or edited from the picker show both buttons.
            if (_kind == Kinds.Customer || _kind == Kinds.Supplier || _kind == Kinds.Representative)
            {
                btnNew.Visible = true;
                btnEdit.Visible = true;
            }
            if (_isBtnNewVisible)
            {
                btnNew.Visible = true;
            }
            if (_isBtnEditVisible)
            {
                btnEdit.Visible = true;
            }
            Left = 0;
            Top = 0;
            tbSearch.Focus();
        }

        /// <summary>
        /// Builds the three grid columns once per load. Every kind's records are shown through
        /// these same columns, so their property names must match the FieldName values Code, Name
        /// and Parent.Name.
        /// </summary>
        private void createGrid()
        {
            GridColumn newCol = new GridColumn();
            newCol.VisibleIndex = 0;
            newCol.Name = "Code";
            newCol.FieldName = "Code";
            // Widths split the grid's width 20/80; at the designed 463 pixels that is 93 (from
            // 92.6) and 370 (from 370.4).
            newCol.Width = Convert.ToInt32(gcSelect.Width * .20);
            gvSelect.Columns.Add(newCol);

            newCol = new GridColumn();
            newCol.VisibleIndex = 1;
            newCol.Name = "Name";
            newCol.FieldName = "Name";
            newCol.Width = Convert.ToInt32(gcSelect.Width * .80);
            gvSelect.Columns.Add(newCol);

            // The parent column shows only when the customer/supplier setting ShowParent is on.
            newCol = new GridColumn();
            newCol.VisibleIndex = 1;
            newCol.Name = "Parent.Name";
            newCol.FieldName = "Parent.Name";
            if (_fdm.GetCustomerSupplierSetting().ShowParent)
                newCol.Visible = true;
            else
                newCol.Visible = false;

            newCol.Caption = HelperName.Parent;
            newCol.AddDisplayFormat_HideZeroShowNegative();
            gvSelect.Columns.Add(newCol);

            if (!AppHelper.RightToLeft)
            {
                gvSelect.Columns["Code"].Caption = "Code";
                gvSelect.Columns["Name"].Caption = "Name";
                
            }
            else
            {
                gvSelect.Columns["Code"].Caption = "كود";
                gvSelect.Columns["Name"].Caption = "الاسم";
            }

            gvSelect.OptionsBehavior.Editable = false;
            gvSelect.OptionsView.ShowAutoFilterRow = true;

            // Multi-select adds a check box column and a header check box; SelectedItem then reads
            // every checked row.
            if (_multiSelect)
            {
                gvSelect.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
                gvSelect.OptionsSelection.MultiSelect = true;
                gvSelect.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            }

        }


        private void wbSearch_Click(object sender, EventArgs e)
        {
            search();
        }

        /// <summary>
        /// Runs the query for the current kind with the search-box text and rebinds the grid; kinds
        /// without a case keep whatever the grid already showed.
        /// </summary>
        private void search()
        {
            // An empty box is seeded from AppHelper.Code, which is cleared at the end of this
            // method, so a code set by the caller pre-fills only the first search.
            if (string.IsNullOrEmpty(tbSearch.Text))
            {
                tbSearch.Text = AppHelper.Code;
            }
            switch (_kind)
            {
                case Kinds.AccountsMain:
                    _accounts = _fdm.GetBy(AccountVO.NodeTypes.SubAccount, tbSearch.Text);
                    gcSelect.DataSource = _accounts;
                    break;

                case Kinds.Accounts:
                    _accounts = _fdm.GetBy(AccountVO.NodeTypes.MainAccount, tbSearch.Text);
                    // Sorts by the code as trimmed text, so codes 2, 10 and 101 come out as 10,
                    // 101, 2.
                    _accounts = _accounts.OrderBy(o => o.Code.ToString().Trim()).ToList();
                    gcSelect.DataSource = _accounts;
                    break;
                case Kinds.AccountsFinal:
                    IList<AccountFinalVO> accountFinals = _fdm.GetAccountFinal();
                    gcSelect.DataSource = accountFinals;
                    break;
                case Kinds.Currency:
                    IList<CurrencyVO> currencys = _fdm.GetCurrencies(tbSearch.Text);
                    gcSelect.DataSource = currencys;
                    break;
                // Customers can be narrowed by the last picked account, the parent ids, the
                // representative and the parent customer held by the form.
                case Kinds.Customer:
                    IList<CustomerSupplierVO> accounts = _fdm.GetCustomerSupplier(tbSearch.Text, CustomerSupplierVO.Kinds.Customer, CustomerSupplierVO.NodeTypes.All, account, true, null, _parentIds, _representativeId, _customerParent);
                    gcSelect.DataSource = accounts;
                    break;
                case Kinds.CustomerCompany:
                    // CustomerCompany passes true where the Customer query passes null, and leaves
                    // out the parent, representative and parent-customer scopes.
                    IList<CustomerSupplierVO> accountsSelect = _fdm.GetCustomerSupplier(tbSearch.Text, CustomerSupplierVO.Kinds.Customer, CustomerSupplierVO.NodeTypes.All, account, true, true);
                    gcSelect.DataSource = accountsSelect;
                    break;
                case Kinds.CustomerMain:
                    IList<CustomerSupplierVO> accountsCustomerSupplier = _fdm.GetCustomerSupplier(tbSearch.Text, CustomerSupplierVO.Kinds.Customer, CustomerSupplierVO.NodeTypes.SubAccount);
                    gcSelect.DataSource = accountsCustomerSupplier;
                    break;
                case Kinds.CustomerRoot:
                    IList<CustomerSupplierVO> accountsCustomerRoot = _fdm.GetCustomerSupplier(tbSearch.Text, CustomerSupplierVO.Kinds.Customer, CustomerSupplierVO.NodeTypes.SubAccount);
                    // Roots are the customer groups with no parent.
                    accountsCustomerRoot = accountsCustomerRoot.Where(o => o.Parent == null).ToList();
                    gcSelect.DataSource = accountsCustomerRoot;
                    break;
                case Kinds.CustomerMainHasParent:
                    IList<CustomerSupplierVO> accountsCustomerMainHasParent = _fdm.GetCustomerSupplier(tbSearch.Text, CustomerSupplierVO.Kinds.Customer, CustomerSupplierVO.NodeTypes.SubAccount, _parentIds: _parentIds);
                    // Groups that do have a parent, the complement of CustomerRoot, further
                    // limited to _parentIds.
                    accountsCustomerMainHasParent = accountsCustomerMainHasParent.Where(o => o.Parent != null).ToList();
                    gcSelect.DataSource = accountsCustomerMainHasParent;
                    break;
                case Kinds.Supplier:
                    IList<CustomerSupplierVO> accountsSupplier = _fdm.GetCustomerSupplier(tbSearch.Text, CustomerSupplierVO.Kinds.Supplier, CustomerSupplierVO.NodeTypes.All, account, true);
                    gcSelect.DataSource = accountsSupplier;
                    break;
                case Kinds.CostCentersMain:
                    IList<CostCenterVO> MainCostCenters = _fdm.GetCostCenters(tbSearch.Text, CostCenterVO.NodeTypes.SubAccount);
                    gcSelect.DataSource = MainCostCenters;
                    break;
                case Kinds.CostCentersSub:
                    IList<CostCenterVO> SubCostCenters = _fdm.GetCostCenters(tbSearch.Text, CostCenterVO.NodeTypes.MainAccount);
                    gcSelect.DataSource = SubCostCenters;
                    break;
                case Kinds.Representative:
                    IList<RepresentativeVO> representatives = _fdm.GetRepresentatives(tbSearch.Text, AccountVO.NodeTypes.MainAccount, _customerParent);
                    gcSelect.DataSource = representatives;
                    break;
                case Kinds.Users:
                    IList<UserVO> users = _fdm.GetUsers(tbSearch.Text);
                    gcSelect.DataSource = users;
                    break;
                case Kinds.ReceiptVoucherNote:
                    // The voucher template kinds pass the combo's template as parent id,
                    // Guid.Empty when none is chosen.
                    IList<TemplateVO> templates = _fdm.GetTemplateBy(getParentId(), tbSearch.Text, TemplateVO.Kinds.ReceiptVoucher);
                    gcSelect.DataSource = templates;
                    break;
                case Kinds.PaymentVoucherNote:
                    IList<TemplateVO> templateCashPaymentVoucher = _fdm.GetTemplateBy(getParentId(), tbSearch.Text, TemplateVO.Kinds.PaymentVoucher);
                    gcSelect.DataSource = templateCashPaymentVoucher;
                    break;
                case Kinds.EntryVoucherNote:
                    IList<TemplateVO> templateEntryVoucher = _fdm.GetTemplateBy(getParentId(), tbSearch.Text, TemplateVO.Kinds.EntryVoucher);
                    gcSelect.DataSource = templateEntryVoucher;
                    break;
                case Kinds.AllVouchersNote:
                    IList<TemplateVO> templateVoucher = _fdm.GetTemplateBy(getParentId(), tbSearch.Text, TemplateVO.Kinds.Voucher);
                    gcSelect.DataSource = templateVoucher;
                    break;
                case Kinds.AllNote:
                    // Every kind, kept to the template chosen in the combo when there is one.
                    IList<TemplateVO> templateAll = _fdm.GetTemplateBy(tbSearch.Text, TemplateVO.Kinds.AllKinds);
                    // The parent filter is applied in memory and calls getParentId for each
                    // template; templates with no parent are dropped whenever a parent is chosen.
                    gcSelect.DataSource = templateAll.Where(o => getParentId() == Guid.Empty || (o.Parent != null && o.Parent.Id == getParentId())).ToList();
                    break;
                case Kinds.branch:
                    IList<BranchVO> branchs = _fdm.GetBranchBy(tbSearch.Text, BranchVO.Types.Branch);
                    gcSelect.DataSource = branchs;
                    break;
                case Kinds.StoreMain:
                    IList<StoreVO> stores = _fdm.GetStoreBy(tbSearch.Text, StoreVO.NodeTypes.SubAccount);
                    gcSelect.DataSource = stores;
                    break;
                case Kinds.ItemGroup:
                    IList<StoreVO> storesItemGroup = _fdm.GetStoreBy(tbSearch.Text, StoreVO.Kinds.ItemGroup);
                    gcSelect.DataSource = storesItemGroup;
                    break;
                case Kinds.ItemClass:
                    IList<ItemAttributeVO> itemClassAttribute = _fdm.GetItemAttributeBy(tbSearch.Text, ItemAttributeVO.Kinds.Class);
                    gcSelect.DataSource = itemClassAttribute;
                    break;
                case Kinds.ItemColor:
                    IList<ItemAttributeVO> itemColorAttribute = _fdm.GetItemAttributeBy(tbSearch.Text, ItemAttributeVO.Kinds.Color);
                    gcSelect.DataSource = itemColorAttribute;
                    break;
                case Kinds.ItemSize:
                    IList<ItemAttributeVO> itemSizeAttribute = _fdm.GetItemAttributeBy(tbSearch.Text, ItemAttributeVO.Kinds.Size);
                    gcSelect.DataSource = itemSizeAttribute;
                    break;
                case Kinds.ItemUnit:
                    IList<ItemAttributeVO> itemUnitAttribute = _fdm.GetItemAttributeBy(tbSearch.Text, ItemAttributeVO.Kinds.Unit);
                    gcSelect.DataSource = itemUnitAttribute;
                    break;
                case Kinds.Item:
                    // Guid.Empty means no item group; the cast expects the combo to hold the Guid
                    // ids set up in Load.
                    Guid storeItemId = Guid.Empty;
                    if (winComboBox1.SelectedValue != null)
                    {
                        storeItemId = (Guid)winComboBox1.SelectedValue;
                    }
                    IList<ItemVO> items = _fdm.GetItemsByCode(tbSearch.Text, storeItemId, ItemVO.Filters.Code);
                    gcSelect.DataSource = items;
                    break;
                case Kinds.Bank:
                    IList<BankVO> banks = _fdm.GetBanks(tbSearch.Text);
                    gcSelect.DataSource = banks;
                    break;
                case Kinds.PurchaseTax:
                    IList<TaxVO> purchases = _fdm.GetTaxsBy(tbSearch.Text, TaxVO.TaxKinds.Purchase);
                    gcSelect.DataSource = purchases;
                    break;
                case Kinds.SaleTax:
                    IList<TaxVO> sales = _fdm.GetTaxsBy(tbSearch.Text, TaxVO.TaxKinds.Sale);
                    gcSelect.DataSource = sales;
                    break;
                case Kinds.SalaryTax:
                    IList<TaxVO> salaries = _fdm.GetTaxsBy(tbSearch.Text, TaxVO.TaxKinds.Salary);
                    gcSelect.DataSource = salaries;
                    break;
                case Kinds.MenuPage:
                    IList<MenuVO> menuPage = _fdm.GetMenu(tbSearch.Text, MenuVO.MenuTypes.Menu);
                    gcSelect.DataSource = menuPage;
                    break;
                case Kinds.MenuGroup:
                    IList<MenuVO> menuGroup = _fdm.GetMenu(tbSearch.Text, MenuVO.MenuTypes.SubMenu);
                    gcSelect.DataSource = menuGroup;
                    break;
            }
            // Clears the seed so later searches with an empty box run with an empty string instead
            // of the caller's code.
            AppHelper.Code = "";

        }



        private void dgSearch_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            SelectedItem();
        }

        /// <summary>
        /// Enter or Down hands focus to the grid so the arrow keys move between rows, and a second
        /// Enter picks the focused row through gcSelect_KeyDown.
        /// </summary>
        private void tbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                gcSelect.Focus();

            }
            else if (e.KeyCode == Keys.Down)
            {
                gcSelect.Focus();

            }
        }



        /// <summary>
        /// Turns the grid selection into the result the caller reads after close:
        /// AppHelper.ObjectList in multi-select mode, AppHelper.Obj otherwise. Items,
        /// representatives and customers/suppliers are reloaded through _fdm rather than returned
        /// as the bound grid rows.
        /// </summary>
        void SelectedItem()
        {
            if (_multiSelect)
            {
                // Checked rows are appended in the order GetSelectedRows returns them. The list is
                // not cleared here; it holds only this opening's picks because Load creates it
                // anew.
                foreach (int i in gvSelect.GetSelectedRows())
                {
                    // The focused row's type decides for every checked row; when it is an item,
                    // each checked item is reloaded by its code before it is added.
                    if (gvSelect.GetFocusedRow() is ItemVO)
                    {
                        AppHelper.ObjectList.Add(_fdm.GetItemByCode(((ItemVO)gvSelect.GetRow(i)).Code, ItemVO.Filters.Code));
                    }
                    else
                    {
                        AppHelper.ObjectList.Add(gvSelect.GetRow(i));
                    }
                }

                // The focused row is added as well when it is unchecked and not yet in the list,
                // so pressing Enter on a row returns it even with nothing checked.
                if (!gvSelect.IsRowSelected(gvSelect.FocusedRowHandle) && !AppHelper.ObjectList.Contains(gvSelect.GetFocusedRow()))
                {
                    AppHelper.ObjectList.Add(gvSelect.GetFocusedRow());

                }

                Close();
            }
            else
            {
                // With an empty grid GetFocusedRow gives null, no type test matches, and the final
                // else sets AppHelper.Obj to null and closes.
                if (gvSelect.GetFocusedRow() is AccountVO)
                {
                    account = (AccountVO)gvSelect.GetFocusedRow();
                    // A cash or bank account for which GetNumberofAccounts is above zero is not
                    // returned. Instead the combo moves to index 1 or 2 and the form stays open,
                    // and account is then passed as a filter to the customer and supplier queries.
                    if (account.AccountType == AccountVO.AccountTypes.Cash && _fdm.GetNumberofAccounts(account.Id) > 0)
                    {
                        winComboBox1.SelectedIndex = 1;
                    }
                    else if (account.AccountType == AccountVO.AccountTypes.Bank && _fdm.GetNumberofAccounts(account.Id) > 0)
                    {
                        winComboBox1.SelectedIndex = 2;
                    }
                    else
                    {
                        AppHelper.Obj = gvSelect.GetFocusedRow();
                        Close();
                    }
                }
                else if (gvSelect.GetFocusedRow() is ItemVO)
                {
                    AppHelper.Obj = _fdm.GetItemByCode(((ItemVO)gvSelect.GetFocusedRow()).Code, ItemVO.Filters.Code);
                    Close();
                }
                else if (gvSelect.GetFocusedRow() is RepresentativeVO)
                {
                    AppHelper.Obj = _fdm.GetRepresentativeById(((RepresentativeVO)gvSelect.GetFocusedRow()).Id);
                    Close();
                }
                else if (gvSelect.GetFocusedRow() is CustomerSupplierVO)
                {
                    try
                    {
                        // The customer lookup returns the record as the first key and an optional
                        // message as its value; the message is shown before the record is
                        // returned.
                        IDictionary<CustomerSupplierVO, string> result = _fdm.GetCustomerByid(((CustomerSupplierVO)gvSelect.GetFocusedRow()).Id);


                        CustomerSupplierVO customerSupplierVO = result.First().Key;
                        if (result.First().Value != null)
                        {
                            AppHelper.ShowMessage(this, result.First().Value.ToString());
                        }
                        AppHelper.Obj = customerSupplierVO;
                        Close();
                    }
                    catch (Exception ex)
                    {
                        // Any failure, including an empty result reaching First, is shown, and the
                        // form stays open with no result set.
                        AppHelper.ShowException(this, ex);

                    }
                }
                else
                {
                    // Other kinds return the grid row object exactly as bound.
                    AppHelper.Obj = gvSelect.GetFocusedRow();
                    Close();
                }
            }

        }

        /// <summary>
        /// Re-queries on every text change, so each keystroke costs a data call.
        /// </summary>
        private void tbSearch_TextChanged(object sender, EventArgs e)
        {
            search();
            if (gvSelect.DataRowCount > 1)
            {
                gvSelect.IsRowSelected(0);
            }
        }

        private void winComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the accounts/customers/suppliers combo holds Kinds values. In item and template
            // modes a change of the combo does not search; the new filter applies on the next
            // search.
            if (winComboBox1.SelectedValue is Kinds)
            {
                _kind = (Kinds)winComboBox1.SelectedValue;
                search();
            }
        }

        private void frmSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Resets shared state so the next picker opens in single-select mode with no seeded
            // code or id; AppHelper.Obj and ObjectList are left for the caller to read.
            _multiSelect = false;
            AppHelper.Code = "";
            AppHelper.Id = Guid.Empty;
        }

        private void gvSelect_DoubleClick(object sender, EventArgs e)
        {
            SelectedItem();
        }

        private void gcSelect_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                gcSelect.Focus();
                SelectedItem();
            }
            else if (e.KeyCode == Keys.Down)
            {
                gcSelect.Focus();

            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            SelectedItem();
        }

        private void gvSelect_Click(object sender, EventArgs e)
        {
            // Clicking a row also selects it, which in check-box multi-select mode checks it;
            // RefreshData then redraws the grid.
            gvSelect.SelectRow(gvSelect.FocusedRowHandle);
            gvSelect.RefreshData();
        }

        private void gvSelect_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// For customers and suppliers, New opens the customer form for a new record (Guid.Empty
        /// id) under the focused row's parent, then re-searches so the record appears. With no
        /// focused row it falls through to the message.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (_kind == Kinds.Customer || _kind == Kinds.Supplier)
            {
                if (gvSelect.FocusedRowHandle > -1)
                {
                    CustomerSupplierVO.Kinds kinds = CustomerSupplierVO.Kinds.Supplier;
                    if (_kind == Kinds.Customer)
                    {
                        kinds = CustomerSupplierVO.Kinds.Customer;
                    }

                    CustomerSupplierVO item = (CustomerSupplierVO)gvSelect.GetFocusedRow();
                    // The parent is taken from a fresh load of the focused record rather than from
                    // the grid row.
                    CustomerSupplierVO parent = _fdm.GetCustomerSupplierBy(item.Id).Parent;
                    InvoiceHelper.CustomerShowForm(_invoiceProperty, Guid.Empty, parent, kinds, true);
                    search();
                    return;
                }
            }
            if (_kind == Kinds.Representative)
            {
                // For a new representative, AppHelper carries the starting state to
                // frmRepresentativeItem: Id is emptied, _isNew is set, and Obj holds the focused
                // representative, or its parent when the focused one is a MainAccount node.
                AppHelper.Id = Guid.Empty;
                AppHelper.Obj = null;
                AppFormBase._isNew = true;
                if (_kind == Kinds.Representative && gvSelect.FocusedRowHandle > -1)
                {
                    RepresentativeVO item = (RepresentativeVO)gvSelect.GetFocusedRow();
                    AppHelper.Obj = item;

                    if (item != null && item.NodeType == AccountVO.NodeTypes.MainAccount)
                    {
                        AppHelper.Obj = item.Parent;
                    }
                }

                AccountsProj.Accounts.Representative.frmRepresentativeItem frm = new Accounts.Representative.frmRepresentativeItem();
                // The new representative form receives the customer from the second constructor;
                // it is null when the first constructor was used.
                frm.CustomerSupplier = _customerSupplier;

                if (AppHelper.RightToLeft == true)
                {
                    frm.RightToLeft = this.RightToLeft;

                }
                frm.StartPosition = FormStartPosition.CenterScreen;
                // Modal, so the list is refreshed only after the representative form closes.
                frm.ShowDialog();
                search();
            }
            else
            {
                // Reached for kinds without a New action, and for customers or suppliers when no
                // row is focused; the message shows the kind's name.
                MessageBox.Show(string.Format("Please add one {0}", _kind));
            }

        }


        /// <summary>
        /// Edit mirrors New: customers and suppliers open by the focused record's id,
        /// representatives through AppHelper.Id. Other kinds, or a grid with no focused row, get
        /// the message.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (_kind == Kinds.Customer || _kind == Kinds.Supplier)
            {
                if (gvSelect.FocusedRowHandle > -1)
                {
                    InvoiceHelper.CustomerShowForm(null, ((CustomerSupplierVO)gvSelect.GetFocusedRow()).Id, null, _kind == Kinds.Supplier ? CustomerSupplierVO.Kinds.Supplier : CustomerSupplierVO.Kinds.Customer, true);
                    search();
                    return;
                }
            }
            if (_kind == Kinds.Representative && gvSelect.FocusedRowHandle > -1)
            {
                AppHelper.Id = ((RepresentativeVO)gvSelect.GetFocusedRow()).Id;
                AccountsProj.Accounts.Representative.frmRepresentativeItem frm = new Accounts.Representative.frmRepresentativeItem();
            
                if (AppHelper.RightToLeft == true)
                {
                    frm.RightToLeft = this.RightToLeft;

                }
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                search();
            }
            else
            {
                MessageBox.Show(string.Format("Please add one {0}", _kind));
            }
        }

        /// <summary>
        /// Reads the combo's selected value as a Guid, or Guid.Empty when nothing is selected; only
        /// the item and template setups in Load put Guid values there.
        /// </summary>
        Guid getParentId()
        {
            Guid ParentId = Guid.Empty;
            if (winComboBox1.SelectedValue != null)
            {
                ParentId = (Guid)winComboBox1.SelectedValue;
            }

            return ParentId;
        }

    }
}
