/*
 * Shows a searchable picker grid for many kinds of record, such as accounts, customers, suppliers,
 * items, taxes and menus, and passes the chosen record back through shared AppHelper members
 * rather than a return value. The constructor fixes the kind and clears AppHelper.Obj. Load sizes
 * the form, builds the Code, Name and Parent columns, and then either fills the grid through
 * search or lets the kind combo fill it. search switches on the static _kind to call the matching
 * AccountFDM query with the text box contents. SelectedItem turns the focused or checked rows into
 * AppHelper.Obj or AppHelper.ObjectList and closes the form, and FormClosing resets the static
 * multi-select flag, AppHelper.Code and AppHelper.Id.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using Data;
using Data.VO.Accounts;
using Data.VO.Commons;
using FDM;
using FDM.Accounts;
using System.Collections;
using Data.VO.Accounts.Representative;
using AppServer;
using FDM.UserAccess;
using Data.VO.UserAccess;
using AccountsProj.Accounts.Representative;
using AccountsProj.Accounts;
using AppServer.AppCode;
using WinControls;

namespace AccountsProj.Common
{
    public partial class frmSelectAccounting : Form
    {
        /// <summary>
        /// Static, so every instance shares the current kind; the constructor overwrites it and the
        /// kind combo can change it while the form is open.
        /// </summary>
        private static Kinds _kind;
        public static Kinds Kind { get => _kind; set => _kind = value; }

        /// <summary>
        /// Static and set by the caller before the form is built, since createGrid and
        /// frmSelect_Load both read it; FormClosing sets it back to false, so a later picker is
        /// single-select unless the caller asks again.
        /// </summary>
        private static bool _multiSelect;
        public static bool MultiSelect { get => _multiSelect; set => _multiSelect = value; }

        /// <summary>
        /// Chooses which query search runs and which branches of Load, setLayout, btnNew_Click and
        /// btnEdit_Click apply; AllVouchersNote and AllNote have no case in search, so for them the
        /// grid keeps whatever data source it already had.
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
        }
        /// <summary>
        /// Set only by the second constructor; the kind-based rule in setLayout can still show the
        /// buttons when these are false.
        /// </summary>
        private bool _isBtnNewVisible;
        private bool _isBtnEditVisible;

        /// <summary>
        /// Holds the last account list loaded for AccountsMain or Accounts; other kinds bind their
        /// own local lists instead.
        /// </summary>
        IList<AccountVO> _accounts = new List<AccountVO>();
        AccountFDM _fdm = new AccountFDM();
        /// <summary>
        /// Passed to the representative query and to the representative item form, so
        /// representatives can be tied to one customer or supplier.
        /// </summary>
        CustomerSupplierVO _customerSupplier;
        /// <summary>
        /// Passed to the Customer and CustomerMainHasParent queries as a parent filter.
        /// </summary>
        List<Guid> _parentIds;
        Guid? _representativeId;
        /// <summary>
        /// Set in SelectedItem when an account row is picked, then passed to the Customer,
        /// CustomerCompany and Supplier queries; it stays null until then.
        /// </summary>
        private AccountVO account;


        #region " Constructors "

        /// <summary>
        /// InitializeComponent must run first so the controls exist before PerLoading sets
        /// RightToLeft on the form.
        /// </summary>
        public frmSelectAccounting(Kinds kind)
        {
            this.InitializeComponent();
            this.PerLoading(kind);
        }

        /// <summary>
        /// Clearing AppHelper.Obj here means a caller that finds null after the dialog closes knows
        /// nothing was chosen, rather than reading a value left by an earlier picker.
        /// </summary>
        void PerLoading(Kinds kind)
        {
            _kind = kind;
            AppHelper.Obj = null;
            if (AppHelper.RightToLeft)
                this.RightToLeft = RightToLeft.Yes;
        }

        /// <summary>
        /// Chains to the one-argument constructor, so the kind is stored and AppHelper.Obj is
        /// cleared before these extra options are kept; the options only take effect later, in Load
        /// and search.
        /// </summary>
        public frmSelectAccounting(Kinds kind, Data.VO.Accounts.CustomerSupplierVO customerSupplier, bool isBtnNewVisible = false, bool isBtnEditVisible = false, List<Guid> parentIds = null, Guid? representativeId = null) : this(kind)
        {
            _customerSupplier = customerSupplier;
            _isBtnNewVisible = isBtnNewVisible;
            _isBtnEditVisible = isBtnEditVisible;
            _parentIds = parentIds;
            _representativeId = representativeId;

        }
        #endregion


        private void frmSelect_Load(object sender, EventArgs e)
        {
            // Half the screen width, for example 960 on a 1920-pixel screen; setLayout, called
            // next, may shrink this to a quarter (480).
            Width = Screen.FromControl(this).Bounds.Width / 2;
            setLayout();
            createGrid();
            // Captured before the combo is filled because filling or selecting in the combo can
            // raise SelectedIndexChanged, whose handler overwrites _kind.
            var requestedKind = _kind;
            // For these three kinds the combo lets the user switch between them; search is not
            // called here, and the grid is filled by winComboBox1_SelectedIndexChanged once the
            // combo's selection becomes a Kinds value.
            if (_kind == Kinds.Accounts || _kind == Kinds.Customer || _kind == Kinds.Supplier)
            {
                winComboBox1.ItemsDataSource = EnumHelper.ToBindingList(Kinds.Accounts, Kinds.Customer, Kinds.Supplier);
                winComboBox1.SelectedValue = requestedKind;
                winComboBox1.Visible = true;
                if (_multiSelect)
                {
                    // A fresh list for each opening, so SelectedItem appends only the picks made
                    // in this session.
                    AppHelper.ObjectList = new List<object>();
                }
                return;
            }
            else if (_kind == Kinds.Item)
            {
                // In Item mode the combo instead lists sub-level item groups, and search reads the
                // chosen one as a store filter.
                var store = _fdm.GetStoreBy("", Data.VO.Store.StoreVO.Kinds.ItemGroup, Data.VO.Store.StoreVO.NodeTypes.Sub);
                // The blank entry at index 0 lets the user choose no group.
                store.Insert(0, new Data.VO.Store.StoreVO());
                winComboBox1.ItemsDataSource = store;
                winComboBox1.DisplayMember = nameof(Data.VO.Store.StoreVO.Name);
                winComboBox1.ValueMember = nameof(Data.VO.Store.StoreVO.Id);
                winComboBox1.Visible = true;
            }
            if (_multiSelect)
            {
                AppHelper.ObjectList = new List<object>();
            }
            // Every kind other than Accounts, Customer and Supplier is loaded straight away.
            search();

        }

        private void setLayout()
        {
            // The height is the screen height less a tenth, for example 1080 - 108 = 972.
            Height = Screen.FromControl(this).Bounds.Height - Screen.FromControl(this).Bounds.Height / 10;
            // Customer, Supplier and Representative pickers always get the New and Edit buttons,
            // whatever the constructor flags say.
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
            else
            {
                // The quarter width applies whenever the edit flag is false, including Customer,
                // Supplier and Representative pickers whose Edit button was shown by the rule
                // above.
                Width = Screen.FromControl(this).Bounds.Width / 4;
            }
            // Places the form at the top-left corner of the screen.
            Left = 0;
            Top = 0;
            tbSearch.Focus();


        }
        /// <summary>
        /// The columns are bound by field name, so the same three columns serve every kind's row
        /// type; Parent.Name is a nested property path.
        /// </summary>
        private void createGrid()
        {
            var col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = 0;
            col.Name = nameof(AccountVO.Code);
            col.FieldName = nameof(AccountVO.Code);
            // Code takes 20% and Name 80% of the grid width at this moment, for example 100 and
            // 400 pixels for a 500-pixel grid.
            col.Width = Convert.ToInt32(gcSelect.Width * 0.2);
            gvSelect.Columns.Add(col);
            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = 1;
            col.Name = nameof(AccountVO.Name);
            col.FieldName = nameof(AccountVO.Name);
            col.Width = Convert.ToInt32(gcSelect.Width * 0.8);
            gvSelect.Columns.Add(col);
            // Whether the parent column shows comes from the ShowParent customer/supplier setting,
            // read from the FDM each time the grid is built, and it applies to every kind.
            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = 1;
            col.Name = "Parent.Name";
            col.FieldName = "Parent.Name";
            col.Visible = _fdm.GetCustomerSupplierSetting().ShowParent;
            col.Caption = Data.CommonMethods.HelperName.Parent;
            col.AddDisplayFormat_HideZeroShowNegative();
            gvSelect.Columns.Add(col);


            if (!AppHelper.RightToLeft)
            {
                gvSelect.Columns[nameof(AccountVO.Code)].Caption = "Code";
                gvSelect.Columns[nameof(AccountVO.Name)].Caption = "Name";
            }
            else
            {
                gvSelect.Columns[nameof(AccountVO.Code)].Caption = "كود";
                gvSelect.Columns[nameof(AccountVO.Name)].Caption = "الاسم";
            }
            gvSelect.OptionsBehavior.Editable = false;
            gvSelect.OptionsView.ShowAutoFilterRow = true;
            // In multi-select mode rows get check boxes and the header gets a select-all box;
            // SelectedItem then reads the ticked rows through GetSelectedRows.
            if (_multiSelect)
            {
                gvSelect.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
                gvSelect.OptionsSelection.MultiSelect = true;
                gvSelect.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            }
        }

        private void wbSearch_Click(object sender, EventArgs e)
        {
            search();
        }

        /// <summary>
        /// Re-queries from scratch and rebinds the grid on every call; it runs on each text change,
        /// on the Search button, on kind changes in the combo, and after the New and Edit dialogs
        /// close.
        /// </summary>
        private void search()
        {
            // An empty box takes AppHelper.Code, a code preset by the caller, so the first search
            // is pre-filtered by it.
            if (string.IsNullOrEmpty(tbSearch.Text))
            {
                tbSearch.Text = AppHelper.Code;
            }

            #region " Kinds "


            switch (_kind)
            {

                case Kinds.AccountsMain:
                    {
                        _accounts = _fdm.GetBy(AccountVO.NodeTypes.Main, tbSearch.Text);
                        gcSelect.DataSource = _accounts;
                        break;
                    }

                case Kinds.Accounts:
                    {
                        _accounts = _fdm.GetBy(AccountVO.NodeTypes.Sub, tbSearch.Text);
                        // Sorts by the code's trimmed text, so codes 2 and 10 come out as 10 then
                        // 2, because the strings are compared character by character.
                        _accounts = _accounts.OrderBy(o => o.Code.ToString().Trim()).ToList();
                        gcSelect.DataSource = _accounts;
                        break;
                    }

                case Kinds.AccountsFinal:
                    {
                        // Takes no search text, so this list is the same whatever is typed.
                        var accountFinal = _fdm.GetAccountFinal();
                        gcSelect.DataSource = accountFinal;
                        break;
                    }

                case Kinds.Currency:
                    {
                        IList<CurrencyVO> items = _fdm.GetCurrencies(tbSearch.Text);
                        gcSelect.DataSource = items;
                        break;
                    }
                case Kinds.Customer:
                    {
                        // account is null unless an account was picked earlier in this form;
                        // _parentIds and _representativeId come from the second constructor.
                        IList<CustomerSupplierVO> items = _fdm.GetCustomerSupplier(tbSearch.Text, CustomerSupplierVO.Kinds.Customer, Data.VO.Accounts.CustomerSupplierVO.NodeTypes.Sub, account, true, null, _parentIds, _representativeId);
                        gcSelect.DataSource = items;
                        break;
                    }
                case Kinds.CustomerCompany:
                    {
                        IList<CustomerSupplierVO> items = _fdm.GetCustomerSupplier(tbSearch.Text, CustomerSupplierVO.Kinds.Customer, Data.VO.Accounts.CustomerSupplierVO.NodeTypes.Sub, account, true, true);
                        gcSelect.DataSource = items;
                        break;
                    }
                case Kinds.CustomerMain:
                    {
                        IList<CustomerSupplierVO> items = _fdm.GetCustomerSupplier(tbSearch.Text, CustomerSupplierVO.Kinds.Customer, Data.VO.Accounts.CustomerSupplierVO.NodeTypes.Main);
                        gcSelect.DataSource = items;
                        break;
                    }
                case Kinds.CustomerRoot:
                    {
                        // Roots are main customer nodes with no parent, filtered here after the
                        // query returns.
                        IList<CustomerSupplierVO> items = _fdm.GetCustomerSupplier(tbSearch.Text, CustomerSupplierVO.Kinds.Customer, Data.VO.Accounts.CustomerSupplierVO.NodeTypes.Main).Where(o => o.Parent == null).ToList();
                        gcSelect.DataSource = items;
                        break;
                    }
                case Kinds.CustomerMainHasParent:
                    {
                        // The opposite filter: main nodes that do have a parent, within
                        // _parentIds.
                        IList<CustomerSupplierVO> items = _fdm.GetCustomerSupplier(tbSearch.Text, CustomerSupplierVO.Kinds.Customer, Data.VO.Accounts.CustomerSupplierVO.NodeTypes.Main, parentIds: _parentIds).Where(o => o.Parent != null).ToList();
                        gcSelect.DataSource = items;
                        break;
                    }
                case Kinds.Supplier:
                    {
                        IList<CustomerSupplierVO> items = _fdm.GetCustomerSupplier(tbSearch.Text, CustomerSupplierVO.Kinds.Supplier, CustomerSupplierVO.NodeTypes.Sub, account, true);
                        gcSelect.DataSource = items;
                        break;
                    }
                case Kinds.CostCentersMain:
                    {
                        IList<CostCenterVO> items = _fdm.GetCostCenters(tbSearch.Text, CostCenterVO.NodeTypes.Main, CostCenterVO.ObjectKinds.None);
                        gcSelect.DataSource = items;
                        break;
                    }
                case Kinds.CostCentersSub:
                    {
                        IList<CostCenterVO> items = _fdm.GetCostCenters(tbSearch.Text, CostCenterVO.NodeTypes.Sub, CostCenterVO.ObjectKinds.None);
                        gcSelect.DataSource = items;
                        break;
                    }
                case Kinds.Representative:
                    {
                        IList<RepresentativeVO> items = _fdm.GetRepresentatives(tbSearch.Text, AccountVO.NodeTypes.Sub, _customerSupplier);
                        gcSelect.DataSource = items;
                        break;
                    }
                case Kinds.Users:
                    {
                        IList<Data.UserVO> user = _fdm.GetUsers(tbSearch.Text);
                        gcSelect.DataSource = user;
                        break;
                    }

                case Kinds.ReceiptVoucherNote:
                    {
                        IList<TemplateVO> user = _fdm.GetTemplateBy(tbSearch.Text, TemplateVO.Kinds.ReceiptVoucherNote);
                        gcSelect.DataSource = user;
                        break;
                    }
                case Kinds.PaymentVoucherNote:
                    {
                        IList<TemplateVO> user = _fdm.GetTemplateBy(tbSearch.Text, TemplateVO.Kinds.PaymentVoucherNote);
                        gcSelect.DataSource = user;
                        break;
                    }
                case Kinds.EntryVoucherNote:
                    {
                        IList<TemplateVO> user = _fdm.GetTemplateBy(tbSearch.Text, TemplateVO.Kinds.EntryVoucherNote);
                        gcSelect.DataSource = user;
                        break;
                    }
                case Kinds.branch:
                    {
                        IList<Data.VO.Commons.BranchVO> user = _fdm.GetBranchBy(tbSearch.Text, BranchVO.Types.All);
                        gcSelect.DataSource = user;
                        break;
                    }
                case Kinds.StoreMain:
                    {
                        IList<Data.VO.Store.StoreVO> items = _fdm.GetStoreBy(tbSearch.Text, Data.VO.Store.StoreVO.NodeTypes.Main, Data.VO.Store.StoreVO.Kinds.Store);
                        gcSelect.DataSource = items;
                        break;
                    }

                case Kinds.ItemGroup:
                    {
                        IList<Data.VO.Store.StoreVO> items = _fdm.GetStoreBy(tbSearch.Text, Data.VO.Store.StoreVO.Kinds.ItemGroup, Data.VO.Store.StoreVO.NodeTypes.Sub);
                        gcSelect.DataSource = items;
                        break;
                    }

                case Kinds.ItemClass:
                    {
                        IList<Data.VO.Store.ItemAttributeVO> items = _fdm.GetItemAttributeBy(tbSearch.Text, Data.VO.Store.ItemAttributeVO.Kinds.Class);
                        gcSelect.DataSource = items;
                        break;
                    }

                case Kinds.ItemColor:
                    {
                        IList<Data.VO.Store.ItemAttributeVO> items = _fdm.GetItemAttributeBy(tbSearch.Text, Data.VO.Store.ItemAttributeVO.Kinds.Color);
                        gcSelect.DataSource = items;
                        break;
                    }
                case Kinds.ItemSize:
                    {
                        IList<Data.VO.Store.ItemAttributeVO> items = _fdm.GetItemAttributeBy(tbSearch.Text, Data.VO.Store.ItemAttributeVO.Kinds.Size);
                        gcSelect.DataSource = items;
                        break;
                    }

                case Kinds.ItemUnit:
                    {
                        IList<Data.VO.Store.ItemAttributeVO> items = _fdm.GetItemAttributeBy(tbSearch.Text, Data.VO.Store.ItemAttributeVO.Kinds.Unit);
                        gcSelect.DataSource = items;
                        break;
                    }
                case Kinds.Item:
                    {
                        // With no group chosen, Guid.Empty is passed as the store id; the unboxing
                        // cast needs the combo value to be a Guid.
                        Guid storeId = Guid.Empty;
                        if(winComboBox1.SelectedValue != null)
                        {
                            storeId = (Guid)winComboBox1.SelectedValue;
                        }

                        IList<Data.VO.Store.ItemVO> items = _fdm.GetItemsByCode(tbSearch.Text, storeId);
                        gcSelect.DataSource = items;
                        break;
                    }

                case Kinds.Bank:
                    {
                        IList<Data.VO.Accounts.BankVO> items  = _fdm.GetBanks(tbSearch.Text, null);
                        gcSelect.DataSource = items;
                        break;
                    }
                case Kinds.PurchaseTax:
                    {
                        IList<Data.VO.Accounts.TaxVO> items  = _fdm.GetTaxsBy(tbSearch.Text, TaxVO.TaxKinds.PurchaseTax);
                        gcSelect.DataSource = items;
                        break;
                    }
                case Kinds.SaleTax:
                    {
                        IList<Data.VO.Accounts.TaxVO> items  = _fdm.GetTaxsBy(tbSearch.Text, TaxVO.TaxKinds.SaleTax);
                        gcSelect.DataSource = items;
                        break;
                    }
                case Kinds.SalaryTax:
                    {
                        IList<Data.VO.Accounts.TaxVO> items  = _fdm.GetTaxsBy(tbSearch.Text, TaxVO.TaxKinds.SalaryTax);
                        gcSelect.DataSource = items;
                        break;
                    }
                case Kinds.MenuPage:
                    {
                        IList<Data.VO.UserAccess.MenuVO> items = _fdm.GetMenu(tbSearch.Text, Data.VO.UserAccess.MenuVO.MenuTypes.Page);
                        gcSelect.DataSource = items;
                        break;
                    }
                case Kinds.MenuGroup:
                    {
                        IList<Data.VO.UserAccess.MenuVO> items = _fdm.GetMenu(tbSearch.Text, Data.VO.UserAccess.MenuVO.MenuTypes.Group);
                        gcSelect.DataSource = items;
                        break;
                    }

            }
            #endregion
            // Cleared after each search so the preset code is used once, and later searches with
            // an empty box are not refilled with it.
            AppHelper.Code = "";
        }
        private void dgSearch_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            SelectedItem();
        }

        /// <summary>
        /// Enter and Down only move focus into the grid; choosing a row happens in
        /// gcSelect_KeyDown.
        /// </summary>
        private void tbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                gcSelect.Focus();
                return;
            }
            else if (e.KeyCode == Keys.Down)
                gcSelect.Focus();


        }

        /// <summary>
        /// Builds the result and closes the form: the caller reads AppHelper.ObjectList in
        /// multi-select mode and AppHelper.Obj otherwise; some single-select branches keep the form
        /// open instead.
        /// </summary>
        void SelectedItem()
        {
            if (_multiSelect)
            {
                // GetSelectedRows yields row handles, and each handle is turned into its row
                // object with GetRow.
                foreach (var item in gvSelect.GetSelectedRows())
                {
                    // The type test looks at the focused row; when that row is an item, each
                    // selected row is reloaded by its code so the caller gets the full item record
                    // rather than the grid row.
                    if (gvSelect.GetFocusedRow() is Data.VO.Store.ItemVO)
                    {
                        AppHelper.ObjectList.Add(_fdm.GetItemByCode(((Data.VO.Store.ItemVO)gvSelect.GetRow(item)).Code));
                    }
                    else
                    {
                        AppHelper.ObjectList.Add(gvSelect.GetRow(item));
                    }
                }
                // A focused row that was not ticked is also added, at most once, so pressing Enter
                // on a row without ticking it still returns that row.
                if (!gvSelect.IsRowSelected(gvSelect.FocusedRowHandle) && !AppHelper.ObjectList.Contains(gvSelect.GetFocusedRow()))
                {
                    AppHelper.ObjectList.Add(gvSelect.GetFocusedRow());
                }
                Close();
            }
            else
            {
                // With no focused row GetFocusedRow gives null, so every type test fails and the
                // last branch closes the form with AppHelper.Obj set to null.
                if (gvSelect.GetFocusedRow() is AccountVO)
                {
                    account = (AccountVO)gvSelect.GetFocusedRow();
                    // A cashbox or bank account with linked accounts (a count above zero) is not
                    // returned: the combo moves to entry 1 or 2, so the list switches kind and is
                    // filtered by this account through the account field, and the form stays open.
                    if (account.AccountType == AccountVO.AccountTypes.Cashbox)
                    {
                        if (_fdm.GetNumberofAccounts(account.Id) > 0)
                        {
                            winComboBox1.SelectedIndex = 1;
                            return;
                        }
                    }
                    else if (account.AccountType == AccountVO.AccountTypes.Bank)
                    {
                        if (_fdm.GetNumberofAccounts(account.Id) > 0)
                        {
                            winComboBox1.SelectedIndex = 2;
                            return;
                        }
                    }
                    // Any other account, or a cashbox or bank account with no linked accounts, is
                    // returned as the grid row itself.
                    AppHelper.Obj = gvSelect.GetFocusedRow();
                    Close();
                }
                else if (gvSelect.GetFocusedRow() is Data.VO.Store.ItemVO)
                {
                    // Items and representatives are reloaded from the FDM, by code or by id, so
                    // the caller gets the full record.
                    AppHelper.Obj = _fdm.GetItemByCode(((Data.VO.Store.ItemVO)gvSelect.GetFocusedRow()).Code);
                    Close();
                }
                else if (gvSelect.GetFocusedRow() is RepresentativeVO)
                {
                    AppHelper.Obj = _fdm.GetRepresentativeById(((RepresentativeVO)gvSelect.GetFocusedRow()).Id);
                    Close();
                }

                else if (gvSelect.GetFocusedRow() is CustomerSupplierVO)
                {
                    CustomerSupplierVO customer = gvSelect.GetFocusedRow() as CustomerSupplierVO;
                    try
                    {
                        // The lookup returns a map whose first key is the customer or supplier and
                        // whose first value is an optional message; any message is shown before
                        // the record is returned.
                        IDictionary<CustomerSupplierVO, string> result = _fdm.GetCustomerByid(((CustomerSupplierVO)gvSelect.GetFocusedRow()).Id);
                        CustomerSupplierVO customerSupplier = result.First().Key;
                        if (result.First().Value != null)
                        {
                            AppHelper.ShowMessage(this, result.First().Value.ToString());
                        }
                        AppHelper.Obj = customerSupplier;
                        Close();
                    }
                    catch(Exception ex)
                    {
                        // On any failure, including First() on an empty map, the exception is
                        // shown and the form stays open with AppHelper.Obj unchanged.
                        AppHelper.ShowException(this,ex);
                    }
                }
                else
                {
                    AppHelper.Obj = gvSelect.GetFocusedRow();
                    Close();
                }
            }
        }

        /// <summary>
        /// Re-queries on every text change; the designer sets DelayedTextChangedTimeout to 0 for
        /// this box.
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
            // Only Kinds values switch the kind and re-query; in Item mode the combo holds store
            // ids, so changing the group takes effect at the next search rather than at once.
            if (winComboBox1.SelectedValue is Kinds)
            {
                _kind = (Kinds)winComboBox1.SelectedValue;
                search();

            }


        }

        /// <summary>
        /// AppHelper.Obj and AppHelper.ObjectList are left alone here because they carry the result
        /// back to the caller.
        /// </summary>
        private void frmSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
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
            // Enter in the grid picks the focused row, or the ticked rows, whereas Enter in the
            // search box only moves focus.
            if (e.KeyCode == Keys.Enter)
            {
                gcSelect.Focus();
                SelectedItem();
            }
            else if (e.KeyCode == Keys.Down)
                gcSelect.Focus();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            SelectedItem();
        }

        private void gvSelect_Click(object sender, EventArgs e)
        {

            // A plain click also ticks the focused row, so in multi-select mode clicking adds the
            // row to the ticked set; RefreshData then redraws the grid.
            gvSelect.SelectRow(gvSelect.FocusedRowHandle);
            gvSelect.RefreshData();
        }

        private void gvSelect_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Opens an editor to add a record of the current kind, seeding AppHelper.Obj with the
        /// parent the new record should sit under, then re-queries so the new record appears.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (_kind == Kinds.Customer || _kind == Kinds.Supplier)
            {
                // A negative handle means no data row is focused; a Customer or Supplier picker
                // with no focused row falls through to the message at the end.
                if (gvSelect.FocusedRowHandle > -1)
                {
                    // frmCustSuppItem reads this static kind to know whether it is adding a
                    // customer or a supplier.
                    if (_kind == Kinds.Customer)
                        frmCustSuppIndex._Kind = CustomerSupplierVO.Kinds.Customer;
                    else
                        frmCustSuppIndex._Kind = CustomerSupplierVO.Kinds.Supplier;
                    var supp = (CustomerSupplierVO)gvSelect.GetFocusedRow();

                    // The focused record is reloaded by id, and its parent, not the record itself,
                    // is handed to the editor.
                    AppHelper.Obj = _fdm.GetCustomerSupplierBy(supp.Id).Parent;
                    frmCustSuppItem custSupp = new frmCustSuppItem();
                    custSupp.RightToLeft = this.RightToLeft;
                    custSupp.ShowDialog();
                    search();

                    return;
                }

            }
            if (_kind == Kinds.Representative)
            {
                // Clears the shared id and object and sets the base form's new-record flag before
                // the editor is built, so the editor starts in add mode.
                AppHelper.Id = Guid.Empty;
                AppHelper.Obj = null;
                AppServer.BaseForm.AppFormBase._isNew = true;
                if (_kind == Kinds.Representative)
                {
                    if (gvSelect.FocusedRowHandle > -1)
                    {
                        RepresentativeVO rep = (RepresentativeVO)gvSelect.GetFocusedRow();
                        AppHelper.Obj = rep;
                        if (rep != null)
                        {
                            // A sub-level representative hands over its parent, while a main-level
                            // one is passed as it is, so the new record lands under the same main
                            // node.
                            if (rep.NodeType == AccountVO.NodeTypes.Sub)
                            {
                                AppHelper.Obj = rep.Parent;
                            }
                        }
                    }
                }
                frmRepresentativeItem rep_item = new AccountsProj.Accounts.Representative.frmRepresentativeItem();

                rep_item.CustomerSupplier = _customerSupplier;
                if (AppHelper.RightToLeft)
                    rep_item.RightToLeft = this.RightToLeft;
                rep_item.StartPosition = FormStartPosition.CenterScreen;
                rep_item.ShowDialog();
                search();

                return;
            }

            // Reached for every kind with no add branch, and for a Customer or Supplier picker
            // when no row is focused.
            MessageBox.Show($"Please add one {_kind}");
        }

        /// <summary>
        /// Edits the focused record by passing its id to the editor through AppHelper.Id, then
        /// re-queries so the changes show; FormClosing later resets AppHelper.Id.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (_kind == Kinds.Customer || _kind == Kinds.Supplier)
            {
                if (gvSelect.FocusedRowHandle > -1)
                {
                    AppHelper.Id = ((CustomerSupplierVO)gvSelect.GetFocusedRow()).Id;
                    frmCustSuppItem frm = new frmCustSuppItem();
                    if (AppHelper.RightToLeft)
                        frm.RightToLeft = RightToLeft.Yes;
                    frm.ShowDialog();
                    search();
                    return;
                }

            }
            if (_kind == Kinds.Representative)
            {
                if (gvSelect.FocusedRowHandle > -1)
                {
                    AppHelper.Id = ((RepresentativeVO)gvSelect.GetFocusedRow()).Id;
                    frmRepresentativeItem rep_item = new AccountsProj.Accounts.Representative.frmRepresentativeItem();
                    if (AppHelper.RightToLeft)
                        rep_item.RightToLeft = this.RightToLeft;
                    rep_item.StartPosition = FormStartPosition.CenterScreen;
                    rep_item.ShowDialog();
                    search();
                    return;
                }

            }
            MessageBox.Show($"Please add one {_kind}");
        }
    }
}
