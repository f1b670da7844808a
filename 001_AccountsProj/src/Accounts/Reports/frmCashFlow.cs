/*
 * Shows a cash flow grid for a date range. On Refresh, the toolbar handler calls refreshGrid. That
 * method copies the date pickers and the two check boxes into one reused search object, awaits
 * CashFlowFDM for the rows, binds them and writes the net total below the grid. On load,
 * createGrid builds the columns once, and only then is the saved grid layout restored. The layout
 * is saved again on closing under the same form name. The print buttons pass on the list from the
 * last completed refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using Data.VO.Accounts.Reports;
using DevExpress.XtraGrid.Columns;
using FDM.Accounts.Reports;

namespace AccountsProj.Accounts.Reports
{
    /// <summary>
    /// The cash flow statement: the cash movements before and during the chosen period by account,
    /// through CashFlowFDM.GetCashFlowAsync.
    /// </summary>
    public partial class frmCashFlow : AppFormBase
    {
        #region Fields

        /// <summary>
        /// Holds the rows of the last completed refresh. It starts as an empty list, so printing
        /// before any refresh passes no rows rather than null.
        /// </summary>
        private IList<CashFlowVO> _list = new List<CashFlowVO>();
        private readonly CashFlowFDM _fdm = new CashFlowFDM();
        /// <summary>
        /// One search object serves the form's whole lifetime, so values set on it, such as the
        /// currency, carry over from one refresh to the next.
        /// </summary>
        private readonly CashFlowFDM.Search _search = new CashFlowFDM.Search();

        #endregion

        #region Constructor

        public frmCashFlow()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions

        private async void refreshGrid()
        {
            // The method is async void, so the click handler cannot await it and returns at once;
            // the grid fills when the query finishes. Any exception in the body, the awaited query
            // included, lands in the catch below.
            try
            {
                _search.From = dtFromDate.DateTime;
                // Amounts are read in the local currency unless another one was given.
                _search.Currency = _search.Currency ?? new CurrencyDAO().GetCurrencyBy(CurrencyVO.Types.Local);
                _search.To = dtToDate.DateTime;
                _search.ShowOpeningBalanceAccounts = chkShowOpeningBalanceAccounts.Checked;
                _search.ShowPeriodBalances = chkShowPeriodBalances.Checked;
                _list = await _fdm.GetCashFlowAsync(_search);
                gcReport.DataSource = _list;
                gvReport.RefreshData();
                // Net flow adds PeriodBalance over rows whose IsTotal is false, so total rows are
                // not counted twice. For example, period balances 500 and -200 plus a total row of
                // 300 give 300.00, formatted with two decimals.
                lblTotal.Text = (AppHelper.RightToLeft ? "صافي التدفق = " : "Net Cash Flow = ") + _list.Where(o => !o.IsTotal).Sum(o => o.PeriodBalance).ToString("N2");
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void createGrid()
        {
            // Counts display positions 0 to 6 in the order the columns are added. Each FieldName
            // binds a column to a CashFlowVO property, and dotted names such as Account.Name read
            // through the row's Account property.
            byte visibleIndex = 0;
            gvReport.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Account.Name", FieldName = "Account.Name", Caption = AppHelper.RightToLeft ? "البيان" : "Description" });
            gvReport.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Account.CodeName", FieldName = "Account.CodeName", Caption = AppHelper.RightToLeft ? "الحساب" : "Account" });
            gvReport.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "BeforeBalance", FieldName = "BeforeBalance", Caption = AppHelper.RightToLeft ? "رصيد سابق" : "Previous Balance" });
            gvReport.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "PeriodDebit", FieldName = "PeriodDebit", Caption = AppHelper.RightToLeft ? "مدين الفترة" : "Period Debit" });
            gvReport.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "PeriodCredit", FieldName = "PeriodCredit", Caption = AppHelper.RightToLeft ? "دائن الفترة" : "Period Credit" });
            gvReport.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "PeriodBalance", FieldName = "PeriodBalance", Caption = AppHelper.RightToLeft ? "رصيد الفترة" : "Period Balance" });
            gvReport.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "CashFlowBalance", FieldName = "CashFlowBalance", Caption = AppHelper.RightToLeft ? "التدفق النقدي" : "Cash Flow" });
            // Makes the report read-only, so no cell can be edited.
            gvReport.OptionsBehavior.Editable = false;
        }

        #endregion

        #region EventHandlers

        private void frmCashFlow_Load(object sender, EventArgs e)
        {
            // The default range runs from the first day of the current year to the start of today.
            dtFromDate.DateTime = new DateTime(DateTime.Now.Year, 1, 1);
            dtToDate.DateTime = DateTime.Now.Date;
            createGrid();
            // Runs after createGrid so that the columns named in the saved layout exist. The
            // form's Name keys the layout, matching the save in FormClosing.
            AppHelper.RestoreLayoutFromXml(gvReport, Name);
        }

        private void frmCashFlow_FormClosing(object sender, FormClosingEventArgs e)
        {
            AppHelper.SaveLayoutToXml(gvReport, Name);
        }

        private void tsReport_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches on the clicked toolbar item's Name; items with any other name do nothing.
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
                    // Both print items pass on the list from the last completed refresh. While a
                    // refresh is still waiting, that is the earlier list.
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
