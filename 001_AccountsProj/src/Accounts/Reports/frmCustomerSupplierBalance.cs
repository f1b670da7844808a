/*
 * Shows balances of either customers or suppliers for a date range, the choice being made in
 * cmbType. On Refresh, refreshGrid fills one reused TeacherFDM.Search with the dates, the two
 * check boxes, the client kind and fresh id lists. It then awaits GetCustomerSupplierBalanceBy,
 * binds the rows and shows the debit and credit sums. Loading fills the kind list, sets the
 * default dates, builds the columns and restores the saved layout, which is saved again under the
 * same form name on closing. Printing passes on the last fetched list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using DevExpress.XtraGrid.Columns;
using FDM.Accounts;

namespace AccountsProj.Accounts.Reports
{
    /// <summary>
    /// The customer and supplier balances: for each customer (or supplier) the movements of the
    /// chosen period and the balance, through TeacherFDM.GetCustomerSupplierBalanceBy.
    /// </summary>
    public partial class frmCustomerSupplierBalance : AppFormBase
    {
        #region Fields

        /// <summary>
        /// Holds the rows of the last completed refresh and starts empty, so printing first passes
        /// no rows.
        /// </summary>
        private IList<TrialBalanceVO> _list = new List<TrialBalanceVO>();
        private readonly TeacherFDM _fdm = new TeacherFDM();
        /// <summary>
        /// Lives as long as the form, so the currency resolved on the first refresh stays for all
        /// later ones.
        /// </summary>
        private readonly TeacherFDM.Search _search = new TeacherFDM.Search();

        #endregion

        #region Constructor

        public frmCustomerSupplierBalance()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions

        /// <summary>
        /// The first entry of the report kind is the general trial balance: TeacherFDM.GetBy sends
        /// every value other than Comparison, Monthly and Yearly there.
        /// </summary>
        private async void refreshGrid()
        {
            // Runs as async void from the click handler, which goes on at once. An exception from
            // any step, the awaited query included, ends in the catch below.
            try
            {
                _search.From = dtFromDate.DateTime;
                // Amounts are read in the local currency unless another one was given.
                _search.Currency = _search.Currency ?? new CurrencyDAO().GetCurrencyBy(CurrencyVO.Types.Local);
                _search.To = dtToDate.DateTime;
                // Read on every refresh, so a changed box only counts at the next Refresh.
                _search.ShowZeroAccount = chkShowZeroAccount.Checked;
                _search.ShowParent = chkShowParent.Checked;
                // Only index 1 (Suppliers) gives Supplier; index 0 and -1 (nothing selected) both
                // give Customer.
                _search.ClientKind = cmbType.SelectedIndex == 1 ? CustomerSupplierVO.Kinds.Supplier : CustomerSupplierVO.Kinds.Customer;
                // The query adds its own ids to these lists: each refresh starts them empty.
                _search.CustomerIds = new List<Guid>(); _search.accountIds = new List<Guid>(); _search.ParentIds = new List<Guid>();
                // Control returns to the click handler here, and the lines after this one run once
                // the rows arrive.
                _list = await _fdm.GetCustomerSupplierBalanceBy(_search);
                gcReport.DataSource = _list;
                gvReport.RefreshData();
                // Sums Debit and Credit over every returned row. For example, Debit 200 and 0 with
                // Credit 0 and 75 show "Debit = 200.00   Credit = 75.00".
                lblTotal.Text = (AppHelper.RightToLeft ? "مدين = " : "Debit = ") + _list.Sum(o => o.Debit).ToString("N2")
                    + (AppHelper.RightToLeft ? "   دائن = " : "   Credit = ") + _list.Sum(o => o.Credit).ToString("N2");
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void createGrid()
        {
            // Customer.Code reads the code through each row's Customer property, while Name is
            // read from the row itself. Positions 0 to 9 follow the Add order.
            byte visibleIndex = 0;
            gvReport.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Customer.Code", FieldName = "Customer.Code", Caption = AppHelper.RightToLeft ? "الكود" : "Code" });
            gvReport.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Name", FieldName = "Name", Caption = AppHelper.RightToLeft ? "الحساب" : "Account" });
            gvReport.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "BeforeSelectedPeriodDebit", FieldName = "BeforeSelectedPeriodDebit", Caption = AppHelper.RightToLeft ? "مدين سابق" : "Previous Debit" });
            gvReport.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "BeforeSelectedPeriodCredit", FieldName = "BeforeSelectedPeriodCredit", Caption = AppHelper.RightToLeft ? "دائن سابق" : "Previous Credit" });
            gvReport.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "DuringSelectedPeriodDebit", FieldName = "DuringSelectedPeriodDebit", Caption = AppHelper.RightToLeft ? "مدين الفترة" : "Period Debit" });
            gvReport.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "DuringSelectedPeriodCredit", FieldName = "DuringSelectedPeriodCredit", Caption = AppHelper.RightToLeft ? "دائن الفترة" : "Period Credit" });
            gvReport.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Debit", FieldName = "Debit", Caption = AppHelper.RightToLeft ? "مدين" : "Debit" });
            gvReport.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Credit", FieldName = "Credit", Caption = AppHelper.RightToLeft ? "دائن" : "Credit" });
            gvReport.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "BalanceDebit", FieldName = "BalanceDebit", Caption = AppHelper.RightToLeft ? "رصيد مدين" : "Balance Debit" });
            gvReport.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "BalanceCredit", FieldName = "BalanceCredit", Caption = AppHelper.RightToLeft ? "رصيد دائن" : "Balance Credit" });
            gvReport.OptionsBehavior.Editable = false;
        }

        #endregion

        #region EventHandlers

        private void frmCustomerSupplierBalance_Load(object sender, EventArgs e)
        {
            // Order matters, because refreshGrid treats index 1 as suppliers. Customers must stay
            // first in both languages.
            cmbType.Properties.Items.AddRange(AppHelper.RightToLeft
                ? new object[] { "العملاء", "الموردين" }
                : new object[] { "Customers", "Suppliers" });
            // Starts on Customers, so the first refresh asks for customers.
            cmbType.SelectedIndex = 0;
            // The default range runs from the first day of the current year to the start of today.
            dtFromDate.DateTime = new DateTime(DateTime.Now.Year, 1, 1);
            dtToDate.DateTime = DateTime.Now.Date;
            createGrid();
            // Runs after createGrid so that the saved layout finds its columns. The layout is
            // keyed by the form's Name, matching the save on closing.
            AppHelper.RestoreLayoutFromXml(gvReport, Name);
        }

        private void frmCustomerSupplierBalance_FormClosing(object sender, FormClosingEventArgs e)
        {
            AppHelper.SaveLayoutToXml(gvReport, Name);
        }

        private void tsReport_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items whose Name matches no case do nothing.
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
                    // Passes on the list of the last completed refresh; during a pending refresh
                    // that is still the earlier list.
                    currentObj = _list;
                    AppHelper.ShowPrintDefault(gcReport);
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvReport, Name);
                    break;
            }
        }

        #endregion
    }
}
