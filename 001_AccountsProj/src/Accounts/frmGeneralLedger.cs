/*
 * Shows the general ledger: the user picks a date range and optionally an account, cost center and
 * customer or supplier, and a refresh fills a read-only grid with the matching movements. Load
 * sets default dates, builds the grid columns, fills the lookups once and restores the saved grid
 * layout; closing saves that layout again. Each refresh rebuilds the shared search object from the
 * editors, awaits TeacherFDM.GetGeneralLedgerBy, adds a running balance to each row and writes
 * debit, credit and balance totals under the grid. Toolbar items are dispatched by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using DevExpress.XtraGrid.Columns;
using FDM.Accounts;

namespace AccountsProj.Accounts
{
    /// <summary>
    /// The general ledger: every posted movement in a period, narrowed by account, cost center or
    /// customer, through TeacherFDM.GetGeneralLedgerBy.
    /// </summary>
    public partial class frmGeneralLedger : AppFormBase
    {
        #region Fields

        /// <summary>
        /// Replaced on every refresh and handed to currentObj when printing; until the first
        /// refresh it is empty.
        /// </summary>
        private IList<TeacherVO> _list = new List<TeacherVO>();
        private readonly TeacherFDM _fdm = new TeacherFDM();
        /// <summary>
        /// Kept for the form's lifetime, so a currency set on the first refresh stays for later
        /// ones.
        /// </summary>
        private readonly TeacherFDM.Search _search = new TeacherFDM.Search();

        #endregion

        #region Constructor

        public frmGeneralLedger()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions

        private void fillLookups()
        {
            AccountFDM accountFDM = new AccountFDM();
            lkpAccount.Properties.DataSource = accountFDM.GetBy(AccountVO.NodeTypes.Sub, "");
            lkpAccount.Properties.DisplayMember = "CodeName";
            lkpAccount.Properties.ValueMember = "Id";
            lkpCostCenter.Properties.DataSource = accountFDM.GetCostCenters("");
            lkpCostCenter.Properties.DisplayMember = "Name";
            lkpCostCenter.Properties.ValueMember = "Id";
            // One lookup serves both kinds: customers come first, then suppliers, joined into one
            // list.
            lkpCustomerSupplier.Properties.DataSource = accountFDM.GetCustomerSuppliersBy("", CustomerSupplierVO.Kinds.Customer, CustomerSupplierVO.NodeTypes.Sub, Guid.Empty)
                .Concat(accountFDM.GetCustomerSuppliersBy("", CustomerSupplierVO.Kinds.Supplier, CustomerSupplierVO.NodeTypes.Sub, Guid.Empty)).ToList();
            lkpCustomerSupplier.Properties.DisplayMember = "Name";
            lkpCustomerSupplier.Properties.ValueMember = "Id";
        }

        /// <summary>
        /// The chosen account, cost center and customer narrow the movements; an empty choice
        /// leaves that filter out.
        /// </summary>
        private async void refreshGrid()
        {
            // The method is async void and called without await from the toolbar, so every failure
            // must be caught here or it would escape unhandled.
            try
            {
                _search.From = dtFromDate.DateTime;
                // Amounts are read in the local currency unless another one was given.
                _search.Currency = _search.Currency ?? new CurrencyDAO().GetCurrencyBy(CurrencyVO.Types.Local);
                _search.To = dtToDate.DateTime;
                _search.PreviousBalance = chkPreviousBalance.Checked;
                // New lists on every refresh keep the previous run's picks from staying in the
                // filter.
                _search.accountIds = new List<Guid>();
                _search.CostCenterIds = new List<Guid>();
                _search.CustomerIds = new List<Guid>();
                // GetSelectedDataRow gives null when nothing is chosen, and the as cast gives null
                // for any other row type; either way this filter stays empty.
                AccountVO account = lkpAccount.GetSelectedDataRow() as AccountVO;
                if (account != null)
                {
                    _search.accountIds.Add(account.Id);
                }
                CostCenterVO costCenter = lkpCostCenter.GetSelectedDataRow() as CostCenterVO;
                if (costCenter != null)
                {
                    _search.CostCenterIds.Add(costCenter.Id);
                }
                CustomerSupplierVO customerSupplier = lkpCustomerSupplier.GetSelectedDataRow() as CustomerSupplierVO;
                if (customerSupplier != null)
                {
                    _search.CustomerIds.Add(customerSupplier.Id);
                }
                _list = await _fdm.GetGeneralLedgerBy(_search);
                // The Balance column runs down the movements (TeacherBE.GetGeneralLedgerBy leaves it empty).
                decimal balance = 0;
                foreach (TeacherVO teacher in _list)
                {
                    // Depends on the order the rows come back in. Debits 100 then 0 and credits 0
                    // then 30 give balances 100 then 70.
                    teacher.Balance = balance += teacher.LocalDebit - teacher.LocalCredit;
                }
                gcTeacher.DataSource = _list;
                gvTeacher.RefreshData();
                // The totals come from the whole list, so the balance shown here equals the last
                // row's running balance: debit 100 and credit 30 show Balance = 70.00.
                lblTotal.Text = (AppHelper.RightToLeft ? "مدين = " : "Debit = ") + _list.Sum(o => o.LocalDebit).ToString("N2")
                    + (AppHelper.RightToLeft ? "   دائن = " : "   Credit = ") + _list.Sum(o => o.LocalCredit).ToString("N2")
                    + (AppHelper.RightToLeft ? "   الرصيد = " : "   Balance = ") + (_list.Sum(o => o.LocalDebit) - _list.Sum(o => o.LocalCredit)).ToString("N2");
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void createGrid()
        {
            byte visibleIndex = 0;
            // Each column takes the next visible index, 0 to 6, so the order of these lines is the
            // order on screen.
            gvTeacher.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "MovementDate", FieldName = "MovementDate", Caption = AppHelper.RightToLeft ? "التاريخ" : "Date" });
            gvTeacher.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "MovementCode", FieldName = "MovementCode", Caption = AppHelper.RightToLeft ? "رقم الحركة" : "Movement" });
            // A dotted field name binds the column to CodeName on each row's Account object.
            gvTeacher.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Account.CodeName", FieldName = "Account.CodeName", Caption = AppHelper.RightToLeft ? "الحساب" : "Account" });
            gvTeacher.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Note", FieldName = "Note", Caption = AppHelper.RightToLeft ? "البيان" : "Note" });
            gvTeacher.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "LocalDebit", FieldName = "LocalDebit", Caption = AppHelper.RightToLeft ? "مدين" : "Debit" });
            gvTeacher.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "LocalCredit", FieldName = "LocalCredit", Caption = AppHelper.RightToLeft ? "دائن" : "Credit" });
            gvTeacher.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Balance", FieldName = "Balance", Caption = AppHelper.RightToLeft ? "الرصيد" : "Balance" });
            gvTeacher.OptionsBehavior.Editable = false;
        }

        #endregion

        #region EventHandlers

        private void frmGeneralLedger_Load(object sender, EventArgs e)
        {
            try
            {
                // A date editor with no value reads DateTime.MinValue; run on 15 March, the range
                // becomes 1 January to 15 March of that year.
                if (dtFromDate.DateTime == DateTime.MinValue)
                {
                    dtFromDate.DateTime = new DateTime(DateTime.Now.Year, 1, 1);
                    dtToDate.DateTime = DateTime.Now.Date;
                }
                createGrid();
                // Lookups are loaded only while the account lookup has no data source, so a second
                // Load does not query them again.
                if (lkpAccount.Properties.DataSource == null)
                {
                    fillLookups();
                }
                // Runs after createGrid so the saved layout finds its columns; the key is the
                // form's Name, the same one that FormClosing saves under.
                AppHelper.RestoreLayoutFromXml(gvTeacher, Name);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void frmGeneralLedger_FormClosing(object sender, FormClosingEventArgs e)
        {
            AppHelper.SaveLayoutToXml(gvTeacher, Name);
        }

        private void tsTeacher_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items whose names are not listed here are ignored.
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnRefresh":
                    refreshGrid();
                    break;
                case "btnPrint":
                case "btnPrintDefault":
                    currentObj = _list;
                    AppHelper.ShowPrintDefault(gcTeacher);
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvTeacher, Name);
                    break;
            }
        }

        #endregion
    }
}
